/*
 * Reads, writes and converts TkefimFutureInfo_6_3 objects held as text, at a path the caller
 * passes or one built from the TkefimFuture and WorkingDirectory app settings. Each public method
 * asks DALFactory.DataAccess for the type that describes the text layout and hands the work to
 * GenericData: GET_OBJECT parses a file, GET_OBJECT_DATA parses a string, and WriteToGenericObject
 * and GetFromoGenericObject produce output. GetFilePath and the configured fallback both store the
 * resolved path in the shared FILE_PATH field. Every read or write call resets that field before
 * using it, so it reflects only the most recent call.
 */
using System;
using IDAL;
using Model;
using System.IO;
using System.Configuration;
using PelbeRo;
using System.Reflection;
namespace FileReadWriterDAL
{
    public class TkefimFuture_6_3 : ITkefimFuture_6_3
    {
        /// <summary>
        /// Resolved path for the current call. It starts as the configured value and is overwritten
        /// by each read or write.
        /// </summary>
        string FILE_PATH;
        /// <summary>
        /// The configured path, fixed after construction. It is the base for the default path and
        /// supplies the file name used when the caller passes a directory.
        /// </summary>
        private readonly string FILE_NAME;
        string WD;
        Lazy<Header> H = null;
        public TkefimFuture_6_3()
        {
            try
            {
                // A missing key yields null without an exception, and the catch turns any other
                // failure to read configuration into null as well.
                FILE_PATH = ConfigurationManager.AppSettings["TkefimFuture"];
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
            H = new Lazy<Header>(); //delay construction of hdr until its needed.
            // Copied before any call can change FILE_PATH.
            FILE_NAME = FILE_PATH;
        }
        /// <summary>
        /// Read TkefimFuture .txt_5_43 from file path.
        /// </summary>
        /// <param name="Err">contains error message</param>
        /// <param name="FP">File Path of TkefimFuture txt file.</param>
        /// <returns></returns>
        public TkefimFutureInfo_6_3 GetTkefimFuture(out string Err, string FP = null)
        {
            Err = "";
            // Only a null FP falls back to the configured path. An empty string still goes to
            // GetFilePath, which then leaves FILE_PATH as it was.
            if (FP != null)
            {
                try
                {
                    GetFilePath(FP, out Err);
                }
                catch (Exception ex)
                {
                    // A failure while resolving the path is reported through Err and clears
                    // FILE_PATH, so the check below returns null.
                    Err = ex.Message;
                    FILE_PATH = null;
                }

            }
            else
            {
                // Helper builds the path from the configured name and WD; an empty result is
                // caught by the check below.
                FILE_PATH = Helper.GetfullPath(FILE_NAME, WD); //get full path;
            }




            if (string.IsNullOrEmpty(FILE_PATH))
            {
                Err = "ERROR: Path to File not found...";
                return null;
            }

            // A fresh HeaderInfo is attached to every object returned here, replacing any header
            // that GenericData set.
            HeaderInfo HDR = new HeaderInfo();

            GenericData gd = new GenericData();

            Type t =null;
            // This supplies the type that GenericData parses with. If no type is found, null is
            // returned and Err is left empty.
            DALFactory.DataAccess.GetAssemblyTypeTkefimFuture_6_3(out t);
            if(string.IsNullOrEmpty(FILE_PATH) || t== null)
                return null;            
            // GET_OBJECT reports its own problems through Err, and a null result makes this method
            // return null.
            TkefimFutureInfo_6_3 tkef = gd.GET_OBJECT<TkefimFutureInfo_6_3>(t, FILE_PATH, out Err);

            if (tkef != null && HDR != null)
            {
                tkef.header = HDR;
                return tkef;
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
            // Err is always empty on return, so FILE_PATH is the only result. An empty FP leaves
            // FILE_PATH untouched.
            Err = "";
            if (!string.IsNullOrEmpty(FP))
            {
                FileAttributes? IsDir = null;
                try
                {
                    // GetAttributes throws when FP does not exist or cannot be read, and the catch
                    // turns that into null.
                    IsDir = File.GetAttributes(FP); //is directory--check folder;
                }
                catch
                {
                    IsDir = null;
                }
                // A path that does not exist, or an existing file with a name, is used exactly as
                // given. For example, a missing "out\a.txt" becomes FILE_PATH unchanged.
                if (IsDir == null || ((IsDir & FileAttributes.Directory) != FileAttributes.Directory &&
                    !string.IsNullOrEmpty(Path.GetFileName(FP))))
                {
                    FILE_PATH = FP;

                }
                else
                {
                    // An existing directory receives the file name of the configured path. For
                    // example, FP "out" with FILE_NAME "cfg\tkef.txt" gives "out\tkef.txt". With
                    // no usable configured name, the file is Data.txt in that directory.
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
        /// Writes d_txt_43_TkefimFuture object to a File
        /// </summary>
        /// <param name="TFI"></param>
        /// <param name="FP"></param>
        /// <returns></returns>
        public bool WriteTkefimFuture(TkefimFutureInfo_6_3 TFI, string FP = null)
        {
            string Err = "";
            try
            {
                // The path is resolved as in GetTkefimFuture, but problems are thrown here and end
                // in the catch below, which logs them and returns false.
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


                // Reads what the target file holds now. The resolved path passes through
                // GetFilePath again and stays unchanged, because it is a file or missing path.
                TkefimFutureInfo_6_3 oldTFI = GetTkefimFuture(out Err, FILE_PATH); //retrieve `

                // Writes only when nothing could be read or the stored object compares greater
                // than TFI. If CompareTo gives zero or less, nothing is written and the method
                // returns true.
                if (oldTFI == null || oldTFI.CompareTo(TFI) > 0)
                {
                   
                    Type t = null;
                    Assembly a = DALFactory.DataAccess.GetAssemblyTypeTkefimFuture_6_3(out t);
                    GenericData gd = new GenericData();

                    if (t != null && !string.IsNullOrEmpty(FILE_PATH))
                    {
                        // Returns GenericData's own success flag for the write.
                        return gd.WriteToGenericObject<TkefimFutureInfo_6_3>(TFI, t, FILE_PATH, "N");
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
        /// Returns repersenative object of type from text data passed in as parameter `DATA`.
        /// </summary>
        /// <param name="DATA">string contained in `(),`</param>
        /// <returns>Type</returns>
        public TkefimFutureInfo_6_3 GetObject(String DATA, bool IS_TANDEM = false)
        {
            // Parses an in-memory string, so no path is resolved. Null, empty or whitespace DATA
            // returns null.
            if (String.IsNullOrWhiteSpace(DATA))
                return null;

            HeaderInfo HDR = new HeaderInfo();
            GenericData gd = new GenericData();

            Type t = null;
            TkefimFutureInfo_6_3 TF = null;
            DALFactory.DataAccess.GetAssemblyTypeTkefimFuture_6_3(out t);
            if ((t == null))
                return null;
            try
            {
                // IS_TANDEM is passed straight to GenericData. If this call throws, the error is
                // logged and TF is returned still null.
                TF = gd.GET_OBJECT_DATA<TkefimFutureInfo_6_3>(t,  DATA.ToCharArray(), IS_TANDEM);

                if (TF != null && HDR != null)
                {
                    TF.header = HDR;
                    return TF;
                }
                else
                    return null;
            }
            catch(Exception ex)
            {
                Helper.WriteLog(ex.Message); 
            }
            return TF;
        }
        /// <summary>
        /// Returns the string repersenatives of object passed.
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public String GetDataFromObject(TkefimFutureInfo_6_3 d)
        {
            try
            {
                Type t = null;
                Assembly a = DALFactory.DataAccess.GetAssemblyTypeTkefimFuture_6_3(out t);
                GenericData gd = new GenericData();
                if (t != null)
                {
                    // Converts d to text using the same type that GetObject parses with. A missing
                    // type returns null, and an exception is logged and also returns null.
                    return gd.GetFromoGenericObject<TkefimFutureInfo_6_3>(d, t, "N");
                }
               return null;
            }
            catch(Exception ex)
            {
                Helper.WriteLog(ex.Message);
                return null;
            }
        }

    }
}
