/*
 * Reads and writes one fixed-width text record, a TecrotShitaOneInfo_4_3 holding nested
 * LocalFloorsTSO and Shekel_FloorTSO arrays, using reflection over fields marked with
 * StructElementAttribute. The constructor captures a configured file setting and a working
 * directory. Read and write methods resolve FILE_PATH first, from a caller path through
 * GetFilePath or from the configured name through GetfullPath; GetTecrotShitaOne1 and
 * GET_TECROT_SHITA_ONE then use whatever FILE_PATH an earlier call left. Reads go through
 * GenericData or through the recursive TecrotShitaOneTypes parser, which moves the shared
 * INDEX_POSITION cursor along the line. Both write methods load the stored record first and write
 * only when none exists or it compares greater than the new one.
 */
using System;
using System.Linq;
using System.IO;
using System.Text;
using System.Configuration;
using System.Reflection;
using StructSerializer;


namespace FileReadWriterDAL
{
    public class TecrotShitaOne : IDAL.ITecrotShitaOne
    {
        /// <summary>
        /// Path used by the current read or write; the resolving methods overwrite it on every
        /// call, so its value depends on which method ran last.
        /// </summary>
        private string FILE_PATH { get; set; }
        /// <summary>
        /// Raw configured setting, fixed at construction; it is the base for GetfullPath and the
        /// source of the file name appended when a caller passes a directory.
        /// </summary>
        private readonly string FILE_NAME;
        private string WD { get; set; }
        /// <summary>
        /// Character offset into the line being parsed; at -1 or 0, primitive fields are read with
        /// SetObjectData, and when positive they are read at this offset and the cursor advances by
        /// each field's Size.
        /// </summary>
        public int INDEX_POSITION { get; set; }

        public TecrotShitaOne()
        {
            // Starts outside positional mode so top-level fields are read with SetObjectData.
            INDEX_POSITION = -1;

            // A missing key already yields null from AppSettings; the catch also turns
            // configuration load errors into null, after which reads return null and writes return
            // false.
            try
            {
                FILE_PATH = ConfigurationManager.AppSettings["TecrotShitaOne"];
            }
            catch
            {
                FILE_PATH = null;
            }

            try
            {
                WD = ConfigurationManager.AppSettings["WorkingDirectory"];
            }
            catch
            {
                WD = null;
            }
            // FILE_NAME keeps the unresolved setting even after FILE_PATH is replaced by a
            // resolved path.
            FILE_NAME = FILE_PATH;
        }
        public Model.TecrotShitaOneInfo_4_3 GetTecrotShitaOne(out string Err, string FP = null)
        {
            Err = "";
            if(FP != null)
            {
                try
                {
                    // When FP is empty or matches neither case in GetFilePath, FILE_PATH keeps the
                    // value left by an earlier call.
                    GetFilePath(FP, out Err);
                }
                catch(Exception exc)
                {
                    Err = exc.Message;
                    FILE_PATH = null;
                }
            }
            else
            {
                // Without a caller path, the configured name is resolved against the working
                // directory on every call.
                FILE_PATH = PelbeRo.Helper.GetfullPath(FILE_NAME, WD);
            }
            

            if(string.IsNullOrEmpty(FILE_PATH))
            {
                Err = "ERROR: Path to File not found...";
                return null;
            }
            
            // The header is a new, empty HeaderInfo; the file's own header is not parsed here,
            // unlike in GetTecrotShitaOne1.
            var HD = new Model.HeaderInfo();
            var GD = new GenericData();

            Type ASS_T = null;
            // ASS_T is the record type supplied by the DAL factory; without it nothing can be
            // deserialized, so null is returned with Err left as is.
            DALFactory.DataAccess.GetAssemblyTypeTecrotShitaOne(out ASS_T);

            if (
                    string.IsNullOrEmpty(FILE_PATH) ||
                    ASS_T == null
                )
                return null;

            // Err is reassigned by GET_OBJECT, so any message set earlier in this method is
            // replaced.
            var D = GD.GET_OBJECT<Model.TecrotShitaOneInfo_4_3>(ASS_T, FILE_PATH, out Err);

            if (D == null) return null;
            if (HD == null) return null;

            D.header = HD;

            return D;
        }

