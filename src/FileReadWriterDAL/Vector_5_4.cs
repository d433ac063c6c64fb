/*
 * Reads and writes one vector record kept in a file, with the file name taken from the "Vector4"
 * app setting and an optional "WorkingDirectory" setting. Each public read or write first sets the
 * instance field FILE_PATH, either from a caller-supplied path through GetFilePath or from the
 * settings through Helper.GetfullPath, and then uses it. The concrete record type is resolved at
 * run time by DALFactory. GenericData does the actual file and string conversion. A second,
 * reflection-based path is also present: WriteToVector_5_4x with GetWriteVectorData writes fields
 * by StructElementAttribute size, and GET_VECTOR with VectorTypes4 reads them back while the
 * INDEX_POSITION cursor tracks the character offset.
 */
using System;
using System.Linq;
using System.Text;
using PelbeRo;
using Model;
using System.Configuration;
using IDAL;
using System.Reflection;
using System.IO;
using StructSerializer;

namespace FileReadWriterDAL
{
    /// <summary>
    /// Define class Vector in Data Acces Layer
    /// </summary>
    public class Vector_5_4 : IVector_5_4
    {
        /// <summary>
        /// Target file for the current operation; every read or write overwrites it, and
        /// WriteToVector_5_4x and GET_VECTOR use whatever value the last call left here.
        /// </summary>
        private string FILE_PATH;
        /// <summary>
        /// The configured "Vector4" value captured once at construction, so the configured file
        /// name stays available after FILE_PATH has been changed per call.
        /// </summary>
        private readonly string FILE_NAME;
        /// <summary>
        /// Working directory setting passed with FILE_NAME to Helper.GetfullPath when a caller
        /// gives no explicit path.
        /// </summary>
        private string WD;

        /// <summary>
        /// Character cursor used by VectorTypes4; a value of -1 or 0 means no position has been
        /// taken yet, so the next array starts at its attribute's Position.
        /// </summary>
        public int INDEX_POSITION { get; set; }

        public Vector_5_4()
        {
            INDEX_POSITION = -1;
            // Setting lookups that throw are swallowed and leave null, which later surfaces as the
            // "Path to File not found" error rather than as a constructor failure.
            try { FILE_PATH = ConfigurationManager.AppSettings["Vector4"]; }
            catch { FILE_PATH = null; }
            try { WD = ConfigurationManager.AppSettings["WorkingDirectory"]; }
            catch { WD = null; }
            FILE_NAME = FILE_PATH;
        }

        /// <summary>
        /// Resolves the target file and loads the record through GenericData. It returns null with
        /// the not-found message in Err when no path results, and null when the type cannot be
        /// resolved or the load yields nothing; in the load case Err holds whatever GET_OBJECT
        /// reported.
        /// </summary>
        public VectorInfo_5_4 GetVector_5_4(out string Err, string FP = null)
        {
            Err = "";
            if (FP != null)
            {
                // GetFilePath may turn a directory into a file inside it; if it throws, FILE_PATH
                // is cleared so the check below reports the missing path.
                try { GetFilePath(FP, out Err); }
                catch (Exception ex)
                {
                    Err = ex.Message;
                    FILE_PATH = null;
                }
            }
            else
                FILE_PATH = Helper.GetfullPath(FILE_NAME, WD);

            if (string.IsNullOrEmpty(FILE_PATH))
            {
                Err = "ERROR: Path to File not found...";
                return null;
            }
            else
            {
                HeaderInfo H = new HeaderInfo();

                GenericData genericData = new GenericData();

                System.Type T = null;
                // The type to load is resolved at run time; if DALFactory cannot supply it, no
                // load is attempted and null is returned.
                DALFactory.DataAccess.GetAssemblyTypeVector4(out T);

                if (string.IsNullOrEmpty(FILE_PATH) || T == null)
                    return null;
                else
                {
                    VectorInfo_5_4 V4 = genericData.GET_OBJECT<VectorInfo_5_4>(T, FILE_PATH, out Err);

                    if (V4 != null && H != null)
                    {
                        // Whatever header GET_OBJECT produced is replaced by a newly constructed
                        // HeaderInfo before the record is returned.
                        V4.header = H;
                        return V4;
                    }

                    return null;
                }


            }

        }


