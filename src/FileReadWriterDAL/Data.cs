/*
 * Loads and saves one DataInfo record in a text file whose location comes from the "DATA" app
 * setting, or else from the "WorkingDirectory" setting plus "DATA.txt". Every file operation first
 * sets the shared FILE_PATH field, either from a caller-supplied path through GetFilePath or from
 * FILE_NAME and WD through Helper.GetfullPath. It then gets the serialization type from DataAccess
 * and lets GenericData read or write the file. WriteChangesToDataInfo reads the current record
 * through GetDataInfo before deciding to write, and GetDataInfo relies on WriteToDataInfo using
 * the FILE_PATH it has just set. GetObject and GetDataFromObject convert between DataInfo and its
 * string form without touching any file.
 */
using System;
using System.Configuration;
using System.IO;
using StructSerializer;

using PelbeRo;
using ModelInsideData;
using IDAL;
using System.Reflection;
using DALFactory;

namespace FileReadWriterDAL
{
    /// <summary>
    /// Thsi class provide interface of work with Data file.
    /// </summary>
    /// 
    public class Data : IData
    {
        /// <summary>
        /// Path of the file the current call works on; each public read or write overwrites it, and
        /// WriteToDataInfo uses whatever value the caller left here.
        /// </summary>
        private string FILE_PATH;
        /// <summary>
        /// Configured path fixed in the constructor; it is the base for Helper.GetfullPath and
        /// supplies the file name when a caller passes a directory.
        /// </summary>
        private readonly string FILE_NAME;
        private string WD;

        /// <summary>
        /// Any failure reading app settings is caught and treated as a missing value. Example: no
        /// "DATA" setting and "WorkingDirectory" = "C:\work" gives "C:\work\DATA.txt"; with no
        /// working directory either, FILE_PATH becomes the bare "DATA.txt".
        /// </summary>
        public Data()
        {
            try
            {
                FILE_PATH = ConfigurationManager.AppSettings["DATA"];
            }
            catch
            {
                FILE_PATH = null;
            }

            if (String.IsNullOrEmpty(FILE_PATH))
            {
                string temp = "";
                try
                {
                    temp = ConfigurationManager.AppSettings["WorkingDirectory"];
                    if (temp == null) temp = "";
                }
                catch
                {
                    temp = "";
                }

                if (!string.IsNullOrEmpty(temp) && temp[temp.Length - 1] != '\\') temp += "\\";
                FILE_PATH = temp + "DATA.txt";
            }

            try
            {
                // WD is read even when "DATA" is set, because each read or write later combines it
                // with FILE_NAME.
                WD = ConfigurationManager.AppSettings["WorkingDirectory"];
            }
            catch
            {
                WD = null;
            }


            FILE_NAME = FILE_PATH;
        }
        /// <summary>
        /// This function used for read Data file.
        /// </summary>
        /// <param name="Err">string</param>
        /// <returns>DataInfo</returns>
        public DataInfo GetDataInfo(out string Err, string FP = null)
        {
            Err = "";

            if (!string.IsNullOrEmpty(FP))
            {
                GetFilePath(FP, out Err);
            }
            else
            {
                FILE_PATH = Helper.GetfullPath(FILE_NAME, WD);
            }


            GenericData g_data = new GenericData();

            System.Type type = null;
            DataAccess.GetAssemblyTypeDataInfo(out type);

            if (String.IsNullOrEmpty(FILE_PATH) || type == null)
            {
                Err = "File path of file DATA is NULL or empty...";
                return null;
            }

            DataInfo data = null;
            bool first = true;
            bool Again = false;
            do
            {
                Again = false;
                try
                {
                    // A missing file is created empty and its stream closed to release the handle.
                    // A default DataInfo is then written into it, so GET_OBJECT has a record to
                    // read.
                    if (!File.Exists(FILE_PATH))
                    {
                        FileInfo fi = new FileInfo(FILE_PATH);
                        FileStream fs = fi.Create();
                        fs.Close();
                        data = new DataInfo();
                        WriteToDataInfo(data);
                    }
                    
                    // If this throws, the exception is only logged and data keeps the value it had
                    // before the call.
                    data = g_data.GET_OBJECT<ModelInsideData.DataInfo>(type, FILE_PATH, out Err);
                }
                catch (Exception e)
                {
                    Helper.WriteLog(e.Message);
                }
                // When the first attempt yields nothing, the file is deleted and the loop runs
                // again, which recreates it with default content. The first flag limits this to
                // one retry, and a failed delete ends the loop.
                if (data == null && first)
                {
                    try
                    {
                        Helper.WriteLog("Delete wrong DATA.txt file");
                        File.Delete(FILE_PATH);
                        Again = true;
                    }
                    catch
                    {
                    }
                }
                first = false;
            } while (Again);

            return data;
        }

