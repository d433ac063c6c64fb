/*
 * Reads and writes one VectorInfo_5_6 record stored as fixed-width text, either in a file or in a
 * string. The file path comes from configuration or from a caller. Paths are resolved into the
 * shared FILE_PATH field, which later calls reuse, so GetVector_5_6x and WriteToVectorInfo_5_61x
 * work on whatever path the last resolving call left there. Most reads and writes hand the record
 * type from DataAccess.GetAssemblyTypeVector6 to GenericData. GET_VECTOR and VectorTypes6 instead
 * parse lines by reflection over StructElementAttribute positions and sizes, moving the
 * INDEX_POSITION cursor, while GetWriteVectorData walks the fields the other way to build the
 * text.
 */
using System;
using System.Linq;
using System.Text;
using PelbeRo;
using System.IO;
using System.Configuration;
using Model;
using System.Reflection;
using DALFactory;
using IDAL;
using StructSerializer;

namespace FileReadWriterDAL
{
    public class Vector_5_6 : IVector_5_6
    {
        /// <summary>
        /// Path that the next read or write uses. The path-resolving steps overwrite it and it
        /// keeps its value between calls, so it carries state from one call to the next.
        /// </summary>
        string FILE_PATH;
        /// <summary>
        /// Raw value configured under Vector6, kept fixed so it can be rebuilt against WD or have
        /// its file name reused when a caller passes a directory.
        /// </summary>
        private readonly string FILE_NAME;
        /// <summary>
        /// Working directory from configuration, which Helper.GetfullPath combines with FILE_NAME
        /// when no path is passed.
        /// </summary>
        string WD;
        /// <summary>
        /// Read cursor into the current line for VectorTypes6: zero or below means fields are read
        /// at their declared attribute positions, and a positive value means reading continues
        /// sequentially from here. GET_VECTOR resets it to -1 after each line.
        /// </summary>
        public int INDEX_POSITION { get; set; }

