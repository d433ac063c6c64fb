/*
 * Loads and saves a card record consisting of a header plus an array of MOADON_BRAROTEC entries,
 * whose count comes from the record's No_entries field. The file path comes from the
 * MuadonBrarotecCard and WorkingDirectory app settings or from a caller-supplied path. GetFilePath
 * resolves it into the shared FILE_PATH field, which later calls then use. GetMoadonBrarotecCard,
 * GetObject and GetDataFromObject delegate parsing and formatting to GenericData. The methods
 * ending in 1 and GET_M_BRAROTEC_CARD do the same work by reflection, and for the header they use
 * the Header class. Writes happen only when no readable stored record exists or the stored one
 * compares greater than the new one.
 */
using System;
using System.Linq;
using System.Text;
using System.Configuration;
using System.Reflection;
using IDAL;
using Model;
using StructSerializer;
using PelbeRo;
using DALFactory;
using System.IO;

namespace FileReadWriterDAL
{
    public class MoadonBrarotecCard : IMoadonBrarotecCard
    {
        /// <summary>
        /// Current target file. Every read or write overwrites it, and GET_M_BRAROTEC_CARD and
        /// GetMoadonBrarotecCard1 use whatever value the last call left here.
        /// </summary>
        private string FILE_PATH;
        /// <summary>
        /// Configured path, kept unchanged. Its file name part is appended when a caller passes a
        /// directory.
        /// </summary>
        private readonly string FILE_NAME;
        private string WD;
        /// <summary>
        /// A failed settings lookup leaves the path or working directory null, so reads then report
        /// that the path was not found instead of throwing.
        /// </summary>
        public MoadonBrarotecCard()
        {
            try
            {
                FILE_PATH = ConfigurationManager.AppSettings["MuadonBrarotecCard"];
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
        /// With FP given, GetFilePath resolves it. An empty FP, or a directory when FILE_NAME has
        /// no file name, leaves FILE_PATH as it was. Without FP, the path is rebuilt from FILE_NAME
        /// and WD. Resolution errors go into Err and clear the path.
        /// </summary>
        public MoadonBrarotecCardInfo_3_6_3 GetMoadonBrarotecCard(out string Err, string FP = null)
        {
            Err = "";
            if (FP != null)
            {
                try
                {
                    GetFilePath(FP, out Err);
                }
                catch (Exception ex)
                {
                    Err = ex.Message;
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

            HeaderInfo H_INFO = new HeaderInfo();
            GenericData GD = new GenericData();
            Type typeMLEUMI = null;
            DataAccess.GetAssemblyTypeMoadonBrarotecCard(out typeMLEUMI);

            if (string.IsNullOrEmpty(FILE_PATH) || typeMLEUMI == null) return null;


            // The header is set to a new default HeaderInfo rather than parsed from the file.
            MoadonBrarotecCardInfo_3_6_3 M_BRAROTEC = GD.GET_OBJECT<MoadonBrarotecCardInfo_3_6_3>(typeMLEUMI, FILE_PATH, out Err);
            if (M_BRAROTEC != null && H_INFO != null)
            {
                M_BRAROTEC.header = H_INFO;
                return M_BRAROTEC;
            }
            return null;
        }

        /// <summary>
        /// If FP cannot be inspected or does not exist, it is used as given, as is any
        /// non-directory with a file name. For example, an existing directory "out" with FILE_NAME
        /// "conf/card.txt" gives "out/card.txt". Any other case leaves FILE_PATH unchanged.
        /// </summary>
        private void GetFilePath(string FP, out string Err)
        {
            Err = "";
            if (string.IsNullOrEmpty(FP)) return;

            FileAttributes? fa = null;
            try
            {
                fa = File.GetAttributes(FP);
            }
            catch
            {
                fa = null;
            }

            // use FP as is if it does not exist or is a file path
            if (fa == null || (fa & FileAttributes.Directory) != FileAttributes.Directory && !string.IsNullOrEmpty(Path.GetFileName(FP)))
            {
                FILE_PATH = FP;
            }
                // append filename if missing in FP
            else if ((fa & FileAttributes.Directory) == FileAttributes.Directory && !string.IsNullOrEmpty(FILE_NAME) && !string.IsNullOrEmpty(Path.GetFileName(FILE_NAME)))
            {
                FILE_PATH = Path.Combine(FP, Path.GetFileName(FILE_NAME));
            }


        }

        /// <summary>
        /// Returns true without writing when a stored record exists and does not compare greater
        /// than m_brarotec. Returns false when the type is unresolved, the path is missing or any
        /// exception occurs; exceptions are logged.
        /// </summary>
        public bool WriteMoadonBrarotecCard(MoadonBrarotecCardInfo_3_6_3 m_brarotec, string FP = null)
        {
            string err = "";
            try
            {
                if (FP != null)
                {
                    try
                    {
                        GetFilePath(FP, out err);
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


                // Passing FILE_PATH as FP sends the already resolved path through GetFilePath
                // again, so the comparison reads the same file that will be written.
                MoadonBrarotecCardInfo_3_6_3 m_brarotec_org = GetMoadonBrarotecCard(out err, FILE_PATH);

                // write only if there is no readable original, or original compares greater than current
                if (m_brarotec_org == null || m_brarotec_org.CompareTo(m_brarotec) > 0)
                {
                    // Write to file
                    Type typeMLEUMI = null;
                    Assembly assM_BRAROTEC = DataAccess.GetAssemblyTypeMoadonBrarotecCard(out typeMLEUMI);
                    GenericData GD = new GenericData();

                    if (typeMLEUMI != null && !string.IsNullOrEmpty(FILE_PATH))
                    {
                        return GD.WriteToGenericObject<MoadonBrarotecCardInfo_3_6_3>(m_brarotec, typeMLEUMI, FILE_PATH, "N");
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                PelbeRo.Helper.WriteLog(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Parses a record from text with GenericData, forwarding IS_TANDEM. Whitespace-only input
        /// or an unresolved type returns null. On an exception it logs and returns M_BRAROTEC as it
        /// stood, which is null if parsing itself threw.
        /// </summary>
        public MoadonBrarotecCardInfo_3_6_3 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            HeaderInfo H_INFO = new HeaderInfo();
            GenericData GD = new GenericData();
            Type typeMLEUMI = null;
            MoadonBrarotecCardInfo_3_6_3 M_BRAROTEC = null;

            DataAccess.GetAssemblyTypeMoadonBrarotecCard(out typeMLEUMI);
            if (typeMLEUMI == null) return null;

            try
            {
                M_BRAROTEC = GD.GET_OBJECT_DATA<MoadonBrarotecCardInfo_3_6_3>(typeMLEUMI, DATA.ToCharArray(), IS_TANDEM);
                if (M_BRAROTEC != null && H_INFO != null)
                {
                    M_BRAROTEC.header = H_INFO;
                    return M_BRAROTEC;
                }
                return null;
            }
            catch (Exception ex)
            {
                PelbeRo.Helper.WriteLog(ex.Message);
                return M_BRAROTEC;
            }

        }

        /// <summary>
        /// Formats d back into text through GetFromoGenericObject. Returns null if the type cannot
        /// be resolved or formatting fails.
        /// </summary>
        public string GetDataFromObject(MoadonBrarotecCardInfo_3_6_3 d)
        {
            try
            {
                Type typeMLEUMI = null;
                Assembly assM_BRAROTEC = DataAccess.GetAssemblyTypeMoadonBrarotecCard(out typeMLEUMI);
                GenericData GD = new GenericData();

                if (typeMLEUMI != null)
                {
                    return GD.GetFromoGenericObject<MoadonBrarotecCardInfo_3_6_3>(d, typeMLEUMI, "N");
                }
                return null;
            }
            catch (Exception ex)
            {
                PelbeRo.Helper.WriteLog(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Uses FILE_PATH without resolving it first. Both the header read by Header.GetHeader and
        /// the body from GET_M_BRAROTEC_CARD must be non-null, or null is returned.
        /// </summary>
        public MoadonBrarotecCardInfo_3_6_3 GetMoadonBrarotecCard1()
        {
            #region PARSE FIXED LENGTH FIELDS WITH ATTRIBUTES
            string err = "";
            Header HD = new Header();
            HeaderInfo H_INFO = HD.GetHeader(FILE_PATH, out err);
            MoadonBrarotecCardInfo_3_6_3 M_BRAROTEC = GET_M_BRAROTEC_CARD();
            if (M_BRAROTEC != null && H_INFO != null)
            {
                M_BRAROTEC.header = H_INFO;
                return M_BRAROTEC;
            }
            #endregion

            return null;
        }

        /// <summary>
        /// Calling GetMoadonBrarotecCard with no FP also resets FILE_PATH from the configured name
        /// and working directory before the comparison.
        /// </summary>
        public bool WriteMoadonBrarotecCard1(MoadonBrarotecCardInfo_3_6_3 m_brarotec)
        {
            string err = "";
            if (m_brarotec == null) return false;

            try
            {
                MoadonBrarotecCardInfo_3_6_3 m_brarotec_org = GetMoadonBrarotecCard(out err);

                if (m_brarotec_org == null || m_brarotec_org.CompareTo(m_brarotec) > 0)
                {
                    if (string.IsNullOrEmpty(FILE_PATH)) return false;

                    Type typeMLEUMI = null;
                    Assembly assM_BRAROTEC = DataAccess.GetAssemblyTypeMoadonBrarotecCard(out typeMLEUMI);
                    StringBuilder sb = new StringBuilder();
                    if (typeMLEUMI != null && assM_BRAROTEC != null)
                    {
                        FieldInfo[] fld_infos = typeMLEUMI.GetFields();

                        foreach (var NEXT_FIELD in fld_infos)
                        {
                            // The header field is formatted by Header.GetWriteHeaderData. Every
                            // other field goes through GetWriteMoadonBrarotecCardData, in
                            // GetFields order.
                            if (NEXT_FIELD.Name == "header")
                            {
                                Header HD = new Header();
                                HD.GetWriteHeaderData(m_brarotec.header, ref sb);
                                continue;
                            }

                            GetWriteMoadonBrarotecCardData(m_brarotec, NEXT_FIELD, assM_BRAROTEC, typeMLEUMI, ref sb);
                        }
                        if (sb != null && sb.Length > 0)
                        {
                            // Returns false instead of writing when nothing was appended to sb.
                            return Helper.WriteDataToFiles(FILE_PATH, sb.ToString(), 1255);
                        }
                    }

                    return false;
                }
            }
            catch (Exception ex)
            {
                PelbeRo.Helper.WriteLog(ex.Message);
                return false;
            }


            return true;
        }

        /// <summary>
        /// Appends a string or primitive field padded to its Size. For an array of MOADON_BRAROTEC,
        /// it appends each entry's attributed fields in turn, read from ARR_M_BRAROTEC. Fields of
        /// any other type add nothing.
        /// </summary>
        private void GetWriteMoadonBrarotecCardData(MoadonBrarotecCardInfo_3_6_3 m_brarotec, FieldInfo NEXT_FIELD, Assembly H_ASS, Type H_TYPE, ref StringBuilder S_B)
        {
            Type field_type = Serializer.GetFieldType(NEXT_FIELD);
            object[] NEXT_FIELD_ATTRIBUTES = NEXT_FIELD.GetCustomAttributes(typeof(StructElementAttribute), false);
            if (NEXT_FIELD_ATTRIBUTES != null)
            {
                foreach (Attribute attr in NEXT_FIELD_ATTRIBUTES)
                {
                    StructElementAttribute ATTR = attr as StructElementAttribute;
                    if (ATTR == null) continue;

                    if (field_type == typeof(string) || field_type.IsPrimitive)
                    {
                        S_B.Append(Helper.GetFormatData(NEXT_FIELD.GetValue(m_brarotec).ToString(), ATTR.Size, true, true));
                    }
                    else if (field_type.IsArray)
                    {
                        Type ARRAY_TYPE = Serializer.GetFieldType(NEXT_FIELD);
                        if (ARRAY_TYPE == typeof(MOADON_BRAROTEC[])) // got to next level
                        {
                            for (int i = 0; i < m_brarotec.ARR_M_BRAROTEC.Length; i++)
                            {
                                FieldInfo[] NEXT_FIELD_INFOS = m_brarotec.ARR_M_BRAROTEC[i].GetType().GetFields();
                                foreach (FieldInfo field in NEXT_FIELD_INFOS)
                                {
                                    string field_name = field.Name;
                                    object[] fld_attrs = field.GetCustomAttributes(typeof(StructElementAttribute), false);
                                    if (fld_attrs != null && fld_attrs.Length > 0)
                                    {
                                        foreach (Attribute fld_attr in fld_attrs)
                                        {
                                            StructElementAttribute STRUCT_ = fld_attr as StructElementAttribute;
                                            if (STRUCT_ == null) continue;

                                            S_B.Append(Helper.GetFormatData(field.GetValue(m_brarotec.ARR_M_BRAROTEC[i]).ToString(), STRUCT_.Size, true, true));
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
        /// Each non-blank line is parsed into a new object, so only the last such line is returned.
        /// A file without one gives null through the cast. Errors are logged and return null.
        /// </summary>
        public MoadonBrarotecCardInfo_3_6_3 GET_M_BRAROTEC_CARD()
        {
            #region PARSE FIXED LENGTH FIELDS WITH ATTRIBUTES

            if (string.IsNullOrEmpty(FILE_PATH)) return null;
            Type typeMLEUMI = null;
            Assembly assM_BRAROTEC = DataAccess.GetAssemblyTypeMoadonBrarotecCard(out typeMLEUMI);
            object MLEUMI_CARD = null;

            if (assM_BRAROTEC != null && typeMLEUMI != null)
            {
                try
                {
                    var lines = File.ReadAllLines(FILE_PATH, System.Text.Encoding.GetEncoding(StructSerializer.Serializer.encoding)).Where(line => !string.IsNullOrWhiteSpace(line));
                    foreach (var line in lines)
                    {
                        MLEUMI_CARD = GetMoadonBrarotecCardTypes(line.ToString(), typeMLEUMI, null, 0);
                    }
                    return (MoadonBrarotecCardInfo_3_6_3)MLEUMI_CARD;
                }
                catch (Exception ex)
                {
                    PelbeRo.Helper.WriteLog(ex.Message);
                    return null;
                }
            }
            #endregion

            return null;
        }

        /// <summary>
        /// Fills O from Line, skipping the header field. It recurses once for the array field, with
        /// INDEX_POSITION as the start offset of the current element.
        /// </summary>
        private object GetMoadonBrarotecCardTypes(string Line, Type T, object O = null, int INDEX_POSITION = 0)
        {
            if (!string.IsNullOrEmpty(Line) && T != null && T.IsClass)
            {
                FieldInfo[] fld_infos = T.GetFields();
                char[] line_array = Line.ToCharArray();
                Type nextType = null;
                if (O == null)
                {
                    O = Activator.CreateInstance(T);
                }

                for (int i = 0; i < fld_infos.Length; i++)
                {
                    if (fld_infos[i].Name == "header") continue;
                    if (fld_infos[i].MemberType != MemberTypes.Field) continue;
                    nextType = Serializer.GetFieldType(fld_infos[i]);
                    object[] attributes = fld_infos[i].GetCustomAttributes(typeof(StructElementAttribute), false);
                    if (attributes != null && attributes.Length > 0)
                    {

                        StructElementAttribute attr = null;
                        // After this loop, attr holds the last StructElementAttribute on the
                        // field, and it supplies the size used below.
                        foreach (Attribute attribute in attributes)
                        {
                            attr = attribute as StructElementAttribute;
                            if (attr == null) continue;
                        }

                        if (nextType.IsArray)
                        {
                            if (O != null)
                            {
                                if (O.GetType() == typeof(MoadonBrarotecCardInfo_3_6_3))
                                {
                                    // The array length is read from No_entries on O as it stands
                                    // when the array field is reached, so it reflects only fields
                                    // already filled in this loop. Recursion happens only on the
                                    // top-level record type, so arrays inside entries are not
                                    // expanded.
                                    Array tmpArr = Array.CreateInstance(nextType.GetElementType(), Convert.ToInt32(O.GetType().GetField("No_entries").GetValue(O)));
                                    fld_infos[i].SetValue(O, tmpArr);
                                    for (int k = 0; k < tmpArr.Length; k++)
                                    {
                                        object tmpObj = nextType.GetElementType().GetConstructor(Type.EmptyTypes).Invoke(new object[] { });
                                        // Each entry is read at an offset of its index times the
                                        // array attribute's Size. For example, Size 20 and three
                                        // entries give offsets 0, 20 and 40 within the same line.
                                        INDEX_POSITION = k * attr.Size;
                                        GetMoadonBrarotecCardTypes(Line, tmpObj.GetType(), tmpObj, INDEX_POSITION);
                                        tmpArr.SetValue(tmpObj, k);
                                    }
                                }
                            }
                        }
                        else if (nextType.IsPrimitive || nextType == typeof(string))
                        {

                            // An offset that is not positive is passed as 0.
                            if (INDEX_POSITION > 0)
                            {
                                Serializer.SetObjectData(line_array, nextType, O, attr, ref fld_infos[i], INDEX_POSITION);
                            }
                            else
                                Serializer.SetObjectData(line_array, nextType, O, attr, ref fld_infos[i], 0);
                        }
                    }
                }
            }
            return O;
        }
    }
}
