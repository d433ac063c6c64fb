/*
 * Reads, writes and converts the MesparMoadonCalInfo_3_6_4 record, which is stored as fixed-width
 * text. The record type is looked up through DALFactory, and most parsing and formatting is
 * delegated to GenericData. Read and write calls first resolve a path into the shared FILE_PATH
 * field, either from a supplied file or directory or from the configured name with the working
 * directory, so calls on one instance overwrite each other's path. Writing first reads the current
 * file and writes only when nothing could be read or the stored record compares greater than the
 * new one. A private reflection parser also fills the record field by field from a text line,
 * carrying character positions from one repeated brand entry to the next.
 */
namespace FileReadWriterDAL
{
    using PelbeRo;
    using IDAL;
    using Model;
    using System;
    using System.Configuration;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// A Data Access class for working with Mespar Moadon data file.
    /// </summary>
    public class MesparMoadonCal : IMesparMoadonCal
    {
        /// <summary>
        /// Holds the path used by the last read or write. It starts as the raw configured value,
        /// and every path resolution overwrites it.
        /// </summary>
        private string FILE_PATH;
        /// <summary>
        /// Configured file name or path. It is never changed after construction, so each resolution
        /// starts from the same value.
        /// </summary>
        private readonly string FILE_NAME;
        /// <summary>
        /// Passed with FILE_NAME to Helper.GetfullPath when no path is supplied; it is null when
        /// the setting cannot be read.
        /// </summary>
        private string WD;//WorkingDirectory
        /// <summary>
        /// Gets or sets the index position.
        /// </summary>
        public int INDEX_POSITION { get; set; }

        #region ctor.
        /// <summary>
        /// Initializes a new instance of the <see cref="MesparMoadonCal"/> class.
        /// </summary>
        public MesparMoadonCal()
        {
            // A failure to read the setting leaves the field null instead of failing construction.
            try
            {
                FILE_PATH = ConfigurationManager.AppSettings[@"MesparMoadonCal"];
            }
            catch { FILE_PATH = null; }

            try
            {
                WD = System.Configuration.ConfigurationManager.AppSettings["WorkingDirectory"];
            }
            catch
            {
                WD = null;
            }

            // Copied before any call can overwrite FILE_PATH, so the configured value survives
            // later resolutions.
            FILE_NAME = FILE_PATH;
        }
        #endregion
        /// <summary>
        /// Gets the MesparMoadonCal data.
        /// </summary>
        /// <returns>MesparMoadonCalInfo_3_6_4 Model.</returns>
        public MesparMoadonCalInfo_3_6_4 GetMesparMoadonCal1()
        {
            HeaderInfo HI = new HeaderInfo();
            // Parses whatever FILE_PATH currently holds, which is the raw configured value until a
            // read or write resolves a path. The header is then replaced by a fresh HeaderInfo,
            // and the method returns null when parsing gives nothing.
            var M_M_C = GET_M_MOADON_CAL();
            if (M_M_C != null && HI != null)
            {
                M_M_C.header = HI;
                return M_M_C;
            }
            return null;
        }
        /// <summary>
        /// Gets the Data according to the passed in File Path parameter
        /// or the Write Path defined in Data.dll.config
        /// </summary>
        /// <param name="Err">The error string is ByRef.</param>
        /// <returns>if succced return a M_CAL Model else null.</returns>
        public MesparMoadonCalInfo_3_6_4 GetMesparMoadonCal(out string Err, string FP = null)
        {
            Err = string.Empty;
            // A supplied path is resolved by GetFilePath. If that throws, FILE_PATH is cleared,
            // and the check below overwrites the exception message in Err with the path-not-found
            // error.
            if (FP != null)
            {
                try
                {
                    GetFilePath(FP, out Err);
                }
                catch (Exception e)
                {
                    Err = e.Message;
                    FILE_PATH = null;
                }
            }
            else
            {
                // Without a supplied path, the configured name is resolved against the working
                // directory on every call.
                FILE_PATH = Helper.GetfullPath(FILE_NAME, WD);
            }

            if (string.IsNullOrEmpty(FILE_PATH))
            {
                Err = string.Format(@"ERROR: Path to File not found...");
                return null;
            }

            Model.HeaderInfo HI = new Model.HeaderInfo();
            GenericData GD = new GenericData();
            System.Type tp = null;
            // The reflected record type comes back through the out parameter. Without it the
            // method returns null, with Err still empty.
            DALFactory.DataAccess.GetAssemblyTypeMesparMoadonCal(out tp);

            if (string.IsNullOrEmpty(FILE_PATH) || tp == null)
                return null;

            
            // GenericData reads and parses the file and reports its own errors through Err. The
            // returned record's header is then replaced by a new HeaderInfo.
            MesparMoadonCalInfo_3_6_4 ret = GD.GET_OBJECT<MesparMoadonCalInfo_3_6_4>(tp, FILE_PATH, out Err);
            if (ret != null && HI != null)
            {
                ret.header = HI;
                return ret;
            }
            return null;
        }