        /// <summary>
        /// Sets FILE_PATH from FP under three cases: an FP whose attributes cannot be read, such as
        /// a path that does not exist yet, is taken as is. An existing FP that is not a directory
        /// and has a file name part is also taken as is. An existing directory gets the file name
        /// of FILE_NAME appended. Any other FP leaves FILE_PATH unchanged. Err is always returned
        /// empty.
        /// </summary>
        private void GetFilePath(string FP, out string Err)
        {
            Err = "";

            if(!string.IsNullOrEmpty(FP))
            {
                FileAttributes? A = null;

                try
                {
                    // GetAttributes throws for a missing path, so A stays null and the path is
                    // accepted below as the name of a file still to be created.
                    A = File.GetAttributes(FP);
                }
                catch
                {
                    A = null;
                }

                // Example: FP "data" as an existing directory with FILE_NAME "cfg\tso.dat" fails
                // this test and reaches the else branch, which yields "data\tso.dat"; FP
                // "data\new.dat" that does not exist passes with A null and is used directly.
                if(!(
                        A != null &&
                        (
                            (A & FileAttributes.Directory) == FileAttributes.Directory ||
                            string.IsNullOrEmpty(Path.GetFileName(FP))
                        )
                    ))
                {
                    FILE_PATH = FP;
                }
                else
                    if (
                            (A & FileAttributes.Directory) == FileAttributes.Directory &&
                            ! string.IsNullOrEmpty(FILE_NAME) &&
                            ! string.IsNullOrEmpty(Path.GetFileName(FILE_NAME))
                        )
                        {
                            // Only the file name part of FILE_NAME is kept, so any folders in the
                            // configured setting are dropped.
                            FILE_PATH = Path.Combine(FP, Path.GetFileName(FILE_NAME));
                        }
            }
        }
        
        /// <summary>
        /// Resolves the path the same way as GetTecrotShitaOne, then writes T_ONE only when there
        /// is no stored record or the stored one compares greater. It returns true without writing
        /// when the stored record is equal or smaller. Any exception is logged and gives false.
        /// </summary>
        public bool WriteToTecrotShitaOne(Model.TecrotShitaOneInfo_4_3 T_ONE, string FP = null)
        {
            var Err = "";
            try
            {
                if (FP != null)
                {
                    try
                    {
                        GetFilePath(FP, out Err);
                    }
                    catch
                    {
                        // The rethrown exception reaches the outer catch, which logs it and
                        // returns false.
                        throw;
                    }
                }
                else
                {
                    FILE_PATH = PelbeRo.Helper.GetfullPath(FILE_NAME, WD);
                }

                if (string.IsNullOrEmpty(FILE_PATH))
                {
                    throw new ApplicationException("ERROR: Path to File not found...");
                }

                // Passing the resolved FILE_PATH runs it through GetFilePath again; an existing
                // file path or a path that does not exist stays the same.
                var T_ONE_OLD = GetTecrotShitaOne(out Err, FILE_PATH);

                // A failed read counts as "no stored record", so an unreadable or missing file is
                // overwritten with T_ONE.
                if (T_ONE_OLD == null || T_ONE_OLD.CompareTo(T_ONE) > 0)
                {
                    Type ASS_T = null;
                    Assembly ASS = DALFactory.DataAccess.GetAssemblyTypeTecrotShitaOne(out ASS_T);

                    var G_DATA = new GenericData();
                    if (ASS_T != null && !string.IsNullOrEmpty(FILE_PATH))
                    {
                        return G_DATA.WriteToGenericObject<Model.TecrotShitaOneInfo_4_3>(T_ONE, ASS_T, FILE_PATH, "N");
                    }
                    return false;
                        
                }
            }
            catch (Exception exc)
            {
                PelbeRo.Helper.WriteLog(exc.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Parses an in-memory string rather than a file, handing the characters and IS_TANDEM to
        /// GET_OBJECT_DATA. It attaches a new, empty header on success. Blank input, a missing
        /// record type or a failed parse gives null.
        /// </summary>
        public Model.TecrotShitaOneInfo_4_3 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA)) return null;

            var HD = new Model.HeaderInfo();
            var GD = new GenericData();

            Type ASS_T = null;
            Model.TecrotShitaOneInfo_4_3 D1 = null;
            DALFactory.DataAccess.GetAssemblyTypeTecrotShitaOne(out ASS_T);
            if (ASS_T == null) return null;
            try
            {
                D1 = GD.GET_OBJECT_DATA<Model.TecrotShitaOneInfo_4_3>(ASS_T, DATA.ToCharArray(), IS_TANDEM);
                if (HD != null && D1 != null)
                {
                    D1.header = HD;
                    return D1;
                }
                else
                    return null;
            }
            catch(Exception exc)
            {
                PelbeRo.Helper.WriteLog(exc.Message);
            }
            
            // Reached only after an exception was logged; D1 is then still null if GET_OBJECT_DATA
            // threw.
            return D1;
        }

