/*
 * Loads and saves a JENRInfo record kept in a text file, parsed and written by GenericData against
 * the layout type from DataAccess.GetAssemblyTypeJENRInfo. The constructor fixes FILE_NAME from
 * configuration. Each file read or write first recomputes the mutable FILE_PATH, either from an FP
 * argument through GetFilePath or from FILE_NAME and the working directory, so the last call
 * decides it. Reading creates a default file when none exists and rebuilds it once if it cannot be
 * parsed. Writing reads the stored copy first and writes only when its CompareTo against the new
 * value is positive.
 */
using System;
using IDAL;
using ModelInsideData;
using System.Reflection;
using PelbeRo;
using System.IO;
using System.Configuration;
using System.Xml.Serialization;
using DALFactory;

namespace FileReadWriterDAL
{
    public class JENR : IJENR
    {
         /// <summary>
         /// Path used by the current file operation; rewritten at the start of each read or write.
         /// </summary>
         string FILE_PATH;
         /// <summary>
         /// Configured or default path, kept unchanged so every call can rebuild FILE_PATH from it.
         /// </summary>
         private readonly string FILE_NAME;
         string WD;

        public JENR()
        {
            try
            {
                FILE_PATH = ConfigurationManager.AppSettings["JENR"];

            }
            catch
            {
                FILE_PATH = null;
            }

            if(string.IsNullOrEmpty(FILE_PATH))
            {
                string path = null;
                try
                {
                    path = ConfigurationManager.AppSettings["WorkingDirectory"];
                }
                catch
                {
                    path = "";
                }

                // Ensures a trailing backslash, so "C:\work" becomes "C:\work\" and the default
                // resolves to "C:\work\JENR.txt". With no working directory, null + "JENR.txt"
                // leaves the bare name "JENR.txt".
                if (!string.IsNullOrEmpty(path) && path.Substring(path.Length - 1, 1) != "\\")
                    path += "\\";

                FILE_PATH = path + "JENR.txt";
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

        public JENRInfo GetJENRInfo(out string Err,string FP = null)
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
            GenericData gData = new GenericData();
            Type mType = null;
            DataAccess.GetAssemblyTypeJENRInfo(out mType);

            if (string.IsNullOrEmpty(FILE_PATH) || mType == null)
            {
                Err = "File path of file DATA is NULL or empty...";
                return null;
            }

            JENRInfo jENR = null;
            bool FIRST_TIME = true;
            bool NeedToRepeat = false;
            // Runs at most twice: a first pass that yields null deletes the file and retries, and
            // the retry then finds no file and starts from a freshly written default JENRInfo.
            do
            {
                NeedToRepeat = false;
                // EMPTY FILE...
                try
                {

                    // A missing file is created empty and then filled with a default JENRInfo so
                    // the parse below has content; WriteToJENRInfo's result is not checked.
                    if (!File.Exists(FILE_PATH))
                    {
                        FileInfo FI = new FileInfo(FILE_PATH);
                        FileStream FS = FI.Create();
                        FS.Close();
                        jENR = new JENRInfo();
                        WriteToJENRInfo(jENR);
                    }
                    jENR = gData.GET_OBJECT<JENRInfo>(mType, FILE_PATH, out Err);

                }
                catch (Exception ex) { Helper.WriteLog(ex.Message); }

                if(jENR == null && FIRST_TIME)
                {
                    try
                    {
                        Helper.WriteLog("Delete wrong JENR.txt file");
                        // If the delete itself throws, NeedToRepeat stays false and null is
                        // returned.
                        File.Delete(FILE_PATH);
                        NeedToRepeat = true;
                    }
                    catch { }
                }
                FIRST_TIME = false;
            } while (NeedToRepeat);

            return jENR;
        }
        
        private void GetFilePath(string FP,out string Err)
        {
            Err = "";

            if(!string.IsNullOrEmpty(FP))
            {
                FileAttributes? fa = null;

                try
                {
                    fa = File.GetAttributes(FP);
                }
                catch
                {
                    fa = null;
                }


                // FP is used as given when its attributes cannot be read, for example because it
                // does not exist yet, or when it names an existing non-directory. An existing
                // directory gets FILE_NAME's file name appended, so "C:\data" with FILE_NAME
                // "C:\work\JENR.txt" gives "C:\data\JENR.txt". "Jenr.txt" is the last resort.
                if(fa == null || !((fa & FileAttributes.Directory) == FileAttributes.Directory || string.IsNullOrEmpty(Path.GetFileName(FP))))
                {
                    FILE_PATH = FP;
                }
                else if((fa & FileAttributes.Directory) == FileAttributes.Directory && fa != null && !string.IsNullOrEmpty(FILE_NAME) && !string.IsNullOrEmpty(Path.GetFileName(FILE_NAME)))
                {
                    FILE_PATH = Path.Combine(FP, Path.GetFileName(FILE_NAME));
                }
                else
                {
                    FILE_PATH = Path.Combine(FP, "Jenr.txt");
                }

            }

        }

        public bool WriteChangesToJENRInfo(JENRInfo JNI,out string Err,string FP = null)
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
                    Err = "Path to file is NULL or Empty";
                    return false;
                }

                
                // FILE_PATH is passed back as FP, so the read goes through GetFilePath to the same
                // file; this read may create that file with default contents.
                JENRInfo JI_Copy = GetJENRInfo(out Err, FILE_PATH);