        /// <summary>
        /// Gets the file path.
        /// </summary>
        /// <param name="FP">The FP.</param>
        /// <param name="Err">The err.</param>
        private void GetFilePath(string FP, out string Err)
        {
            Err = string.Empty;
            // A null or empty FP leaves FILE_PATH as it was.
            if (!string.IsNullOrEmpty(FP))
            {
                //check that FP is a full path
                FileAttributes? file_Attributes = null;
                try
                {
                    // GetAttributes throws for a path that is missing or cannot be read. That case
                    // is treated as "not a directory" through the null value.
                    file_Attributes = File.GetAttributes(FP);
                }
                catch
                {
                    file_Attributes = null;
                }


                // The path is used as given when it does not exist, or when it exists as a
                // non-directory and ends in a file name. For example, a file that has not been
                // created yet is kept as the target.
                if (file_Attributes == null || (((file_Attributes & FileAttributes.Directory) != FileAttributes.Directory) && !string.IsNullOrEmpty(Path.GetFileName(FP))))
                {
                    //No its not a full path and not Empty
                    FILE_PATH = FP;
                }
                else
                {
                    // For an existing directory, only the file-name part of the configured name is
                    // appended; for example, directory D and configured "x\cal.txt" give
                    // "D\cal.txt". In every other case FILE_PATH keeps its previous value.
                    if ((file_Attributes & FileAttributes.Directory) == FileAttributes.Directory
                        && !string.IsNullOrEmpty(FILE_NAME)
                        && !string.IsNullOrEmpty(Path.GetFileName(FILE_NAME)))
                    {
                        //Yes its a directory and FILE_PATH is not null and not empty
                        FILE_PATH = Path.Combine(FP, Path.GetFileName(FILE_NAME));
                    }

                }
            }
        }

        /// <summary>
        /// Writes to MesparMoadonCal.
        /// </summary>
        /// <param name="FP">The file path.</param>
        /// <returns>bool.</returns>
        public bool WriteToMesparMoadonCal(MesparMoadonCalInfo_3_6_4 m_cal, string FP = null)
        {
            string Err = string.Empty;
            try
            {
                // Resolution works as in GetMesparMoadonCal, but failures go to the outer catch,
                // which logs them and returns false.
                if (FP != null)
                {
                    try
                    {
                        GetFilePath(FP, out Err);
                    }
                    catch { throw; }
                }
                else
                {
                    FILE_PATH = Helper.GetfullPath(FILE_NAME, WD);
                }

                if (string.IsNullOrEmpty(FILE_PATH))
                {
                    throw new ApplicationException(@"ERROR: Path to File not found...");
                }
                
                // Re-reads the current record through the public reader at the resolved path. A
                // null result means the file is missing, unreadable or could not be parsed.
                var M_C = this.GetMesparMoadonCal(out Err, FILE_PATH);

                // The new record is written only when nothing was read or the stored record
                // compares greater than m_cal. When the comparison gives zero or less, the write
                // is skipped and the method still returns true.
                if (M_C == null || M_C.CompareTo(m_cal) > 0)
                {
                    var Fi = FILE_PATH;

                    System.Type tp = null;
                    System.Reflection.Assembly asmT = DALFactory.DataAccess.GetAssemblyTypeMesparMoadonCal(out tp);
                    GenericData GD = new GenericData();

                    if (tp != null && !string.IsNullOrEmpty(Fi))
                    {
                        // GenericData formats m_cal with the reflected type and writes it to Fi,
                        // and its result becomes this method's result.
                        return GD.WriteToGenericObject<MesparMoadonCalInfo_3_6_4>(m_cal, tp, Fi, "N");
                    }
                    return false;
                }
            }
            catch (Exception e)
            {
                Helper.WriteLog(e.Message);
                return false;
            }
            // Reached only when the write was skipped because the stored record did not compare
            // greater.
            return true;
        }

