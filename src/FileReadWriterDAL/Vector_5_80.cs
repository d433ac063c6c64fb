/*
 * Reads and writes one vector record stored in a file named by the "Vector80" app setting,
 * optionally under the "WorkingDirectory" setting. Each public call first sets the instance field
 * FILE_PATH, either from a caller-supplied path through GetFilePath or from the settings through
 * Helper.GetfullPath. GenericData then does the loading, writing and raw-string conversion for the
 * type DALFactory resolves at run time. Writes happen only when the stored record is missing or
 * compares greater than the new one.
 */
using System;
using System.Linq;
using PelbeRo;
using Model;
using System.Configuration;
using IDAL;
using System.IO;
using StructSerializer;

namespace FileReadWriterDAL
{
    /// <summary>
    /// Define class Vector in Data Acces Layer
    /// </summary>
    public class Vector_5_80 : IVector_5_80
    {
        /// <summary>
        /// Target file for the current operation; every read or write overwrites it first.
        /// </summary>
        private string FILE_PATH;
        /// <summary>
        /// The configured "Vector80" value captured at construction, kept so its file name can be
        /// placed inside a caller-given directory.
        /// </summary>
        private readonly string FILE_NAME;
        private string WD;

        public int INDEX_POSITION { get; set; }

        public Vector_5_80()
        {
            INDEX_POSITION = -1;
            // Setting lookups that throw leave null, which later produces the "Path to File not
            // found" error.
            try { FILE_PATH = ConfigurationManager.AppSettings["Vector80"]; }
            catch { FILE_PATH = null; }
            try { WD = ConfigurationManager.AppSettings["WorkingDirectory"]; }
            catch { WD = null; }
            FILE_NAME = FILE_PATH;
        }

        /// <summary>
        /// Resolves the target file and loads the record. It returns null with the not-found
        /// message in Err when no path results, and null when the type is unresolved or GET_OBJECT
        /// yields nothing; in that case Err carries GET_OBJECT's message.
        /// </summary>
        public VectorInfo_5_80 GetVector_5_80(out string Err, string FP = null)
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
            else
                FILE_PATH = Helper.GetfullPath(FILE_NAME, WD);

            if (string.IsNullOrEmpty(FILE_PATH))
            {
                Err = "ERROR: Path to File not found...";
                return null;
            }
            else
            {
                HeaderInfo H = new HeaderInfo();

                GenericData genericData = new GenericData();

                System.Type T = null;
                DALFactory.DataAccess.GetAssemblyTypeVector80(out T);

                if (string.IsNullOrEmpty(FILE_PATH) || T == null)
                    return null;
                else
                {
                    VectorInfo_5_80 V80 = genericData.GET_OBJECT<VectorInfo_5_80>(T, FILE_PATH, out Err);

                    if (V80 != null && H != null)
                    {
                        // The returned record gets a newly constructed HeaderInfo in place of
                        // whatever header the load produced.
                        V80.header = H;
                        return V80;
                    }

                    return null;
                }


            }

        }

    
        /// <summary>
        /// Uses FP as is when it does not exist or names an existing file. For an existing
        /// directory, it appends the configured file name, or "Data.txt" if there is none, e.g.
        /// "C:\out" with FILE_NAME "v80.txt" gives "C:\out\v80.txt". A null or empty FP leaves
        /// FILE_PATH untouched.
        /// </summary>
        private void GetFilePath(string FP, out string Err)
        {
            Err = "";
            if (!string.IsNullOrEmpty(FP))
            {
                FileAttributes? att = null;

                // GetAttributes throws for a path that does not exist yet; null then lets a new
                // file path through unchanged.
                try { att = File.GetAttributes(FP); }
                catch { att = null; }

                if (att == null || (((att & FileAttributes.Directory) != FileAttributes.Directory) && !string.IsNullOrEmpty(Path.GetFileName(FP))))
                {
                    FILE_PATH = FP;
                }
                else
                {
                    if (((att & FileAttributes.Directory) == FileAttributes.Directory) && (!string.IsNullOrEmpty(FILE_NAME) 
                        && !string.IsNullOrEmpty(Path.GetFileName(FILE_NAME))))
                    {

                        FILE_PATH = Path.Combine(FP, Path.GetFileName(FILE_NAME));
                    }
                    else
                    {
                        FILE_PATH = Path.Combine(FP, "Data.txt");
                    }
                }

            }
        }



        /// <summary>
        /// Writes V80 only if no stored record can be read or the stored one compares greater;
        /// otherwise it returns true without writing. Errors, including an unresolved path, are
        /// logged and give false.
        /// </summary>
        public bool WriteToVectorInfo_5_80(VectorInfo_5_80 V80, string FP = null)
        {

            string Err = "";
            try
            {
                if (FP != null)
                {
                    try { GetFilePath(FP, out Err); }
                    catch 
                    {
                        throw;
                    }
                }
                else
                    FILE_PATH = Helper.GetfullPath(FILE_NAME, WD);

                if (string.IsNullOrEmpty(FILE_PATH))
                {
                    throw new ApplicationException("ERROR: Path to File not found...");
                }

                // The resolved path is passed back so the comparison reads the file that would be
                // written.
                VectorInfo_5_80 L_V80 = GetVector_5_80(out Err, FILE_PATH);

                if (L_V80 == null || L_V80.CompareTo(V80) > 0)
                {
                    System.Type T = null;

                    DALFactory.DataAccess.GetAssemblyTypeVector80(out T);

                    GenericData genericData = new GenericData();
                    if (T != null && !string.IsNullOrEmpty(FILE_PATH))
                    {
                        return genericData.WriteToGenericObject<VectorInfo_5_80>(V80, T, FILE_PATH);
                    }
                    return false;
                }


            }
            catch(Exception ex)
            {
                Helper.WriteLog(ex.Message);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Build the object from raw data.
        /// </summary>
        /// <returns>VectorInfo_5_80</returns>
        public VectorInfo_5_80 GetObject(string DATA, bool IS_TANDEM = false)
        {
            // Blank input or an unresolved type gives null; IS_TANDEM is passed to GET_OBJECT_DATA
            // unchanged.
            if (string.IsNullOrWhiteSpace(DATA))
                return null;

            HeaderInfo H = new HeaderInfo();

            GenericData genericData = new GenericData();

            Type T = null;

            VectorInfo_5_80 VType = null;

            DALFactory.DataAccess.GetAssemblyTypeVector80(out T);

            if (T == null)
                return null;

            try
            {
                VType = genericData.GET_OBJECT_DATA<VectorInfo_5_80>(T, DATA.ToCharArray(), IS_TANDEM);

                if (VType != null && H != null)
                {
                    VType.header = H;
                    return VType;
                }

                return null;

            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);

                // VType is still null if GET_OBJECT_DATA threw, so this normally returns null
                // after logging.
                return VType;
            }



        }

        /// <summary>
        /// Build the raw data from the object.
        /// </summary>
        /// <returns>string</returns>
        public string GetDataFromObject(VectorInfo_5_80 d)
        {
            
            // Returns null when the type cannot be resolved or an exception occurs; the exception
            // is logged.
            try
            {
                Type T = null;

                DALFactory.DataAccess.GetAssemblyTypeVector80(out T);

                GenericData genericData = new GenericData();
                if (T != null)
                {
                    return genericData.GetFromoGenericObject<VectorInfo_5_80>(d, T);
                }

                return null;
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
                return null;
            }

        }




    }
}