        /// <summary>
        /// Serializes d back to text through GenericData using the record type from the DAL
        /// factory; a missing type or any exception gives null, the latter also logged.
        /// </summary>
        public string GetDataFromObject(Model.TecrotShitaOneInfo_4_3 d)
        {
            try
            {
                Type ASS_T = null;
                Assembly ASS = DALFactory.DataAccess.GetAssemblyTypeTecrotShitaOne(out ASS_T);

                var G_DATA = new GenericData();
                if (ASS_T != null)
                {
                    return G_DATA.GetFromoGenericObject<Model.TecrotShitaOneInfo_4_3>(d, ASS_T, "N");
                }

                return null;
            }
            catch(Exception except)
            {
                PelbeRo.Helper.WriteLog(except.Message);
                return null;
            }
        }

        /// <summary>
        /// Uses FILE_PATH exactly as it stands, so after construction alone it is the unresolved
        /// configured setting; call a resolving method first to point it at a real file. Unlike
        /// GetTecrotShitaOne, it reads the real header through Header and needs both header and
        /// body to succeed.
        /// </summary>
        public Model.TecrotShitaOneInfo_4_3 GetTecrotShitaOne1(out string Err)
        {
            Err = "";
            var H = new Header();
            var H1 = H.GetHeader(FILE_PATH, out Err);

            var T_ONE = GET_TECROT_SHITA_ONE();

            if (T_ONE == null || H1 == null)
            {
                return null;
            }
    
            T_ONE.header = H1;
            return T_ONE;
        }