        /// <summary>
        /// Sets FILE_PATH from FP and leaves it unchanged when FP is null or empty. A missing path
        /// or an existing file is used as is; for an existing directory, the configured file name
        /// goes inside it, e.g. "C:\out" with FILE_NAME "cfg\v4.txt" gives "C:\out\v4.txt",
        /// otherwise "C:\out\Data.txt".
        /// </summary>
        private void GetFilePath(string FP, out string Err)
        {
            Err = "";
            if (!string.IsNullOrEmpty(FP))
            {
                FileAttributes? att = null;

                // File.GetAttributes throws for a path that does not exist yet; turning that into
                // null lets a new file path be accepted unchanged.
                try { att = File.GetAttributes(FP); }
                catch { att = null; }

                if (att == null || (((att & FileAttributes.Directory) != FileAttributes.Directory) && !string.IsNullOrEmpty(Path.GetFileName(FP))))
                {
                    FILE_PATH = FP;
                }
                else
                {
                    if (((att & FileAttributes.Directory) == FileAttributes.Directory) && (!string.IsNullOrEmpty(FILE_NAME)
                        && !string.IsNullOrEmpty(Path.GetFileName(FILE_NAME))))
                    {

                        FILE_PATH = Path.Combine(FP, Path.GetFileName(FILE_NAME));
                    }
                    else
                    {
                        // Also reached for an existing non-directory path whose file-name part is
                        // empty, so the fallback name is appended to it.
                        FILE_PATH = Path.Combine(FP, "Data.txt");
                    }
                }

            }
        }



        /// <summary>
        /// Writes V4 through GenericData only if no stored record can be read or the stored one
        /// compares greater than V4. Otherwise it returns true without writing. Exceptions,
        /// including an unresolved path, are logged and give false.
        /// </summary>
        public bool WriteToVector_5_4(VectorInfo_5_4 V4, string FP = null)
        {
            if (V4 == null) return false;

            string Err = "";
            try
            {
                if (FP != null)
                {
                    try { GetFilePath(FP, out Err); }
                    catch { throw; }
                }
                else
                    FILE_PATH = Helper.GetfullPath(FILE_NAME, WD);

                if (string.IsNullOrEmpty(FILE_PATH))
                {
                    throw new ApplicationException("ERROR: Path to File not found...");
                }

                // Passing the resolved path back in makes the comparison read the same target file
                // rather than the configured default.
                VectorInfo_5_4 L_V4 = GetVector_5_4(out Err, FILE_PATH);

                if (L_V4 == null || L_V4.CompareTo(V4) > 0)
                {
                    System.Type T = null;

                    DALFactory.DataAccess.GetAssemblyTypeVector4(out T);

                    GenericData genericData = new GenericData();
                    if (T != null && !string.IsNullOrEmpty(FILE_PATH))
                    {
                        return genericData.WriteToGenericObject<VectorInfo_5_4>(V4, T, FILE_PATH);
                    }
                    return false;
                }


            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
                return false;
            }

            // Reached only when a stored record exists and CompareTo returned zero or less:
            // nothing is written, but success is reported.
            return true;

        }



        /// <summary>
        /// Build the object from raw data.
        /// </summary>
        /// <returns>VectorInfo_5_4</returns>
        public VectorInfo_5_4 GetObject(string DATA, bool IS_TANDEM = false)
        {
            // Builds a record from a raw string; blank input or an unresolved type gives null, and
            // IS_TANDEM is handed to GET_OBJECT_DATA unchanged.
            if (string.IsNullOrWhiteSpace(DATA))
                return null;

            HeaderInfo H = new HeaderInfo();

            GenericData genericData = new GenericData();

            Type T = null;

            VectorInfo_5_4 VType = null;

            DALFactory.DataAccess.GetAssemblyTypeVector4(out T);

            if (T == null)
                return null;

            try
            {
                VType = genericData.GET_OBJECT_DATA<VectorInfo_5_4>(T, DATA.ToCharArray(), IS_TANDEM);

                if (VType != null && H != null)
                {
                    VType.header = H;
                    return VType;
                }

                return null;

            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);

                // VType is still null if GET_OBJECT_DATA itself threw, so this normally returns
                // null after logging.
                return VType;
            }



        }

        /// <summary>
        /// Build the raw data from the object.
        /// </summary>
        /// <returns>string</returns>
        public string GetDataFromObject(VectorInfo_5_4 d)
        {
            
            // Converts a record back to its raw string via GenericData; an unresolved type or any
            // exception, which is logged, yields null.
            try
            {
                Type T = null;

                DALFactory.DataAccess.GetAssemblyTypeVector4(out T);

                GenericData genericData = new GenericData();
                if (T != null)
                {
                    return genericData.GetFromoGenericObject<VectorInfo_5_4>(d, T);
                }

                return null;
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
                return null;
            }

        }




