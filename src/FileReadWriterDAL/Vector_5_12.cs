/*
 * Loads and saves a VectorInfo_5_12 record in a text file located through the Vector12 and
 * WorkingDirectory app settings, and converts it to and from a string. Reads and writes first
 * resolve FILE_PATH, either from a caller path through GetFilePath or by joining the configured
 * name to the working directory, and keep it on the instance. All parsing and formatting go to
 * GenericData with the type DALFactory returns. A write proceeds only when the file holds no
 * record or the stored one compares greater than the new one.
 */
using System;
using PelbeRo;
using System.Configuration;
using System.IO;
using Model;
using System.Reflection;
using StructSerializer;

namespace FileReadWriterDAL
{
    public class Vector_5_12:IDAL.IVector_5_12
    {
        /// <summary>
        /// Resolved path, reassigned by each read or write call.
        /// </summary>
        private string FILE_PATH;
        private readonly string FILE_NAME;
        private string WD;
        public int INDEX_POSITION { get; set; }

        public Vector_5_12()
        {
            this.INDEX_POSITION = -1;
            try
            {
                this.FILE_PATH = ConfigurationManager.AppSettings["Vector12"];
            }
            catch
            {
                this.FILE_PATH = null;
            }
            try
            {
                this.WD= ConfigurationManager.AppSettings["WorkingDirectory"];
            }
            catch
            {
                this.WD = null;
            }
            // FILE_NAME keeps the raw Vector12 setting so every resolution starts from it, while
            // FILE_PATH changes per call.
            FILE_NAME = FILE_PATH;
        }
        /// <summary>
        /// Returns the record parsed by GenericData with a fresh, empty HeaderInfo attached, or
        /// null with Err set when no path resolves; a null FP means the configured file under
        /// WorkingDirectory.
        /// </summary>
        public VectorInfo_5_12 GetVector_5_12(out string Err, string FP = null)
        {
            Err = "";
            if (FP != null)
            {
                try
                {
                    GetFilePath(FP, out Err);
                }
                catch (Exception ex)
                {
                    Err = ex.Message;
                    // Clearing the path sends control to the not-found return below.
                    this.FILE_PATH = null;
                }
            }
            else
            {
                this.FILE_PATH = PelbeRo.Helper.GetfullPath(this.FILE_NAME, this.WD);
            }


            if (String.IsNullOrEmpty(this.FILE_PATH))
            {
                Err = "ERROR: Path to File not found...";
                return null;
            }



            HeaderInfo header = new HeaderInfo();
            GenericData gD = new GenericData();
            Type type = null;
            DALFactory.DataAccess.GetAssemblyTypeVector12(out type);
            if (String.IsNullOrEmpty(this.FILE_PATH) || type == null)
                return null;

            VectorInfo_5_12 v12 = gD.GET_OBJECT<VectorInfo_5_12>(type, this.FILE_PATH, out Err);
            if (v12 != null && header != null)
            {
                v12.header = header;
                return v12;
            }
            else
                return null;
        }
        /// <summary>
        /// A path whose attributes cannot be read, or an existing non-directory with a file name,
        /// is used as given. A directory gets the configured file name appended, or Data.txt when
        /// the setting has none. An empty FP leaves FILE_PATH unchanged.
        /// </summary>
        private void GetFilePath(string FP, out string Err)
        {
            Err = "";
            if (String.IsNullOrEmpty(FP))
                return;
            FileAttributes? FA = null;
            try
            {
                FA = System.IO.File.GetAttributes(FP);
            }
            catch
            {
                FA = null;
            }


            if (FA == null || ((FA & FileAttributes.Directory) != FileAttributes.Directory && String.IsNullOrEmpty(Path.GetFileName(FP)) == false))
            {
                this.FILE_PATH = FP;
            }
            else if ((FA & FileAttributes.Directory) == FileAttributes.Directory && String.IsNullOrEmpty(this.FILE_NAME) == false
                && String.IsNullOrEmpty(Path.GetFileName(this.FILE_NAME)) == false)
            {
                this.FILE_PATH = System.IO.Path.Combine(FP, System.IO.Path.GetFileName(this.FILE_NAME));
            }
            else
            {
                this.FILE_PATH = System.IO.Path.Combine(FP, "Data.txt");
            }
        }
        /// <summary>
        /// A null V12 returns false at once. Otherwise the stored record is read back from the
        /// resolved path, and the new one is written only if none is stored or the stored one
        /// compares greater. A skipped write returns true; any exception is logged and gives false.
        /// </summary>
        public Boolean WriteToVectorInfo_5_12(VectorInfo_5_12 V12, string FP = null)
        {
            string Err = "";
            if (V12 == null)
                return false;
            try
            {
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
                    this.FILE_PATH = PelbeRo.Helper.GetfullPath(this.FILE_NAME, this.WD);
                }
              



                if (String.IsNullOrEmpty(this.FILE_PATH))
                {
                    // Caught below, logged, and turned into false.
                    throw new ApplicationException("ERROR: Path to File not found...");
                }
                // Passing the resolved path back runs GetFilePath again, which keeps it for an
                // existing file or a path whose attributes cannot be read.
                VectorInfo_5_12 v = this.GetVector_5_12(out Err, FILE_PATH);
                if (v == null || v.CompareTo(V12) > 0)
                {

                    Type t = null;
                    Assembly ass = DALFactory.DataAccess.GetAssemblyTypeVector12(out t);
                    GenericData gD = new GenericData();
                    if (t != null && !String.IsNullOrEmpty(this.FILE_PATH))
                    {
                        return gD.WriteToGenericObject(V12, t, this.FILE_PATH);

                    }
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
        /// Parses a record from a string; blank input or a missing factory type gives null, and an
        /// exception is logged and returns whatever V12 held, null if the parse call itself threw.
        /// </summary>
        public VectorInfo_5_12 GetObject(String DATA, Boolean IS_TANDEM = false)
        {

            if (String.IsNullOrWhiteSpace(DATA))
                return null;
            HeaderInfo header = new HeaderInfo();
            GenericData gD = new GenericData();
            Type type = null;
            VectorInfo_5_12 V12 = null;
            DALFactory.DataAccess.GetAssemblyTypeVector12(out type);
            if (type == null)
                return null;
            try
            {
                V12 = gD.GET_OBJECT_DATA<VectorInfo_5_12>(type, DATA.ToCharArray(), IS_TANDEM);
                if (V12 != null && header != null)
                {
                    V12.header = header;
                    return V12;
                }
                else
                    return null;

            }
            catch (Exception ex)
            {
                PelbeRo.Helper.WriteLog(ex.Message);
                return V12;
            }

        }
        /// <summary>
        /// Formats the record back into a string with the factory type; null when the type is
        /// missing or formatting throws.
        /// </summary>
        public String GetDataFromObject(VectorInfo_5_12 d)
        {
            try
            {
                Type type = null;
                Assembly ass = DALFactory.DataAccess.GetAssemblyTypeVector12(out type);

                GenericData gD = new GenericData();
                if (type != null)
                {
                    return gD.GetFromoGenericObject<VectorInfo_5_12>(d, type);
                }
                else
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
