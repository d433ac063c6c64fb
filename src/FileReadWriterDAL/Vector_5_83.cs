/*
 * Reads, writes, parses and serialises a VectorInfo_5_83 record through GenericData, using a
 * runtime type from DALFactory.DataAccess.GetAssemblyTypeVector83. File operations first resolve
 * FILE_PATH, either from a caller path or from the "Vector83" setting combined with the working
 * directory. That value persists between calls. A write first reads the current record and writes
 * only when there is none or the stored one compares greater.
 */
using System;
using System.Reflection;
using System.Configuration;
using System.Reflection.Emit;
using System.IO;

namespace FileReadWriterDAL
{
    public class Vector_5_83 : IDAL.IVector_5_83
    {
        /// <summary>
        /// Overwritten by every file read or write, from the caller path or the configured default.
        /// </summary>
        private string FILE_PATH;
        /// <summary>
        /// Configured name, fixed at construction. It supplies the file name when a caller passes a
        /// directory.
        /// </summary>
        private readonly string FILE_NAME;
        private string WD;
        private int _INDEX_POSITION;
        public int INDEX_POSITION { get { return _INDEX_POSITION; } set { _INDEX_POSITION = value; } }

        public Vector_5_83()
        {
            // Starts at -1 until a caller sets it.
            INDEX_POSITION = -1;
            // A missing key gives null from AppSettings, and configuration errors are caught as
            // null.
            try { FILE_PATH = ConfigurationManager.AppSettings["Vector83"]; }
            catch { FILE_PATH = null; }

            try { WD = ConfigurationManager.AppSettings["WorkingDirectory"]; }
            catch { WD = null; }
            FILE_NAME = FILE_PATH;
        }

        /// <summary>
        /// Gives null with Err set when no path resolves. Gives null when the type is unavailable
        /// or GET_OBJECT returns nothing.
        /// </summary>
        public Model.VectorInfo_5_83 GetVector_5_83(out string Err, string FP = null)
        {
            Err = "";
            
            if (FP != null)
            {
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
            // Only the out type matters here; the returned assembly is ignored.
            DALFactory.DataAccess.GetAssemblyTypeVector83(out GDF_type);
            if (string.IsNullOrEmpty(FILE_PATH) || GDF_type == null) return null;
            Model.VectorInfo_5_83 _V83 = GD.GET_OBJECT<Model.VectorInfo_5_83>(GDF_type, FILE_PATH, out Err);
            // The returned record gets a new empty HeaderInfo, not a header read from the file.
            if (_V83 != null && header != null)
            {
                _V83.header = header;
                return _V83;
            }
            else return null;
        }

        /// <summary>
        /// Example: with FP "D:\v", an existing directory, and FILE_NAME "cfg\v83.txt", the result
        /// is "D:\v\v83.txt". If there is no configured file name, it is "D:\v\Data.txt". Paths
        /// that cannot be inspected are used as given.
        /// </summary>
        private void GetFilePath(string FP, out string Err)
        {
            Err = "";
            if (!string.IsNullOrEmpty(FP))
            {
                System.IO.FileAttributes? atrr = null;
                try
                {
                    atrr = System.IO.File.GetAttributes(FP);
                }
                catch { atrr = null; }

                // Null attributes usually mean the path does not exist yet, so it is treated as a
                // file to read or create.
                if (atrr == null || ((atrr & System.IO.FileAttributes.Directory) != System.IO.FileAttributes.Directory && !string.IsNullOrEmpty(System.IO.Path.GetFileName(FP))))
                {
                    FILE_PATH = FP;
                }
                else if ((atrr & System.IO.FileAttributes.Directory) == System.IO.FileAttributes.Directory 
                        && !string.IsNullOrEmpty(FILE_NAME)
                        && !string.IsNullOrEmpty(System.IO.Path.GetFileName(FILE_NAME)))
                {
                    FILE_PATH = System.IO.Path.Combine(FP, System.IO.Path.GetFileName(FILE_NAME));
                }
                else
                {
                    FILE_PATH = System.IO.Path.Combine(FP, "Data.txt");
                }
            }
            
        }

        /// <summary>
        /// Returns true without writing when the stored record compares less than or equal to V83.
        /// Errors are logged and return false.
        /// </summary>
        public bool WriteToVectorInfo_5_83(Model.VectorInfo_5_83 V83, string FP = null)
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

                // FILE_PATH is passed back as FP, and GetFilePath keeps it because it is a file
                // path or cannot be inspected.
                Model.VectorInfo_5_83 DATAFORV83 = GetVector_5_83(out Err, FILE_PATH);
                // Writes only when nothing readable is stored or the stored record compares
                // greater.
                if (DATAFORV83 == null || DATAFORV83.CompareTo(V83) > 0)
                {
                    Type GDF_type = null;
                    System.Reflection.Assembly ass = DALFactory.DataAccess.GetAssemblyTypeVector83(out GDF_type);
                    GenericData GD = new GenericData();
                    if (GDF_type != null && !string.IsNullOrEmpty(FILE_PATH)) { return GD.WriteToGenericObject<Model.VectorInfo_5_83>(V83, GDF_type, FILE_PATH, "N"); }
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
        /// Parses from text held in memory. Whitespace-only input returns null before any type
        /// lookup.
        /// </summary>
        public Model.VectorInfo_5_83 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            Model.HeaderInfo header = new Model.HeaderInfo();
            GenericData GD = new GenericData();
            Type GDF_type = null;
            Model.VectorInfo_5_83 _5_83 = null;
            DALFactory.DataAccess.GetAssemblyTypeVector83(out GDF_type);
            if (GDF_type == null) return null;
            try
            {
                _5_83 = GD.GET_OBJECT_DATA<Model.VectorInfo_5_83>(GDF_type, DATA.ToCharArray(), IS_TANDEM);
                if (_5_83 != null && header != null)
                {
                    _5_83.header = header;
                    return _5_83;
                }
                return null;
            }
            catch (Exception ex)
            {
                // Still null if GET_OBJECT_DATA threw, so the caller receives null after logging.
                PelbeRo.Helper.WriteLog(ex.Message);
                return _5_83;
            }
        }

        /// <summary>
        /// Serialises V83 data to text. Returns null when the type is unavailable or after a logged
        /// exception.
        /// </summary>
        public string GetDataFromObject(Model.VectorInfo_5_83 d)
        {
            try
            {
                Type GDF_type = null;
                System.Reflection.Assembly ass = DALFactory.DataAccess.GetAssemblyTypeVector83(out GDF_type);

                GenericData GD = new GenericData();
                if (GDF_type != null) { return GD.GetFromoGenericObject<Model.VectorInfo_5_83>(d, GDF_type, "N"); }
                return null;
            }
            catch (Exception ex)
            {
                PelbeRo.Helper.WriteLog(ex.Message);
                return null;
            }
        }
    }
}
