/*
 * Loads and saves a StartInfo record as XML through XmlSerializer;
 * DataAccess.GetAssemblyTypeStartInfo only serves as a check that the StartInfo type is available.
 * FILE_NAME is fixed by the constructor, and FILE_PATH is recomputed at the start of each file
 * operation from an FP argument or from FILE_NAME and the working directory. GetStartInfo reads
 * the whole file and hands the text to GetObject, which deserializes it with LoadFromXMLString.
 * WriteToStartInfo compares with the stored copy and writes the ToXML text through
 * Helper.WriteDataToFiles.
 */
using System;
using System.Linq;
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
    public class Start : IStart
    {
         string FILE_PATH;
         private readonly string FILE_NAME;
         string WD;

        public Start()
        {
            try
            {
                FILE_PATH = ConfigurationManager.AppSettings["START"];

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

                if (!string.IsNullOrEmpty(path) && path.Substring(path.Length - 1, 1) != "\\")
                    path += "\\";

                // Falls back to START.XML in the working directory, so "C:\work" becomes
                // "C:\work\START.XML"; with no working directory it is the bare file name.
                FILE_PATH = path + "START.XML";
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

        public StartInfo GetStartInfo(out string Err,string FP = null)
        {
            Err = "";


            if(!string.IsNullOrEmpty(FP))
                GetFilePath(FP,out Err);
            else
            {
                FILE_PATH = Helper.GetfullPath(FILE_NAME, WD);
            }

            Type mType = null;
            DataAccess.GetAssemblyTypeStartInfo(out mType);
            StartInfo StI = null;
               
            if (string.IsNullOrEmpty(FILE_PATH) || mType == null)
            {
                return null;
            }
            try
            {
                // The file is decoded with the encoding named by
                // StructSerializer.Serializer.encoding; a missing or unreadable file is logged and
                // yields null with Err still empty.
                using (StreamReader str = new StreamReader(FILE_PATH, System.Text.Encoding.GetEncoding(StructSerializer.Serializer.encoding)))
                {
                  string data=  str.ReadToEnd();
                    StI = GetObject(data);
                }
            }
            catch(Exception ex)
            {
                Helper.WriteLog(ex.Message);
            }
           

            return StI;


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


                // FP is used as given unless it is an existing directory. A directory gets
                // FILE_NAME's file name appended or, failing that, "START.XML".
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
                    FILE_PATH = Path.Combine(FP, "START.XML");
                }

            }

        }

        public bool WriteToStartInfo(StartInfo StI,string FP = null)
        {
            string Err = "";
            if (StI == null) return false;

            try
            {
                StartInfo SIO = GetStartInfo(out Err,FP);

                // Writes when no record could be read and Err is blank, as with a missing file, or
                // when the stored copy compares greater than StI; otherwise returns true without
                // writing.
                if ((SIO == null && string.IsNullOrWhiteSpace(Err)) || SIO.CompareTo(StI) > 0)
                {

                    // FILE_PATH is recomputed from FP here as GetStartInfo did, so the write
                    // targets the file just read.
                    if (!string.IsNullOrEmpty(FP) )
                        GetFilePath(FP, out Err);
                    else
                    {
                        FILE_PATH = Helper.GetfullPath(FILE_NAME, WD);
                    }

                    if (string.IsNullOrEmpty(FILE_PATH))
                        return false;

                    Type ObjType = null;
                    Assembly mAssembly = DataAccess.GetAssemblyTypeStartInfo( out ObjType);
                    
                    string DIR = "";

                    // Both the type and its assembly must be found; a null or empty XML string
                    // writes nothing and returns false.
                    if (ObjType != null && mAssembly != null)
                    {
                        DIR = ToXML(StI);

                        if(DIR != null && DIR.Length >0)
                        {
                            return Helper.WriteDataToFiles(FILE_PATH, DIR);
                        }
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

        public StartInfo GetObject(string DATA)
        {
            // The type lookup acts only as a gate; deserialization itself uses typeof(StartInfo)
            // in LoadFromXMLString.
            if (string.IsNullOrWhiteSpace(DATA)) return null;

            Type mType = null;
            StartInfo SI = null;
            DataAccess.GetAssemblyTypeStartInfo( out mType);


            if (mType == null)
                return null;
           
            try
            {
                SI =  LoadFromXMLString(DATA);

            }
            catch(Exception ex)
            {
                Helper.WriteLog(ex.Message);
            }

               
                return SI;
        }

        public string GetDataFromObject(StartInfo d)
        {
            try
            {
                Type mType = null;
                Assembly mAssembly = DataAccess.GetAssemblyTypeStartInfo( out mType);
                GenericData gData = new GenericData();

                if (mType != null )
                {
                    // Uses ToXML, so the result is XML text rather than the GenericData format
                    // used by the other classes.
                    return ToXML(d);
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

        public string ToXML(StartInfo Sti)
        {

            try
            {
                StringWriter StrW = new StringWriter();
                // The serializer is built from the runtime type of Sti, so a derived instance
                // serializes as that type; a null Sti ends in the catch and gives null.
                XmlSerializer xmlSer = new XmlSerializer(Sti.GetType());
                xmlSer.Serialize(StrW, Sti);
                return StrW.ToString();
            }
            catch(Exception ex)
            {
                Helper.WriteLog(ex.Message);
                return null;
            }

            
        }
        // Loads a StartInfo object from an XML string.
        public static StartInfo LoadFromXMLString(string xmlText)
        {

            try
            {
                StringReader stringReader = new StringReader(xmlText);
                XmlSerializer ser = new XmlSerializer(typeof(StartInfo));
                // Text that deserializes to something other than StartInfo gives null through the
                // as cast; malformed XML is logged and also gives null.
                return ser.Deserialize(stringReader) as StartInfo;
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
                return null;
            }
 
        }
    }

}