        /// <summary>
        /// Field-by-field writer. It reads the current record from the configured path (no FP is
        /// passed, so FILE_PATH is reset to the settings) and then writes V4 to that same FILE_PATH
        /// under the same compare rule as WriteToVector_5_4.
        /// </summary>
        public bool WriteToVector_5_4x(VectorInfo_5_4 V4)
        {
            if (V4 == null) return false;

            string Err = "";
            try
            {
                VectorInfo_5_4 L_V4 = GetVector_5_4(out Err);

                if (L_V4 == null || L_V4.CompareTo(V4) > 0)
                {
                    System.Type T = null;

                    Assembly Ass = DALFactory.DataAccess.GetAssemblyTypeVector4(out T);

                    StringBuilder S_B = new StringBuilder();
                    if (T != null && Ass != null)
                    {
                        //get fiels of active type.
                        FieldInfo[] FIELDS = T.GetFields();


                        // Output order follows the order GetFields returns; the field named
                        // "header" is written by Header.GetWriteHeaderData instead of the generic
                        // field writer.
                        foreach (var field in FIELDS)
                        {
                            if (field.Name == "header")
                            {
                                Header hl = new Header();

                                hl.GetWriteHeaderData(V4.header, ref S_B);
                                continue;
                            }

                            GetWriteVectorData(V4, field, Ass, T, ref S_B);
                        }


                        // An empty builder means no field produced text, so nothing is written and
                        // false is returned.
                        if (S_B != null && S_B.Length > 0)
                        {

                            return Helper.WriteDataToFiles(FILE_PATH, S_B.ToString(), 1255);
                        }

                    }
                    return false;
                }


            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
                return false;
            }

            // True without writing when the stored record exists and does not compare greater than
            // V4.
            return true;
        }


        /// <summary>
        /// Appends one field of V to S_B, padded to the size in its StructElementAttribute. Strings
        /// and primitives give one item; string[] and int[] give one item per element; other arrays
        /// are walked element by element, writing each element's attributed non-array fields.
        /// Fields without the attribute add nothing.
        /// </summary>
        private void GetWriteVectorData(VectorInfo_5_4 V, FieldInfo NEXT_FIELD, Assembly H_ASS, System.Type H_TYPE, ref StringBuilder S_B)
        {
            Type FIELD_TYPE = Serializer.GetFieldType(NEXT_FIELD);
            object[] Att_V = NEXT_FIELD.GetCustomAttributes(typeof(StructElementAttribute), false);

            if (Att_V != null)
            {
                StructElementAttribute STRUCT_ELMT = null;
                foreach (Attribute ATTR in Att_V)
                {
                    STRUCT_ELMT = ATTR as StructElementAttribute;

                    if (STRUCT_ELMT == null) continue;

                    if (FIELD_TYPE == typeof(string) || FIELD_TYPE.IsPrimitive)
                    {
                        S_B.Append(Helper.GetFormatData(NEXT_FIELD.GetValue(V).ToString(), STRUCT_ELMT.Size, true, true));
                    }
                    else if (FIELD_TYPE.IsArray)
                    {
                        if (FIELD_TYPE == typeof(string[]) || FIELD_TYPE == typeof(int[]))
                        {
                            Array VALUES = (Array)NEXT_FIELD.GetValue(V);
                            for (int i = 0; i < VALUES.Length; i++)
                            {
                                // Array elements use different formatting flags (false, true) from
                                // single values (true, true).
                                S_B.Append(Helper.GetFormatData(VALUES.GetValue(i).ToString(), STRUCT_ELMT.Size, false, true));
                            }

                        }
                        else
                        {
                            // Any other array is assumed to hold objects; nested arrays inside
                            // those elements are skipped below.
                            object[] VALUES = (object[])NEXT_FIELD.GetValue(V);
                            for (int i = 0; i < VALUES.Length; i++)
                            {
                                FieldInfo[] FL_FIELDS = VALUES[i].GetType().GetFields();
                                foreach (FieldInfo fl in FL_FIELDS)
                                {
                                    Type FL_TYPE = Serializer.GetFieldType(fl);
                                    object[] Att = fl.GetCustomAttributes(typeof(StructElementAttribute), false);
                                    if (Att != null && Att.Length > 0)
                                    {
                                        foreach (Attribute ATTR_1 in Att)
                                        {
                                            STRUCT_ELMT = ATTR_1 as StructElementAttribute;

                                            if (STRUCT_ELMT == null) continue;
                                            if (FL_TYPE.IsArray)
                                            {
                                                continue;
                                            }

                                            S_B.Append(Helper.GetFormatData(fl.GetValue(VALUES[i]).ToString(), STRUCT_ELMT.Size, true, true));

                                        }
                                    }
                                }
                            }
                        }

                    }

                }

            }
        }


