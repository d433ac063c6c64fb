/*
 * Reads and writes VectorInfo1 records kept in fixed-width text files whose paths come from the
 * Vector1, Vector2 and WorkingDirectory app settings. GetVector1 and GetObject read through
 * GenericData. GET_VECTOR reads through the reflection walk in VectorTypes1, which uses the public
 * INDEX_POSITION property as a cursor shared across its recursive calls. WriteToVector1 delegates
 * writing to GenericData, while WriteToVector2 builds the line itself with Header and
 * GetWriteVectorData. Both writers first reload the stored record and write only when none exists
 * or the stored one compares greater than the new one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Configuration;
using StructSerializer;
using System.Reflection;
using Model;
using System.Xml.XPath;
using PelbeRo;
using System.IO;

namespace FileReadWriterDAL
{
    public class Vector1 : IDAL.IVector1
    {
        /// <summary>
        /// Configured paths for vector 1 and vector 2, possibly relative. When no FP is given,
        /// Helper.GetfullPath resolves them against WD; a vector argument of 1 picks FILE_PATH1 and
        /// any other value picks FILE_PATH2.
        /// </summary>
        private readonly string FILE_PATH1 = null;
        private readonly string FILE_PATH2 = null;
        private string WD = null;
        /// <summary>
        /// Character offset cursor used by VectorTypes1 while it parses array elements. At -1 or 0,
        /// fields go through Serializer.SetObjectData; a positive value makes fields be read at
        /// that offset, and GET_VECTOR resets it to -1 after every line.
        /// </summary>
        public int INDEX_POSITION { get; set; }

        public Vector1()
        {
            this.INDEX_POSITION = -1;
            // AppSettings gives null for a missing key, and the catch also turns a configuration
            // error into null, so construction does not fail on configuration.
            try
            {
                this.FILE_PATH1 = ConfigurationManager.AppSettings["Vector1"];
            }catch
            {
                this.FILE_PATH1 = null;
            }
            try
            {
                this.FILE_PATH2 = ConfigurationManager.AppSettings["Vector2"];
            }catch
            {
                this.FILE_PATH2 = null;
            }
            try
            {
                this.WD = ConfigurationManager.AppSettings["WorkingDirectory"];
            }catch
            {
                this.WD = null;
            }
        }
        /// <summary>
        /// Resolves the file for the chosen vector and parses it with GenericData.GET_OBJECT, using
        /// the type DALFactory supplies. It returns null with a message in Err when no path
        /// results. A missing data type also returns null, but with Err left empty.
        /// </summary>
        public VectorInfo1 GetVector1(int vector,out string Err,string FP = null)
        {
            Err = "";
            string FILE_PATH = null;
            if(string.IsNullOrEmpty(FILE_PATH))
            {
                try {
                    FILE_PATH = vector == 1 ? FILE_PATH1 : FILE_PATH2;
                   } catch {
                   FILE_PATH = null;
                }
             }
                 // An explicit FP overrides the configured path. GetFilePath may keep FP, join a
                 // directory FP with the configured file name, or return an empty string, and the
                 // empty string ends in the path-not-found error below.
                 if (!string.IsNullOrEmpty(FP))
            {
                FILE_PATH = GetFilePath(FP, FILE_PATH, out Err);
            }
            else
            {
                FILE_PATH = Helper.GetfullPath(FILE_PATH, WD);
            }

            if (string.IsNullOrEmpty(FILE_PATH))
            {
                Err = "ERROR: Path to File not found...";
                return null;
            }
            HeaderInfo headerdata = new HeaderInfo();

            GenericData genericData = new GenericData();
            Type data_type = null;
            DALFactory.DataAccess.GetAssemblyTypeVectorInfo1(out data_type);
            if (data_type == null)
                return null;
            VectorInfo1 vector_info_1 = genericData.GET_OBJECT<VectorInfo1>(data_type, FILE_PATH, out Err);
            if (vector_info_1 != null && headerdata != null)
            {
                // The parsed header is replaced by a newly constructed HeaderInfo before the
                // record is returned.
                vector_info_1.header = headerdata;
                return vector_info_1;
            }
            return null;
            
            
        }

        /// <summary>
        /// Maps FP to a file path and always sets Err to empty. If FP cannot be inspected (for
        /// example it does not exist yet), or it is an existing file with a file-name part, FP is
        /// returned as is. If FP is an existing directory, the file name of FILE_PATH is joined to
        /// it: FP out with FILE_PATH cfg/v1.txt gives out/v1.txt. Every other case returns an empty
        /// string.
        /// </summary>
        private string GetFilePath(string FP, string FILE_PATH, out string Err)
        {
            Err = "";
            if (!string.IsNullOrEmpty(FP))
            {
                FileAttributes? _atribut;
                try
                {
                    _atribut = File.GetAttributes(FP);
                }catch
                {
                    _atribut = null;
                }
                if (_atribut == null || ((_atribut & FileAttributes.Directory) != FileAttributes.Directory && !string.IsNullOrEmpty(Path.GetFileName(FP))))
                {
                    return FP;
                }
                else if((_atribut & FileAttributes.Directory) == FileAttributes.Directory && !string.IsNullOrEmpty(FILE_PATH) && !string.IsNullOrEmpty(Path.GetFileName(FILE_PATH)))
                {
                    return Path.Combine(FP, Path.GetFileName(FILE_PATH));
                }
            }
            return string.Empty;
        }


        /// <summary>
        /// Writes V1 through GenericData.WriteToGenericObject to the chosen vector's file, or to
        /// the file FP resolves to. Returns false for a null V1 or a missing data type. Returns
        /// true without writing when a stored record exists and does not compare greater than V1.
        /// Exceptions, including path-not-found, are logged and rethrown.
        /// </summary>
        public bool WriteToVector1(VectorInfo1 V1, int vector,string FP = null)
        {
            string Err = "";
            if (V1 == null)
                return false;
            string FILE_PATH = null;
            if (string.IsNullOrEmpty(FILE_PATH))
            {
                try
                {
                    FILE_PATH = vector == 1 ? FILE_PATH1 : FILE_PATH2;
                }
                catch
                {
                    FILE_PATH = null;
                }
            }
            try
            {
                
                if (!string.IsNullOrEmpty(FP))
                {
                    FILE_PATH = GetFilePath(FP, FILE_PATH, out Err);
                }else
                {
                  FILE_PATH =   Helper.GetfullPath(FILE_PATH, WD);
                }
                
                if (string.IsNullOrEmpty(FILE_PATH))
                {
                    throw new ApplicationException("ERROR: Path to File not found...");
                }
                // The resolved path goes back in as FP, so GetVector1 runs it through GetFilePath
                // again; an existing file or a missing path comes back unchanged. A null result
                // counts as no stored record.
                VectorInfo1 _vector_ = GetVector1(vector,out Err, FILE_PATH);
                // A CompareTo result above zero means the stored record ranks above V1; only then,
                // or when nothing is stored, is V1 written.
                if (_vector_ == null || _vector_.CompareTo(V1) > 0)
                {
                    Type data_type = null;
                    Assembly assembly = DALFactory.DataAccess.GetAssemblyTypeVectorInfo1(out data_type);
                    GenericData genericData = new GenericData();
                    if (data_type != null && !string.IsNullOrEmpty(FILE_PATH))
                    {

                        return genericData.WriteToGenericObject<VectorInfo1>(V1,data_type, FILE_PATH, "N");
                    }
                    return false;
                }
               
            }
            catch (Exception e)
            {
                Helper.WriteLog(e.Message);
                throw;
            }

            return true;
        }

        /// <summary>
        /// Builds the output line field by field instead of going through GenericData. It always
        /// writes to the configured path for the vector, resolved against WD. It applies the same
        /// stored-record rule as WriteToVector1, but any exception is logged and returns false.
        /// </summary>
        public bool WriteToVector2(VectorInfo1 V1, int vector)
        {
            if (V1 == null)
                return false;
            string Err = "";
            try
            {

                VectorInfo1 _vector_ = GetVector1(vector,out Err);
                if (_vector_ == null || _vector_.CompareTo(V1) > 0)
                {
                    Type data_type = null;
                    Assembly assembly = DALFactory.DataAccess.GetAssemblyTypeVectorInfo1(out data_type);
                    StringBuilder new_line = new StringBuilder();
                    if (data_type != null && assembly != null)
                    {
                        // Fields are appended in the order GetFields returns them. The field named
                        // header is written by Header.GetWriteHeaderData and every other field by
                        // GetWriteVectorData.
                        FieldInfo[] fields = data_type.GetFields();
                        foreach (FieldInfo field in fields)
                        {
                            //get the first index header
                            if (field.Name == "header")
                            {
                                //write the header to the new line
                                Header _head = new Header();
                                _head.GetWriteHeaderData(V1.header, ref new_line);
                            }
                            else
                            {
                                GetWriteVectorData(V1, field, assembly, data_type, ref new_line);
                            }
                        }
                        if (new_line != null && new_line.Length > 0)
                        {
                            return Helper.WriteDataToFiles(Helper.GetfullPath(vector == 1 ? FILE_PATH1 : FILE_PATH2, WD), new_line.ToString(), Serializer.encoding);
                        }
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
        /// Parses a record from a string rather than a file, passing IS_TANDEM on to
        /// GenericData.GET_OBJECT_DATA. Blank input or a missing data type gives null, and a parse
        /// exception is logged instead of thrown.
        /// </summary>
        public VectorInfo1 GetObject(string DATA, bool IS_TANDEM = false)
        {
                if (string.IsNullOrWhiteSpace(DATA))
                    return null;
                HeaderInfo headerdata = new HeaderInfo();

                GenericData genericData = new GenericData();
                Type data_type = null;
                VectorInfo1 vector_info = null;
                DALFactory.DataAccess.GetAssemblyTypeVectorInfo1(out data_type);
                if (data_type == null)
                    return null;
                try
                {
                    vector_info = genericData.GET_OBJECT_DATA<VectorInfo1>(data_type, DATA.ToCharArray(), IS_TANDEM);
                    if (vector_info != null && headerdata != null)
                    {
                        vector_info.header = headerdata;
                        return vector_info;
                    }
                    return null;
                }catch(Exception e)
                {
                    Helper.WriteLog(e.Message);
                    return vector_info;
                }
         }

        /// <summary>
        /// Turns d back into text with GenericData.GetFromoGenericObject, using the same type and
        /// "N" argument as WriteToVector1. Returns null when the type is missing or after a logged
        /// exception.
        /// </summary>
        public string GetDataFromObject(VectorInfo1 d)
        {
            try
                {
                    Type data_type = null;
                    Assembly assembly = DALFactory.DataAccess.GetAssemblyTypeVectorInfo1(out data_type);
                    GenericData genericData = new GenericData();
                    if (data_type != null)
                    {

                        return genericData.GetFromoGenericObject<VectorInfo1>(d, data_type, "N");
                    }
                    return null;
                }
                catch(Exception e)
                {
                    Helper.WriteLog(e.Message);
                    return null;
                }
        }

        /// <summary>
        /// Appends the text of one field of V to S_B. String and primitive fields are formatted to
        /// the Size of their StructElementAttribute. Array fields are expanded element by element,
        /// appending each attributed non-array member in declaration order. Nested arrays and
        /// fields without the attribute add nothing.
        /// </summary>
        private void GetWriteVectorData(VectorInfo1 V, FieldInfo NEXT_FIELD, Assembly H_ASS, Type H_TYPE, ref StringBuilder S_B)
        {
            Type current_field_type = Serializer.GetFieldType(NEXT_FIELD);
            object[] attributes = NEXT_FIELD.GetCustomAttributes(typeof(StructElementAttribute), false);
            if (attributes != null)
            {
                foreach (Attribute attribute in attributes)
                {
                    StructElementAttribute structElementAttribute = attribute as StructElementAttribute;
                    if (structElementAttribute == null)
                    { }
                    else if (current_field_type == typeof(string) || current_field_type.IsPrimitive)
                    {
                        // A null field value makes ToString throw, which WriteToVector2 turns into
                        // a false result.
                        S_B.Append(Helper.GetFormatData(NEXT_FIELD.GetValue(V).ToString(), structElementAttribute.Size, true, true));
                    }
                    else if (current_field_type.IsArray)
                    {
                        Type current_array_type = Serializer.GetFieldType(NEXT_FIELD);
                        object[] array_object = (object[])NEXT_FIELD.GetValue(V);
                        for (int i = 0; i < array_object.Length; i++)
                        {
                            FieldInfo[] arrayField = array_object[i].GetType().GetFields();
                            foreach (FieldInfo arrayField_next in arrayField)
                            {
                                Type current_arrayfield_type = Serializer.GetFieldType(arrayField_next);
                                string arrayFieldname = arrayField_next.Name;
                                object[] arrayAttributes = arrayField_next.GetCustomAttributes(typeof(StructElementAttribute), false);
                                if (arrayAttributes != null && arrayAttributes.Length > 0)
                                {
                                    foreach (Attribute arrayAttribute in arrayAttributes)
                                    {
                                        StructElementAttribute arrayStructElementAttribute = arrayAttribute as StructElementAttribute;
                                        if (arrayStructElementAttribute == null)
                                        { }
                                        else if (current_arrayfield_type.IsArray)
                                        {
                                        }
                                        else
                                        {
                                            S_B.Append(Helper.GetFormatData(arrayField_next.GetValue(array_object[i]).ToString(), arrayStructElementAttribute.Size, true, true));
                                        } //end of last col
                                    }
                                }
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parses every non-blank line of the configured file with VectorTypes1 and returns the
        /// object from the last line. A file with no lines gives null, and any exception is logged
        /// and gives null.
        /// </summary>
        public VectorInfo1 GET_VECTOR(int vector)
        {
            Type data_type = null;
            Assembly assembly = DALFactory.DataAccess.GetAssemblyTypeVectorInfo1(out data_type);
            object vector_object = null;
            if (assembly != null && data_type != null)
            {
                try
                {
                    IEnumerable<string> lines = File.ReadAllLines(Helper.GetfullPath(vector == 1 ? FILE_PATH1 : FILE_PATH2, WD), Encoding.GetEncoding(Serializer.encoding)).Where(line => !string.IsNullOrWhiteSpace(line));
                    foreach (string line in lines)
                    {
                        vector_object = VectorTypes1(line.ToString(), data_type, null);
                        // Resetting the cursor after each line stops array offsets from one line
                        // carrying into the next.
                        INDEX_POSITION = -1;
                    }
                    return (VectorInfo1)vector_object;
                }
                catch (Exception e)
                {
                    Helper.WriteLog(e.Message);
                }
            }
            return null;
        }

        /// <summary>
        /// Fills O from a fixed-width line by reflection, creating O from T when it is null and
        /// skipping the header field and any field without StructElementAttribute; when a field has
        /// several of these attributes, the last one is used. An array is sized from O's no_entries
        /// field, so no_entries must be filled before the array in field order. Each element is
        /// filled by a recursive call on the same line, with INDEX_POSITION set to that element's
        /// start.
        /// </summary>
        private object VectorTypes1(string Line, Type T, object O = null)
        {
            if (!string.IsNullOrEmpty(Line) && T != null && T.IsClass)
            {
                FieldInfo[] fields = T.GetFields();
                char[] line_data = Line.ToCharArray();
                Type current_field_type = null;
                if (O == null)
                {
                    O = Activator.CreateInstance(T);
                }
                for (int i = 0; i < fields.Length; i++)
                {
                    if (fields[i].Name == "header" || fields[i].MemberType != MemberTypes.Field)
                        continue;
                    current_field_type = Serializer.GetFieldType(fields[i]);
                    object[] attributes = fields[i].GetCustomAttributes(typeof(StructElementAttribute), false);
                    if (attributes != null && attributes.Length > 0)
                    {
                        StructElementAttribute structElementAttribute = null;
                        foreach (Attribute attribute in attributes)
                        {
                            structElementAttribute = attribute as StructElementAttribute;
                        }
                        if (current_field_type.IsArray)
                        {
                            Array array_object = Array.CreateInstance(current_field_type.GetElementType(), Convert.ToInt32(O.GetType().GetField("no_entries").GetValue(O)));
                            fields[i].SetValue(O, array_object);
                            for (int j = 0; j < array_object.Length; j++)
                            {
                                object element = current_field_type.GetElementType().GetConstructor(Type.EmptyTypes).Invoke(new object[0]);
                                // Element j starts at j times the array attribute's Size plus its
                                // Position, except element 0, which gets 0 and so goes through
                                // SetObjectData. With Size 20 and Position 50, j=0 gives 0, j=1
                                // gives 70 and j=2 gives 90.
                                INDEX_POSITION = j * structElementAttribute.Size > 0 ? j * structElementAttribute.Size + structElementAttribute.Position : 0;
                                VectorTypes1(Line, element.GetType(), element);
                                array_object.SetValue(element, j);
                            }
                        }
                        else if (current_field_type.IsPrimitive || current_field_type == typeof(string))
                        {
                            // Under a positive cursor, each field is read at the cursor and the
                            // cursor then advances by that field's Size, so element members sit
                            // back to back: a member of Size 8 read at 70 moves the cursor to 78.
                            if (INDEX_POSITION > 0)
                            {
                                Serializer.SetObjectDataByPosition(line_data, current_field_type, O, structElementAttribute, ref fields[i], INDEX_POSITION);
                                INDEX_POSITION += structElementAttribute.Size;
                            }
                            else
                            {
                                Serializer.SetObjectData(line_data, current_field_type, O, structElementAttribute, ref fields[i], 0);
                            }
                        }
                    }
                }
            }
            return O;
        }

	}
}
