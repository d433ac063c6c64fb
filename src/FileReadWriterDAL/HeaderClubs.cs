/*
 * Reads and writes the fixed-length club header record, using the type returned by
 * DataAccess.CreateAssemblyHeaderClubs. GetHeaderClub and GetHeaderClubFromData let GenericData
 * fill a HeaderClubsInfo from a file or a string. GetHeaderClub1 parses the file itself through
 * GetHeaderClubsTypes, which sets each attributed primitive or string field with
 * Serializer.SetObjectData. GetWriteHeaderClubData appends the fields back as padded fixed-width
 * text.
 */
using System;
using System.Linq;
using System.Text;
using System.Reflection;
using System.IO;
using IDAL;
using Model;
using PelbeRo;
using StructSerializer;
using DALFactory;

namespace FileReadWriterDAL
{
    public sealed class HeaderClubs : IHeaderClubs
    {
        /// <summary>
        /// GET HEADER FROM FILE
        /// </summary>
        public HeaderClubsInfo GetHeaderClub(string FILE_PATH, out string Err)
        {
            // An empty path, or an unresolved assembly or type, returns null with Err left empty.
            // Otherwise Err carries whatever GET_OBJECT reports.
            Err = "";
            if (string.IsNullOrEmpty(FILE_PATH)) return null;



            Type typeHeaderClubs = null;
            Assembly assHeaderClubs = DataAccess.CreateAssemblyHeaderClubs(out typeHeaderClubs);
            HeaderClubsInfo H_INFO = new HeaderClubsInfo();

            if (assHeaderClubs != null && typeHeaderClubs != null)
            {
                GenericData genObj = new GenericData();
                H_INFO = genObj.GET_OBJECT<HeaderClubsInfo>(typeHeaderClubs, FILE_PATH, out Err);
                return H_INFO;
            }
            return null;
        }

        /// <summary>
        /// Parses club header text already in memory. It passes false as the third GET_OBJECT_DATA
        /// argument and returns null for an empty string or an unresolved type.
        /// </summary>
        public HeaderClubsInfo GetHeaderClubFromData(string DATA)
        {
            if (string.IsNullOrEmpty(DATA)) return null;



            Type typeHeaderClubs = null;
            Assembly assHeaderClubs = DataAccess.CreateAssemblyHeaderClubs(out typeHeaderClubs);
            HeaderClubsInfo H_INFO = new HeaderClubsInfo();

            if (assHeaderClubs != null && typeHeaderClubs != null)
            {
                GenericData genObj = new GenericData();
                H_INFO = genObj.GET_OBJECT_DATA<HeaderClubsInfo>(typeHeaderClubs, DATA.ToCharArray(), false);
                return H_INFO;
            }
            return null;
        }

        /// <summary>
        /// Get Header FILE for Cash Registered
        /// </summary>
        /// <param name="FILE_PATH">File Path for text file</param>
        /// <returns>HeaderClubsInfo object</returns>
        public HeaderClubsInfo GetHeaderClub1(string FILE_PATH)
        {
            // Decodes the file with the encoding named by Serializer.encoding. Blank and
            // whitespace-only lines are skipped.
            if (string.IsNullOrEmpty(FILE_PATH)) return null;

            Type typeHeaderClubs = null;
            Assembly assHeaderClubs = DataAccess.CreateAssemblyHeaderClubs(out typeHeaderClubs);
            HeaderClubsInfo H_INFO = new HeaderClubsInfo();
            object COMPANY_INFO = null;

            if (assHeaderClubs != null && typeHeaderClubs != null)
            {
                try
                {
                    var lines = File.ReadAllLines(FILE_PATH, System.Text.Encoding.GetEncoding(StructSerializer.Serializer.encoding)).Where(line => !string.IsNullOrWhiteSpace(line));
                    foreach (var line in lines)
                    {
                        // Each line builds a new object, because O is passed as null, so only the
                        // last non-blank line is returned. A file with no such line leaves
                        // COMPANY_INFO null, and the cast then yields null. Read and cast errors
                        // are logged and return null.
                        COMPANY_INFO = GetHeaderClubsTypes(line.ToString(), typeHeaderClubs, null);
                    }
                    return (HeaderClubsInfo)COMPANY_INFO;
                }
                catch (Exception ex)
                {
                    PelbeRo.Helper.WriteLog(ex.Message);
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Appends every StructElementAttribute field of the club type to S_B, padded to its Size
        /// by Helper.GetFormatData. H_INFO and each attributed value must be non-null, since
        /// ToString is called on them.
        /// </summary>
        public void GetWriteHeaderClubData(HeaderClubsInfo H_INFO, ref StringBuilder S_B)
        {
            Type typeHeaderClubs = null;
            Assembly assHeaderClubs = DataAccess.CreateAssemblyHeaderClubs(out typeHeaderClubs);
            if (assHeaderClubs != null && typeHeaderClubs != null)
            {
                FieldInfo[] fld_infos = typeHeaderClubs.GetFields();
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

        #region HELPER FUNCTIONS

        /// <summary>
        /// GET FIELD TYPES FOR EACH FIELD IN OBJECT TYPE, FILL OBJECT
        /// </summary>
        private object GetHeaderClubsTypes(string Line, Type T, object O = null)
        {
            // Returns O unchanged, possibly null, when Line is empty or T is null or not a class.
            // Otherwise it creates an instance through T's parameterless constructor if O is null.
            // Only primitive and string fields are filled; fields of other types keep their
            // defaults.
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
                    if (fld_infos[i].MemberType != MemberTypes.Field) continue;

                    nextType = Serializer.GetFieldType(fld_infos[i]);
                    object[] attributes = fld_infos[i].GetCustomAttributes(typeof(StructElementAttribute), false);
                    if (attributes != null)
                    {

                        StructElementAttribute attr = null;
                        foreach (Attribute attribute in attributes)
                        {
                            attr = attribute as StructElementAttribute;
                            if (attr == null) continue;

                            if (nextType.IsPrimitive || nextType == typeof(string))
                            {
                                // The start offset is always 0 here, so where each field is read
                                // from the line comes from its attribute inside SetObjectData.
                                Serializer.SetObjectData(line_array, nextType, O, attr, ref fld_infos[i], 0);
                            }
                        }
                    }
                }
            }
            return O;
        }
        #endregion
    }
}
