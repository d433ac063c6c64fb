/*
 * Reads, writes and converts VectorInfo_5_11 objects held as text, at a path the caller passes or
 * one built from the Vector11 and WorkingDirectory app settings. Every operation fetches the
 * layout type from DALFactory.DataAccess and delegates parsing or formatting to GenericData. The
 * resolved path lives in the shared FILE_PATH field, which each read or write resets first. Unlike
 * the sibling classes, the write method rethrows its exceptions after logging them, and an empty
 * path argument counts as no path.
 */
using System;
using System.IO;
using System.Configuration;
using Model;
using IDAL;
using PelbeRo;
using System.Configuration.Provider;
using System.Reflection;
namespace FileReadWriterDAL
{
    public class Vector_5_11 : IVector_5_11
    {
        /// <summary>
        /// Resolved path for the current call, overwritten by each read or write.
        /// </summary>
        string FILE_PATH;
        /// <summary>
        /// The configured path, fixed after construction. It is used for the default path and for
        /// the file name added to a directory argument.
        /// </summary>
        private readonly string FILE_NAME;
        string WD;

        int co;
        /// <summary>
        /// Backed by co; the constructor sets it to -1.
        /// </summary>
        public int INDEX_POSITION
        {
            get
            {
                return co;
            }
            set
            {
                co = value;
            }
        }
        public Vector_5_11()
        {
            INDEX_POSITION = -1;
            try
            {
                // A missing key gives null, and any other configuration failure is also turned
                // into null by the catch.
                FILE_PATH = ConfigurationManager.AppSettings["Vector11"];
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
        /// Read vector_s.11 data either from File path that is passed or from 
        /// File Path that is set in configuration file. The path that is passed preceeds the path in configuration files.
        /// </summary>
        /// <param name="Err">Error message is populated</param>
        /// <param name="FP">Optional.specify a file path</param>
        /// <returns>V11 Object</returns>
        public VectorInfo_5_11 GetVector_5_11(out string Err, string FP = null)
        {
            Err = "";
            // IsNullOrEmpty sends an empty FP to the configured path as well. GetFilePath is not
            // wrapped here, so any exception it raises reaches the caller.
            if (!string.IsNullOrEmpty(FP))
            {
                GetFilePath(FP, out Err);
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

            // A fresh HeaderInfo replaces whatever header the parsed object carried.
            HeaderInfo HDR = new HeaderInfo();

            GenericData gd = new GenericData();

            Type t = null;
            // Without a layout type, null is returned and Err stays as set above.
            DALFactory.DataAccess.GetAssemblyTypeVector11(out t);
            if (string.IsNullOrEmpty(FILE_PATH) || t == null)
                return null;

            // GET_OBJECT fills Err itself, and a null result returns null.
            VectorInfo_5_11 vec = gd.GET_OBJECT<VectorInfo_5_11>(t, FILE_PATH, out Err);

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
            // Err is always empty on return, so FILE_PATH is the only result.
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
                // a missing "out\v.txt" stays "out\v.txt".
                if (IsDir == null || ((IsDir & FileAttributes.Directory) != FileAttributes.Directory && !string.IsNullOrEmpty(Path.GetFileName(FP)))
                    )
                {
                    FILE_PATH = FP;

                }
                else
                {
                    // An existing directory gets the configured file name. For example, "out" with
                    // FILE_NAME "cfg\v11.txt" gives "out\v11.txt"; otherwise the file is Data.txt
                    // in that directory.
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
        /// Writes Vector_5_11 object to a File
        /// </summary>
        /// <param name="V11"></param>
        /// <param name="FP"></param>
        /// <returns></returns>
        /// <remarks>Throws ApplicationException if File Path is not found.</remarks>
        public bool WriteToVectorInfo_5_11(VectorInfo_5_11 V11, string FP = null)
        {
            // V11 :parameter cannot be null
            if (V11 == null)
                return false;
            string Err = "";

            // Errors from path resolution, reading or writing are logged in the catch and then
            // rethrown, so the caller gets the exception rather than false.
            try
            {
                if (!string.IsNullOrEmpty(FP))
                {
                    GetFilePath(FP, out Err);
                }
                else
                {
                    FILE_PATH = Helper.GetfullPath(FILE_NAME, WD); //get full path;
                }
                if (string.IsNullOrEmpty(FILE_PATH))
                {
                    throw new System.ApplicationException("ERROR: Path to File not found...");
                }


                // Loads what the target file holds now. The resolved file path passes through
                // GetFilePath again unchanged.
                VectorInfo_5_11 oldV11 = GetVector_5_11(out Err, FILE_PATH); //retrieve `
                // Writes only when nothing was read or the stored object compares greater than
                // V11. Otherwise nothing is written and the method returns true.
                if (oldV11 == null || oldV11.CompareTo(V11) > 0)
                {
                    Type t = null;
                    Assembly a = DALFactory.DataAccess.GetAssemblyTypeVector11(out t);

                    GenericData gd = new GenericData();

                    if (t != null && !string.IsNullOrEmpty(FILE_PATH))
                    {
                        // The write's own success flag is the result.
                        return gd.WriteToGenericObject<VectorInfo_5_11>(V11, t, FILE_PATH, "N");
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
                // Log error and throw
                throw;
            }
            // Reached only when nothing needed writing.
            return true;
        }
        /// <summary>
        /// Returns repersenative object of type from text data passed in as parameter `DATA`.
        /// </summary>
        /// <param name="DATA">string contained in `(),`</param>
        /// <returns>Type</returns>
        public VectorInfo_5_11 GetObject(String DATA, bool IS_TANDEM = false)
        {
            // Parses an in-memory string, so no path is involved. Null, empty or whitespace DATA
            // returns null.
            if (String.IsNullOrWhiteSpace(DATA))
                return null;
            HeaderInfo HDR = new HeaderInfo();
            GenericData gd = new GenericData();

            Type t = null;
            VectorInfo_5_11 vec = null;
            DALFactory.DataAccess.GetAssemblyTypeVector11(out t);
            if ((t == null))
                return null;
            try
            {
                // IS_TANDEM is passed through unchanged. If this throws, the error is logged and
                // vec is returned still null.
                vec = gd.GET_OBJECT_DATA<VectorInfo_5_11>(t, DATA.ToCharArray(), IS_TANDEM);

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
        public string GetDataFromObject(VectorInfo_5_11 d)
        {
            try
            {
                Type t = null;
                Assembly a = DALFactory.DataAccess.GetAssemblyTypeVector11(out t);
                GenericData gd = new GenericData();
                if (t != null)
                {
                    // Formats d with the same layout type that GetObject parses with. A missing
                    // type returns null, and an exception is logged and also returns null.
                    return gd.GetFromoGenericObject<VectorInfo_5_11>(d, t, "N");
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