        /// <summary>
        /// Builds the whole record as fixed-width text and writes it with
        /// PelbeRo.Helper.WriteDataToFiles, rather than through GenericData. It applies the same
        /// compare-before-write rule as WriteToTecrotShitaOne.
        /// </summary>
        public bool WriteToTecrotShitaOne1(Model.TecrotShitaOneInfo_4_3 T_ONE)
        {
            var Err = "";
            if (T_ONE == null) return false;
            
            try
            {
                // No path is passed, so this resolves FILE_PATH from FILE_NAME and WD, and the
                // write below goes to that path.
                var T_ONE_OLD = GetTecrotShitaOne(out Err);

                if(T_ONE_OLD == null || T_ONE_OLD.CompareTo(T_ONE) > 0)
                {
                    if(string.IsNullOrEmpty(FILE_PATH)) return false;

                    Type ASS_T = null;
                    Assembly ASS = DALFactory.DataAccess.GetAssemblyTypeTecrotShitaOne(out ASS_T);

                    var S_B = new StringBuilder();

                    if (ASS_T != null && ASS != null)
                    {
                        // Fields are appended in the order GetFields returns them; the header
                        // field is rendered by Header, and every other field by its
                        // StructElementAttribute settings.
                        var H_FIELD = ASS_T.GetFields();
                        
                        foreach (var NEXT_FIELD in H_FIELD)
                        {
                            if(NEXT_FIELD.Name == "header")
                            {
                                var H = new Header();
                                H.GetWriteHeaderData(T_ONE.header, ref S_B);
                            }
                            else
                            {
                                GetWriteTecrotShitaOneData(T_ONE, NEXT_FIELD, ASS, ASS_T, ref S_B);          
                            }
                        }

                        // If no field produced any text, nothing is written and the result is
                        // false.
                        if (S_B != null && S_B.Length > 0)
                        {
                            return PelbeRo.Helper.WriteDataToFiles(
                                        FILE_PATH,
                                        S_B.ToString(),
                                        1255
                                    );
                        }
                    }
                    return false;
                }
            }
            catch(Exception exc)
            {
                PelbeRo.Helper.WriteLog(exc.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Appends the text of one top-level field to S_B. Strings and primitives are formatted to
        /// the attribute's Size. A LocalFloorsTSO array is written entry by entry, including each
        /// entry's Shekel_FloorTSO array. Other array types and other non-primitive fields append
        /// nothing.
        /// </summary>
        private void GetWriteTecrotShitaOneData(Model.TecrotShitaOneInfo_4_3 T_ONE, FieldInfo NEXT_FIELD, Assembly H_ASS, Type H_TYPE, ref StringBuilder S_B)
        {
            Type NEXT_FIELD_TY = Serializer.GetFieldType(NEXT_FIELD);
            var ATTRS = NEXT_FIELD.GetCustomAttributes(typeof(StructElementAttribute), false);
            if(ATTRS != null)
            {
                foreach (var NEXT_ATTR in ATTRS)
	            {
		            var ATTR = ((Attribute)NEXT_ATTR) as StructElementAttribute;
                    if (ATTR == null) continue;

                    if (NEXT_FIELD_TY == typeof (String) || NEXT_FIELD_TY.IsPrimitive)
                    {
                        // A null field value throws here; the exception propagates to
                        // WriteToTecrotShitaOne1, which logs it and returns false.
                        S_B.Append(PelbeRo.Helper.GetFormatData(NEXT_FIELD.GetValue(T_ONE).ToString(), ATTR.Size, true, true));
                    }
                    else
                    if (NEXT_FIELD_TY.IsArray)
                    {
                        Type M_T = Serializer.GetFieldType(NEXT_FIELD);
                        if(M_T == typeof(Model.LocalFloorsTSO[]))
                        {
                            // The number of entries written is the actual length of
                            // local_floorsTSO, not the no_entries value used when reading.
                            for (int i = 0; i < T_ONE.local_floorsTSO.Length; i++)
                            {
                                var H_FIELD1 = T_ONE.local_floorsTSO[i].GetType().GetFields();
                                foreach (var NEXT_FIELD1 in H_FIELD1)
                                {
                                    Type NEXT_FIELD1_TY = Serializer.GetFieldType(NEXT_FIELD1);
                                    var FIELD_NAME1 = NEXT_FIELD1.Name;
                                    var ATTRS1 = NEXT_FIELD1.GetCustomAttributes(typeof(StructElementAttribute), false);
                                    if(ATTRS1 != null && ATTRS1.Length > 0)
                                    {
                                        foreach (var NEXT_ATTR1 in ATTRS1)
                                        {
                                            var ATTR1 = ((Attribute)NEXT_ATTR1) as StructElementAttribute;
                                            if (ATTR1 == null) continue;

                                            if(NEXT_FIELD1_TY.IsArray)
                                            {
                                                // Among array fields inside a floor entry, only
                                                // Shekel_FloorTSO arrays are written; others are
                                                // skipped.
                                                if (NEXT_FIELD1_TY == typeof(Model.Shekel_FloorTSO[]))
                                                {
                                                    for (int j = 0; j < T_ONE.local_floorsTSO[i].shekel_floorTSO.Length; j++)
                                                    {
                                                        var H_FIELD3 = T_ONE.local_floorsTSO[i].shekel_floorTSO[j].GetType().GetFields();
                                                        foreach (var NEXT_FIELD3 in H_FIELD3)
                                                        {
                                                            Type NEXT_FIELD3_TY = Serializer.GetFieldType(NEXT_FIELD3);
                                                            var FIELD_NAME3 = NEXT_FIELD3.Name;
                                                            var ATTRS3 = NEXT_FIELD3.GetCustomAttributes(typeof(StructElementAttribute), false);
                                                            if (ATTRS3 != null && ATTRS3.Length > 0)
                                                            {
                                                                foreach (var NEXT_ATTR3 in ATTRS3)
                                                                {
                                                                    var ATTR3 = ((Attribute)NEXT_ATTR3) as StructElementAttribute;
                                                                    if (ATTR3 == null) continue;
                                                                    // Each attributed field of a nested entry is padded
                                                                    // or cut to its own Size, so the line keeps a fixed
                                                                    // layout.
                                                                    S_B.Append(PelbeRo.Helper.GetFormatData(NEXT_FIELD3.GetValue(T_ONE.local_floorsTSO[i].shekel_floorTSO[j]).ToString(), ATTR3.Size, true, true));
                                                                }
                                                            }

                                                        }

                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Non-array fields of a floor entry are written as
                                                // text of width ATTR1.Size, whatever their type.
                                                S_B.Append(PelbeRo.Helper.GetFormatData(NEXT_FIELD1.GetValue(T_ONE.local_floorsTSO[i]).ToString(), ATTR1.Size, true, true));
                                            }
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
        /// Parses the file at FILE_PATH with the encoding named by Serializer.encoding, skipping
        /// blank lines. The header field is left unset, and a missing path, missing type or
        /// exception gives null.
        /// </summary>
        public Model.TecrotShitaOneInfo_4_3 GET_TECROT_SHITA_ONE()
        {
            if (string.IsNullOrEmpty(FILE_PATH)) return null;

            Type TSO_TY = null;
            Assembly ASS = DALFactory.DataAccess.GetAssemblyTypeTecrotShitaOne(out TSO_TY);

            object TECROT_SHITA_ONE = null;

            if (ASS != null && TSO_TY != null)
            {
                try
                {
                    //read all Lines from file
                    var lines = File.ReadAllLines(FILE_PATH, System.Text.Encoding.GetEncoding(StructSerializer.Serializer.encoding)).Where(line => !string.IsNullOrWhiteSpace(line));
                    // Each line is parsed into a fresh object that replaces the previous one, so
                    // with several lines only the last is returned; INDEX_POSITION is reset so the
                    // next line starts outside positional mode.
                    foreach (var l in lines)
                    {
                        TECROT_SHITA_ONE = TecrotShitaOneTypes(l.ToString(), TSO_TY);
                        INDEX_POSITION = -1;
                    }
                    // With no non-blank lines the object is still null, and the cast returns null.
                    return (Model.TecrotShitaOneInfo_4_3)TECROT_SHITA_ONE;
                }
                catch (Exception ex)
                {
                    PelbeRo.Helper.WriteLog(ex.Message);
                }
            }
            return null;
        }

        /// <summary>
        /// Fills O, or a new instance of T, from one line by walking T's attributed fields and
        /// recursing into the two nested array types with the same Line. It returns the filled
        /// object and returns O unchanged when Line is empty or T is null or not a class. Positions
        /// inside arrays come from the shared INDEX_POSITION, so nested calls depend on the value
        /// the caller set just before.
        /// </summary>
        private object TecrotShitaOneTypes(string Line, Type T, object O = null)
        {
            if(!string.IsNullOrEmpty(Line) && T != null && T.IsClass)
            {
                var FIELDS = T.GetFields();
                var LINE_TO_PROCESS = Line.ToCharArray();
                Type NEXT_FIELD_TYPE = null;

                {
                    if (O == null)
                    {
                        O = Activator.CreateInstance(T);
                    }

                    for (int i = 0; i < FIELDS.Length; i++)
                    {
                        // The header is not part of the data line; the caller attaches it
                        // separately.
                        if (FIELDS[i].Name == "header") continue;
                        
                        if (FIELDS[i].MemberType == MemberTypes.Field)
                        {

                            NEXT_FIELD_TYPE = Serializer.GetFieldType(FIELDS[i]);
                            var ATTRS = FIELDS[i].GetCustomAttributes(typeof(StructElementAttribute), false);
                            if (ATTRS != null && ATTRS.Length > 0)
                            {
                                StructElementAttribute ATTR = null;
                                // ATTR ends as the last StructElementAttribute on the field, and
                                // the steps below use that one.
                                foreach (var NEXT_ATTR in ATTRS)
                                {
                                    ATTR = ((Attribute)NEXT_ATTR) as StructElementAttribute;
                                    if (ATTR == null) continue;
                                }

                                if (NEXT_FIELD_TYPE.IsArray)
                                {
                                    // The floor array is read only at the top level, inside a
                                    // TecrotShitaOneInfo_4_3.
                                    if (NEXT_FIELD_TYPE == typeof(Model.LocalFloorsTSO[]) && 
                                        O != null && 
                                        O.GetType() == typeof(Model.TecrotShitaOneInfo_4_3))
                                    {
                                        // Get No Entries
                                        // CONVERT TO INT
                                        var LOC_FLOORS = Array.CreateInstance(
                                                                            NEXT_FIELD_TYPE.GetElementType(),
                                                                            Convert.ToInt32(O.GetType().GetField("no_entries").GetValue(O))
                                                                            );
                                                                            

                                        // The array length comes from the object's no_entries
                                        // field converted to int, so no_entries must be filled
                                        // before this field in GetFields order; a value that does
                                        // not convert throws, and the top-level caller logs it and
                                        // returns null.
                                        FIELDS[i].SetValue(O, LOC_FLOORS);

                                        // POPULATE SubFileWise DATA 
                                        for (var j = 0; j < LOC_FLOORS.Length; j++)
                                        {

                                            var LOCAL_FLOORS_TSO = NEXT_FIELD_TYPE.GetElementType()
                                                                .GetConstructor(Type.EmptyTypes)
                                                                .Invoke(new object[] { });

                                            // Example with Size 50 and Position 120: j = 0 gives
                                            // 0, so entry 0 is read with SetObjectData; j = 1
                                            // gives 170 and j = 2 gives 220, so later entries are
                                            // read by position.
                                            INDEX_POSITION = j * ATTR.Size > 0 ? j * ATTR.Size + ATTR.Position
                                                                                : 0;

                                            // The recursive call fills the given instance in place
                                            // and may move INDEX_POSITION while reading its
                                            // fields.
                                            TecrotShitaOneTypes(Line, LOCAL_FLOORS_TSO.GetType(), LOCAL_FLOORS_TSO);

                                            LOC_FLOORS.SetValue(LOCAL_FLOORS_TSO, j);
                                        }
                                    }
                                    else
                                    if (NEXT_FIELD_TYPE == typeof(Model.Shekel_FloorTSO[]) && 
                                        O != null && 
                                        O.GetType() == typeof(Model.LocalFloorsTSO))
                                    {
                                        // Unlike the floors, the shekel array has a fixed length
                                        // taken from the attribute's Occurs.
                                        var SHEK_FLOORS_TYPE = Array.CreateInstance(
                                                                                    NEXT_FIELD_TYPE.GetElementType(),
                                                                                    ATTR.Occurs
                                                                                    );

                                        // ARR_ENTITY_POSITION, from GetSizeOfArrayEntity(Occurs,
                                        // Size), is the step between entries when positions are
                                        // computed from 0.
                                        FIELDS[i].SetValue(O, SHEK_FLOORS_TYPE);

                                        // Calculate ArryEntityPosition
                                        int ARR_ENTITY_POSITION = Serializer.GetSizeOfArrayEntity(ATTR.Occurs, ATTR.Size);
                                        


                                        // POPULATE LocalFloorWise DATA 
                                        for (var k = 0; k < SHEK_FLOORS_TYPE.Length; k++)
                                        {
                                            var SHEK_FLOORS_TSO = NEXT_FIELD_TYPE.GetElementType()
                                                                .GetConstructor(Type.EmptyTypes)
                                                                .Invoke(new object[] { });
                                            
                                            // Example with Position 10 and step 40: coming in at
                                            // 0, k = 0 sets 0 + 0 + 10 = 10; reading that entry
                                            // advances the cursor, so k = 1 keeps the advanced
                                            // value and continues from where k = 0 stopped.
                                            INDEX_POSITION = INDEX_POSITION == 0 ? INDEX_POSITION + k * ARR_ENTITY_POSITION + ATTR.Position
                                                                                    : INDEX_POSITION;
                                            TecrotShitaOneTypes(Line, SHEK_FLOORS_TSO.GetType(), SHEK_FLOORS_TSO);

                                            SHEK_FLOORS_TYPE.SetValue(SHEK_FLOORS_TSO, k);
                                        }
                                    }
                                }
                                else
                                if (NEXT_FIELD_TYPE.IsPrimitive || NEXT_FIELD_TYPE == typeof(System.String))
                                {
                                        // Only a positive cursor means positional mode; -1 at the
                                        // top level and 0 both fall back to SetObjectData.
                                        if (INDEX_POSITION > 0)
                                        {
                                            Serializer.SetObjectDataByPosition(
                                                LINE_TO_PROCESS,
                                                NEXT_FIELD_TYPE,
                                                O,
                                                ATTR,
                                                ref FIELDS[i],
                                                INDEX_POSITION
                                            );
                                            // Moving past this field lets the next field of the
                                            // same entry start right after it.
                                            INDEX_POSITION += ATTR.Size;
                                        }
                                        else
                                            Serializer.SetObjectData(
                                                    LINE_TO_PROCESS,
                                                    NEXT_FIELD_TYPE,
                                                    O,
                                                    ATTR,
                                                    ref FIELDS[i]
                                                );
                                }
                            }
                        }
                    }
                }
            }
            // Returns the filled object so the top-level caller can cast it; nested calls ignore
            // the result because they filled the instance they were given.
            return O;
        }
    }
}
