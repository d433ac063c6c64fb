/*
 * Reads, writes and converts VectorInfo_5_44 objects held as text, at a path the caller passes or
 * one built from the Vector44 and WorkingDirectory app settings. Each operation gets the layout
 * type from DALFactory.DataAccess and lets GenericData parse a file or string, or produce text and
 * files. GetFilePath and the configured fallback write the chosen path into the shared FILE_PATH
 * field, which each read or write resets before use. The write reads the current file first and
 * replaces it only under the comparison rule it checks, and it reports failures as false after
 * logging them.
 */
using System;
using System.IO;
using System.Configuration;
using Model;
using IDAL;
using PelbeRo;
using System.Reflection;
namespace FileReadWriterDAL
{
    /// <summary>
    /// Vector_5_44 class implements IVector_5_44 interface.
    /// </summary>
    public class Vector_5_44 : IVector_5_44
    {
        /// <summary>
        /// Resolved path for the current call, overwritten by each read or write.
        /// </summary>
        string FILE_PATH;
        /// <summary>
        /// The configured path, fixed after construction. It supplies the default path and the file
        /// name used inside a directory argument.
        /// </summary>
        private readonly string FILE_NAME;
        string WD;

        int cn;
        /// <summary>
        /// Backed by cn; the constructor sets it to -1.
        /// </summary>
        public int INDEX_POSITION
        {
            get
            {
                return cn;
            }
            set
            {
                cn = value;
            }
        }
        public Vector_5_44()
        {
            INDEX_POSITION = -1;
            try
            {
                // A missing key gives null, and the catch also maps any other configuration
                // failure to null.
                FILE_PATH = ConfigurationManager.AppSettings["Vector44"];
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
            // Copied before any call can change FILE_PATH.
            FILE_NAME = FILE_PATH;
        }

        /// <summary>
        /// Read vector_s.44 data either from File path that is passed or from 
        /// File Path that is set in configuration file. The path that is passed preceeds the path in configuration files.
        /// </summary>
        /// <param name="Err">Error message is populated</param>
        /// <param name="FP">Optional.specify a file path</param>
        /// <returns>V44 Object</returns>
        public VectorInfo_5_44 GetVector_5_44(out string Err, string FP = null)
        {
            Err = "";
            // Only a null FP uses the configured path. An empty string goes to GetFilePath, which
            // leaves FILE_PATH as the last call set it.
            if (FP != null)
            {
                try
                {
                    GetFilePath(FP, out Err);
                }
                catch (Exception ex)
                {
                    // A path failure is reported through Err and clears FILE_PATH, so the check
                    // below returns null.
                    Err = ex.Message;

                    FILE_PATH = null;
                }
            }
            else
            {
                FILE_PATH = Helper.GetfullPath(FILE_NAME, WD); //get full path;
            }

            if (string.IsNullOrEmpty(FILE_PATH))
            {
                Err = "ERROR: Path to File not found...";
                return null;
            }

            // A fresh HeaderInfo replaces any header set by GenericData.
            HeaderInfo HDR = new HeaderInfo();

            GenericData gd = new GenericData();

            Type t = null;
            // Without a layout type, null is returned and Err is left empty.
            DALFactory.DataAccess.GetAssemblyTypeVector44(out t);
            if (string.IsNullOrEmpty(FILE_PATH) || t == null)
                return null;

            // GET_OBJECT sets Err itself, and a null result returns null.
            VectorInfo_5_44 vec = gd.GET_OBJECT<VectorInfo_5_44>(t, FILE_PATH, out Err);

            if (vec != null && HDR != null)
            {
                vec.header = HDR;
                return vec;
            }
            else
                return null;


        }
        /// <summary>
        /// Validates if the file path passed is correct.
        /// </summary>
        /// <param name="FP"></param>
        /// <param name="Err"></param>
        private void GetFilePath(string FP, out string Err)
        {
            // Err is always empty on return; only FILE_PATH carries the outcome, and an empty FP
            // leaves it unchanged.
            Err = "";
            if (!string.IsNullOrEmpty(FP))
            {
                FileAttributes? IsDir = null;
                try
                {
                    // GetAttributes throws for a missing or unreadable path, and the catch turns
                    // that into null.
                    IsDir = File.GetAttributes(FP); //is directory--check folder;
                }
                catch
                {
                    IsDir = null;
                }
                // A missing path, or an existing file with a name, is used unchanged. For example,
                // a missing "out\v44.txt" stays as it is.
                if (IsDir == null || ((IsDir & FileAttributes.Directory) != FileAttributes.Directory &&
                    !string.IsNullOrEmpty(Path.GetFileName(FP))))
                {
                    FILE_PATH = FP;

                }
                else
                {
                    // An existing directory gets the configured file name. For example, "out" with
                    // FILE_NAME "cfg\v44.txt" gives "out\v44.txt"; with no usable configured name,
                    // the file is Data.txt in that directory.
                    if ((IsDir & FileAttributes.Directory) == FileAttributes.Directory && IsDir != null &&
                        !string.IsNullOrEmpty(FILE_NAME) &&
                        !string.IsNullOrEmpty(Path.GetFileName(FILE_NAME))
                         ) //is a directory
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
        /// Writes Vector_5_44 object to a File
        /// </summary>
        /// <param name="V44"></param>
        /// <param name="FP"></param>
        /// <returns></returns>
        public bool WriteToVectorInfo_5_44(VectorInfo_5_44 V44, string FP = null)
        {
            string Err = "";
            try
            {
                // The path is resolved as in GetVector_5_44, but errors are thrown and end in the
                // catch below, which logs them and returns false.
                if (FP != null)
                {
                    try
                    {
                        GetFilePath(FP, out Err);
                    }
                    catch
                    {
                        throw;
                    }
                }
                else
                {
                    FILE_PATH = Helper.GetfullPath(FILE_NAME, WD); //get full path;
                }
                if (string.IsNullOrEmpty(FILE_PATH))
                {
                    throw new System.ApplicationException("ERROR: Path to File not found...");
                }


                // Loads the current contents of the target file. The resolved file path passes
                // through GetFilePath again and stays the same.
                VectorInfo_5_44 oldV44 = GetVector_5_44(out Err, FILE_PATH); //retrieve `
                // Writes only when nothing was read or the stored object compares greater than
                // V44. When CompareTo gives zero or less, nothing is written and true is returned.
                if (oldV44 == null || oldV44.CompareTo(V44) > 0)
                {
                    Type t = null;
                    Assembly a = DALFactory.DataAccess.GetAssemblyTypeVector44(out t);

                    GenericData gd = new GenericData();

                    if (t != null && !string.IsNullOrEmpty(FILE_PATH))
                    {
                        // The result is GenericData's own success flag.
                        return gd.WriteToGenericObject<VectorInfo_5_44>(V44, t, FILE_PATH, "N");
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);

                // Any failure, including a missing path, ends here as false, with the message in
                // the log.
                return false;

            }
            // Reached only when nothing needed writing.
            return true;
        }
        /// <summary>
        /// Returns repersenative object of type from text data passed in as parameter `DATA`.
        /// </summary>
        /// <param name="DATA">string contained in `(),`</param>
        /// <returns>Type</returns>
        public VectorInfo_5_44 GetObject(String DATA, bool IS_TANDEM = false)
        {
            // Parses an in-memory string, so no path is resolved. Null, empty or whitespace DATA
            // returns null.
            if (String.IsNullOrWhiteSpace(DATA))
                return null;
            HeaderInfo HDR = new HeaderInfo();
            GenericData gd = new GenericData();

            Type t = null;
            VectorInfo_5_44 vec = null;
            DALFactory.DataAccess.GetAssemblyTypeVector44(out t);
            if ((t == null))
                return null;
            try
            {
                // IS_TANDEM goes to GenericData unchanged. If this throws, the error is logged and
                // vec is returned still null.
                vec = gd.GET_OBJECT_DATA<VectorInfo_5_44>(t, DATA.ToCharArray(), IS_TANDEM);

                if (vec != null && HDR != null)
                {
                    vec.header = HDR;
                    return vec;
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
            }
            return vec;
        }
        /// <summary>
        /// Returns the string repersenatives of object passed.
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public string GetDataFromObject(VectorInfo_5_44 d)
        {
            try
            {
                Type t = null;
                Assembly a = DALFactory.DataAccess.GetAssemblyTypeVector44(out t);
                GenericData gd = new GenericData();
                if (t != null)
                {
                    // Formats d with the same layout type that GetObject parses with. A missing
                    // type returns null, and an exception is logged and also returns null.
                    return gd.GetFromoGenericObject<VectorInfo_5_44>(d, t, "N");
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
