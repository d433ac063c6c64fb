/*
 * Maps objects to and from fixed-width text records by reflecting over public fields that carry
 * StructSerializer.StructElementAttribute. Fields are taken in metadata-token order, and fields
 * named header are skipped. Writing sends each field through GetWriteGenericData, which appends
 * one formatted slice per attribute and recurses into nested class fields and arrays; the text is
 * then returned as a string or handed to PelbeRo.Helper.WriteDataToFiles. Reading takes the
 * non-blank lines of a file and fills a new instance per line in one of two ways. DataStructTypes
 * and DataTypes share the INDEX_POSITION cursor, which is reset to -1 after each line. The
 * GET_OBJECT_DATA overloads instead thread their own offset through the recursion and reject data
 * longer than the structure. Most public methods log errors and answer with null, false or an
 * ERROR text, but GET_OBJECT_DATA lets exceptions reach the caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using System.IO;

namespace FileReadWriterDAL
{
    /// <summary>
    /// Holds one mutable read cursor, so an instance should run one line parse at a time; the
    /// writer methods keep no state between calls.
    /// </summary>
    public sealed class GenericData
    {
        #region "GENERIC WRITE METHODS"
        /// <summary>
        /// Character offset of the next field when DataStructTypes and DataTypes read by running
        /// position. A value of zero or below means no running position is set, and those readers
        /// then call SetObjectData with offset 0. An array sets the cursor, and each field read by
        /// position advances it by its Size. The GET_OBJECT_DATA methods never touch it, because
        /// their parameter of the same name hides it.
        /// </summary>
        public int INDEX_POSITION { get; set; }
        public GenericData()
        {
            // -1 starts the first line with no running position, the same state the line readers
            // restore after each line.
            INDEX_POSITION = -1;
        }

        /// <summary>
        /// This Method Read Generic Object Data And returns formatted data as in Structure Provided Object
        /// </summary>
        /// <typeparam name="T">Type of Class Object To Parse</typeparam>
        /// <param name="O">Object to be Parsed</param>
        /// <param name="T_Type">Class Type Information</param>
        /// <returns>String Value of iterated Object</returns>
        public string GetFromoGenericObject<T>(T O, Type T_Type, string DT_PREF = "N")
        {
            // Any exception from reflection or formatting, such as a null nested object or a null
            // array field, is logged here and the caller gets null instead of an exception.
            try
            {
                // A null object, a null type, or a type whose fields produce no text all give null
                // rather than an empty string.
                if (O != null)
                {
                    StringBuilder S_B = new StringBuilder();
                    if (T_Type != null)
                    {
                        // Only public instance fields are taken. Ordering by MetadataToken follows
                        // the order the fields are defined in metadata, which fixes the column
                        // order of the output. Fields without StructElementAttribute still pass
                        // through GetWriteGenericData but add nothing.
                        FieldInfo[] FIELDS = T_Type.GetFields(BindingFlags.Instance | BindingFlags.Public).OrderBy(F => F.MetadataToken).ToArray();
                        //Read Fields of Class
                        foreach (FieldInfo FLD in FIELDS)
                        {
                            //default messageID or HEADER field - do not parse this filed
                            if (FLD.Name.Trim().ToLower().Equals("header")) { continue; }
                            // The same DT_PREF and the same StringBuilder are passed into every
                            // recursion, so nested dates share one format and nested output lands
                            // in field order.
                            GetWriteGenericData(O, FLD, DT_PREF, ref S_B);
                        }
                        //return data 
                        if (S_B != null && S_B.Length > 0)
                        {
                            return S_B.ToString();
                        }
                    }
                }
                return null;
            }
            catch (Exception E)
            {
                PelbeRo.Helper.WriteLog(E.Message);
                return null;
            }
        }
        /// <summary>
        /// Builds the same record text as GetFromoGenericObject, but from every public field
        /// GetFields returns, static ones included. It writes that text to FILE_PATH through
        /// PelbeRo.Helper.WriteDataToFiles and returns that call's result.
        /// </summary>
        public bool WriteToGenericObject<T>(T O, Type T_Type, string FILE_PATH, string DT_PREF = "N")
        {
            // Returns false here only when the object is null and the path is non-blank.
            if ((O == null) && !string.IsNullOrWhiteSpace(FILE_PATH))
            {
                return false;
            }
            else
            {
                try
                {
                    StringBuilder S_B = new StringBuilder();
                    if (T_Type != null)
                    {
                        FieldInfo[] FIELDS = T_Type.GetFields().OrderBy(F => F.MetadataToken).ToArray();
                        //Read Fields of Class
                        foreach (FieldInfo FLD in FIELDS)
                        {
                            //default messageID or HEADER field - do not parse this filed
                            if (FLD.Name.ToLower().Trim().Equals("header")) { continue; }
                            GetWriteGenericData(O, FLD, DT_PREF, ref S_B);
                        }
                        //return data 
                        if (S_B != null && S_B.Length > 0)
                        {
                            // The file is written only when some text was produced; 1255 is passed
                            // through to WriteDataToFiles unchanged.
                            return PelbeRo.Helper.WriteDataToFiles(FILE_PATH, S_B.ToString(), 1255);
                        }
                    }
                }
                catch (Exception E)
                {
                    PelbeRo.Helper.WriteLog(E.Message);
                    return false;
                }
                // Reached when the type is null or no field produced text: nothing is written and
                // the call still reports true.
                return true;
            }
        }
        /// <summary>
        /// Same field walk as WriteToGenericObject with the date preference fixed to "N", returning
        /// the text instead of writing it. A null object, a null type, empty output or a logged
        /// exception all give null.
        /// </summary>
        public string WriteFromGenericObjectToString<T>(T O, Type T_Type)
        {
            if (O != null)
            {
                try
                {
                    StringBuilder S_B = new StringBuilder();
                    string DT_PREF = "N";
                    if (T_Type != null){
                        FieldInfo[] FIELDS = T_Type.GetFields().OrderBy(F => F.MetadataToken).ToArray();
                        //Read Fields of Class
                        foreach (FieldInfo FLD in FIELDS)
                        {
                            //default messageID or HEADER field - do not parse this filed
                            if (FLD.Name.ToLower().Trim().Equals("header")) { continue; }
                            GetWriteGenericData(O, FLD, DT_PREF, ref S_B);
                        }
                        //return data 
                        if (S_B != null && S_B.Length > 0)
                        {
                             return S_B.ToString();
                        }
                    }
                }
                catch (Exception E)
                {
                    PelbeRo.Helper.WriteLog(E.Message);
                }
            }
            return null;
        }
        /// <summary>
        /// This method will Read object and Generate a formatted data stream from object
        /// </summary>
        /// <param name="V">object To be Read</param>
        /// <param name="NEXT_FIELD">Field Object has Information about the Field </param>
        /// <param name="DT_PREF"> Date Format Type</param>
        /// <param name="S_B"> String Builder Object</param>
        private void GetWriteGenericData(Object V, FieldInfo NEXT_FIELD, string DT_PREF, ref StringBuilder S_B)
        {
            // The type that GetFieldType returns picks the formatting branch below.
            // GetCustomAttributes returns an empty array rather than null, so a field without the
            // attribute appends nothing.
            Type FieldType = StructSerializer.Serializer.GetFieldType(NEXT_FIELD);
            object[] NEXT_ATTRIB = NEXT_FIELD.GetCustomAttributes(typeof(StructSerializer.StructElementAttribute), false);
            if (NEXT_ATTRIB != null)
            {
                string FLD_Name = NEXT_FIELD.Name;
                //parse attributes of Field
                foreach (Attribute ATTR in NEXT_ATTRIB)
                {
                    StructSerializer.StructElementAttribute SEA = ATTR as StructSerializer.StructElementAttribute;
                    if (SEA == null) { continue; }
                    if (FieldType == typeof(string) || FieldType.IsPrimitive)
                    {
                        // The value becomes text through Convert.ToString and is passed with the
                        // attribute's Size. For strings, the attribute's IsNumeric is used as both
                        // GetFormatData flags; for primitives, both flags are true.
                        S_B.Append(PelbeRo.Helper.GetFormatData(Convert.ToString(NEXT_FIELD.GetValue(V)), SEA.Size, FieldType == typeof(string) ? SEA.IsNumeric : true, FieldType == typeof(string) ? SEA.IsNumeric : true));
                    }
                    else if (FieldType == typeof(DateTime))
                    {
                        string NextDate = NEXT_FIELD.GetValue(V).ToString();
                        // The date is first turned into text by GetStringFromShortDate using the
                        // caller's date preference, then passed to GetFormatData with Size and
                        // both flags false.
                        S_B.Append(PelbeRo.Helper.GetFormatData(PelbeRo.Helper.GetStringFromShortDate(Convert.ToDateTime(NEXT_FIELD.GetValue(V)), DT_PREF), SEA.Size, false, false));
                    }
                    else
                    {
                        //if the field is class object
                        if (FieldType.IsClass && !FieldType.IsArray)
                        {
                            // Nested class fields are expanded in place. The runtime type's public
                            // fields are walked in metadata order and appended here, so the nested
                            // columns sit between the parent's neighbouring fields. The parent's
                            // Size plays no part, strings never get here because the first branch
                            // takes them, and the header skip of the public entry points does not
                            // apply at this level.
                            Object O = NEXT_FIELD.GetValue(V);
                            FieldInfo[] FIELD_INFO = O.GetType().GetFields();
                            FIELD_INFO = FIELD_INFO.OrderBy(F => F.MetadataToken).ToArray();
                            foreach (FieldInfo FINF in FIELD_INFO)
                            {
                                GetWriteGenericData(O, FINF, DT_PREF, ref S_B);
                            }
                        }
                        else if (FieldType.IsArray)
                        {
                            //check with String Array
                            if (FieldType == typeof(string[]) || FieldType == typeof(int[]) || FieldType == typeof(long[]) || FieldType == typeof(short[]) || FieldType == typeof(float[]) || FieldType == typeof(double[]) || FieldType == typeof(decimal[]))
                            {
                                // Arrays of the listed element types write each element with the
                                // same Size. String elements pass false for both flags and numeric
                                // elements pass true. Example: an int[] of 3 with Size 4 appends
                                // three slices, each formatted with Size 4.
                                Array N_A = (Array)NEXT_FIELD.GetValue(V);
                                for (int i = 0; i < N_A.Length; i++)
                                {
                                    S_B.Append(PelbeRo.Helper.GetFormatData(Convert.ToString(N_A.GetValue(i)), SEA.Size, FieldType.GetElementType() == typeof(string) ? false : true, FieldType.GetElementType() == typeof(string) ? false : true));
                                }
                            }
                            else
                            {
                                //Array is a class or entiey Object
                                //if the field is class object
                                object[] N_A = (object[])NEXT_FIELD.GetValue(V);
                                // Each element of a class array is expanded through its own
                                // runtime type's fields, one after another, so the record holds
                                // the elements back to back in array order. The cast to object[]
                                // relies on array covariance, which holds for arrays of reference
                                // types.
                                for (int i = 0; i < N_A.Length; i++)
                                {
                                    //get all class/entity fields 
                                    FieldInfo[] FIELD_INFO = N_A[i].GetType().GetFields();
                                    FIELD_INFO = FIELD_INFO.OrderBy(F => F.MetadataToken).ToArray();
                                    foreach (FieldInfo FINF in FIELD_INFO)
                                    {
                                        GetWriteGenericData(N_A[i], FINF, DT_PREF, ref S_B);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #region "GENERIC READ METHODS"
        /// <summary>
        /// Same formatting walk as the overload above, with two differences: scalar strings pass
        /// false for both GetFormatData flags instead of IsNumeric, and dates always use the "N"
        /// preference. It recurses only into itself.
        /// </summary>
        private void GetWriteGenericData(Object V, FieldInfo NEXT_FIELD, ref StringBuilder S_B)
        {
            Type FieldType = StructSerializer.Serializer.GetFieldType(NEXT_FIELD);
            object[] NEXT_ATTRIB = NEXT_FIELD.GetCustomAttributes(typeof(StructSerializer.StructElementAttribute), false);
            if (NEXT_ATTRIB != null)
            {
                string FLD_Name = NEXT_FIELD.Name;
                //parse attributes of Field
                foreach (Attribute ATTR in NEXT_ATTRIB)
                {
                    StructSerializer.StructElementAttribute SEA = ATTR as StructSerializer.StructElementAttribute;
                    if (SEA == null) { continue; }
                    if (FieldType == typeof(string) || FieldType.IsPrimitive)
                    {
                        S_B.Append(PelbeRo.Helper.GetFormatData(Convert.ToString(NEXT_FIELD.GetValue(V)), SEA.Size, FieldType == typeof(string) ? false : true, FieldType == typeof(string) ? false : true));
                    }
                    else if (FieldType == typeof(DateTime))
                    {
                        string NextDate = NEXT_FIELD.GetValue(V).ToString();
                        S_B.Append(PelbeRo.Helper.GetFormatData(PelbeRo.Helper.GetStringFromShortDate(Convert.ToDateTime(NEXT_FIELD.GetValue(V)), "N"), SEA.Size, false, false));
                    }
                    else
                    {
                        //if the field is class object
                        if (FieldType.IsClass && !FieldType.IsArray)
                        {
                            Object O = NEXT_FIELD.GetValue(V);
                            FieldInfo[] FIELD_INFO = O.GetType().GetFields();
                            FIELD_INFO = FIELD_INFO.OrderBy(F => F.MetadataToken).ToArray();
                            foreach (FieldInfo FINF in FIELD_INFO)
                            {
                                GetWriteGenericData(O, FINF, ref S_B);
                            }
                        }
                        else if (FieldType.IsArray)
                        {
                            //check with String Array
                            if (FieldType == typeof(string[]) || FieldType == typeof(int[]) || FieldType == typeof(long[]) || FieldType == typeof(short[]) || FieldType == typeof(float[]) || FieldType == typeof(double[]) || FieldType == typeof(decimal[]))
                            {
                                Array N_A = (Array)NEXT_FIELD.GetValue(V);
                                for (int i = 0; i < N_A.Length; i++)
                                {
                                    S_B.Append(PelbeRo.Helper.GetFormatData(Convert.ToString(N_A.GetValue(i)), SEA.Size, FieldType.GetElementType() == typeof(string) ? false : true, FieldType.GetElementType() == typeof(string) ? false : true));
                                }
                            }
                            else
                            {
                                //Array is a class or entiey Object
                                //if the field is class object
                                object[] N_A = (object[])NEXT_FIELD.GetValue(V);
                                for (int i = 0; i < N_A.Length; i++)
                                {
                                    //get all class/entity fields 
                                    FieldInfo[] FIELD_INFO = N_A[i].GetType().GetFields();
                                    FIELD_INFO = FIELD_INFO.OrderBy(F => F.MetadataToken).ToArray();
                                    foreach (FieldInfo FINF in FIELD_INFO)
                                    {
                                        GetWriteGenericData(N_A[i], FINF, ref S_B);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reads every non-blank line of FILE_PATH in the encoding named by
        /// StructSerializer.Serializer.encoding. Each line is parsed into a fresh T_Type instance
        /// with DataStructTypes, and only the last one is kept and cast to T. For a reference T, a
        /// file with no non-blank lines gives null, and after a logged exception the last object
        /// parsed before the failure is returned.
        /// </summary>
        public T GET_STRUCT_DATA<T>(Type T_Type, string FILE_PATH)
        {
            object obj = null;
            try
            {
                IEnumerable<string> QL = File.ReadAllLines(FILE_PATH, Encoding.GetEncoding(StructSerializer.Serializer.encoding)).Where(line => !string.IsNullOrWhiteSpace(line));
                //Read line from file
                foreach (string NEXT_LINE in QL)
                {
                    obj = DataStructTypes(NEXT_LINE.ToString(), T_Type);
                    // Resetting to -1 makes the next line start with no running position; without
                    // it, the cursor would carry on from where the previous line ended.
                    INDEX_POSITION = -1;//IMPORTANT
                    //Read file line by line - each line represent single unit of class type we provides
                }
                return (T)obj;
            }
            catch (Exception E)
            {
                PelbeRo.Helper.WriteLog(E.Message);
            }
            return (T)obj;
        }
        /// <summary>
        /// Fills O, or a new T instance when O is null, from one line by walking T's public fields
        /// in metadata order. While INDEX_POSITION is zero or below, fields are placed through
        /// SetObjectData. Once an array has set the cursor, they are placed through
        /// SetObjectDataByPosition, so every later field is read in sequence from that point. A
        /// non-class type, an empty line or a null type returns O unchanged.
        /// </summary>
        private object DataStructTypes(string Line, Type T, Object O = null)
        {
            if (!string.IsNullOrEmpty(Line) && T != null)
            {
                if (T.IsClass)
                {
                    FieldInfo[] FIELD_INFO = T.GetFields();
                    FIELD_INFO = FIELD_INFO.OrderBy(F => F.MetadataToken).ToArray();
                    char[] CH_AR = Line.ToCharArray();
                    Type FieldType = null;
                    if (O == null)
                    {
                        O = Activator.CreateInstance(T);
                    }
                    for (int i = 0; i < FIELD_INFO.Length; i++)
                    {
                        // Only an exact lowercase "header" is skipped here, whereas the writers
                        // trim and lowercase the name before comparing.
                        if ((FIELD_INFO[i].Name == "header")) { continue; }
                        if (FIELD_INFO[i].MemberType == MemberTypes.Field)
                        {
                            FieldType = StructSerializer.Serializer.GetFieldType(FIELD_INFO[i]);
                            object[] NEXT_ATTRIB = FIELD_INFO[i].GetCustomAttributes(typeof(StructSerializer.StructElementAttribute), false);
                            if (NEXT_ATTRIB != null && NEXT_ATTRIB.Length > 0)
                            {
                                string FLD_Name = FIELD_INFO[i].Name;
                                StructSerializer.StructElementAttribute SEA = null;
                                //parse attributes of Field
                                foreach (Attribute ATTR in NEXT_ATTRIB)
                                {
                                    // SEA ends as the last attribute found, so a field carrying
                                    // several is read with only that one.
                                    SEA = ATTR as StructSerializer.StructElementAttribute;
                                    if (SEA == null) { continue; }
                                }
                                if (FieldType.IsArray)
                                {
                                    // Element count: a positive Occurs wins; otherwise the count
                                    // comes from the field named by FieldSise, or from a field
                                    // named no_entries, on the object being filled. That count
                                    // field must come earlier in metadata order so it already
                                    // holds its parsed value. Any failure, such as a missing field
                                    // or a non-numeric value, is swallowed and leaves the count at
                                    // 0, and the array field is then left untouched.
                                    int OccursCount = 0;
                                    if (SEA.Occurs > 0)
                                    {
                                        OccursCount = SEA.Occurs;
                                    }
                                    else
                                    {
                                        try
                                        {
                                            if (!string.IsNullOrEmpty(SEA.FieldSise))
                                            {
                                                OccursCount = Convert.ToInt32(O.GetType().GetField(SEA.FieldSise).GetValue(O));
                                            }
                                            else
                                                OccursCount = Convert.ToInt32(O.GetType().GetField("no_entries").GetValue(O));
                                        }
                                        catch { }
                                    }
                                    if (FieldType.GetElementType().IsPrimitive || FieldType.GetElementType() == typeof(string))
                                    {
                                        if (OccursCount > 0)
                                        {
                                            Array TEMP_ARR = Array.CreateInstance(FieldType.GetElementType(), OccursCount);
                                            FIELD_INFO[i].SetValue(O, TEMP_ARR);
                                            // The first array on a line starts the cursor at the
                                            // attribute's Position; later arrays continue from the
                                            // current cursor. A cursor of exactly 0 also restarts
                                            // at Position.
                                            INDEX_POSITION = INDEX_POSITION <= 0 ? SEA.Position : INDEX_POSITION; //IMPORTANT
                                            for (int j = 0; j < TEMP_ARR.Length; j++)
                                            {
                                                // String elements use the three-argument
                                                // GetEnurableData; other primitives use the generic
                                                // overload, which also receives the element type,
                                                // attribute and field.
                                                TEMP_ARR.SetValue(FieldType.GetElementType() == typeof(string) ? StructSerializer.Serializer.GetEnurableData(CH_AR, INDEX_POSITION, SEA.Size) : StructSerializer.Serializer.GetEnurableData<object>(CH_AR, INDEX_POSITION, SEA.Size, FieldType.GetElementType(), SEA, FIELD_INFO[i]), j);
                                                // Example: Position 10, Size 4 and a count of 3 read
                                                // slices at 10, 14 and 18, leaving the cursor at 22
                                                // for the following fields.
                                                INDEX_POSITION = INDEX_POSITION + SEA.Size; //IMPORTANT
                                            }
                                            FIELD_INFO[i].SetValue(O, TEMP_ARR);
                                        }
                                    }
                                    else
                                    {
                                        if (OccursCount > 0)
                                        {
                                            Array TEMP_ARR = Array.CreateInstance(FieldType.GetElementType(), OccursCount);
                                            FIELD_INFO[i].SetValue(O, TEMP_ARR);
                                            for (int j = 0; j < TEMP_ARR.Length; j++)
                                            {
                                                // Element types need a public parameterless
                                                // constructor. Otherwise GetConstructor returns null
                                                // and Invoke throws, and the line reader logs it.
                                                object Obj2 = FieldType.GetElementType().GetConstructor(Type.EmptyTypes).Invoke(new object[] { });

                                                // This applies only when no cursor is set: element 0
                                                // gets 0 and later elements get j*Size + Position.
                                                // Example: Size 20 and Position 5 give 25 for
                                                // element 1 and 45 for element 2. Once a nested read
                                                // moves the cursor above 0, this line stops changing
                                                // it.
                                                if (!(INDEX_POSITION > 0)) INDEX_POSITION = (j * SEA.Size) > 0 ? ((j * SEA.Size)) + SEA.Position : 0; //IMPORTANT
                                                // The element is filled from the whole line with the
                                                // shared cursor, so nested fields read by position
                                                // advance the same INDEX_POSITION the parent uses.
                                                DataStructTypes(Line, Obj2.GetType(), Obj2);
                                                TEMP_ARR.SetValue(Obj2, j);
                                            }
                                        }
                                    }
                                }
                                else if (FieldType == typeof(DateTime))
                                {
                                    // With a running cursor, the date is read at that offset and
                                    // the cursor moves past its Size. Otherwise SetObjectData is
                                    // called with offset 0 and the cursor stays put.
                                    if (INDEX_POSITION > 0)
                                    {
                                        StructSerializer.Serializer.SetObjectDataByPosition(CH_AR, FieldType, O, SEA, ref FIELD_INFO[i], INDEX_POSITION);
                                        INDEX_POSITION += SEA.Size;//IMPORTANT
                                    }
                                    else
                                        StructSerializer.Serializer.SetObjectData(CH_AR, FieldType, O, SEA, ref FIELD_INFO[i], 0);
                                }
                                else if (FieldType.IsPrimitive || FieldType == typeof(string))
                                {
                                    // Same rule as for dates: read in sequence and advance when
                                    // the cursor is above 0, otherwise SetObjectData with offset 0
                                    // and no advance.
                                    if (INDEX_POSITION > 0)
                                    {
                                        StructSerializer.Serializer.SetObjectDataByPosition(CH_AR, FieldType, O, SEA, ref FIELD_INFO[i], INDEX_POSITION);
                                        INDEX_POSITION += SEA.Size;//IMPORTANT
                                    }
                                    else StructSerializer.Serializer.SetObjectData(CH_AR, FieldType, O, SEA, ref FIELD_INFO[i], 0);
                                }
                            }
                        }
                    }
                }
            }
            return O;
        }
        /// <summary>
        /// Same per-line parse as GET_STRUCT_DATA, but through DataTypes so the date preference
        /// DT_PRED is applied. The last non-blank line's object is returned, and failures are
        /// logged.
        /// </summary>
        public T GET_VECTOR<T>(Type T_Type, string FILE_PATH, string DT_PRED = "N")
        {
            object obj = null;
            try
            {
                IEnumerable<string> QL = File.ReadAllLines(FILE_PATH, Encoding.GetEncoding(StructSerializer.Serializer.encoding)).Where(line => !string.IsNullOrWhiteSpace(line));
                //Read line from file
                foreach (string NEXT_LINE in QL)
                {
                    obj = DataTypes(NEXT_LINE.ToString(), T_Type, DT_PRED);
                    // Each line starts again without a running cursor, as in GET_STRUCT_DATA.
                    INDEX_POSITION = -1;//IMPORTANT
                    //Read file line by line - each line represent single unit of class type we provides
                }
                return (T)obj;
            }
            catch (Exception E)
            {
                PelbeRo.Helper.WriteLog(E.Message);
            }
            return (T)obj;
        }
        /// <summary>
        /// Mirror of DataStructTypes, except that the SetObjectData calls made with no running
        /// cursor also receive DT_PRED. Nested class-array elements are filled through DataTypes so
        /// the preference reaches them. Reads at the running cursor go through
        /// SetObjectDataByPosition, which is not given the preference.
        /// </summary>
        private object DataTypes(string Line, Type T, string DT_PRED, Object O = null)
        {
            if (!string.IsNullOrEmpty(Line) && T != null)
            {
                if (T.IsClass)
                {
                    FieldInfo[] FIELD_INFO = T.GetFields();
                    FIELD_INFO = FIELD_INFO.OrderBy(F => F.MetadataToken).ToArray();
                    char[] CH_AR = Line.ToCharArray();
                    Type FieldType = null;
                    if (O == null)
                    {
                        O = Activator.CreateInstance(T);
                    }
                    for (int i = 0; i < FIELD_INFO.Length; i++)
                    {
                        // Same exact, case-sensitive header skip as DataStructTypes.
                        if ((FIELD_INFO[i].Name == "header")) { continue; }
                        if (FIELD_INFO[i].MemberType == MemberTypes.Field)
                        {
                            FieldType = StructSerializer.Serializer.GetFieldType(FIELD_INFO[i]);
                            object[] NEXT_ATTRIB = FIELD_INFO[i].GetCustomAttributes(typeof(StructSerializer.StructElementAttribute), false);
                            if (NEXT_ATTRIB != null && NEXT_ATTRIB.Length > 0)
                            {
                                string FLD_Name = FIELD_INFO[i].Name;
                                StructSerializer.StructElementAttribute SEA = null;
                                //parse attributes of Field
                                foreach (Attribute ATTR in NEXT_ATTRIB)
                                {
                                    SEA = ATTR as StructSerializer.StructElementAttribute;
                                    if (SEA == null) { continue; }
                                }
                                if (FieldType.IsArray)
                                {
                                    int OccursCount = 0;
                                    // Count rules match DataStructTypes: Occurs, then the
                                    // FieldSise field, then no_entries, with any failure leaving 0
                                    // and the field unset.
                                    if (SEA.Occurs > 0)
                                    {
                                        OccursCount = SEA.Occurs;
                                    }
                                    else
                                    {
                                        try
                                        {
                                            if (!string.IsNullOrEmpty(SEA.FieldSise))
                                            {
                                                OccursCount = Convert.ToInt32(O.GetType().GetField(SEA.FieldSise).GetValue(O));
                                            }
                                            else
                                                OccursCount = Convert.ToInt32(O.GetType().GetField("no_entries").GetValue(O));
                                        }
                                        catch { }
                                    }
                                    if (FieldType.GetElementType().IsPrimitive || FieldType.GetElementType() == typeof(string))
                                    {
                                        if (OccursCount > 0)
                                        {
                                            Array TEMP_ARR = Array.CreateInstance(FieldType.GetElementType(), OccursCount);
                                            FIELD_INFO[i].SetValue(O, TEMP_ARR);
                                            // The cursor starts at Position for the first array on
                                            // the line, or when it is 0, and otherwise continues.
                                            INDEX_POSITION = INDEX_POSITION <= 0 ? SEA.Position : INDEX_POSITION; //IMPORTANT
                                            for (int j = 0; j < TEMP_ARR.Length; j++)
                                            {
                                                TEMP_ARR.SetValue(FieldType.GetElementType() == typeof(string) ? StructSerializer.Serializer.GetEnurableData(CH_AR, INDEX_POSITION, SEA.Size) : StructSerializer.Serializer.GetEnurableData<object>(CH_AR, INDEX_POSITION, SEA.Size, FieldType.GetElementType(), SEA, FIELD_INFO[i]), j);
                                                INDEX_POSITION = INDEX_POSITION + SEA.Size; //IMPORTANT
                                            }
                                            FIELD_INFO[i].SetValue(O, TEMP_ARR);
                                        }
                                    }
                                    else
                                    {
                                        if (OccursCount > 0)
                                        {
                                            Array TEMP_ARR = Array.CreateInstance(FieldType.GetElementType(), OccursCount);
                                            FIELD_INFO[i].SetValue(O, TEMP_ARR);
                                            for (int j = 0; j < TEMP_ARR.Length; j++)
                                            {
                                                object Obj2 = FieldType.GetElementType().GetConstructor(Type.EmptyTypes).Invoke(new object[] { });

                                                // Same element offsets as DataStructTypes: 0 for
                                                // element 0, then j*Size + Position, but only while
                                                // no cursor is set.
                                                if (!(INDEX_POSITION > 0)) INDEX_POSITION = (j * SEA.Size) > 0 ? ((j * SEA.Size)) + SEA.Position : 0; //IMPORTANT
                                                DataTypes(Line, Obj2.GetType(), DT_PRED, Obj2);
                                                TEMP_ARR.SetValue(Obj2, j);
                                            }
                                        }
                                    }
                                }
                                else if (FieldType == typeof(DateTime))
                                {
                                    // A date at a running cursor is read by position without the
                                    // date preference; otherwise SetObjectData gets DT_PRED and
                                    // offset 0.
                                    if (INDEX_POSITION > 0)
                                    {
                                        StructSerializer.Serializer.SetObjectDataByPosition(CH_AR, FieldType, O, SEA, ref FIELD_INFO[i], INDEX_POSITION);
                                        INDEX_POSITION += SEA.Size;//IMPORTANT
                                    }
                                    else
                                        StructSerializer.Serializer.SetObjectData(CH_AR, FieldType, O, SEA, DT_PRED, ref FIELD_INFO[i], 0);
                                }
                                else if (FieldType.IsPrimitive || FieldType == typeof(string))
                                {
                                    if (INDEX_POSITION > 0)
                                    {
                                        StructSerializer.Serializer.SetObjectDataByPosition(CH_AR, FieldType, O, SEA, ref FIELD_INFO[i], INDEX_POSITION);
                                        INDEX_POSITION += SEA.Size;//IMPORTANT
                                    }
                                    else StructSerializer.Serializer.SetObjectData(CH_AR, FieldType, O, SEA, DT_PRED, ref FIELD_INFO[i], 0);
                                }
                            }
                        }
                    }
                }
            }
            return O;
        }
        #endregion

        #region "GET OBJECT DATA By REFLECTION"
        /// <summary>
        /// Get Text File Data in Object based on Structure designed for reading Object
        /// </summary>
        /// <typeparam name="T">Type of Object to return</typeparam>
        /// <param name="T_Type">TYpe of Object having design of data to hold</param>
        /// <param name="FILE_PATH">File Name with path to open & read</param>
        /// <param name="ERROR">Error message if any</param>
        /// <returns></returns>
        public T GET_OBJECT<T>(Type T_Type, string FILE_PATH, out string ERROR) where T : class
        {
            ERROR = "";
            try
            {
                // A missing file is reported through ERROR and null rather than an exception;
                // ERROR stays empty on success.
                if (!File.Exists(FILE_PATH))
                {
                    ERROR = "*ERROR: File " + FILE_PATH + " not found...*";
                    return null;
                }
                IEnumerable<string> QL = File.ReadAllLines(FILE_PATH, Encoding.GetEncoding(StructSerializer.Serializer.encoding)).Where(line => !string.IsNullOrWhiteSpace(line));
                //Read line from file
                foreach (string NEXT_LINE in QL)
                {
                    // Only the first non-blank line is parsed: returning inside the loop ends the
                    // method, and later lines are ignored. If the line is longer than the
                    // structure, GET_OBJECT_DATA throws and that message ends up in ERROR.
                    return GET_OBJECT_DATA<T>(T_Type, NEXT_LINE.ToString().ToCharArray());
                    //Read file line by line - each line represent single unit of class type we provides
                }
            }
            catch (Exception E)
            {
                ERROR = E.Message;
                PelbeRo.Helper.WriteLog(E.Message);
            }
            // Also reached when the file has no non-blank lines, in which case ERROR stays empty.
            return null;
        }

        /// <summary>
        /// This method create Object of type given and updated all it's free by parsing the DATA provided
        /// </summary>
        /// <typeparam name="T">Type of Object to return</typeparam>
        /// <param name="T_Type">Type of Obejct having desing of data to holds</param>
        /// <param name="Data">Character array to be serialized into Class Object</param>
        /// <param name="IS_TANDEM">Is the Application running on Tandem or any other Platform</param>
        /// <returns></returns>
        public T GET_OBJECT_DATA<T>(Type T_Type, char[] Data, bool IS_TANDEM = false)
        {
            object obj = null;
            try
            {
                // Activator.CreateInstance<T> needs a parameterless constructor on T. The fields
                // walked come from T_Type, not from T, so the two must match for SetValue to
                // succeed.
                if (obj == null) obj = Activator.CreateInstance<T>();
                if (obj != null)
                {
                    // Parsing starts at offset 0, and exceptions, including the length check,
                    // reach the caller unchanged.
                    return GET_OBJECT_DATA<T>(obj, T_Type, Data, 0, IS_TANDEM);
                }
            }
            catch { throw; }
            return default(T);
        }
        /// <summary>
        /// This Method set data in sub data re-sursively
        /// </summary>
        /// <param name="Obj">object to set data to it's subdata having attributes</param>
        /// <param name="FieldType">Field</param>
        /// <param name="Data">Data to set in field</param>
        /// <param name="NEXT_FIELD">Field object</param>
        /// <param name="INDEX_POSITION">start index position in data</param>
        /// <param name="IS_TANDEM">TRUE: if application is Running ON Tandem platform</param>
        /// <returns></returns>
        public int GET_OBJECT_DATA(object Obj, Type FieldType, char[] Data, FieldInfo NEXT_FIELD, int INDEX_POSITION, bool IS_TANDEM = false)
        {
            //the Field Has Attributes
            object[] NEXT_ATTRIB = NEXT_FIELD.GetCustomAttributes(typeof(StructSerializer.StructElementAttribute), false);
            // Reads one field at INDEX_POSITION and returns the offset just past it, so callers
            // chain fields by feeding each result into the next call. A field without the
            // attribute consumes nothing and returns the offset unchanged. A field with several
            // attributes uses only the last.
            if (NEXT_ATTRIB != null && NEXT_ATTRIB.Length > 0)
            {
                string FLD_Name = NEXT_FIELD.Name;
                StructSerializer.StructElementAttribute SEA = null;
                //parse Field Attributes
                foreach (Attribute ATTR in NEXT_ATTRIB)
                {
                    SEA = ATTR as StructSerializer.StructElementAttribute;
                    if (SEA == null) { continue; }
                }
                if (FieldType.IsArray)
                {
                    // The count follows the same order as the line readers: a positive Occurs,
                    // else the numeric value of the FieldSise field or of no_entries on Obj, which
                    // must already have been read. Any failure leaves 0, the field unset and no
                    // characters consumed.
                    int OccursCount = 0;
                    if (SEA.Occurs > 0)
                        OccursCount = SEA.Occurs;
                    else
                    {
                        try
                        {
                            if (!string.IsNullOrEmpty(SEA.FieldSise))
                                OccursCount = Convert.ToInt32(Obj.GetType().GetField(SEA.FieldSise).GetValue(Obj));
                            else
                                OccursCount = Convert.ToInt32(Obj.GetType().GetField("no_entries").GetValue(Obj));
                        }
                        catch { }
                    }
                    if (FieldType.GetElementType().IsPrimitive || FieldType.GetElementType() == typeof(string))
                    {
                        if (OccursCount > 0)
                        {
                            Array TEMP_ARR = Array.CreateInstance(FieldType.GetElementType(), OccursCount);
                            NEXT_FIELD.SetValue(Obj, TEMP_ARR);
                            // A negative start is clamped to 0 before the elements are read back
                            // to back.
                            INDEX_POSITION = INDEX_POSITION < 0 ? 0 : INDEX_POSITION;//IMPORTANT
                            for (int j = 0; j < TEMP_ARR.Length; j++)
                            {
                                // String elements pass IS_TANDEM through to GetEnurableData; other
                                // primitive elements do not receive it.
                                if (FieldType.GetElementType() == typeof(string))
                                    TEMP_ARR.SetValue(StructSerializer.Serializer.GetEnurableData<string>(Data, INDEX_POSITION, SEA.Size, FieldType.GetElementType(), SEA, NEXT_FIELD, IS_TANDEM), j);
                                else
                                    TEMP_ARR.SetValue(StructSerializer.Serializer.GetEnurableData<object>(Data, INDEX_POSITION, SEA.Size, FieldType.GetElementType(), SEA, NEXT_FIELD), j);
                                // Example: start 6, Size 2 and Occurs 4 read at 6, 8, 10 and 12,
                                // and 14 is returned.
                                INDEX_POSITION = INDEX_POSITION + SEA.Size;//IMPORTANT
                            }
                            NEXT_FIELD.SetValue(Obj, TEMP_ARR);
                        }
                    }
                    else
                    {
                        //this is a sub data class or sub structure have attributes within
                        if (OccursCount > 0)
                        {
                            Array TEMP_ARR = Array.CreateInstance(FieldType.GetElementType(), OccursCount);
                            NEXT_FIELD.SetValue(Obj, TEMP_ARR);
                            for (int j = 0; j < TEMP_ARR.Length; j++)
                            {
                                // Each element is a new instance from the public parameterless
                                // constructor, filled field by field in metadata order. Each
                                // nested call returns the offset where the next nested field
                                // starts.
                                object Obj2 = FieldType.GetElementType().GetConstructor(Type.EmptyTypes).Invoke(new object[] { });
                                FieldInfo[] FIELD_INFO_1 = Obj2.GetType().GetFields();
                                FIELD_INFO_1 = FIELD_INFO_1.OrderBy(F => F.MetadataToken).ToArray();
                                for (int k = 0; k < FIELD_INFO_1.Length; k++)
                                {
                                    Type tempType = StructSerializer.Serializer.GetFieldType(FIELD_INFO_1[k]);
                                    // Nested fields named header are not skipped at this level.
                                    // Example: two elements with fields of Size 3 and 4 starting
                                    // at 10 end at 17 and 24, and 24 is returned.
                                    INDEX_POSITION = GET_OBJECT_DATA(Obj2, tempType, Data, FIELD_INFO_1[k], INDEX_POSITION, IS_TANDEM);
                                }
                                TEMP_ARR.SetValue(Obj2, j);
                            }
                        }
                    }
                }
                else if (FieldType == typeof(DateTime))
                {
                    // Dates are read by position with the Tandem flag forced to false, then the
                    // offset moves past Size.
                    NEXT_FIELD = StructSerializer.Serializer.SetObjectDataByPosition(Data, FieldType, Obj, SEA, NEXT_FIELD, INDEX_POSITION, false);
                    INDEX_POSITION = INDEX_POSITION + SEA.Size;//IMPORTANT
                }
                else if (FieldType.IsPrimitive || FieldType == typeof(string))
                {
                    // Primitive and string values pass IS_TANDEM through before the offset
                    // advances by Size.
                    NEXT_FIELD = StructSerializer.Serializer.SetObjectDataByPosition(Data, FieldType, Obj, SEA, NEXT_FIELD, INDEX_POSITION, IS_TANDEM);
                    INDEX_POSITION = INDEX_POSITION + SEA.Size;//IMPORTANT
                }
            }
            // Class fields that are not arrays, and are not string or DateTime, match no branch
            // here: they stay unset and the offset comes back unchanged.
            return INDEX_POSITION;
        }
        /// <summary>
        /// This Method operates a single line of text and serialize it into valid object as provided
        /// </summary>
        /// <typeparam name="T">Return Type </typeparam>
        /// <param name="Obj">Object  to be filled with data</param>
        /// <param name="T_Type">Class Type to return</param>
        /// <param name="Data">Array of Character to fill data</param>
        /// <param name="INDEX_POSITION">Start Position of next unit as applied in real-time flow</param>
        /// <param name="IS_TANDEM"></param>
        /// <returns>valid return data</returns>
        public T GET_OBJECT_DATA<T>(object Obj, Type T_Type, char[] Data, int INDEX_POSITION, bool IS_TANDEM)
        {
            // Fields come from T_Type rather than Obj's runtime type; the header skip here ignores
            // case but does not trim.
            FieldInfo[] FIELD_INFO = T_Type.GetFields();
            FIELD_INFO = FIELD_INFO.OrderBy(F => F.MetadataToken).ToArray();
            for (int i = 0; i < FIELD_INFO.Length; i++)
            {
                Type FieldType = null;
                if (FIELD_INFO[i].Name.ToLower() == "header") { continue; }
                if (FIELD_INFO[i].MemberType == MemberTypes.Field)
                {
                    FieldType = StructSerializer.Serializer.GetFieldType(FIELD_INFO[i]);
                    // Each field's returned offset becomes the start of the next, so columns are
                    // consumed in metadata order with no gaps. The first start is the caller's
                    // argument, which is 0 from the two-argument overload.
                    INDEX_POSITION = GET_OBJECT_DATA(Obj, FieldType, Data, FIELD_INFO[i], INDEX_POSITION, IS_TANDEM);
                }
            }
            // If the final offset is still short of the data length, characters were left over and
            // the record is rejected. Example: fields of Size 5 and 3 end at 8, so data of 10
            // characters throws, 8 passes, and 6 gets past this check.
            if (INDEX_POSITION < Data.Length) throw new ApplicationException("Received data length more then structure length!!! Name of Object : " + T_Type.Name + "\r\n Index the last element : " + INDEX_POSITION.ToString() + "\r\n Length of DATA : " + Data.Length.ToString());
            // The cast assumes Obj is a T; otherwise it throws InvalidCastException.
            return (T)Obj;
        }
        #endregion
    }
}
