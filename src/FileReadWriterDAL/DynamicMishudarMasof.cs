/*
 * Loads, compares, converts and saves one DynamicMishudarMasofInfo record kept in a text file.
 * There are two routes. The generic route gets a runtime type from
 * DALFactory.DataAccess.CreateDynamicMishudarMasof and lets GenericData read, parse, serialise or
 * write the record. The methods ending in "1" parse the file and build the output themselves, one
 * field at a time. File-based methods first resolve FILE_PATH, either from a caller path through
 * GetFilePath or from the configured name and working directory. That field stays as shared state,
 * and GetDynamicMishudarMasof1 reads it without resolving it again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Configuration;
using System.Reflection.Emit;
using System.IO;
namespace FileReadWriterDAL
{
    public partial class DynamicMishudarMasof : IDAL.IDynamicMishudarMasof
    {
        /// <summary>
        /// Replaced by a new one-item list on every GetMishudarMasofList call, so it only holds the
        /// record currently being formatted.
        /// </summary>
        private List<Model.DynamicMishudarMasofInfo> DMM_LIST;
        /// <summary>
        /// Target file. Each read or write call overwrites it, and later calls that skip resolution
        /// use whatever the last call left here.
        /// </summary>
        private string FILE_PATH;
        /// <summary>
        /// Configured name or path, fixed at construction. It is the base for default resolution
        /// and supplies the file name when a caller passes a directory.
        /// </summary>
        private readonly string FILE_NAME;
        private string WD;

        public DynamicMishudarMasof()
        {
            // AppSettings gives null for a missing key, so a missing setting leaves FILE_PATH
            // null. The catch turns configuration load errors into null as well.
            try { FILE_PATH = ConfigurationManager.AppSettings["DynamicMishudarMasofPath"]; }
            catch { FILE_PATH = null; }

            try { WD = ConfigurationManager.AppSettings["WorkingDirectory"]; }
            catch { WD = null; }
            // The configured value is kept here because FILE_PATH is replaced on every resolution.
            FILE_NAME = FILE_PATH;
        }

        /// <summary>
        /// Returns null with Err set when no path resolves. Returns null without a message when the
        /// runtime type is unavailable, and passes on GET_OBJECT's error text otherwise.
        /// </summary>
        public Model.DynamicMishudarMasofInfo GetDynamicMishudarMasof(out string Err, string FP = null)
        {
            Err = "";
            
            if (FP != null)
            {
                // When a directory is passed and no usable configured file name exists,
                // GetFilePath leaves FILE_PATH unchanged, so the previous call's path is used.
                try { GetFilePath(FP, out Err); }
                catch (Exception ex)
                {
                    Err = ex.Message;
                    FILE_PATH = null;
                }
            }
            else { FILE_PATH = PelbeRo.Helper.GetfullPath(FILE_NAME, WD); }

            if (string.IsNullOrEmpty(FILE_PATH)) { Err = "ERROR: Path to File not found..."; return null; }

            Model.HeaderInfo header = new Model.HeaderInfo();
            GenericData GD = new GenericData();
            Type GDF_type = null;
            // Only the out type is used; when it is null the record layout is unknown and the
            // method returns null.
            DALFactory.DataAccess.CreateDynamicMishudarMasof(out GDF_type);
            if (string.IsNullOrEmpty(FILE_PATH) || GDF_type == null) return null;
            Model.DynamicMishudarMasofInfo _MMI = GD.GET_OBJECT<Model.DynamicMishudarMasofInfo>(GDF_type, FILE_PATH, out Err);
            // The header attached is a newly constructed HeaderInfo, not one read from the file.
            if (_MMI != null && header != null)
            {
                _MMI.header = header;
                return _MMI;
            }
            else return null;
        }

        /// <summary>
        /// Example: with FP "D:\in", an existing directory, and FILE_NAME "cfg\masof.txt",
        /// FILE_PATH becomes "D:\in\masof.txt". A path whose attributes cannot be read, such as one
        /// that does not exist yet, is used exactly as given. Err is always left empty.
        /// </summary>
        private void GetFilePath(string FP, out string Err)
        {
            Err = "";
            if (!string.IsNullOrEmpty(FP))
            {
                FileAttributes? atrr = null;
                try
                {
                    atrr = File.GetAttributes(FP);
                }
                catch { atrr = null; }

                // A null attribute result counts as a direct file path, so a new file can be
                // targeted before it exists.
                if (atrr == null || ((atrr & FileAttributes.Directory) != FileAttributes.Directory && !string.IsNullOrEmpty(Path.GetFileName(FP))))
                {
                    FILE_PATH = FP;
                }
                else if ((atrr & FileAttributes.Directory) == FileAttributes.Directory
                        && !string.IsNullOrEmpty(FILE_NAME)
                        && !string.IsNullOrEmpty(Path.GetFileName(FILE_NAME)))
                {// It's a dir
                    FILE_PATH = Path.Combine(FP, Path.GetFileName(FILE_NAME));
                }
            }
        }

        /// <summary>
        /// Writes D_MASOF only when the file holds no readable record or the stored record compares
        /// greater. Otherwise it returns true without writing. Exceptions are logged and give
        /// false.
        /// </summary>
        public bool WriteChangesToMishudarMasof(Model.DynamicMishudarMasofInfo D_MASOF, string FP = null)
        {
            
            string Err = "";

            try
            {
                if (FP != null)
                {
                    try { GetFilePath(FP, out Err); }
                    catch { throw; }
                }
                else { FILE_PATH = PelbeRo.Helper.GetfullPath(FILE_NAME, WD); }

                if (string.IsNullOrEmpty(FILE_PATH)) { throw new ApplicationException("ERROR: Path to File not found..."); }

                // Re-reads the current file. Passing FILE_PATH back as FP keeps it unchanged,
                // because it is either an existing file or a path whose attributes cannot be read.
                Model.DynamicMishudarMasofInfo TMP_DYNAMIC_M = GetDynamicMishudarMasof(out Err, FILE_PATH);
                // A stored record that compares less than or equal to D_MASOF skips this block and
                // reaches the final return true.
                if (TMP_DYNAMIC_M == null || TMP_DYNAMIC_M.CompareTo(D_MASOF) > 0)
                {
                    Type GDF_type = null;
                    System.Reflection.Assembly ass = DALFactory.DataAccess.CreateDynamicMishudarMasof(out GDF_type);
                    GenericData GD = new GenericData();
                    // The result of GenericData's write is returned as is. A missing runtime type
                    // gives false.
                    if (GDF_type != null && !string.IsNullOrEmpty(FILE_PATH)) { return GD.WriteToGenericObject<Model.DynamicMishudarMasofInfo>(D_MASOF, GDF_type, FILE_PATH, "N"); }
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
        /// Parses a record from in-memory text instead of a file, passing IS_TANDEM through to
        /// GenericData.
        /// </summary>
        public Model.DynamicMishudarMasofInfo GetObject(string DATA, bool IS_TANDEM = false)
        {
            // Null, empty or whitespace-only input returns null before any type lookup.
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            Model.HeaderInfo header = new Model.HeaderInfo();
            GenericData GD = new GenericData();
            Type GDF_type = null;
            Model.DynamicMishudarMasofInfo _MMI = null;
            DALFactory.DataAccess.CreateDynamicMishudarMasof(out GDF_type);
            if (GDF_type == null) return null;
            try
            {
                _MMI = GD.GET_OBJECT_DATA<Model.DynamicMishudarMasofInfo>(GDF_type, DATA.ToCharArray(), IS_TANDEM);
                if (_MMI != null && header != null)
                {
                    _MMI.header = header;
                    return _MMI;
                }
                return null;
            }
            catch (Exception ex)
            {
                // _MMI is still null when GET_OBJECT_DATA itself throws, so callers then get null
                // after the log entry.
                PelbeRo.Helper.WriteLog(ex.Message);
                return _MMI;
            }
        }

        /// <summary>
        /// Serialises a record to text with the same runtime type. Returns null when the type is
        /// unavailable or after logging an exception.
        /// </summary>
        public string GetDataFromObject(Model.DynamicMishudarMasofInfo d)
        {
            try
            {
                Type GDF_type = null;
                System.Reflection.Assembly ass = DALFactory.DataAccess.CreateDynamicMishudarMasof(out GDF_type);

                GenericData GD = new GenericData();
                if (GDF_type != null) { return GD.GetFromoGenericObject<Model.DynamicMishudarMasofInfo>(d, GDF_type, "N"); }
                return null;
            }
            catch (Exception ex)
            {
                PelbeRo.Helper.WriteLog(ex.Message);
                return null;
            }
        }
        // using own class
        
        public Model.DynamicMishudarMasofInfo GetDynamicMishudarMasof1()
        {
            string Err = "";
            try
            {
                // FILE_PATH is used as the last resolving call left it. On a new instance it still
                // holds the raw configured value.
                Header head = new Header();
                Model.HeaderInfo header = head.GetHeader(FILE_PATH, out Err);
                // The header and the record body are read separately. Parse failures, such as
                // non-numeric fields, are logged and give null.
                Model.DynamicMishudarMasofInfo masof1 = GetMishudarMasof();
                if (masof1 != null)
                {
                    masof1.header = header;
                    return masof1; 
                }
            }
            catch (Exception ex)
            {
                PelbeRo.Helper.WriteLog(ex.Message);
            }

            return null;
        }
        
        /// <summary>
        /// Merges D_MASOF into the stored record and rewrites the whole file by building every
        /// field in text.
        /// </summary>
        public bool WriteChangesToMishudarMasof1(Model.DynamicMishudarMasofInfo D_MASOF)
        {
            string Err = "";
            if (D_MASOF == null) return false;

            try
            {
                // Reads through the generic path, which resolves FILE_PATH from the configured
                // name. If this gives null, GetWriteData throws on OldData, and the catch logs the
                // error and returns false.
                Model.DynamicMishudarMasofInfo OldData = GetDynamicMishudarMasof(out Err);
                // Only date, time, BlackListGen and USD_rate are taken from D_MASOF. Filler and
                // header keep their stored values.
                OldData = GetWriteData(OldData, D_MASOF);

                if (string.IsNullOrEmpty(FILE_PATH)) return false;

                Type DMM_type = null;
                Assembly H_Ass = DALFactory.DataAccess.CreateDynamicMishudarMasof(out DMM_type);
                StringBuilder SB = new StringBuilder(48); // The minimum recordSize

                if (DMM_type != null && H_Ass != null && OldData != null)
                {
                    // Each public field of the runtime type adds one segment, in the order
                    // reflection returns the fields.
                    FieldInfo[] _fields = DMM_type.GetFields();
                    Header _header = new Header();
                    foreach (var next_field in _fields)
                    {
                        // The field named "header" is written by Header. Every other field goes
                        // through its StructElementAttribute size.
                        if (next_field.Name == "header") { _header.GetWriteHeaderData(OldData.header, ref SB); }
                        else GetWriteMishudarMasofData(OldData, next_field, H_Ass, DMM_type, ref SB);
                    }

                    // An empty builder means nothing is written and false is returned.
                    if (SB != null && SB.Length > 0) { return PelbeRo.Helper.WriteDataToFiles(FILE_PATH, SB.ToString(), 1255); }
                }
            }
            catch (Exception ex)
            {
                PelbeRo.Helper.WriteLog(ex.Message);
            }
            return false;
        }
        //=========================== Mishudar Masof Start====================
        private IList<Model.DynamicMishudarMasofInfo> GetMishudarMasofList(Model.DynamicMishudarMasofInfo DMM_INFO)
        {
            DMM_LIST = new List<Model.DynamicMishudarMasofInfo>();
            DMM_LIST.Add(DMM_INFO);            
            return DMM_LIST;
        }

        /// <summary>
        /// Gives the text form of one named field for output. Returns null for a null record, an
        /// empty name, a name with no case, or an exception.
        /// </summary>
        private string GetMishudarMasofByName(Model.DynamicMishudarMasofInfo DMM_INFO, string NAME)
        {
            if (DMM_INFO == null || string.IsNullOrEmpty(NAME)) return null;
            try
            {
                // The list always has exactly one item, so each loop below leaves that record's
                // value.
                var items = from r in GetMishudarMasofList(DMM_INFO) select r;
                string value = "";
                switch (NAME)
                {
                    case "date":
                        foreach (var r in items)
                        {
                            // Dates are formatted through GetStringFromShortDate rather than
                            // ToString.
                            value = PelbeRo.Helper.GetStringFromShortDate(r.date, "N");
                        }
                        return value;
                    case "time":
                        foreach (var r in items)
                        {
                            value = r.time.ToString();
                        }
                        return value;
                    case "BlackListGen":
                        foreach (var r in items)
                        {
                            value = r.BlackListGen.ToString();
                        }
                        return value;
                    case "Expiration":
                        foreach (var r in items)
                        {
                            value = r.USD_rate.ToString();
                        }
                        return value;
                    case "Filler":
                        foreach (var r in items)
                        {
                            value = r.Filler.ToString();
                        }
                        return value;
                    default: return null;
                }
            }
            catch (Exception ex)
            {
                PelbeRo.Helper.WriteLog(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// For a field tagged with StructElementAttribute, appends its value formatted by
        /// GetFormatData to the attribute's Size.
        /// </summary>
        private void GetWriteMishudarMasofData(Model.DynamicMishudarMasofInfo OldData, FieldInfo NEXT_FIELD, Assembly H_ASS, Type H_TYPE, ref StringBuilder S_B)
        {
            object[] attrs = NEXT_FIELD.GetCustomAttributes(typeof(StructSerializer.StructElementAttribute), false);
            // GetCustomAttributes returns an empty array when nothing matches, so untagged fields
            // add nothing to the builder.
            if (attrs != null)
            {
                foreach (var attr in attrs)
                {
                    StructSerializer.StructElementAttribute en_attr = attr as StructSerializer.StructElementAttribute;
                    if (en_attr == null) continue;
                    int size = en_attr.Size;
                    S_B.Append(PelbeRo.Helper.GetFormatData(GetMishudarMasofByName(OldData, NEXT_FIELD.Name), size, true, true));
                }
            }
        }

        /// <summary>
        /// Copies each compared field from D_MASOF when it differs, then changes and returns
        /// OldData. Example: OldData.time 1200 and D_MASOF.time 1300 leave OldData.time at 1300.
        /// </summary>
        private Model.DynamicMishudarMasofInfo GetWriteData(Model.DynamicMishudarMasofInfo OldData, Model.DynamicMishudarMasofInfo D_MASOF)
        {
            if (!PelbeRo.Helper.IsEquelObjectsData<DateTime>(OldData.date, D_MASOF.date)) OldData.date = D_MASOF.date;
            if (!PelbeRo.Helper.IsEquelObjectsData<int>(OldData.time, D_MASOF.time)) OldData.time = D_MASOF.time;
            if (!PelbeRo.Helper.IsEquelObjectsData<int>(OldData.BlackListGen, D_MASOF.BlackListGen)) OldData.BlackListGen = D_MASOF.BlackListGen;
            if (!PelbeRo.Helper.IsEquelObjectsData<int>(OldData.USD_rate, D_MASOF.USD_rate)) OldData.USD_rate = D_MASOF.USD_rate;
            return OldData;
        }

        /// <summary>
        /// Returns null when FILE_PATH is empty, the type or assembly is unavailable, or the file
        /// has no non-blank lines.
        /// </summary>
        private Model.DynamicMishudarMasofInfo GetMishudarMasof()
        {
            if (string.IsNullOrEmpty(FILE_PATH)) return null;
            Type typeMishudarMasof = null;
            Assembly masofAss = DALFactory.DataAccess.CreateDynamicMishudarMasof(out typeMishudarMasof);
            Model.DynamicMishudarMasofInfo MMI = null;
            if (typeMishudarMasof != null && masofAss != null)
            {
                // The file is read right away. Blank lines are skipped, and each remaining line is
                // split by GetMishudarMasofTypes using the runtime type.
                var MLines = from line in File.ReadAllLines(FILE_PATH, System.Text.Encoding.GetEncoding(StructSerializer.Serializer.encoding)) where !string.IsNullOrWhiteSpace(line) select new { line, masofRecord = GetMishudarMasofTypes(line, typeMishudarMasof) };
                // Items 1 to 5 map to date, time, BlackListGen, USD_rate and Filler, and item 0 is
                // not read. int.Parse throws on non-numeric text when the loop runs.
                var MDynamics = from m in MLines select new Model.DynamicMishudarMasofInfo { date = PelbeRo.Helper.GetShortDate(m.masofRecord[1].ToString(), "N"), time = int.Parse(m.masofRecord[2]), BlackListGen = int.Parse(m.masofRecord[3]), USD_rate = int.Parse(m.masofRecord[4]), Filler = m.masofRecord[5].ToString() };
                // Each pass replaces MMI, so a file with several records gives the last one.
                foreach (var elem in MDynamics)
                {
                    MMI = new Model.DynamicMishudarMasofInfo();
                    MMI.date = elem.date;
                    MMI.time = elem.time;
                    MMI.BlackListGen = elem.BlackListGen;
                    MMI.USD_rate = elem.USD_rate;
                    MMI.Filler = elem.Filler;
                }
                return MMI;
            }
            else return null;
        }
        //=========================== Mishudar Masof End========================
    }
}
