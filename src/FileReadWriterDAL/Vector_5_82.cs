/*
 * Reads and writes one VectorInfo_5_82 record as fixed-width text through GenericData, using the
 * record type returned by DataAccess.GetAssemblyTypeVector82. The target path comes from a
 * caller's file or directory, or from the Vector82 setting combined with the working directory. It
 * is resolved into the shared FILE_PATH field and persists between calls. Writes first read the
 * stored record and replace it only when there is none or it compares greater than the new one.
 * Conversion to and from strings works the same way without a file.
 */
using System;
using System.Linq;
using PelbeRo;
using System.IO;
using System.Configuration;
using Model;
using System.Reflection;
using DALFactory;
using IDAL;
using StructSerializer;

namespace FileReadWriterDAL
{
    public class Vector_5_82 : IVector_5_82
    {
        /// <summary>
        /// Resolved path of the latest call, reused by the following ones.
        /// </summary>
        string FILE_PATH;
        /// <summary>
        /// Raw Vector82 setting; its file-name part is reused when a caller passes a directory.
        /// </summary>
        private readonly string FILE_NAME;
        string WD;
        public int INDEX_POSITION { get; set; }

        public Vector_5_82()
        {
            INDEX_POSITION = -1;

            // A missing key gives null, and a configuration failure is caught and also gives null;
            // both later show up as the path-not-found error.
            try
            {
                FILE_PATH = ConfigurationManager.AppSettings["Vector82"];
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
            FILE_NAME = FILE_PATH;
        }

        /// <summary>
        /// Returns null with Err set when no path resolves, and null with Err empty when the record
        /// type is unavailable. Otherwise it returns the parsed record with a new empty HeaderInfo
        /// as its header.
        /// </summary>
        public VectorInfo_5_82 GetVector_5_82(out string Err, string FP = null)
        {
            Err = "";
            // Check if the Param FP is provided to read from  the file specified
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
                FILE_PATH = Helper.GetfullPath(FILE_NAME, WD);
            }
            if (string.IsNullOrEmpty(FILE_PATH))
            {
                Err = "ERROR: Path to File not found...";
                return null;
            }

            HeaderInfo H = new HeaderInfo();

            GenericData GD = new GenericData();
            Type ClassType = null;

            DataAccess.GetAssemblyTypeVector82(out ClassType);

            if (string.IsNullOrEmpty(FILE_PATH) || ClassType == null) { return null; }
            VectorInfo_5_82 V = GD.GET_OBJECT<VectorInfo_5_82>(ClassType, FILE_PATH, out Err);
            if (V != null && H != null)
            {
                V.header = H;
                return V;
            }
            return null;


        }
        /// <summary>
        /// An existing directory gets the configured file name appended, or Data.txt when none is
        /// configured. Anything else, including a path that does not exist yet, is used as given,
        /// and an empty FP leaves FILE_PATH untouched.
        /// </summary>
        private void GetFilePath(string FP, out string Err)
        {
            Err = "";
            if (!string.IsNullOrEmpty(FP))
            {
                FileAttributes? FA = null;
                try
                {
                    FA = File.GetAttributes(FP);
                }
                catch
                {
                    FA = null;
                }

                if (FA == null || ((FA & FileAttributes.Directory) != FileAttributes.Directory && !string.IsNullOrEmpty(Path.GetFileName(FP))))
                {
                    FILE_PATH = FP;
                }
                else
                {
                    if ((FA & FileAttributes.Directory) == FileAttributes.Directory && FA != null && (!string.IsNullOrEmpty(FILE_NAME) && !string.IsNullOrEmpty(Path.GetFileName(FILE_NAME))))
                    {
                        FILE_PATH = Path.Combine(FP, System.IO.Path.GetFileName(FILE_NAME));
                    }
                    else
                    {
                        FILE_PATH = Path.Combine(FP, "Data.txt");
                    }
                }
            }
        }
        /// <summary>
        /// Resolves the path, reads what is stored there, and writes V82 only when nothing was read
        /// or the stored record's CompareTo(V82) is positive. When no write is needed it returns
        /// true. Errors, including an unresolved path, are logged and give false.
        /// </summary>
        public bool WriteToVectorInfo_5_82(VectorInfo_5_82 V82, string FP = null)
        {
            String Err = "";

            try
            {
                // Check if the Param FP is provided to read from  the file specified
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
                    FILE_PATH = Helper.GetfullPath(FILE_NAME, WD);
                }
                if (string.IsNullOrEmpty(FILE_PATH))
                {
                    throw new ApplicationException("ERROR: Path to File not found...");
                }

                // Passing the resolved FILE_PATH back in reruns GetFilePath, which keeps a file
                // path unchanged.
                VectorInfo_5_82 V = this.GetVector_5_82(out Err, FILE_PATH);
                if (V == null || V.CompareTo(V82) > 0)
                {
                    Type ClassType = null;

                    Assembly ASS = DataAccess.GetAssemblyTypeVector82(out ClassType);
                    GenericData GD = new GenericData();
                    if (ClassType != null && !string.IsNullOrEmpty(FILE_PATH))
                    {
                        return GD.WriteToGenericObject<VectorInfo_5_82>(V82, ClassType, FILE_PATH);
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

        /// <summary>
        /// Parses from in-memory text with IS_TANDEM passed to GenericData. Blank text gives null,
        /// and a parsing exception is logged and returns V, still null.
        /// </summary>
        public VectorInfo_5_82 GetObject(string DATA, bool IS_TANDEM = false)
        {

            if (string.IsNullOrWhiteSpace(DATA)) { return null; }

            

            HeaderInfo H = new HeaderInfo();

            GenericData GD = new GenericData();
            Type ClassType = null;

            VectorInfo_5_82 V = null;

            DataAccess.GetAssemblyTypeVector82(out ClassType);

            if (ClassType == null) { return null; }

            try
            {
                V = GD.GET_OBJECT_DATA<VectorInfo_5_82>(ClassType, DATA.ToCharArray(), IS_TANDEM);
                if (V != null && H != null)
                {
                    V.header = H;
                    return V;
                }
                return null;
            }
            catch (Exception e)
            {
                Helper.WriteLog(e.Message);
            }
            return V;

        }

        /// <summary>
        /// Serializes the record to text; returns null when the type is unavailable or
        /// serialization throws, logging the message in that case.
        /// </summary>
        public string GetDataFromObject(VectorInfo_5_82 d)
        {

            try
            {
                Type ClassType = null;

                Assembly ASS = DataAccess.GetAssemblyTypeVector82(out ClassType);
                GenericData GD = new GenericData();
                if (ClassType != null)
                {

                    return GD.GetFromoGenericObject<VectorInfo_5_82>(d, ClassType);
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