        /// <summary>
        /// Gets the object contained in DATA string.
        /// </summary>
        /// <param name="DATA">The DATA.</param>
        /// <returns>MesparMoadonCalInfo_3_6_4.</returns>
        public MesparMoadonCalInfo_3_6_4 GetObject(string DATA, bool IS_TANDEM = false)
        {
            // Parses an in-memory record string instead of a file. Blank input returns null before
            // the type lookup.
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            HeaderInfo HI = new Model.HeaderInfo();
            GenericData GD = new GenericData();
            System.Type tp = null;
            MesparMoadonCalInfo_3_6_4 ret = null;
            DALFactory.DataAccess.GetAssemblyTypeMesparMoadonCal(out tp);

            if (tp == null)
                return null;

            try
            {
                // IS_TANDEM is forwarded to the parser as given. A parse exception is logged, and
                // the method then returns null.
                ret = GD.GET_OBJECT_DATA<MesparMoadonCalInfo_3_6_4>(tp, DATA.ToCharArray(), IS_TANDEM);
                if (ret != null && HI != null)
                {
                    ret.header = HI;
                }
            }
            catch (Exception e)
            {
                Helper.WriteLog(e.Message);
            }

            return ret;
        }

        /// <summary>
        /// Gets the data from object.
        /// </summary>
        /// <param name="D">The MesparMoadonCalInfo_3_6_4.</param>
        /// <returns>string.</returns>
        public string GetDataFromObject(MesparMoadonCalInfo_3_6_4 D)
        {
            try
            {
                System.Type tp = null;
                System.Reflection.Assembly asmT = DALFactory.DataAccess.GetAssemblyTypeMesparMoadonCal(out tp);
                GenericData GD = new GenericData();
                if (tp != null)
                {
                    // Formats D back into record text with the reflected type. A missing type or
                    // any exception gives null, and the exception is logged.
                    return GD.GetFromoGenericObject<MesparMoadonCalInfo_3_6_4>(D, tp, "N");
                }
                return null;
            }
            catch (Exception e)
            {
                Helper.WriteLog(e.Message);
                return null;
            }
        }

        #region Private Methodes.

        /// <summary>
        /// Gets the MesparMoadonCal serialized data.
        /// </summary>
        /// <returns>MesparMoadonCalInfo_3_6_4.</returns>
        private MesparMoadonCalInfo_3_6_4 GET_M_MOADON_CAL()
        {
            // Uses FILE_PATH as it stands, so the result depends on the last resolved or
            // configured path.
            if (string.IsNullOrEmpty(FILE_PATH))
                return null;

            System.Type tp = null;
            System.Reflection.Assembly asmT = DALFactory.DataAccess.GetAssemblyTypeMesparMoadonCal(out tp);
            Object Obj = null;
            // Both the assembly and the type must be found; otherwise null is returned without
            // reading the file.
            if (asmT != null && tp != null)
            {

                try
                {


                    // Blank and whitespace-only lines are dropped. The text is decoded with the
                    // encoding the serializer uses.
                    var lines = System.IO.File.ReadAllLines(FILE_PATH, System.Text.Encoding.GetEncoding(StructSerializer.Serializer.encoding)).Where(line => false == string.IsNullOrWhiteSpace(line));

                    // Each line is parsed into a new record, so the method returns the record from
                    // the last non-blank line. A file with no such line gives null.
                    foreach (var line in lines)
                    {
                        Obj = MesparMoadonCalTypes(line.ToString(), tp);
                    }
                    return (MesparMoadonCalInfo_3_6_4)Obj;

                }
                catch (Exception e)
                {
                    // Read and parse exceptions are logged, and the method returns null.
                    Helper.WriteLog(e.Message);
                }

            }
            return null;
        }

