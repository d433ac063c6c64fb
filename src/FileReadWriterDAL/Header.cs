/*
 * Reads and writes the fixed-length header record at the start of the data files, using a header
 * type that DataAccess.CreateHeader resolves by reflection. GetHeader and GetHeaderFromData pass
 * that type to GenericData, which fills a HeaderInfo from a file or from a string. GetHeader1
 * instead parses the file line by line into the five integer fields itself. GetWriteHeaderData
 * works the other way: it appends each attributed field padded to its declared width, and
 * MoadonBrarotecCard calls it when writing its own records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using IDAL;
using Model;
using PelbeRo;
using StructSerializer;
using DALFactory;
using System.IO;

namespace FileReadWriterDAL
{
    public sealed partial class Header : IHeader
    {
        /// <summary>
        /// Holds the one-item list from the latest GetHeaderList call; each call replaces it, so no
        /// lookup depends on an earlier one.
        /// </summary>
        private List<HeaderInfo> HED_INFO;

        /// <summary>
        /// GET HEADER FROM FILE
        /// </summary>
        public HeaderInfo GetHeader(string FILE_PATH, out string Err)
        {
            // Err starts empty and only GET_OBJECT changes it, so an empty path, or a header type
            // or assembly that cannot be resolved, returns null with Err still empty.
            Err = "";
            if (string.IsNullOrEmpty(FILE_PATH)) return null;



            Type typeHeader = null;
            Assembly assHeader = DataAccess.CreateHeader(out typeHeader);
            HeaderInfo H_INFO = new HeaderInfo();

            if (typeHeader != null && assHeader != null)
            {
                GenericData genObj = new GenericData();
                H_INFO = genObj.GET_OBJECT<HeaderInfo>(typeHeader, FILE_PATH, out Err);

                return H_INFO;
            }
            return null;
        }

        /// <summary>
        /// Parses a header already held in memory by passing the string as a char array to
        /// GET_OBJECT_DATA. The false argument is the flag that MoadonBrarotecCard.GetObject
        /// exposes as IS_TANDEM. Returns null for an empty string or when the type cannot be
        /// resolved.
        /// </summary>
        public HeaderInfo GetHeaderFromData(string DATA)
        {
            if (string.IsNullOrEmpty(DATA)) return null;



            Type typeHeader = null;
            Assembly assHeader = DataAccess.CreateHeader(out typeHeader);
            HeaderInfo H_INFO = new HeaderInfo();

            if (typeHeader != null && assHeader != null)
            {
                GenericData genObj = new GenericData();
                H_INFO = genObj.GET_OBJECT_DATA<HeaderInfo>(typeHeader, DATA.ToCharArray(), false);

                return H_INFO;
            }
            return null;
        }

        /// <summary>
        /// Get Header FILE in 5 fix length fields
        /// </summary>
        /// <param name="FILE_PATH">File Path for text file</param>
        /// <returns>HeaderInfo object</returns>
        public HeaderInfo GetHeader1(string FILE_PATH)
        {
            // Returns null only for an empty path or an unresolved type. Otherwise it returns an
            // object even for a file with no non-blank lines, and in that case all five fields
            // keep their defaults.
            if (string.IsNullOrEmpty(FILE_PATH)) return null;

            Type typeHeader = null;
            Assembly assHeader = DataAccess.CreateHeader(out typeHeader);
            HeaderInfo H_INFO = new HeaderInfo();

            // The query below is lazy, so the file is read only when the foreach enumerates it.
            // Items 0 to 4 from GetHeaderTypes go through int.Parse into messageID, compressed,
            // reason, MoreData and MsgSeq in that order. A non-numeric item throws
            // FormatException, and neither that nor a read error is caught here.
            if (typeHeader != null && assHeader != null)
            {
                // lines: reads all lines and iterates over each line on query

                var HEADER = File.ReadLines(FILE_PATH)
                                 .Where(line => !string.IsNullOrWhiteSpace(line))
                                 .Select(line => new { fileline = line, headerRecord = GetHeaderTypes(line, typeHeader) })
                                 .Select(d => new HeaderInfo
                                 {
                                     messageID = int.Parse(d.headerRecord[0]),
                                     compressed = int.Parse(d.headerRecord[1]),
                                     reason = int.Parse(d.headerRecord[2]),
                                     MoreData = int.Parse(d.headerRecord[3]),
                                     MsgSeq = int.Parse(d.headerRecord[4])
                                 });

                // Every line overwrites the same H_INFO, so if a file has two non-blank lines, the
                // second line's values are returned.
                foreach (HeaderInfo h_info in HEADER)
                {
                    H_INFO.messageID = h_info.messageID;
                    H_INFO.compressed = h_info.compressed;
                    H_INFO.reason = h_info.reason;
                    H_INFO.MoreData = h_info.MoreData;
                    H_INFO.MsgSeq = h_info.MsgSeq;
                }

                return H_INFO;
            }
            return null;
        }

        /// <summary>
        /// Convert single HeaderInfo object to generic IList
        /// </summary>
        /// <param name="H_INFO">Single HeaderInfo</param>
        /// <returns>IList of HeaderInfo</returns>
        private IList<HeaderInfo> GetHeaderList(HeaderInfo H_INFO)
        {
            // Wraps the single header in a fresh list stored in HED_INFO, so GetHeaderByName can
            // query it as a sequence.
            HED_INFO = new List<HeaderInfo>();
            HED_INFO.Add(H_INFO);
            return HED_INFO;
        }

        /// <summary>
        /// Get header value by name where name equals a matching Field in HeaderInfo
        /// </summary>
        /// <param name="H_INFO">HeaderInfo object</param>
        /// <returns>Value of the named header field as string, or null if the name is unknown</returns>
        private string GetHeaderByName(HeaderInfo H_INFO, string NAME)
        {
            // NAME is matched case-sensitively. For example, "reason" on a header whose reason is
            // 3 returns "3", while "Reason" or any unknown name reaches the default branch and
            // returns null. Each branch loops over the one-element list, so field_value ends as
            // that header's value. Exceptions are logged and turned into null.
            if (H_INFO == null || string.IsNullOrEmpty(NAME)) return null;
            try
            {
                var H_LIST = GetHeaderList(H_INFO).Select(r => r);
                string field_value = "";
                switch (NAME)
                {
                    case "messageID":
                        foreach (var h_lst in H_LIST)
                        {
                            HeaderInfo HD_INFO = h_lst;
                            field_value = HD_INFO.messageID.ToString();
                        }
                        return field_value;
                    case "compressed":
                        foreach (var h_lst in H_LIST)
                        {
                            HeaderInfo HD_INFO = h_lst;
                            field_value = HD_INFO.compressed.ToString();
                        }
                        return field_value;
                    case "reason":
                        foreach (var h_lst in H_LIST)
                        {
                            HeaderInfo HD_INFO = h_lst;
                            field_value = HD_INFO.reason.ToString();
                        }
                        return field_value;
                    case "MoreData":
                        foreach (var h_lst in H_LIST)
                        {
                            HeaderInfo HD_INFO = h_lst;
                            field_value = HD_INFO.MoreData.ToString();
                        }
                        return field_value;
                    case "MsgSeq":
                        foreach (var h_lst in H_LIST)
                        {
                            HeaderInfo HD_INFO = h_lst;
                            field_value = HD_INFO.MsgSeq.ToString();
                        }
                        return field_value;
                    default: break;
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
        /// Appends the header's public fields to S_B in the order GetFields returns them, each
        /// padded by Helper.GetFormatData to its StructElementAttribute Size. ToString is called on
        /// every value, so H_INFO and each attributed field must be non-null. Nothing is appended
        /// when the header type cannot be resolved.
        /// </summary>
        public void GetWriteHeaderData(HeaderInfo H_INFO, ref StringBuilder S_B)
        {
            Type typeHeader = null;
            Assembly assHeader = DataAccess.CreateHeader(out typeHeader);
            if (typeHeader != null && assHeader != null)
            {
                FieldInfo[] fld_infos = typeHeader.GetFields();
                foreach (FieldInfo fld_inf in fld_infos)
                {
                    object[] attributes = fld_inf.GetCustomAttributes(typeof(StructElementAttribute), false);
                    if (attributes != null)
                    {
                        string fieldName = fld_inf.Name;

                        foreach (Attribute attribute in attributes)
                        {
                            StructElementAttribute attr = attribute as StructElementAttribute;
                            if (attr == null) continue;



                            S_B.Append(Helper.GetFormatData(fld_inf.GetValue(H_INFO).ToString(), attr.Size, true, true));
                        }
                    }
                }

            }
        }


    }
}