        public Vector_5_6()
        {
            // Starting at -1 makes the first array parsed begin at its own declared Position.
            INDEX_POSITION = -1;

            // AppSettings gives null for a missing key, and the catch turns a configuration load
            // failure into null too; either way it later surfaces as the path-not-found error.
            try
            {
                FILE_PATH = ConfigurationManager.AppSettings["Vector6"];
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
            // FILE_NAME keeps the raw configured value, while FILE_PATH is later overwritten with
            // resolved paths.
            FILE_NAME = FILE_PATH;
        }
        /// <summary>
        /// Loads the record from FP when given (a file, or a directory resolved by GetFilePath),
        /// otherwise from the configured name under WD, and returns null with Err set when no path
        /// results. The header attached is a new empty HeaderInfo, not one read from the file, and
        /// Err is then replaced by whatever GenericData.GET_OBJECT reports.
        /// </summary>
        public VectorInfo_5_6 GetVector_5_6(out string Err, string FP = null)
        {
            Err = "";
            // Check if the Param FP is provided to read from  the file specified
            if (FP != null)
            {
                try
                {
                    // Sets FILE_PATH as a side effect; an empty FP leaves the previous call's
                    // FILE_PATH in place.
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
                FILE_PATH = Helper.GetfullPath(FILE_NAME, WD);
            }
            if (string.IsNullOrEmpty(FILE_PATH))
            {
                Err = "ERROR: Path to File not found...";
                return null;
            }

            HeaderInfo H = new HeaderInfo();

            GenericData GD = new GenericData();
            Type ClassType = null;

            // Supplies the record type GenericData uses to lay out the file; when no type comes
            // back the method returns null with Err still empty.
            DataAccess.GetAssemblyTypeVector6(out ClassType);

            if (string.IsNullOrEmpty(FILE_PATH) || ClassType == null) { return null; }
            VectorInfo_5_6 V = GD.GET_OBJECT<VectorInfo_5_6>(ClassType, FILE_PATH, out Err);
            if (V != null && H != null)
            {
                V.header = H;
                return V;
            }
            return null;
        }
        /// <summary>
        /// Reads the header with Header.GetHeader and the body with GET_VECTOR, both from
        /// FILE_PATH. FP is taken as given with no directory resolution, and a null FP means the
        /// path left by the previous call (or the raw configured value) is used. Returns null if
        /// either part is missing.
        /// </summary>
        public VectorInfo_5_6 GetVector_5_6x(out string Err, string FP = null)
        {

            Err = "";
            // Check if the Param FP is provided to read from  the file specified
            if (FP != null)
                FILE_PATH = FP;
            Header h = new Header();
            HeaderInfo head = h.GetHeader(FILE_PATH, out Err);
            VectorInfo_5_6 V = GET_VECTOR();
            if (V != null && head != null)
            {
                V.header = head;
                return V;
            }
            return null;
        }

        /// <summary>
        /// Resolves FP into FILE_PATH. Example: FP "C:\out" existing as a directory with FILE_NAME
        /// "cfg\vec6.txt" gives "C:\out\vec6.txt", and with no configured file name gives
        /// "C:\out\Data.txt". A path whose attributes cannot be read, such as one that does not
        /// exist yet, is used unchanged, so new files can be targeted. An empty FP changes nothing.
        /// </summary>
        private void GetFilePath(string FP, out string Err)
        {
            Err = "";
            if (!string.IsNullOrEmpty(FP))
            {
                FileAttributes? FA = null;
                try
                {
                    FA = File.GetAttributes(FP);
                }
                catch
                {
                    FA = null;
                }

                // Existing files keep FP as given; the else branch is reached only for existing
                // directories or an existing non-directory path with no file-name part.
                if (FA == null || ((FA & FileAttributes.Directory) != FileAttributes.Directory && !string.IsNullOrEmpty(Path.GetFileName(FP))))
                {
                    FILE_PATH = FP;
                }
                else
                {
                    if ((FA & FileAttributes.Directory) == FileAttributes.Directory && FA != null && (!string.IsNullOrEmpty(FILE_NAME) && !string.IsNullOrEmpty(Path.GetFileName(FILE_NAME))))
                    {
                        FILE_PATH = Path.Combine(FP, System.IO.Path.GetFileName(FILE_NAME));
                    }
                    else
                    {
                        FILE_PATH = Path.Combine(FP, "Data.txt");
                    }
                }
            }
        }
        /// <summary>
        /// Writes V6 to FP (resolved as in GetVector_5_6) or to the configured file, but only when
        /// no record can be read there or the stored record's CompareTo(V6) is positive. Otherwise
        /// it writes nothing and still returns true. Path and other errors are logged and give
        /// false.
        /// </summary>
        public bool WriteToVectorInfo_5_6(VectorInfo_5_6 V6, string FP = null)
        {
            String Err = "";

            if (V6 == null) { return false; }
            try
            {
                // Check if the Param FP is provided to read from  the file specified
                if (FP != null)
                {
                    try
                    {
                        GetFilePath(FP, out Err);
                    }
                    catch
                    {
                        throw;
                    }
                }
                else
                {
                    FILE_PATH = Helper.GetfullPath(FILE_NAME, WD);
                }
                if (string.IsNullOrEmpty(FILE_PATH))
                {
                    // Thrown so the catch below logs the message and returns false.
                    throw new ApplicationException("ERROR: Path to File not found...");
                }

                // Passing FILE_PATH back in reruns GetFilePath on the already resolved path, which
                // leaves a file path unchanged.
                VectorInfo_5_6 V = this.GetVector_5_6(out Err, FILE_PATH);
                // A null read result, whatever its cause, leads to a write just like a missing
                // file.
                if (V == null || V.CompareTo(V6) > 0)
                {
                    Type ClassType = null;

                    Assembly ASS = DataAccess.GetAssemblyTypeVector6(out ClassType);
                    GenericData GD = new GenericData();
                    if (ClassType != null && !string.IsNullOrEmpty(FILE_PATH))
                    {
                        return GD.WriteToGenericObject<VectorInfo_5_6>(V6, ClassType, FILE_PATH);
                    }
                    return false;
                }
            }
            catch (Exception e)
            {
                Helper.WriteLog(e.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Parses a record from in-memory text instead of a file, forwarding IS_TANDEM to
        /// GenericData. Blank input gives null, and the header is a new empty HeaderInfo. If
        /// parsing throws, the message is logged and V, still null, is returned.
        /// </summary>
        public VectorInfo_5_6 GetObject(string DATA, bool IS_TANDEM = false)
        {

            if (string.IsNullOrWhiteSpace(DATA)) { return null; }



            HeaderInfo H = new HeaderInfo();

            GenericData GD = new GenericData();
            Type ClassType = null;

            VectorInfo_5_6 V = null;

            DataAccess.GetAssemblyTypeVector6(out ClassType);

            if (ClassType == null) { return null; }

            try
            {
                V = GD.GET_OBJECT_DATA<VectorInfo_5_6>(ClassType, DATA.ToCharArray(), IS_TANDEM);
                if (V != null && H != null)
                {
                    V.header = H;
                    return V;
                }
                return null;
            }
            catch (Exception e)
            {
                Helper.WriteLog(e.Message);
            }
            return V;

        }

        /// <summary>
        /// Turns a record back into text through GenericData; returns null when the record type is
        /// unavailable or serialization throws, and logs the message in the second case.
        /// </summary>
        public string GetDataFromObject(VectorInfo_5_6 d)
        {

            try
            {
                Type ClassType = null;

                Assembly ASS = DataAccess.GetAssemblyTypeVector6(out ClassType);
                GenericData GD = new GenericData();
                if (ClassType != null)
                {

                    return GD.GetFromoGenericObject<VectorInfo_5_6>(d, ClassType);
                }
                return null;
            }
            catch (Exception e)
            {
                Helper.WriteLog(e.Message);
                return null;
            }
        }

        /// <summary>
        /// Same conditional write as WriteToVectorInfo_5_6 but always to the configured file.
        /// Calling GetVector_5_6 without FP sets FILE_PATH from FILE_NAME and WD, and the write
        /// below depends on that side effect.
        /// </summary>
        public bool WriteToVectorInfo_5_6x(VectorInfo_5_6 V6)
        {
            if (V6 == null) { return false; }
            try
            {
                String Err = "";
                VectorInfo_5_6 V = GetVector_5_6(out Err);
                if (V == null || V.CompareTo(V6) > 0)
                {
                    Type ClassType = null;

                    Assembly ASS = DataAccess.GetAssemblyTypeVector6(out ClassType);
                    GenericData GD = new GenericData();
                    if (ClassType != null && !string.IsNullOrEmpty(FILE_PATH))
                    {
                        return GD.WriteToGenericObject<VectorInfo_5_6>(V6, ClassType, FILE_PATH);
                    }
                    return false;
                }
            }
            catch (Exception e)
            {
                Helper.WriteLog(e.Message);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Conditional write like WriteToVectorInfo_5_6x, but builds the fixed-width text itself.
        /// Each public field of the record type is formatted in the order GetFields returns them:
        /// the header through Header.GetWriteHeaderData and the rest through GetWriteVectorData.
        /// The text then goes to Helper.WriteDataToFiles.
        /// </summary>
        public bool WriteToVectorInfo_5_61x(VectorInfo_5_6 V6)
        {

            if (V6 == null)
            {
                return false;
            }
            try
            {
                String Err = "";
                VectorInfo_5_6 V = GetVector_5_6(out Err);


                if (V == null || V.CompareTo(V6) > 0)
                {
                    Type ClassType = null;
                    Assembly ASS = DataAccess.GetAssemblyTypeVector6(out ClassType);

                     StringBuilder S_B = new StringBuilder();
                      if (ClassType != null && ASS != null)
                      {
                          FieldInfo[] FIELDS = ClassType.GetFields();
                          foreach (FieldInfo NEXT_FIELD in FIELDS)
                          {
                              if (NEXT_FIELD.Name == "header")
                              {
                                  Header h = new Header();

                                  h.GetWriteHeaderData(V6.header, ref S_B);
                              }
                              else
                              {
                                  GetWriteVectorData(V6, NEXT_FIELD, ref S_B);

                              }

                          }
                      }

                      // When nothing was formatted (no type found, or no field produced text) it
                      // returns false rather than writing an empty file.
                      if (S_B != null && S_B.Length > 0)
                      {
                          return Helper.WriteDataToFiles(FILE_PATH, S_B.ToString(), 1255);
                      }
                    return false;
                }

         
                
            }
            catch (Exception e)
            {
                Helper.WriteLog(e.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Appends one value formatted to the given length by Helper.GetFormatData.
        /// </summary>
        void WritePrimData(String data, int length, bool isNumData, bool isLeftPad, ref StringBuilder S_B)
        {
            S_B.Append(Helper.GetFormatData(data, length, isNumData, isLeftPad));
        }
        /// <summary>
        /// Appends each element of a primitive or string array at STRUCT_ELMT.Size width, with
        /// IsNumeric serving as both the numeric and the left-pad flag. Other element types and
        /// null or empty arrays add nothing.
        /// </summary>
        void WriteArrData(Object[] O, Type T, StructElementAttribute STRUCT_ELMT, ref StringBuilder S_B)
        {
            if (O != null && O.Length > 0)
            {
                if (T.GetElementType().IsPrimitive || T.GetElementType() == typeof(string))
                {
                    for (int i = 0; i < O.Length; i++)
                    {
                        WritePrimData(O[i].ToString(), STRUCT_ELMT.Size, STRUCT_ELMT.IsNumeric, STRUCT_ELMT.IsNumeric ? true : false, ref S_B);
                    }
                }
            }

        }
        /// <summary>
        /// Formats one field of V into S_B according to its StructElementAttribute. Strings use
        /// IsNumeric for both the numeric and left-pad flags, while primitives are always formatted
        /// as numeric and left-padded. Arrays of objects recurse into every public field of each
        /// element, so nested records are flattened in field order. Fields without the attribute
        /// produce no text.
        /// </summary>
        void GetWriteVectorData(object V, FieldInfo NEXT_FIELD, ref StringBuilder S_B)
        {
            Type T = Serializer.GetFieldType(NEXT_FIELD);
            Object[] CustomAttributes = NEXT_FIELD.GetCustomAttributes(typeof(StructElementAttribute), false);
            if (CustomAttributes != null)
            {



                foreach (Attribute X in CustomAttributes)
                {
                    StructElementAttribute STRUCT_ELMT = X as StructElementAttribute;
                    if (STRUCT_ELMT == null) { continue; }
                    if (T == typeof(string) || T.IsPrimitive)
                    {
                        S_B.Append(Helper.GetFormatData(NEXT_FIELD.GetValue(V).ToString(), STRUCT_ELMT.Size, T == typeof(string) ? STRUCT_ELMT.IsNumeric : true, T == typeof(string) ? STRUCT_ELMT.IsNumeric : true));
                    }
                    else if (T.IsArray)
                    {
                        if (T.GetElementType().IsPrimitive || T.GetElementType() == typeof(string))
                        {
                            // Every element gets the same Size, so three elements of Size 4 add 12
                            // characters.
                            foreach (object E in (Array)NEXT_FIELD.GetValue(V))
                                S_B.Append(Helper.GetFormatData(E.ToString(), STRUCT_ELMT.Size, T.GetElementType() == typeof(string) ? STRUCT_ELMT.IsNumeric : true, T.GetElementType() == typeof(string) ? STRUCT_ELMT.IsNumeric : true));
                        }
                        else
                        {
                            Object[] Os = (Object[])NEXT_FIELD.GetValue(V);
                            for (int j = 0; j < Os.Length; j++)
                            {
                                FieldInfo[] F_S = Os[j].GetType().GetFields();

                                foreach (FieldInfo f in F_S)
                                {
                                    GetWriteVectorData(Os[j], f, ref S_B);
                                }
                            }



                        }

                    }

                }

            }

        }
        /// <summary>
        /// Variant of GetWriteVectorData that formats every scalar as numeric and left-padded, and
        /// treats only string[] and int[] as simple arrays, whose elements are left-padded but not
        /// numeric. It goes one level into object arrays and skips array fields of those elements.
        /// </summary>
        void GetWriteVectorData1(VectorInfo_5_6 V, FieldInfo NEXT_FIELD, Assembly H_ASS, Type H_TYPE, ref StringBuilder S_B)
        {
            Type T = Serializer.GetFieldType(NEXT_FIELD);
            Object[] CustomAttributes = NEXT_FIELD.GetCustomAttributes(typeof(StructElementAttribute), false);
            if (CustomAttributes != null)
            {



                foreach (Attribute X in CustomAttributes)
                {
                    StructElementAttribute STRUCT_ELMT = X as StructElementAttribute;
                    if (STRUCT_ELMT == null) { continue; }
                    if (T == typeof(string) || T.IsPrimitive)
                    {
                        S_B.Append(Helper.GetFormatData(NEXT_FIELD.GetValue(V).ToString(), STRUCT_ELMT.Size, true, true));
                    }
                    else if (T.IsArray)
                    {
                        if (T == typeof(string[]) || T == typeof(int[]))
                        {
                            Object[] O = (Object[])NEXT_FIELD.GetValue(V);
                            for (int i = 0; i < O.Length; i++)
                            {
                                S_B.Append(Helper.GetFormatData(O[i].ToString(), STRUCT_ELMT.Size, false, true));

                            }

                        }
                        else
                        {
                            Type O = StructSerializer.Serializer.GetFieldType(NEXT_FIELD);
                            Object[] Os = (Object[])NEXT_FIELD.GetValue(V);
                            for (int j = 0; j < Os.Length; j++)
                            {
                                FieldInfo[] F_S = Os[j].GetType().GetFields();

                                foreach (FieldInfo f in F_S)
                                {

                                    Type T1 = StructSerializer.Serializer.GetFieldType(f);
                                    String FIELD__NAME_1 = f.Name;

                                    Object[] CustomAttributes_1 = f.GetCustomAttributes(typeof(StructElementAttribute), false);
                                    if (CustomAttributes_1 != null && CustomAttributes_1.Length > 0)
                                    {



                                        foreach (Attribute ATTR_1 in CustomAttributes_1)
                                        {
                                            StructElementAttribute STRUCT_ELMT_1 = ATTR_1 as StructElementAttribute;
                                            if (STRUCT_ELMT_1 == null) { continue; }

                                            if (T1.IsArray)
                                            {

                                                continue;

                                            }

                                            S_B.Append(Helper.GetFormatData(f.GetValue(Os[j]).ToString(), STRUCT_ELMT_1.Size, true, true));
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
        /// Reads FILE_PATH with the encoding named by Serializer.encoding and skips blank lines.
        /// Each line is parsed into a new object, so only the last non-blank line's record is
        /// returned. An empty file gives null, and read or cast errors are logged and give null.
        /// </summary>
        VectorInfo_5_6 GET_VECTOR()
        {
            if (string.IsNullOrEmpty(FILE_PATH)) { return null; }
            Type ClassType = null;
            Assembly ASS = DataAccess.GetAssemblyTypeVector6(out ClassType);
            Object O = null;
            if (ASS != null && ClassType != null)
            {
                try
                {
                    // try and open file
                    var reader = File.ReadAllLines(FILE_PATH, Encoding.GetEncoding(Serializer.encoding)).Where(line => !string.IsNullOrWhiteSpace(line));
                    foreach (string LINE in reader)
                    {
                        O = VectorTypes6(LINE.ToString(), ClassType, null);
                        // Reset so the next line starts again from declared positions.
                        INDEX_POSITION = -1;

                    }

                    return (VectorInfo_5_6)O;
                }
                catch (Exception ee)
                {
                    Helper.WriteLog(ee.Message);

                }
            }
            return null;
        }
        /// <summary>
        /// Fills O, or a new instance of class T, from the characters of Line using each public
        /// field's StructElementAttribute, skipping the header field. Scalars are read at their
        /// declared Position while INDEX_POSITION is zero or below; once it is positive they are
        /// read from the cursor, which then advances by Size. Arrays set or continue the cursor, so
        /// fields after the first array are read sequentially. Non-class types and an empty line
        /// return O unchanged.
        /// </summary>
        private Object VectorTypes6(String Line, Type T, Object O = null)
        {
            if (!string.IsNullOrEmpty(Line) && T != null && T.IsClass)
            {
                FieldInfo[] F = T.GetFields();
                char[] CHARS = Line.ToCharArray();
                Type CURRENT_TYPE = null;

                if (O == null)
                {
                    O = Activator.CreateInstance(T);
                }

                // Iterating through the publicFields of an object
                for (int i = 0; i < F.Length; i++)
                {
                    if (F[i].Name == "header") { continue; }
                    if (F[i].MemberType == MemberTypes.Field)
                    {
                        CURRENT_TYPE = Serializer.GetFieldType(F[i]);
                        Object[] CustomAttributes = F[i].GetCustomAttributes(typeof(StructElementAttribute), false);
                        if (CustomAttributes != null && CustomAttributes.Length > 0)
                        {

                            StructElementAttribute STRUCT_ELMT = null;
                            // Only the last attribute found is kept; GetCustomAttributes is
                            // filtered by type, so every entry is a StructElementAttribute.
                            foreach (Attribute X in CustomAttributes)
                            {
                                STRUCT_ELMT = X as StructElementAttribute;
                                if (STRUCT_ELMT == null) { continue; }

                            }

                            if (CURRENT_TYPE.IsArray)
                            {
                                int OccursSize = 0;
                                // Without a fixed Occurs, the count comes from a no_entries field
                                // on the same object, which must already be filled earlier in
                                // field order. If that field is missing or not convertible, the
                                // count stays 0 and the array field is left unset.
                                if (STRUCT_ELMT.Occurs > 0)
                                {
                                    OccursSize = STRUCT_ELMT.Occurs;

                                }
                                else
                                {
                                    try
                                    {
                                        OccursSize = Convert.ToInt32(O.GetType().GetField("no_entries").GetValue(O));

                                    }catch
                                    {

                                    }
                                }

                                

                                if (CURRENT_TYPE.GetElementType().IsPrimitive || CURRENT_TYPE.GetElementType() == typeof(string))
                                {
                                    if (OccursSize > 0)
                                    {
                                        Array ARR = Array.CreateInstance(CURRENT_TYPE.GetElementType(), OccursSize);
                                        F[i].SetValue(O, ARR);
                                        // Example: cursor -1, Position 10, Size 4 and count 3 read
                                        // at 10, 14 and 18, leaving the cursor at 22 for the next
                                        // field.
                                        INDEX_POSITION = INDEX_POSITION <= 0 ? STRUCT_ELMT.Position : INDEX_POSITION;
                                        for (int j = 0; j < ARR.Length; j++)
                                        {
                                            ARR.SetValue(Serializer.GetEnurableData(CHARS, INDEX_POSITION, STRUCT_ELMT.Size), j);
                                            INDEX_POSITION += STRUCT_ELMT.Size;

                                        }
                                        F[i].SetValue(O, ARR);

                                    }

                                }
                                else
                                {
                                    if (OccursSize > 0)
                                    {
                                        Array ARR = Array.CreateInstance(CURRENT_TYPE.GetElementType(), OccursSize);
                                        F[i].SetValue(O, ARR);
                                        // Array Object Types
                                        for (int j = 0; j < ARR.Length; j++)
                                        {
                                            Object O2 = CURRENT_TYPE.GetElementType().GetConstructor(Type.EmptyTypes).Invoke(new Object[] { });
                                            // A positive cursor is kept. Otherwise element j
                                            // starts at j*Size+Position, and the first element
                                            // gets 0 so its nested fields are read at their own
                                            // declared positions. Example with a non-positive
                                            // cursor, Size 20 and Position 5: element 2 starts at
                                            // 45.
                                            INDEX_POSITION = INDEX_POSITION > 0 ? INDEX_POSITION : (j * (STRUCT_ELMT.Size)) > 0 ? (j * (STRUCT_ELMT.Size)) + STRUCT_ELMT.Position : 0;
                                            // Recurses on the same line, so the element's fields
                                            // move the shared cursor.
                                            VectorTypes6(Line, O2.GetType(), O2);
                                            ARR.SetValue(O2, j);
                                        }

                                    }
                                }

                            }
                            else if (CURRENT_TYPE.IsPrimitive || CURRENT_TYPE == typeof(string))
                            {
                                // Example: cursor 22 and Size 6 read from 22 and move the cursor
                                // to 28; with cursor -1 the field is read at its declared position
                                // and the cursor stays put.
                                if (INDEX_POSITION > 0)
                                {
                                    Serializer.SetObjectDataByPosition(CHARS, CURRENT_TYPE, O, STRUCT_ELMT, ref F[i], INDEX_POSITION);

                                    INDEX_POSITION += STRUCT_ELMT.Size;


                                }
                                else
                                    Serializer.SetObjectData(CHARS, CURRENT_TYPE, O, STRUCT_ELMT, ref F[i], 0);

                            }




                        }



                    }
                }
            }
            return O;
        }
    }
}
