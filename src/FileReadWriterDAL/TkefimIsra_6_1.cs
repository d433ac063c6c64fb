/*
 * Reads, writes and converts the TkefimIsraInfo_6_1 record, which is held as fixed-width text. The
 * record type is looked up through DALFactory, and GenericData does the parsing and formatting.
 * Each read or write first resolves a path into the shared FILE_PATH field, either from a supplied
 * file or directory or from the configured name with the working directory. Writing first reads
 * the current file and writes only when nothing could be read or the stored record compares
 * greater than the new one.
 */
namespace FileReadWriterDAL
{
    using PelbeRo;
    using IDAL;
    using Model;
    using System;
    using System.Configuration;
    using System.IO;
    using System.Reflection;

    public class TkefimIsra_6_1:ITkefimIsra_6_1
    {
        /// <summary>
        /// Holds the last resolved path. Every read or write overwrites it, so calls on one
        /// instance do not keep separate paths.
        /// </summary>
        private string FILE_PATH;
        /// <summary>
        /// Configured name, kept so that each resolution starts from the same value.
        /// </summary>
        private readonly string FILE_NAME;
        private string WD;//WorkingDirectory
        Lazy<Header> H = null;

        #region ctor.
        public TkefimIsra_6_1()
        {
            // A failure to read a setting leaves the field null instead of failing construction.
            try
            {
                FILE_PATH = ConfigurationManager.AppSettings[@"TkefimIsra"];
            }
            catch { FILE_PATH = null; }

            try
            {
                WD = System.Configuration.ConfigurationManager.AppSettings["WorkingDirectory"];
            }
            catch
            {
                WD = null;
            }
            H = new Lazy<Header>();
            FILE_NAME = FILE_PATH;
        }
        #endregion

        /// <summary>
        /// Gets the Data according to the passed in File Path parameter
        /// or the Write Path defined in Data.dll.config
        /// </summary>
        /// <param name="Err">The error string is ByRef.</param>
        /// <returns>if succced return a TkefimIsra Model else null.</returns>
        public TkefimIsraInfo_6_1 GetTkefimIsra(out string Err, string FP = null)
        {
            Err = string.Empty;
            // A supplied path goes through GetFilePath. If that throws, FILE_PATH is cleared, and
            // the check below replaces the exception message in Err with the not-found error.
            if (FP != null)
            {
                try
                {
                    GetFilePath(FP, out Err);
                }
                catch (Exception e)
                {
                    Err = e.Message;
                    FILE_PATH = null;
                }
            }
            else
            {
                // Without a supplied path, the configured name is resolved against the working
                // directory on each call.
                FILE_PATH = Helper.GetfullPath(FILE_NAME, WD);
            }

            if (string.IsNullOrEmpty(FILE_PATH))
            {
                Err = string.Format(@"ERROR: Path to File not found...");
                return null;
            }
            Model.HeaderInfo HI = new Model.HeaderInfo();
            GenericData GD = new GenericData();
            System.Type tp = null;
            DALFactory.DataAccess.GetAssemblyTypeTkefimIsra_6_1(out tp);
            // A missing record type returns null with Err still empty.
            if (string.IsNullOrEmpty(FILE_PATH) || tp == null)
                return null;

            // GenericData reads the file and reports its errors through Err. The result's header
            // is replaced by a new HeaderInfo.
            TkefimIsraInfo_6_1 ret = GD.GET_OBJECT<TkefimIsraInfo_6_1>(tp, FILE_PATH, out Err);
            if (ret != null && HI != null)
            {
                ret.header = HI;
                return ret;
            }
            return null;
        }