        /// <summary>
        /// Reads every non-blank line of FILE_PATH with the serializer's encoding and parses each
        /// into a new object. The object from the last line is returned; the result is null for no
        /// lines, an unresolved type, or a read error, which is logged.
        /// </summary>
        private VectorInfo_5_4 GET_VECTOR()
        {
            if (string.IsNullOrEmpty(FILE_PATH)) return null;

            System.Type T = null;
            Assembly Ass = DALFactory.DataAccess.GetAssemblyTypeVector4(out T);

            object Obj = null;
            if (Ass != null && T != null)
            {
                try
                {
                    var VectorLines = File.ReadAllLines(FILE_PATH, System.Text.Encoding.GetEncoding(StructSerializer.Serializer.encoding)).Where(line => !string.IsNullOrWhiteSpace(line));
                    foreach (var line in VectorLines)
                    {
                        Obj = VectorTypes4(line.ToString(), T);
                        // The cursor is reset after each line so the next line's first array
                        // starts again from its attribute's Position.
                        INDEX_POSITION = -1;
                        
                    }

                    return (VectorInfo_5_4)Obj;
                }
                catch (Exception ex)
                {
                    Helper.WriteLog(ex.Message);

                    return null;
                }

            }

            return null;
        }

        /// <summary>
        /// Fills the public fields of T, or of the given O, from one fixed-width line. Fields are
        /// processed in GetFields order, header is skipped, and INDEX_POSITION moves forward as
        /// sized items are consumed.
        /// </summary>
        private object VectorTypes4(string Line, System.Type T, object O = null)
        {


            if (!string.IsNullOrEmpty(Line) && T != null && T.IsClass)
            {


                FieldInfo[] FIELDS = T.GetFields();

                char[] img_arr = Line.ToCharArray();

                System.Type NEXT_FIELD = null;
                if (O == null)
                {
                    O = Activator.CreateInstance(T);
                }
                for (int i = 0; i < FIELDS.Length; i++)
                {
                    if (FIELDS[i].Name == "header")
                        continue;

                    if (FIELDS[i].MemberType != MemberTypes.Field)
                        continue;

                    NEXT_FIELD = Serializer.GetFieldType(FIELDS[i]);

                    object[] Att_V = FIELDS[i].GetCustomAttributes(typeof(StructElementAttribute), false);
                    if (Att_V != null && Att_V.Length > 0)
                    {
                        StructElementAttribute STRUCT_ELMT = null;
                        // After this loop STRUCT_ELMT is the last StructElementAttribute found on
                        // the field, and that one supplies the Position, Size and Occurs used
                        // below.
                        foreach (Attribute ATTR in Att_V)
                        {
                            STRUCT_ELMT = ATTR as StructElementAttribute;
                            if (STRUCT_ELMT == null) continue;
                        }

                     
                        if (NEXT_FIELD.IsArray)
                        {
                            int n = 0;

                            if (NEXT_FIELD.GetElementType().IsPrimitive || NEXT_FIELD.GetElementType() == typeof(string))
                            {

                                // Element count comes from Occurs when positive; otherwise it is
                                // read from the object's "no_entries" field, which must already
                                // have been filled earlier in this loop. Any failure leaves n at
                                // 0, and the array is then skipped.
                                if (STRUCT_ELMT.Occurs > 0)
                                    n = Serializer.GetSizeOfArrayEntity(STRUCT_ELMT.Occurs, STRUCT_ELMT.Size);
                                else
                                {
                                    try
                                    {
                                        n = Convert.ToInt32(O.GetType().GetField("no_entries").GetValue(O));
                                    }
                                    catch { }
                                }


                                if (n > 0)
                                {
                                    Array Ar = Array.CreateInstance(NEXT_FIELD.GetElementType(), n);

                                    FIELDS[i].SetValue(O, Ar);
                                    // The first array starts at its attribute's Position; later
                                    // arrays continue from the cursor. For example, Position 10,
                                    // Size 4 and n 3 read chars 10–13, 14–17 and 18–21, leaving
                                    // the cursor at 22.
                                    INDEX_POSITION = INDEX_POSITION <= 0 ? STRUCT_ELMT.Position : INDEX_POSITION;
                                    for (int ip = 0; ip < Ar.Length; ip++)
                                    {
                                        Ar.SetValue(Serializer.GetEnurableData(img_arr, INDEX_POSITION, STRUCT_ELMT.Size), ip);
                                        INDEX_POSITION += STRUCT_ELMT.Size;
                                    }
                                    FIELDS[i].SetValue(O, Ar);

                                }
                            }


                        }
                        else if (NEXT_FIELD.IsPrimitive || NEXT_FIELD == typeof(string))
                        {
                            // Once an array has set the cursor, scalars are read sequentially from
                            // it and advance it by Size; before that, SetObjectData is called with
                            // offset 0.
                            if (INDEX_POSITION > 0)
                            {
                                Serializer.SetObjectDataByPosition(img_arr, NEXT_FIELD, O, STRUCT_ELMT, ref FIELDS[i], INDEX_POSITION);

                                INDEX_POSITION += STRUCT_ELMT.Size;

                            }
                            else
                                Serializer.SetObjectData(img_arr, NEXT_FIELD, O, STRUCT_ELMT, ref FIELDS[i], 0);
                        }
                    }
                }





            }

            return O;
        }





    }
}
