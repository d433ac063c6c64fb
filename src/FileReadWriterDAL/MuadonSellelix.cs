/*
 * Loads and saves one MuadonSellelixInfo_3_6_1 record in a fixed-width text file whose path comes
 * only from the "MuadonSellelix" and "WorkingDirectory" app settings. GetMuadonSellelix,
 * WriteMuadonSellelix, GetObject and GetDataFromObject hand the layout work to GenericData with
 * the type supplied by DataAccess. The methods ending in 1 do it by reflection instead.
 * GET_M_SELLELIX and GetMuadonSellelixTypes fill the record from a line using each field's
 * StructElementAttribute, and WriteMuadonSellelix1 builds the line with Header and
 * GetWriteMuadonSellelixData before Helper.WriteDataToFiles writes it. All methods share the
 * FILE_PATH field; GetMuadonSellelix1 and GET_M_SELLELIX do not resolve it themselves, so a call
 * that sets it must come first.
 */
using System;
using System.Configuration;
using System.IO;
using System.Collections.Generic;
using System.Text;
using StructSerializer;
using PelbeRo;
using Model;
using DALFactory;
using System.Reflection;
using System.Linq;


namespace FileReadWriterDAL
{
    /// <summary>
    /// This class provide functions for read and write Muadon Yisraelit file.
    /// </summary>
    /// 
    public class MuadonSellelix : IDAL.IMuadonSellelix_3_6_1
    {
        /// <summary>
        /// Path of the file the current call works on; reassigned by the public read and write
        /// methods and read as-is by GetMuadonSellelix1 and GET_M_SELLELIX.
        /// </summary>
        private string FILE_PATH;
        private readonly string FILE_NAME;
        private string WD;

        /// <summary>
        /// Unlike Data there is no fallback to a default file name: FILE_NAME is whatever the
        /// "MuadonSellelix" setting holds, possibly null.
        /// </summary>
        public MuadonSellelix()
        {
            try
            {
                FILE_PATH = ConfigurationManager.AppSettings["MuadonSellelix"];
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
            FILE_NAME = FILE_PATH;
        }

        /// <summary>
        /// This function used for read Muadon Israit file.
        /// </summary>
        /// <param name="Err">string</param>
        /// <returns>MuadonSellelixInfo</returns>
        public MuadonSellelixInfo_3_6_1 GetMuadonSellelix(out string Err, string FP = null)
        {
            Err = "";

            if (FP != null)
            {
                try
                {
                    GetFilePath(FP, out Err);
                }
                catch(Exception e)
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

            // The returned record always carries this new, empty HeaderInfo in place of any header
            // GenericData filled in.
            HeaderInfo header = new HeaderInfo();
            GenericData g_data = new GenericData();

            System.Type type = null;
            DataAccess.GetAssemblyTypeMuadonSellelix(out type);

            // A missing type returns null with Err left empty.
            if (string.IsNullOrEmpty(FILE_PATH) || type == null) return null;

            var data = g_data.GET_OBJECT<Model.MuadonSellelixInfo_3_6_1>(type, FILE_PATH, out Err);

            if (data != null && header != null)
            {
                data.header = header;
                return data;
            }

            return null;
        }

        /// <summary>
        /// Follows the same rules as Data for a file or an unreadable path. An existing directory
        /// without a usable FILE_NAME leaves FILE_PATH unchanged, with no default name.
        /// </summary>
        private void GetFilePath(string FP, out string Err)
        {
            Err = "";

            if ( !string.IsNullOrEmpty(FP) )
            {

                System.IO.FileAttributes? fa = null;
                try
                {
                    fa = System.IO.File.GetAttributes(FP);
                }
                catch
                {
                    fa = null;
                }

                if (fa == null || (((fa & System.IO.FileAttributes.Directory) != System.IO.FileAttributes.Directory) &&
                    !string.IsNullOrEmpty( Path.GetFileName(FP) ))
                   )
                {
                    FILE_PATH = FP;
                }
                else
                {
                    if( (fa & System.IO.FileAttributes.Directory) == System.IO.FileAttributes.Directory &&
                        !string.IsNullOrEmpty(FILE_NAME) &&
                        !string.IsNullOrEmpty( Path.GetFileName(FILE_NAME) ) )
                    {
                        FILE_PATH = Path.Combine(FP, Path.GetFileName(FILE_NAME) );
                    }
                }
            }
        }

        /// <summary>
        /// This function used for write to file Muadon Sellelix.
        /// </summary>
        /// <param name="m_sellelix">MuadonSellelixInfo</param>
        /// <returns>bool</returns>
        public bool WriteMuadonSellelix(MuadonSellelixInfo_3_6_1 m_sellelix, string FP = null)
        {
            string Err = "";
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
                        // Rethrowing sends GetFilePath failures to the outer catch, so they end as
                        // a logged false.
                        throw;
                    }
                }
                else
                {
                    FILE_PATH = Helper.GetfullPath(FILE_NAME, WD);
                }

                if (string.IsNullOrEmpty(FILE_PATH))
                {
                    throw new ApplicationException("ERROR: Path to File not found...");
                }

                // FILE_PATH is passed back so the read uses the same file the write will target.
                MuadonSellelixInfo_3_6_1 old_sellelix = GetMuadonSellelix(out Err, FILE_PATH);

                if (old_sellelix == null || old_sellelix.CompareTo(m_sellelix) > 0)
                {
                    //create file
                    System.Type type = null;
                    Assembly ass = DataAccess.GetAssemblyTypeMuadonSellelix(out type);
                    GenericData g_data = new GenericData();
                    if (type != null)
                    {
                        if (!string.IsNullOrEmpty(FILE_PATH))
                        {
                            return g_data.WriteToGenericObject(m_sellelix, type, FILE_PATH, "N");
                        }
                    }
                    return false;
                }
            }
            catch (Exception e)
            {
                Helper.WriteLog( e.Message );
                return false;
            }
            return true;
        }

