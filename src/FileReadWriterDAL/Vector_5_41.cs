/*
 * Reads, writes and converts the VectorInfo_5_41 record, which is stored as fixed-width text. The
 * record type is looked up through DALFactory.GetAssemblyTypeVector41, and parsing and formatting
 * are left to GenericData. Every read or write first resolves a path into the shared FILE_PATH
 * field, either from a supplied file or directory or from the configured name with the working
 * directory. Writing reads the stored record first and writes only when nothing could be read or
 * the stored record compares greater than the new one.
 */
namespace FileReadWriterDAL
{
    using PelbeRo;
    using IDAL;
    using Model;
    using System;
    using System.Configuration;
    using System.IO;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// A Data Access class for working with VectorInfo_5_41.
    /// </summary>
    public class Vector_5_41:IVector_5_41
    {
        /// <summary>
        /// Holds the last resolved path. Each read or write overwrites it, so the value is shared
        /// by all calls on the instance.
        /// </summary>
        private string FILE_PATH;
        /// <summary>
        /// Configured name, fixed at construction so that each resolution starts from the same
        /// value.
        /// </summary>
        private readonly string FILE_NAME;
        /// <summary>
        /// Passed with FILE_NAME to Helper.GetfullPath when no path is supplied; it is null if the
        /// setting cannot be read.
        /// </summary>
        private string WD;//WorkingDirectory

        /// <summary>
        /// Gets or sets the index position.
        /// </summary>
        public int INDEX_POSITION { get; set; }

        #region ctor.
        /// <summary>
        /// Initializes a new instance of the <see cref="Vector_5_41"/> class.
        /// </summary>
        public Vector_5_41()
        {
            INDEX_POSITION = -1;

            // A failure to read the setting leaves the field null instead of failing construction.
            try
            {
                FILE_PATH = ConfigurationManager.AppSettings[@"Vector41"];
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
            FILE_NAME = FILE_PATH;
        }
        #endregion

        /// <summary>
        /// Gets the Data according to the passed in File Path parameter
        /// or the Write Path defined in Data.dll.config
        /// </summary>
        /// <param name="Err">The error string is ByRef.</param>
        /// <returns>if succced return a VectorInfo_5_41 Model else null.</returns>
        public VectorInfo_5_41 GetVector_5_41(out string Err, string FP = null)
        {
            Err = string.Empty;
            // A supplied path is resolved by GetFilePath. If that throws, FILE_PATH is cleared,
            // and the check below replaces the exception message in Err with the not-found error.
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
                // directory.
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
            DALFactory.DataAccess.GetAssemblyTypeVector41(out tp);
            // A missing record type returns null while Err is still empty.
            if (string.IsNullOrEmpty(FILE_PATH) || tp == null)
                return null;

            // GenericData reads and parses the file and reports its errors through Err. The result
            // then gets a fresh HeaderInfo in place of its header.
            VectorInfo_5_41 ret = GD.GET_OBJECT<VectorInfo_5_41>(tp, FILE_PATH, out Err);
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
                    // GetAttributes throws for a missing or unreadable path, which is then treated
                    // as not being a directory.
                    file_Attributes = File.GetAttributes(FP);
                }
                catch
                {
                    file_Attributes = null;
                }


                // A path that does not exist, or an existing non-directory ending in a file name,
                // is used as given.
                if (file_Attributes == null || (((file_Attributes & FileAttributes.Directory) != FileAttributes.Directory) && !string.IsNullOrEmpty(Path.GetFileName(FP))))
                {
                    //No its not a full path and not Empty
                    FILE_PATH = FP;
                }
                else
                {
                    // For an existing directory, the configured file name is appended; for
                    // example, directory D and configured "x\v41.txt" give "D\v41.txt". Otherwise
                    // the fixed name Data.txt is used.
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

        /// <summary>
        /// Writes to vector_5_41.
        /// </summary>
        /// <param name="FP">The file path.</param>
        /// <returns>bool.</returns>
        public bool WriteToVectorInfo_5_41(VectorInfo_5_41 V41, string FP = null)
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
                
                // Reads the stored record through the public reader at the resolved path. A null
                // result means it is missing, unreadable or could not be parsed.
                var V = this.GetVector_5_41(out Err, FILE_PATH);

                // V41 is written only when nothing was read or the stored record compares greater.
                // When the comparison gives zero or less, nothing is written and the method
                // returns true.
                if (V == null || V.CompareTo(V41) > 0)
                {
                    var Fi = FILE_PATH;

                    System.Type tp = null;
                    System.Reflection.Assembly asmT = DALFactory.DataAccess.GetAssemblyTypeVector41(out tp);
                    GenericData GD = new GenericData();

                    if (tp != null && !string.IsNullOrEmpty(Fi))
                    {
                        return GD.WriteToGenericObject<VectorInfo_5_41>(V41, tp, Fi, "N");
                    }
                    return false;
                }
            }
            catch (Exception e)
            {
                Helper.WriteLog(e.Message);
                return false;
            }
            // Reached only when the write was skipped.
            return true;
        }

        /// <summary>
        /// Gets the object contained in DATA.
        /// </summary>
        /// <param name="DATA">The DATA.</param>
        /// <returns>VectorInfo_5_41.</returns>
        public VectorInfo_5_41 GetObject(string DATA, bool IS_TANDEM = false)
        {
            // Blank input returns null before the type lookup.
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            HeaderInfo HI = new Model.HeaderInfo();
            GenericData GD = new GenericData();
            System.Type tp = null;
            VectorInfo_5_41 ret = null;
            DALFactory.DataAccess.GetAssemblyTypeVector41(out tp);

            if (tp == null)
                return null;

            try
            {
                // IS_TANDEM is forwarded to the parser unchanged. A parse exception is logged, and
                // null is returned.
                ret = GD.GET_OBJECT_DATA<VectorInfo_5_41>(tp, DATA.ToCharArray(), IS_TANDEM);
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

        /// <summary>
        /// Gets the data from object.
        /// </summary>
        /// <param name="D">The VectorInfo_5_41.</param>
        /// <returns>string.</returns>
        public string GetDataFromObject(VectorInfo_5_41 D)
        {
            try
            {
                System.Type tp = null;
                Assembly asmT = DALFactory.DataAccess.GetAssemblyTypeVector41(out tp);
                GenericData GD = new GenericData();
                if (tp != null)
                {
                    // Formats D back into record text. An unresolved type or an exception gives
                    // null, and the exception is logged.
                    return GD.GetFromoGenericObject<VectorInfo_5_41>(D, tp, "N");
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