        /// <summary>
        /// Resolves the types of the data in the M_Moadon_Cal struct type and encapsulates it in an Object.
        /// </summary>
        /// <param name="Line">The line to read.</param>
        /// <param name="T">The Type of the MesparMoadonCalInfo_3_6_4.</param>
        /// <param name="O">The MesparMoadonCalInfo_3_6_4 Object.</param>
        /// <param name="INDEX_POSITION">The INDEX position; For loop that is not a Primitive Type or an Enumerated type</param>
        /// <returns>M_Moadon_Cal Object.</returns>
        private Object MesparMoadonCalTypes(string Line, System.Type T, object O = null, int INDEX_POSITION = 0)
        {
            // Returns null for an empty line, a null type, or a non-class type such as a struct.
            if (string.IsNullOrEmpty(Line) || T == null || T.IsClass == false)
                return null;

            // Public fields drive the parse, and only those carrying StructElementAttribute are
            // read.
            System.Reflection.FieldInfo[] fi = T.GetFields();


            char[] Rec = Line.ToCharArray();
            System.Type ft = null;

            // The top-level call creates the record. Recursive calls pass in an element that
            // already exists and fill it in place.
            if (O == null)
            {
                O = System.Activator.CreateInstance(T);
            }
            for (int i1 = 0; i1 < fi.Length; ++i1)
            {
                // The header is not read from the line; GetMesparMoadonCal1 attaches a fresh
                // HeaderInfo afterwards.
                if (fi[i1].Name == @"header")
                {
                    continue;
                }
                if (fi[i1].MemberType == System.Reflection.MemberTypes.Field)
                {
                    ft = StructSerializer.Serializer.GetFieldType(fi[i1]);
                    object[] cas = fi[i1].GetCustomAttributes(typeof(StructSerializer.StructElementAttribute), false);

                    if (cas != null && cas.Length > 0)
                    {
                        StructSerializer.StructElementAttribute casa = null;

                        // casa ends up as the last StructElementAttribute on the field, and its
                        // Position and Size drive the reads below.
                        foreach (var element in cas)
                        {
                            casa = element as StructSerializer.StructElementAttribute;
                            if (casa == null)
                                continue;
                        }

                        if (ft.IsArray == true)
                        {
                            System.Array entries;
                            int s_pos;


                            // Simple arrays take their length from the object's no_entries field
                            // and read Size characters per entry. For example, Position 10, Size 3
                            // and no_entries 4 read at 10, 13, 16 and 19 and leave s_pos at 22.
                            if (ft.GetElementType().IsPrimitive || ft.GetElementType() == typeof(string) || ft.GetElementType().IsEnum)
                            {

                                entries = System.Array.CreateInstance(ft.GetElementType(), Convert.ToInt32(O.GetType().GetField(@"no_entries").GetValue(O)));
                                // A non-zero INDEX_POSITION replaces the declared position, so
                                // entries continue from where the previous element ended.
                                s_pos = INDEX_POSITION == 0 ? casa.Position : INDEX_POSITION;

                                for (int j = 0; j < entries.Length; ++j)
                                {
                                    entries.SetValue(StructSerializer.Serializer.GetEnurableData(Rec, s_pos, casa.Size), j);
                                    s_pos += casa.Size;
                                }

                                fi[i1].SetValue(O, entries);
                                // Stores the end position in the object's IndexPosirion property,
                                // which the brand loop below reads to place the next element. The
                                // object's type must have that property.
                                O.GetType().GetProperty("IndexPosirion").SetValue(O, s_pos, null);// Track the Position Indicator in the source object for passing in to recursive calls
                            }
                            else
                            {

                                if (O != null)
                                {
                                    // Arrays of complex elements are filled only inside the
                                    // top-level MesparMoadonCalInfo_3_6_4, sized by its No_brands
                                    // field. Complex arrays in other types are left unset.
                                    if (O.GetType() == typeof(MesparMoadonCalInfo_3_6_4))
                                    {
                                        entries = System.Array.CreateInstance(ft.GetElementType(), Convert.ToInt32(O.GetType().GetField(@"No_brands").GetValue(O)));
                                        // The array is assigned before it is filled, so when this
                                        // field is brand_clubs, the read below sees the elements
                                        // stored so far.
                                        fi[i1].SetValue(O, entries);

                                        for (int k = 0; k < entries.Length; ++k)
                                        {
                                            // Each element type needs a public parameterless
                                            // constructor.
                                            object O_NEW = ft.GetElementType().GetConstructor(System.Type.EmptyTypes).Invoke(new object[0]);
                                            // The first element starts at the caller's position,
                                            // where 0 at top level means the declared positions.
                                            // Each later element starts at the previous brand
                                            // entry's IndexPosirion; for example, a first entry
                                            // ending at 22 makes the second start at 22.
                                            if (k > 0)
                                            {
                                                Model.BrandClubs[] BC = (Model.BrandClubs[])O.GetType().GetField(@"brand_clubs").GetValue(O);
                                                if (BC != null && BC.Length > 0)
                                                {
                                                    INDEX_POSITION = BC[k - 1].IndexPosirion;
                                                }
                                            }
                                            // The recursive call fills O_NEW in place, so its
                                            // return value is not used.
                                            MesparMoadonCalTypes(Line, O_NEW.GetType(), O_NEW, INDEX_POSITION);
                                            entries.SetValue(O_NEW, k);
                                        }
                                    }
                                }
                            }
                        }
                        else if (ft.IsPrimitive || ft == typeof(string))
                        {
                            // Inside a positioned element, each primitive or string field is read
                            // at INDEX_POSITION, which then advances by Size; for example, 22 with
                            // Size 2 moves on to 24. Otherwise the declared position is used, and
                            // fields of any other type are not read.
                            if (INDEX_POSITION > 0)
                            {
                                StructSerializer.Serializer.SetObjectDataByPosition(Rec, ft, O, casa, ref fi[i1], INDEX_POSITION);
                                INDEX_POSITION += casa.Size;
                            }
                            else StructSerializer.Serializer.SetObjectData(Rec, ft, O, casa, ref fi[i1]);
                        }
                    }
                }
            }

            return O;
        }
        #endregion
    }
}