        /// <summary>
        /// Gets the file path.
        /// </summary>
        /// <param name="FP">The FP.</param>
        /// <param name="Err">The err.</param>
        private void GetFilePath(string FP, out string Err)
        {
            Err = string.Empty;
            if (!string.IsNullOrEmpty(FP))
            {
                //check that FP is a full path
                FileAttributes? file_Attributes = null;
                try
                {
                    file_Attributes = File.GetAttributes(FP);
                }
                catch
                {
                    file_Attributes = null;
                }


                // A path that does not exist, or an existing file path ending in a file name, is
                // used as given.
                if (file_Attributes == null || (((file_Attributes & FileAttributes.Directory) != FileAttributes.Directory) && !string.IsNullOrEmpty(Path.GetFileName(FP))))
                {
                    //No its not a full path and not Empty
                    FILE_PATH = FP;
                }
                else
                {
                    // For an existing directory, the file-name part of the configured name is
                    // appended. Failing that, the fixed name Data.txt is used, so directory D
                    // becomes "D\Data.txt".
                    if ((file_Attributes & FileAttributes.Directory) == FileAttributes.Directory
                        && !string.IsNullOrEmpty(FILE_NAME)
                        && !string.IsNullOrEmpty(Path.GetFileName(FILE_NAME)))
                    {
                        //Yes its a directory and FILE_PATH is not null and not empty
                        FILE_PATH = Path.Combine(FP, Path.GetFileName(FILE_NAME));
                    }
                    else
                    {
                        FILE_PATH = Path.Combine(FP, @"Data.txt");
                    }

                }
            }
        }


        public bool WriteTkefimIsra(TkefimIsraInfo_6_1 TII, string FP = null)
        {
            string Err = string.Empty;
            try
            {
                // Resolution failures go to the outer catch, which logs them and returns false.
                if (FP != null)
                {
                    try
                    {
                        GetFilePath(FP, out Err);
                    }
                    catch { throw; }
                }
                else
                {
                    FILE_PATH = Helper.GetfullPath(FILE_NAME, WD);
                }

                if (string.IsNullOrEmpty(FILE_PATH))
                {
                    throw new ApplicationException(@"ERROR: Path to File not found...");
                }

                // Re-reads the stored record at the resolved path. A null result means it is
                // missing, unreadable or could not be parsed.
                var V = this.GetTkefimIsra(out Err, FILE_PATH);
                // The write happens only when nothing was read or the stored record compares
                // greater than TII. Otherwise the method returns true without writing.
                if (V == null || V.CompareTo(TII) > 0)
                {
                    var Fi = FILE_PATH;

                    System.Type tp = null;
                    System.Reflection.Assembly asmT = DALFactory.DataAccess.GetAssemblyTypeTkefimIsra_6_1(out tp);
                    GenericData GD = new GenericData();

                    if (tp != null && !string.IsNullOrEmpty(Fi))
                    {
                        return GD.WriteToGenericObject<TkefimIsraInfo_6_1>(TII, tp, Fi, "N");
                    }
                    return false;
                }
            }
            catch (Exception e)
            {
                Helper.WriteLog(e.Message);
                return false;
            }
            return true;
        }
        public TkefimIsraInfo_6_1 GetObject(string DATA, bool IS_TANDEM = false)
        {
            // Blank input returns null before the type lookup.
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            HeaderInfo HI = new Model.HeaderInfo();
            GenericData GD = new GenericData();
            System.Type tp = null;
            TkefimIsraInfo_6_1 ret = null;
            DALFactory.DataAccess.GetAssemblyTypeTkefimIsra_6_1(out tp);

            if (tp == null)
                return null;

            try
            {
                // IS_TANDEM is forwarded as given. A parse exception is logged, and null is
                // returned.
                ret = GD.GET_OBJECT_DATA<TkefimIsraInfo_6_1>(tp, DATA.ToCharArray(), IS_TANDEM);
                if (ret != null && HI != null)
                {
                    ret.header = HI;
                    return ret;
                }
            }
            catch (Exception e)
            {
                Helper.WriteLog(e.Message);
            }

            return ret;
        }

        public string GetDataFromObject(TkefimIsraInfo_6_1 D)
        {
            try
            {
                System.Type tp = null;
                Assembly asmT = DALFactory.DataAccess.GetAssemblyTypeTkefimIsra_6_1(out tp);
                GenericData GD = new GenericData();
                if (tp != null)
                {
                    // Formats D into record text. An unresolved type or an exception gives null,
                    // and the exception is logged.
                    return GD.GetFromoGenericObject<TkefimIsraInfo_6_1>(D, tp, "N");
                }
                return null;
            }
            catch (Exception e)
            {
                Helper.WriteLog(e.Message);
                return null;
            }
        }
    }
}
