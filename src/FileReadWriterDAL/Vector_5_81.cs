/*
 * Reads and writes VectorInfo_5_81 records in a text file named by the Vector81 and
 * WorkingDirectory app settings, handing parsing and writing to GenericData with the type
 * DALFactory supplies. FILE_NAME keeps the configured path. FILE_PATH is instance state that each
 * read or write recomputes, either from FP through GetFilePath or from FILE_NAME and WD.
 * WriteToVectorInfo_5_81 resolves the path, reloads the stored record through GetVector_5_81, and
 * writes only when none exists or the stored one compares greater.
 */
using System;
using System.Configuration;
using StructSerializer;
using System.Reflection;
using Model;
using System.Xml.XPath;
using PelbeRo;
using System.IO;

namespace FileReadWriterDAL
{
    public class Vector_5_81 : IDAL.IVector_5_81
    {
        private string FILE_PATH;
        private readonly string FILE_NAME;
        private string WD;

        public int INDEX_POSITION { get; set; }

        public Vector_5_81()
        {
            this.INDEX_POSITION = -1;
            try
            {
                this.FILE_PATH = ConfigurationManager.AppSettings["Vector81"];
            }
            catch
            {
                this.FILE_PATH = null;
            }
            
            try
            {
                this.WD = ConfigurationManager.AppSettings["WorkingDirectory"];
            }
            catch
            {
                this.WD = null;
            }
            // Keeps the configured path available after later calls overwrite FILE_PATH.
            FILE_NAME = FILE_PATH;
        }

        /// <summary>
        /// Loads the record from FP through GetFilePath, or from the configured file resolved
        /// against WD. An empty but non-null FP leaves FILE_PATH as the previous call set it.
        /// Returns null with a message in Err when no path results; otherwise Err carries what
        /// GET_OBJECT reports.
        /// </summary>
        public VectorInfo_5_81 GetVector_5_81(out string Err,string FP= null)
        {
            Err = "";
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
            }else
            {
                FILE_PATH = Helper.GetfullPath(FILE_NAME, WD);
            }
            
           
             
            if (string.IsNullOrEmpty(FILE_PATH))
            {
                Err = "ERROR: Path to File not found...";
                return null;
            }
            HeaderInfo headerdata = new HeaderInfo();

            GenericData genericData = new GenericData();
            Type data_type = null;
            DALFactory.DataAccess.GetAssemblyTypeVector81(out data_type);
            if (string.IsNullOrEmpty(FILE_PATH) || data_type == null)
                return null;
            VectorInfo_5_81 vector_info_1 = genericData.GET_OBJECT<VectorInfo_5_81>(data_type, FILE_PATH, out Err);

            if (vector_info_1 != null && headerdata != null)
            {
                // The parsed header is replaced by a newly constructed HeaderInfo.
                vector_info_1.header = headerdata;
                return vector_info_1;
            }
            return null;
        }

        /// <summary>
        /// Sets FILE_PATH from FP. An uninspectable path or an existing file is used as is. An
        /// existing directory gets the configured file name joined to it, for example FP out with
        /// FILE_NAME cfg/v81.txt gives out/v81.txt. A directory with no usable configured name gets
        /// Data.txt.
        /// </summary>
        private void GetFilePath(string FP, out string Err)
        {
            Err = "";
            if (!string.IsNullOrEmpty(FP))
            {
                FileAttributes? _atribut;
                try
                {
                    _atribut = File.GetAttributes(FP);
                }
                catch
                {
                    _atribut = null;
                }
                if (_atribut == null || ((_atribut & FileAttributes.Directory) != FileAttributes.Directory && !string.IsNullOrEmpty(Path.GetFileName(FP))))
                {
                    FILE_PATH = FP;
                }
                else if ((_atribut & FileAttributes.Directory) == FileAttributes.Directory && !string.IsNullOrEmpty(FILE_NAME) && !string.IsNullOrEmpty(Path.GetFileName(FILE_NAME)))
                {
                    //set the path
                    FILE_PATH = Path.Combine(FP, Path.GetFileName(FILE_NAME));
                }
                else //defaults to Data.txt
                {
                    FILE_PATH = Path.Combine(FP, "Data.txt");
                }
            }
        }
       
        /// <summary>
        /// Every exception here, including path-not-found, is logged and returns false. A true
        /// result without writing means a stored record exists and does not compare greater than
        /// V81.
        /// </summary>
        public bool WriteToVectorInfo_5_81(VectorInfo_5_81 V81, string FP= null)
        {
            string Err = "";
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
                }else
                {
                 FILE_PATH   = Helper.GetfullPath(FILE_NAME, WD);
                }
               
                if (string.IsNullOrEmpty(FILE_PATH))
                {
                    throw new ApplicationException("ERROR: Path to File not found...");
                }
                // The resolved path goes back in as FP, so GetFilePath runs again and keeps an
                // existing file or a missing path unchanged; a null result counts as nothing
                // stored.
                VectorInfo_5_81 _vector_ = GetVector_5_81(out Err, FILE_PATH);
                if (_vector_ == null || _vector_.CompareTo(V81) > 0)
                {
                    Type data_type = null;
                    Assembly assembly = DALFactory.DataAccess.GetAssemblyTypeVector81(out data_type);
                    GenericData genericData = new GenericData();
                    if (data_type != null && !string.IsNullOrEmpty(FILE_PATH))
                    {

                        return genericData.WriteToGenericObject<VectorInfo_5_81>(V81, data_type, FILE_PATH, "N");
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
        /// Parses from a string with IS_TANDEM passed to GET_OBJECT_DATA. Blank input or a missing
        /// type gives null, and exceptions are logged rather than thrown.
        /// </summary>
        public VectorInfo_5_81 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA))
                return null;
            HeaderInfo headerdata = new HeaderInfo();

            GenericData genericData = new GenericData();
            Type data_type = null;
            VectorInfo_5_81 vector_info = null;
            DALFactory.DataAccess.GetAssemblyTypeVector81(out data_type);
            if (data_type == null)
                return null;
            try
            {
                vector_info = genericData.GET_OBJECT_DATA<VectorInfo_5_81>(data_type, DATA.ToCharArray(), IS_TANDEM);
                if (vector_info != null && headerdata != null)
                {
                    vector_info.header = headerdata;
                    return vector_info;
                }
                return null;
            }
            catch (Exception e)
            {
                Helper.WriteLog(e.Message);
                return vector_info;
            }
        }

        /// <summary>
        /// Serialises d with the same type and "N" argument the writer uses, giving null on a
        /// missing type or after a logged exception.
        /// </summary>
        public string GetDataFromObject(VectorInfo_5_81 d)
        {
            try
            {
                Type data_type = null;
                Assembly assembly = DALFactory.DataAccess.GetAssemblyTypeVector81(out data_type);
                GenericData genericData = new GenericData();
                if (data_type != null)
                {

                    return genericData.GetFromoGenericObject<VectorInfo_5_81>(d, data_type, "N");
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