                // Writes only when the stored copy compares greater than JNI; otherwise nothing is
                // written and the method returns true.
                if (JI_Copy.CompareTo(JNI) > 0)
                {
                    Type ObjType = null;
                    Assembly mAssembly = DataAccess.GetAssemblyTypeJENRInfo( out ObjType);
                    GenericData gData = new GenericData();

                    if (ObjType != null && !string.IsNullOrEmpty(FILE_PATH) )
                    {
                        return gData.WriteToGenericObject<JENRInfo>(JNI, ObjType, FILE_PATH);
                    }
                    return false;
                }

                 
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes JNI to FILE_PATH as the current call set it; GetJENRInfo uses this to seed a new
        /// file.
        /// </summary>
        private bool WriteToJENRInfo(JENRInfo JNI)
        {
            

            try
            {
                 
                    Type ObjType = null;
                    Assembly mAssembly = DataAccess.GetAssemblyTypeJENRInfo( out ObjType);
                    GenericData gData = new GenericData();

                if (ObjType != null && !string.IsNullOrEmpty(FILE_PATH))
                {
                    return gData.WriteToGenericObject<JENRInfo>(JNI, ObjType, FILE_PATH);
                }
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Parses a JENRInfo from an in-memory string instead of a file. IS_TANDEM goes straight to
        /// GET_OBJECT_DATA, and any exception is logged and gives null.
        /// </summary>
        public JENRInfo GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA)) return null;

            GenericData gData = new GenericData();
            Type mType = null;
            JENRInfo JENR = null;
            DataAccess.GetAssemblyTypeJENRInfo( out mType);


            if (mType == null)
                return null;
           
            try
            {       

                JENR = gData.GET_OBJECT_DATA<JENRInfo>(mType, DATA.ToCharArray(), IS_TANDEM);               
            }
            catch(Exception ex)
            {
                Helper.WriteLog(ex.Message);
            }

            return JENR;
        }

        /// <summary>
        /// Formats d with the JENRInfo layout type; lookup or formatting errors are logged and
        /// return null.
        /// </summary>
        public string GetDataFromObject(JENRInfo d)
        {
            try
            {
                Type mType = null;
                Assembly mAssembly = DataAccess.GetAssemblyTypeJENRInfo( out mType);
                GenericData gData = new GenericData();

                if (mType != null )
                {
                    return gData.GetFromoGenericObject<JENRInfo>(d, mType);
               }
                else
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
