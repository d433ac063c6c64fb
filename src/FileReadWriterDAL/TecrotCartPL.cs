/*
 * Reads and writes one TecrotCartPLInfo_4_1 record kept as fixed-width text in a file, named by an
 * application setting and resolved against a working directory, or against a file or folder the
 * caller passes. GetTecrotCartPL, GetObject, GetDataFromObject and WriteToTecrotCartPL hand the
 * record type, obtained from DALFactory, to GenericData. GET_TECROT_CART, GetTecrotCartPL1 and
 * WriteToTecrotCartPL1 instead walk the type's fields by reflection here, using
 * StructElementAttribute sizes and positions. The mutable FILE_PATH is overwritten by the get and
 * write methods that resolve a path, and is then used as is by GET_TECROT_CART and
 * GetTecrotCartPL1, which do not resolve it. INDEX_POSITION is a character cursor shared by the
 * recursive parser and reset to -1 after each line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using System.IO;
using System.Configuration;

using FileReadWriterDAL;
using StructSerializer;
using PelbeRo;

namespace FileReadWriterDAL
{
    public class TecrotCartPL:IDAL.ITecrotCartPL
    {
        /// <summary>
        /// Path used by the current operation; starts as the raw setting value and is replaced by
        /// path resolution, so it carries over between calls whenever GetFilePath leaves it
        /// unchanged.
        /// </summary>
        private string FILE_PATH;
        /// <summary>
        /// Configured file name, fixed at construction; its file-name part is appended when a
        /// caller passes a folder.
        /// </summary>
        private readonly string FILE_NAME;
        /// <summary>
        /// Working directory handed to Helper.GetfullPath together with FILE_NAME when no explicit
        /// path is given.
        /// </summary>
        private string WD;
        #region public properties

        /// <summary>
        /// Character offset into the current line used by TecrotCartPLTypes: at 0 or -1 fields are
        /// read at their own attribute positions, above 0 they are read at this offset, which then
        /// advances by each field's size.
        /// </summary>
        public int INDEX_POSITION { get; set; }
        #endregion
        
        public TecrotCartPL()
        {
            // Start with no cursor, so the first parse reads top-level fields by their attribute
            // positions.
            INDEX_POSITION = -1;
            // A failure reading a setting leaves the value null instead of failing construction.
            try
            {
                FILE_PATH = ConfigurationManager.AppSettings["TekrotCartPL"];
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
            // FILE_NAME keeps the configured value even after FILE_PATH is later replaced by a
            // resolved path.
            FILE_NAME = FILE_PATH;
        }

        /// <summary>
        /// Resolves the file path, then parses the file through GenericData with the record type
        /// from DALFactory. Returns null with Err set when no path resolves, null with Err left
        /// empty when the type is unavailable, and otherwise whatever GET_OBJECT returns, with its
        /// error text in Err.
        /// </summary>
        public Model.TecrotCartPLInfo_4_1 GetTecrotCartPL(out string Err, string FP = null)
        {
            Err = "";
            // An explicit argument may be a file or a folder; without one the configured name is
            // resolved against WD.
            if (FP != null)
            {
                try
                {
                    GetFilePath(FP, out Err);
                }
                catch (Exception ex)
                {
                    Err = ex.Message;
                    // Clearing the path makes the check below report the path as not found, which
                    // overwrites this exception message in Err.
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

            // The attached header is a newly constructed HeaderInfo, not one read from the file,
            // so the null check on it below always passes.
            Model.HeaderInfo try_header = new Model.HeaderInfo();

            GenericData get_Tecrot_Cart_PL = new GenericData();

            Type try_type = null;

            DALFactory.DataAccess.GetAssemblyTypeTecrotCartPL(out try_type);
            

            if (string.IsNullOrEmpty(FILE_PATH) || try_type == null) return null;

            Model.TecrotCartPLInfo_4_1 try_obj1 = get_Tecrot_Cart_PL.GET_OBJECT<Model.TecrotCartPLInfo_4_1>(try_type, FILE_PATH, out Err);

            if (try_obj1 != null && try_header != null)
            {
                try_obj1.header = try_header;
                
                return try_obj1;
            }
            else
                return null;
        }

        /// <summary>
        /// Sets FILE_PATH from a caller-supplied path. A path whose attributes can't be read (for
        /// example one that does not exist yet) or that names a file is used as is; an existing
        /// folder gets the file-name part of FILE_NAME appended, e.g. folder C:\data with FILE_NAME
        /// cfg\tek.dat gives C:\data\tek.dat. An empty FP, or a folder when FILE_NAME has no
        /// file-name part, leaves FILE_PATH at its previous value.
        /// </summary>
        private void GetFilePath(string FP,out string Err)
        {
            Err = "";
            if (string.IsNullOrEmpty(FP) == false)
            {
                FileAttributes? attr = null;
                try
                {
                    // GetAttributes throws for a missing path; that is turned into null so the
                    // path is taken as a file name.
                    attr = File.GetAttributes(FP);
                }
                catch
                {
                    attr = null;
                }

                if (attr.HasValue == false || ((attr & FileAttributes.Directory) != FileAttributes.Directory && Path.GetFileName(FP).Length > 0))
                    FILE_PATH = FP;
                else if ((attr & FileAttributes.Directory) == FileAttributes.Directory && attr.HasValue == true)
                {
                    if (string.IsNullOrEmpty(FILE_NAME) == false && string.IsNullOrEmpty(Path.GetFileName(FILE_NAME)) == false)
                    {
                        FILE_PATH = Path.Combine(FP, Path.GetFileName(FILE_NAME));
                    }
                }
            }
        }

        /// <summary>
        /// Saves t_cart through GenericData after resolving the path the same way GetTecrotCartPL
        /// does. Returns true without writing when a stored record exists and does not compare
        /// greater than t_cart; any exception, including the missing-path one thrown below, is
        /// logged and turns into false.
        /// </summary>
        public bool WriteToTecrotCartPL(Model.TecrotCartPLInfo_4_1 t_cart,string FP=null)
        {
            string Err="";
            try
            {
                if (FP != null)
                {
                    try
                    {
                        GetFilePath(FP,out Err);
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
                   throw new ApplicationException("ERROR: Path to File not found...");
                }

                // Passing the resolved FILE_PATH back as FP makes GetTecrotCartPL run GetFilePath
                // on it again, which keeps a file path or a missing path unchanged, so the read
                // and the write target the same file.
                Model.TecrotCartPLInfo_4_1 m_cart = GetTecrotCartPL(out Err, FILE_PATH);

                // A null read (missing file, unparsable content or no type) counts as nothing
                // stored, so the record is written.
                if (m_cart == null || m_cart.CompareTo(t_cart) > 0)
                {
                    Type to_be_saved = null;

                    Assembly t_ass = DALFactory.DataAccess.GetAssemblyTypeTecrotCartPL(out to_be_saved);

                    GenericData save_Tecrot_Cart_PL = new GenericData();

                    if (to_be_saved != null && string.IsNullOrEmpty(FILE_PATH) == false)
                    {
                        return save_Tecrot_Cart_PL.WriteToGenericObject<Model.TecrotCartPLInfo_4_1>(t_cart, to_be_saved, FILE_PATH, "N");
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Parses a record from an in-memory string instead of a file, through the same GenericData
        /// route, passing IS_TANDEM through; blank input or an unavailable type gives null, and an
        /// exception during parsing is logged and leaves the result null.
        /// </summary>
        public Model.TecrotCartPLInfo_4_1 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA) == true) return null;

            Model.HeaderInfo m_header = new Model.HeaderInfo();
            GenericData get_Tecrot_Cart_PL = new GenericData();

            Type try_type = null;

            Model.TecrotCartPLInfo_4_1 c_obj=null;

            DALFactory.DataAccess.GetAssemblyTypeTecrotCartPL(out try_type);

            if (try_type == null) return null;

            try
            {
                c_obj = get_Tecrot_Cart_PL.GET_OBJECT_DATA<Model.TecrotCartPLInfo_4_1>(try_type, DATA.ToCharArray(),IS_TANDEM);

                if (c_obj != null && m_header != null)
                {
                    // As in GetTecrotCartPL, the header is a newly constructed HeaderInfo rather
                    // than parsed data.
                    c_obj.header = m_header;

                    return c_obj;
                }else
                    return null;
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
            }

            return c_obj;
        }

        /// <summary>
        /// Serializes d to its text form through GenericData with the type from DALFactory; returns
        /// null if the type is unavailable or serialization throws, logging the message in that
        /// case.
        /// </summary>
        public string GetDataFromObject(Model.TecrotCartPLInfo_4_1 d)
        {
            try
            {
                Type get_Type = null;

                Assembly t_ass = DALFactory.DataAccess.GetAssemblyTypeTecrotCartPL(out get_Type);
                GenericData get_Tecrot_Cart_PL = new GenericData();

                if (get_Type != null)
                {
                    return get_Tecrot_Cart_PL.GetFromoGenericObject(d, get_Type, "N");
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Reflection-based read: loads the header with Header.GetHeader and the record with
        /// GET_TECROT_CART, both from the current FILE_PATH, which this method does not resolve;
        /// returns null unless both succeed.
        /// </summary>
        public Model.TecrotCartPLInfo_4_1 GetTecrotCartPL1()
        {
            string Err = "";

            Header Header_Page = new Header();

            Model.HeaderInfo m_header = Header_Page.GetHeader(FILE_PATH, out Err);

            Model.TecrotCartPLInfo_4_1 m_Tecrot_Cart_PL = GET_TECROT_CART();

            if(m_Tecrot_Cart_PL!=null && m_header!=null)
            {
                m_Tecrot_Cart_PL.header=m_header;
                    return m_Tecrot_Cart_PL;
            }else
                return null;

        }

        /// <summary>
        /// Reflection-based write: resolves the configured path through GetTecrotCartPL, applies
        /// the same compare rule as WriteToTecrotCartPL, builds the whole line by walking the
        /// record type's fields, and writes it with Helper.WriteDataToFiles. Returns true without
        /// writing when the stored record does not compare greater, and false for null input, no
        /// type, an empty result or any exception, which is logged.
        /// </summary>
        public bool WriteToTecrotCartPL1(Model.TecrotCartPLInfo_4_1 t_cart)
        {
            string Err="";
            if (t_cart == null) return false;

            try
            {
                Model.TecrotCartPLInfo_4_1 m_cart = GetTecrotCartPL(out Err,null);
                
                if (m_cart == null || m_cart.CompareTo(t_cart) > 0)
                {
                    // FILE_PATH was just set by GetTecrotCartPL; an empty path there also gives a
                    // null m_cart, so this check is what stops the write.
                    if (string.IsNullOrEmpty(FILE_PATH)) return false;
                    Type try_type = null;

                    Assembly t_ass = DALFactory.DataAccess.GetAssemblyTypeTecrotCartPL(out try_type);
                    
                    StringBuilder WR_S = new StringBuilder();

                    if (try_type != null && t_ass != null)
                    {
                        // Output is the concatenation of each field's fixed-width text in the
                        // order GetFields returns the fields; nothing marks field boundaries.
                        FieldInfo[] l_field = try_type.GetFields();

                        foreach (FieldInfo NEXT_FIELD in l_field)
                        {
                            // The header field is written by Header instead of the per-field
                            // formatter.
                            if (NEXT_FIELD.Name == "header")
                            {
                                Header H_page = new Header();
                                H_page.GetWriteHeaderData(t_cart.header, ref WR_S);
                            }
                            else                                    
                            {
                                GetWriteTecrotCartPLData(t_cart, NEXT_FIELD, t_ass, try_type, ref WR_S);
                            }                            

                        }

                        if (WR_S != null && WR_S.Length > 0)
                        {
                            return Helper.WriteDataToFiles(FILE_PATH, WR_S.ToString(), 1255);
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
            return true;
        }

        /// <summary>
        /// Appends the fixed-width text of one field of m_cal to S_B, once per
        /// StructElementAttribute on it: strings and primitives are formatted to the attribute Size
        /// by Helper.GetFormatData, Floor_Defs arrays are expanded entry by entry together with
        /// each entry's nested Shekel_Floor array, and any other array type adds nothing. A null
        /// value in an attributed field throws here, and WriteToTecrotCartPL1 then logs the
        /// exception and returns false.
        /// </summary>
        private void GetWriteTecrotCartPLData(Model.TecrotCartPLInfo_4_1 m_cal, FieldInfo NEXT_FIELD, Assembly H_ASS, Type H_TYPE, ref StringBuilder S_B)
        {
            Type n_Type = Serializer.GetFieldType(NEXT_FIELD);

            object[] l_AttributeList = NEXT_FIELD.GetCustomAttributes(typeof(StructElementAttribute), false);

            if (l_AttributeList != null)
            {
                foreach (Attribute NEXT_ATTRIBUTE in l_AttributeList)
                {
                    StructElementAttribute l_Attribute = NEXT_ATTRIBUTE as StructElementAttribute;
                    if (l_Attribute == null)
                        continue;
                     
                    if (n_Type == typeof(string) || n_Type.IsPrimitive )
                    {
                        S_B.Append(Helper.GetFormatData(NEXT_FIELD.GetValue(m_cal).ToString(), l_Attribute.Size, true, true));
                        continue;
                    }
                    else if (n_Type.IsArray == true)
                    {
                        Type l_type = Serializer.GetFieldType(NEXT_FIELD);

                        #region Floor_Defs[] Serialize
                        if (l_type == typeof(Model.Floor_Defs[]))
                        {

                            // This branch reads m_cal.floor_defs directly rather than the field's
                            // value, so it only serves that field; each entry's attributed fields
                            // are emitted in GetFields order.
                            for (int i = 0; i < m_cal.floor_defs.Length; i++)
                            {
                                FieldInfo[] Fields = m_cal.floor_defs[i].GetType().GetFields();

                                foreach (FieldInfo NEXT_FIELD1 in Fields)
                                {
                                    Type n_Type1 = Serializer.GetFieldType(NEXT_FIELD1);

                                    object[] l_AttributeList1 = NEXT_FIELD1.GetCustomAttributes(typeof(StructElementAttribute), false);

                                    if (l_AttributeList1 != null && l_AttributeList1.Length > 0)
                                    {
                                        foreach (Attribute NEXT_ATTRIBUTE1 in l_AttributeList1)
                                        {
                                            StructElementAttribute l_AttributN = NEXT_ATTRIBUTE1 as StructElementAttribute;
                                            if (l_AttributN == null)
                                                continue;

                                            if (n_Type1.IsArray == true)
                                            {
                                                // Within an entry only Shekel_Floor arrays are
                                                // expanded; any other array field of a Floor_Defs is
                                                // skipped.
                                                if (n_Type1 == typeof(Model.Shekel_Floor[]))
                                                {
                                                    for (int j = 0; j < m_cal.floor_defs[i].shekel_floor.Length; j++)
                                                    {
                                                        FieldInfo[] f_DEFS = m_cal.floor_defs[i].shekel_floor[j].GetType().GetFields();

                                                        foreach (FieldInfo next_DEFS in f_DEFS)
                                                        {
                                                            Type n_type_DEFS = Serializer.GetFieldType(next_DEFS);
                                                            object[] a_DEFS = next_DEFS.GetCustomAttributes(typeof(StructElementAttribute), false);
                                                            if (a_DEFS != null && a_DEFS.Length > 0)
                                                            {
                                                                foreach (Attribute NEXT_ATTRIBUTE2 in a_DEFS)
                                                                {
                                                                    StructElementAttribute l_AttributN1 = NEXT_ATTRIBUTE2 as StructElementAttribute;

                                                                    if (l_AttributN1 == null)
                                                                        continue;

                                                                    // Each Shekel_Floor value is formatted to its own
                                                                    // attribute Size and appended in place, between the
                                                                    // entry's surrounding fields.
                                                                    S_B.Append(Helper.GetFormatData(next_DEFS.GetValue(m_cal.floor_defs[i].shekel_floor[j]).ToString(), l_AttributN1.Size, true, true));
                                                                }
                                                            }

                                                        }

                                                    }
                                                }

                                            }
                                            else
                                                S_B.Append(Helper.GetFormatData(NEXT_FIELD1.GetValue(m_cal.floor_defs[i]).ToString(), l_AttributN.Size, true, true));
                                        }
                                    }
                                }


                            }
                        }
                        #endregion Floor_Defs[] Serialize
                    }
                }
            }
            
        }

        /// <summary>
        /// Reads FILE_PATH with Serializer.encoding, skips blank lines, parses each remaining line
        /// into a new object and returns the object from the last one, discarding the earlier ones.
        /// Returns null when the path is empty, the type is unavailable, no non-blank line exists,
        /// or reading or parsing throws, in which case the message is logged.
        /// </summary>
        public Model.TecrotCartPLInfo_4_1 GET_TECROT_CART()
        {
            
            if (string.IsNullOrEmpty(FILE_PATH)) return null;

            Type t_type = null;

            Assembly t_ass = DALFactory.DataAccess.GetAssemblyTypeTecrotCartPL(out t_type);
           
            object c_obj = null;

            if(t_type!=null && t_ass!=null)
            {
                try
                {
                    var fileread = File.ReadAllLines(FILE_PATH, System.Text.Encoding.GetEncoding(StructSerializer.Serializer.encoding)).Where(line => (string.IsNullOrWhiteSpace(line) == false));

                    foreach (var Line in fileread)
                    {
                        c_obj = TecrotCartPLTypes(Line.ToString(), t_type,null);
                        // Resetting the cursor after each line makes the next line start from
                        // attribute positions again instead of the offset the previous line's
                        // arrays left behind.
                        INDEX_POSITION = -1;
                    }

                    return (Model.TecrotCartPLInfo_4_1)c_obj;
                }
                catch (Exception ex)
                {
                    Helper.WriteLog(ex.Message);
                }
            }

            return null;
        }

        /// <summary>
        /// Recursive fixed-width parser: fills O, created from T when null, from Line by
        /// reflection, skipping the header field. Primitive and string fields are set by
        /// Serializer, and Floor_Defs and Shekel_Floor arrays are created with each element filled
        /// by a recursive call on the same line and the shared cursor. For an empty line, a null T
        /// or a non-class T it returns O unchanged.
        /// </summary>
        private object TecrotCartPLTypes(string Line, Type T,object O=null)
        {
            if (string.IsNullOrEmpty(Line) == false && T != null && T.IsClass == true)
            {
                FieldInfo[] l_Field = T.GetFields();

                char[] A_DATA = Line.ToCharArray();

                Type n_Type = null;

                if(O==null)
                {
                    O = Activator.CreateInstance(T);
                }

                for (int i = 0; i < l_Field.Length; i++)
                {
                    if (l_Field[i].Name == "header") continue;
                    if (l_Field[i].MemberType == MemberTypes.Field)
                    {
                        #region Array Setviehelper
                        n_Type = Serializer.GetFieldType(l_Field[i]);


                        object[] l_AttributeList = l_Field[i].GetCustomAttributes(typeof(StructElementAttribute), false);

                        if (l_AttributeList != null && l_AttributeList.Length > 0)
                        {
                            StructElementAttribute l_Attribute = null;

                            #region StructElementAttribute

                            // When a field carries several StructElementAttribute attributes, the
                            // last one is the one used below.
                            foreach (Attribute next_Attribute in l_AttributeList)
                            {
                                l_Attribute = next_Attribute as StructElementAttribute;
                                if (l_Attribute == null) continue;

                            }
                            #endregion StructElementAttribute

                            #region Array Types

                            if (n_Type.IsArray == true)
                            {
                               
                                // Floor_Defs entries are built only while parsing the top-level
                                // record.
                                if (n_Type == typeof(Model.Floor_Defs[]))
                                {
                                    if (O != null && O.GetType() == typeof(Model.TecrotCartPLInfo_4_1))
                                    {
                                        // The entry count is the no_entries value already set on
                                        // O, so no_entries must be parsed earlier in this field
                                        // loop; otherwise the array is sized from whatever it
                                        // holds at that moment.
                                        Array List = Array.CreateInstance(n_Type.GetElementType(), Convert.ToInt32(O.GetType().GetField("no_entries").GetValue(O)));
                                        l_Field[i].SetValue(O, List);

                                        for (int j = 0; j < List.Length; j++)
                                        {
                                            object NO = n_Type.GetElementType().GetConstructor(Type.EmptyTypes).Invoke(new object[0]);

                                            // Entry 0 leaves the cursor at 0 so its fields use
                                            // their own attribute positions, and entry j > 0
                                            // starts at j * Size + Position. E.g. Size 50,
                                            // Position 20: j=0 gives 0, j=1 gives 70, j=2 gives
                                            // 120.
                                            INDEX_POSITION = (j * l_Attribute.Size) > 0 ? ((j * l_Attribute.Size) + l_Attribute.Position) : 0;

                                            TecrotCartPLTypes(Line, NO.GetType(), NO);

                                            List.SetValue(NO, j);
                                        }
                                    }
                                }
                                else if (n_Type == typeof(Model.Shekel_Floor[]))
                                {
                                    if (O != null && O.GetType() == typeof(Model.Floor_Defs))
                                    {
                                        // Shekel_Floor entries are built only inside a Floor_Defs,
                                        // always Occurs of them.
                                        Array List = Array.CreateInstance(n_Type.GetElementType(), l_Attribute.Occurs);
                                        l_Field[i].SetValue(O, List);
                                        int Size = Serializer.GetSizeOfArrayEntity(l_Attribute.Occurs,l_Attribute.Size);

                                        for (int j = 0; j < List.Length; j++)
                                        {
                                            object NO = n_Type.GetElementType().GetConstructor(Type.EmptyTypes).Invoke(new object[0]);

                                            // The cursor is set only while it is still 0, which
                                            // happens inside the first Floor_Defs entry: it
                                            // becomes j * Size + Position. Otherwise the running
                                            // cursor left by earlier fields is kept, so entries
                                            // are read one after another.
                                            INDEX_POSITION = (INDEX_POSITION == 0) ? INDEX_POSITION + (j*Size) + l_Attribute.Position : INDEX_POSITION;

                                            TecrotCartPLTypes(Line, NO.GetType(), NO);

                                            List.SetValue(NO, j);
                                        }
                                    }
                                }

                            }
                            #endregion Array Types

                            #region ELEMENT FIELDS

                            else if (n_Type.IsPrimitive == true || n_Type == typeof(string))
                            {
                                // A positive cursor reads the value at that offset and moves past
                                // it by the field's Size, e.g. cursor 70 with field sizes 4 and 6
                                // reads at 70 and 74 and ends at 80; any field parsed while the
                                // cursor is still positive, including top-level fields after the
                                // Floor_Defs array, reads at the cursor.
                                if(INDEX_POSITION>0)
                                {
                                    Serializer.SetObjectDataByPosition(A_DATA, n_Type, O, l_Attribute, ref l_Field[i], INDEX_POSITION);
                                    INDEX_POSITION += l_Attribute.Size;
                                }
                                else
                                    Serializer.SetObjectData(A_DATA, n_Type, O, l_Attribute,ref l_Field[i],0);
                            }

                            #endregion ELEMENT FIELDS
                        }

                        #endregion Array Setviehelper
                    }
                }
            }

            return O;
        }
    }
}