        /// <summary>
        /// This function given data from Muadon Sellelix and returned MuadonSellelixInfo object.
        /// </summary>
        /// <param name="DATA">string</param>
        /// <returns>MuadonSellelixInfo</returns>
        public MuadonSellelixInfo_3_6_1 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA)) return null;

            HeaderInfo header = new HeaderInfo();
            GenericData g_data = new GenericData();
            System.Type type = null;
            MuadonSellelixInfo_3_6_1 data = null;
            DataAccess.GetAssemblyTypeMuadonSellelix(out type);

            if (type == null) return null;

            try
            {
                data = g_data.GET_OBJECT_DATA<Model.MuadonSellelixInfo_3_6_1>(type, DATA.ToCharArray(), IS_TANDEM);
                if (data != null && header != null)
                {
                    data.header = header;
                    return data;
                }
            }
            catch (Exception e)
            {
                Helper.WriteLog(e.Message);
            }

            return data;
        }
        /// <summary>
        /// Function return string data sellelix from MuadonSellelixInfo parameter.
        /// </summary>
        /// <param name="d">MuadonSellelixInfo</param>
        /// <returns>string</returns>
        public string GetDataFromObject(MuadonSellelixInfo_3_6_1 d)
        {
            
            try
            {
                System.Type type = null;
                Assembly ass = DataAccess.GetAssemblyTypeMuadonSellelix(out type);
                GenericData g_data = new GenericData();
                if (type != null)
                {
                    return g_data.GetFromoGenericObject(d, type, "N");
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
        /// This function used for read Muadon Israit file.
        /// </summary>
        /// <param name="Err">string</param>
        /// <returns>MuadonSellelixInfo</returns>
        public MuadonSellelixInfo_3_6_1 GetMuadonSellelix1(out string Err)
        {
            Err = "";
            Header hs = new Header();
            Model.HeaderInfo header = hs.GetHeader(FILE_PATH, out Err);

            var data = GET_M_SELLELIX();
            if (data != null && header != null)
            {
                data.header = header;
                return data;
            }
            return null;
        }

        /// <summary>
        /// This function used for write to file Muadon Sellelix.
        /// </summary>
        /// <param name="m_sellelix">MuadonSellelixInfo</param>
        /// <returns>bool</returns>
        public bool WriteMuadonSellelix1(Model.MuadonSellelixInfo_3_6_1 m_sellelix)
        {
            string Err = "";
            if (m_sellelix == null) return false;

            try
            {
                Model.MuadonSellelixInfo_3_6_1 old_sellelix = GetMuadonSellelix(out Err, null);
                if (old_sellelix == null || old_sellelix.CompareTo(m_sellelix) > 0)
                {
                    if (string.IsNullOrEmpty(FILE_PATH)) return false;

                    System.Type type = null;
                    Assembly ass = DataAccess.GetAssemblyTypeMuadonSellelix(out type);
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    if (type != null && ass != null)
                    {
                        System.Reflection.FieldInfo[] fields = type.GetFields();
                        foreach (System.Reflection.FieldInfo field in fields)
                        {
                            if (field.Name == "header")
                            {
                                Header h = new Header();
                                h.GetWriteHeaderData(m_sellelix.header, ref sb);
                            }
                            else
                            {
                                GetWriteMuadonSellelixData(m_sellelix, field, ass, type, ref sb);
                            }
                        }

                        if (sb != null && sb.Length > 0)
                        {
                            return Helper.WriteDataToFiles(FILE_PATH, sb.ToString(), 1255);
                        }
                    }
                    return false;
                }
            }
            catch (Exception e)
            {
                Helper.WriteLog( e.Message );
                return false;
            }
            return true;
        }

        /// <summary>
        /// Appends the text of one field of m_sellelix to S_B, once for each StructElementAttribute
        /// on it. Strings and primitives are formatted to the attribute's Size by
        /// Helper.GetFormatData. An M_SELLELIX[] field appends, element by element, each attributed
        /// field of the element formatted to its own Size. Fields of any other type add nothing.
        /// </summary>
        private void GetWriteMuadonSellelixData(MuadonSellelixInfo_3_6_1 m_sellelix, System.Reflection.FieldInfo NEXT_FIELD, Assembly H_ASS, System.Type H_TYPE, ref StringBuilder S_B)
        {
            System.Type d_type = Serializer.GetFieldType(NEXT_FIELD);
            object[] attr = NEXT_FIELD.GetCustomAttributes(typeof(StructElementAttribute), false);
            if (attr != null)
            {

                foreach (System.Attribute a in attr)
                {
                    StructElementAttribute elementAttr = a as StructElementAttribute;
                    if (elementAttr == null)
                    {
                        continue;
                    }

                    if (d_type == typeof(string) ||
                        d_type.IsPrimitive)
                    {
                        // The field value must be non-null, since ToString is called on it; an
                        // exception here reaches the catch in WriteMuadonSellelix1, which returns
                        // false.
                        S_B.Append( Helper.GetFormatData(NEXT_FIELD.GetValue(m_sellelix).ToString(), elementAttr.Size, true, true) );
                    }
                    else if(d_type.IsArray)
                    {
                        System.Type fieldType = Serializer.GetFieldType(NEXT_FIELD);
                        if (fieldType == typeof(Model.M_SELLELIX[]))
                        {
                            //array of objects - m_isracapr
                            for (int i = 0; i < m_sellelix.ARR_M_SELLELIX.Length; i++)
                            {
                                System.Reflection.FieldInfo[] fields = m_sellelix.ARR_M_SELLELIX[i].GetType().GetFields();
                                foreach (var field in fields)
                                {
                                    string fieldName = field.Name;
                                    object[] attrs = field.GetCustomAttributes(typeof(StructElementAttribute), false);
                                    if (attrs != null && attrs.Length > 0)
                                    {
                                        foreach (System.Attribute attr_1 in attrs)
                                        {
                                            StructElementAttribute elementAttr_1 = attr_1 as StructElementAttribute;
                                            if (elementAttr_1 == null)
                                            {
                                                continue;
                                            }

                                            S_B.Append( Helper.GetFormatData(field.GetValue(m_sellelix.ARR_M_SELLELIX[i]).ToString(), elementAttr_1.Size, true, true) );
                                        }//foreach
                                    }//if attrs length
                                }//foreach fields
                            }//for
                        }//if M_SELLELIX
                    }//if array
                }//foreach
            }//if attr
        }//GetWriteMuadonSellelixData

        /// <summary>
        /// Reads every non-blank line of the current file with Serializer.encoding and parses each
        /// into a new record, but keeps only the last line's result, so a file of three records
        /// returns the third. No lines, a missing path or type, or a logged read error all give
        /// null.
        /// </summary>
        public MuadonSellelixInfo_3_6_1 GET_M_SELLELIX()
        {
            if (string.IsNullOrEmpty(FILE_PATH)) return null;

            System.Type MuadonSellelixType = null;
            Assembly mSellelixAss = DataAccess.GetAssemblyTypeMuadonSellelix(out MuadonSellelixType);
            object result = null;

            if (mSellelixAss != null && MuadonSellelixType != null)
            {
                try
                {
                    var lines = from line in File.ReadAllLines(FILE_PATH, System.Text.Encoding.GetEncoding(StructSerializer.Serializer.encoding))
                                where !string.IsNullOrWhiteSpace(line)
                                select line;

                    foreach (string lineData in lines)
                    {
                        result = GetMuadonSellelixTypes(lineData.ToString(), MuadonSellelixType, null, 0);
                    }
                    return (Model.MuadonSellelixInfo_3_6_1)result;
                }
                catch (Exception e)
                {
                    Helper.WriteLog(e.Message);
                }
            }

            return null;
        }

        /// <summary>
        /// Fills O from the fixed-width Line and returns it, creating an instance of T first when O
        /// is null. The header field is skipped. Primitive and string fields are set by
        /// Serializer.SetObjectData from the field's StructElementAttribute and the offset
        /// INDEX_POSITION. An array field is built only on a MuadonSellelixInfo_3_6_1, with its
        /// length read from its No_entries field, which must already hold the count when the array
        /// field is reached. Each element is a new instance filled by a recursive call on the same
        /// line.
        /// </summary>
        private object GetMuadonSellelixTypes(string Line, Type T, object O = null, int INDEX_POSITION = 0)
        {
            if (!string.IsNullOrEmpty(Line) &&
                T != null && T.IsClass)
            {
                System.Reflection.FieldInfo[] fields = T.GetFields();
                char[] char_line = Line.ToCharArray();
                System.Type type = null; ;

                // is object null then we want to create object.
                if (O == null)
                {
                    O = System.Activator.CreateInstance(T);
                }

                for (int i = 0; i < fields.Length; i++)
                {
                    if (fields[i].Name == "header") continue;
                    if (fields[i].MemberType != MemberTypes.Field) continue;

                    //Get Generic type file field - <type>, <List<type>>, type[]
                    type = Serializer.GetFieldType(fields[i]);

                    object[] attr = fields[i].GetCustomAttributes(typeof(StructElementAttribute), false);
                    if (attr != null && attr.Length > 0)
                    {
                        // When several StructElementAttribute instances are present, the last one
                        // is the one used below.
                        StructElementAttribute elementAttr = null;
                        foreach (System.Attribute a in attr)
                        {
                            elementAttr = a as StructElementAttribute;
                            if (elementAttr == null)
                            {
                                continue;
                            }
                        }

                        if (type.IsArray)
                        {

                            if (O != null)
                            {
                                //Check if O type is host object then create array
                                //for the field of the host object being empty
                                if (O.GetType() == typeof(MuadonSellelixInfo_3_6_1))
                                {
                                    // A No_entries of zero gives an empty array and no recursive
                                    // calls.
                                    Array arr = Array.CreateInstance(type.GetElementType(), Convert.ToInt32(O.GetType().GetField("No_entries").GetValue(O)));
                                    fields[i].SetValue(O, arr);

                                    for (int index = 0; index < arr.Length; index++)
                                    {
                                        object o = type.GetElementType().GetConstructor(System.Type.EmptyTypes).Invoke(new object[0]);
                                        // Element offsets step by the array field's Size: with
                                        // Size 40 and three entries, elements are read from
                                        // positions 0, 40 and 80 of the line.
                                        INDEX_POSITION = index * elementAttr.Size;
                                        GetMuadonSellelixTypes(Line, o.GetType(), o, INDEX_POSITION);
                                        arr.SetValue(o, index);
                                    }
                                }
                            }
                        }
                        else if (type.IsPrimitive || type == typeof(string))
                        {
                            // A zero or negative offset is passed on as 0.
                            if (INDEX_POSITION > 0)
                            {
                                Serializer.SetObjectData(char_line, type, O, elementAttr, ref fields[i], INDEX_POSITION);
                            }
                            else
                                Serializer.SetObjectData(char_line, type, O, elementAttr, ref fields[i], 0);
                        }
                    }//if attr.length > 0
                }//for
            }
            // With an empty line or a non-class T, O comes back unchanged, which is null on a
            // top-level call.
            return O;
        }//Get Muadon
    }
}