        /// <summary>
        /// An FP that cannot be inspected, such as one that does not exist yet, or an existing file
        /// with a name is used as given. An existing directory gets FILE_NAME's file name appended:
        /// "D:\in" with FILE_NAME "C:\cfg\DATA.txt" gives "D:\in\DATA.txt". Otherwise "Data.txt"
        /// inside FP is used.
        /// </summary>
        private void GetFilePath(string FP, out string Err)
        {
            Err = "";

            if (!string.IsNullOrEmpty(FP))
            {

                System.IO.FileAttributes? fa = null;
                try
                {
                    fa = System.IO.File.GetAttributes(FP);
                }
                catch
                {
                    fa = null;
                }

                if (fa == null || (((fa & System.IO.FileAttributes.Directory) != System.IO.FileAttributes.Directory) &&
                    !string.IsNullOrEmpty(Path.GetFileName(FP)))
                   )
                {
                    FILE_PATH = FP;
                }
                else
                {
                    if ((fa & System.IO.FileAttributes.Directory) == System.IO.FileAttributes.Directory &&
                        !string.IsNullOrEmpty(FILE_NAME) &&
                        !string.IsNullOrEmpty(Path.GetFileName(FILE_NAME)))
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
        /// This function used for writeing data file.
        /// </summary>
        /// <param name="d">DataInfo</param>
        /// <returns>bool</returns>
        public bool WriteChangesToDataInfo(DataInfo d, out string Err, string FP = null)
        {
            Err = "";

            try
            {
                if (!string.IsNullOrEmpty(FP))
                {
                    GetFilePath(FP, out Err);
                }
                else
                {
                    FILE_PATH = Helper.GetfullPath(FILE_NAME, WD);
                }

                if (string.IsNullOrEmpty(FILE_PATH))
                {
                    Err += " Path to file is NULL or Empty ";
                    return false;
                }

                // Passing the resolved path as FP makes GetDataInfo go through GetFilePath and
                // keep the same file; this call may also create the file with default content.
                DataInfo di = GetDataInfo(out Err, FILE_PATH);

                if (di.CompareTo(d) > 0)
                {
                    //create file
                    Type type = null;
                    Assembly ass = DataAccess.GetAssemblyTypeDataInfo(out type);
                    GenericData g_data = new GenericData();
                    if (type != null)
                    {
                        if (!string.IsNullOrEmpty(FILE_PATH))
                        {
                            return g_data.WriteToGenericObject(d, type, FILE_PATH, "N");
                        }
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
        /// Serializes DI into whatever FILE_PATH currently holds; it returns true without writing
        /// when the type or path is missing, and false only when an exception is caught.
        /// </summary>
        private bool WriteToDataInfo(DataInfo DI)
        {
            try
            {
                Type type = null;
                Assembly ass = DataAccess.GetAssemblyTypeDataInfo(out type);
                GenericData g_data = new GenericData();
                if (type != null)
                {
                    if (!string.IsNullOrEmpty(FILE_PATH))
                    {
                        return g_data.WriteToGenericObject(DI, type, FILE_PATH, "N");
                    }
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
        /// This function given data from Data file and returned DataInfo object.
        /// </summary>
        /// <param name="DATA">string</param>
        /// <returns>DataInfo</returns>
        public DataInfo GetObject(string DATA)
        {
            if (string.IsNullOrWhiteSpace(DATA)) return null;

            GenericData g_data = new GenericData();

            System.Type type = null;
            DataInfo data = null;
            DataAccess.GetAssemblyTypeDataInfo(out type);

            if (type == null) return null;

            try
            {
                data = g_data.GET_OBJECT_DATA<ModelInsideData.DataInfo>(type, DATA.ToCharArray(), false);
            }
            catch (Exception e)
            {
                Helper.WriteLog(e.Message);
            }

            return data;
        }
        /// <summary>
        /// Function return string data from DataInfo parameter.
        /// </summary>
        /// <param name="d">DataInfo</param>
        /// <returns>string</returns>
        public string GetDataFromObject(DataInfo d)
        {
            try
            {
                System.Type type = null;
                Assembly ass = DataAccess.GetAssemblyTypeDataInfo(out type);
                GenericData g_data = new GenericData();
                if (type != null)
                {
                    return g_data.GetFromoGenericObject(d, type, "N");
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
