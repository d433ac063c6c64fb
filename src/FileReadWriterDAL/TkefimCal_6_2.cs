/*
 * Reads and writes a TkefimCalInfo_6_2 record from a data file, parsing and formatting it with
 * GenericData against the layout type from DataAccess.GetAssemblyTypeTkefimCal_6_2. FILE_NAME
 * comes from the TkefimCal setting with no default, so without that setting or an FP argument the
 * path may resolve to nothing and reads fail with an error message. Each record returned by a read
 * gets a newly constructed HeaderInfo as its header. A write first reads the stored record to
 * decide whether to write at all.
 */
using System;
using System.IO;
using IDAL;
using Model;
using System.Configuration;
using System.Xml.Serialization;
using ModelInsideData;
using System.Reflection;
using PelbeRo;
using DALFactory;

namespace FileReadWriterDAL
{
    public class TkefimCal_6_2 : ITkefimCal_6_2
    {
        string FILE_PATH;
        private readonly string FILE_NAME;
        string WD;

        Lazy<Header>  H = null;

        public TkefimCal_6_2()
        {
            
            try
            {
                // No default file name is supplied when the key is absent, unlike the JENR and
                // START readers, so FILE_NAME may be null.
                FILE_PATH = ConfigurationManager.AppSettings["TkefimCal"];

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

            H = new Lazy<Header>();
            FILE_NAME = FILE_PATH;
        }
      
        public TkefimCalInfo_6_2 GetTkefimCal(out string Err,string FP = null)
        {
            Err = "";


            // The test is FP != null, so an empty FP skips GetFilePath's assignment and leaves
            // FILE_PATH as the previous call set it.
            if(FP != null)
            {
                try
                {
                    GetFilePath(FP,out Err);
                }
                catch (Exception ex)
                {
                    // A failure while resolving FP clears FILE_PATH, so the call returns null with
                    // the exception message in Err.
                    Err = ex.Message;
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

          

            HeaderInfo header = new HeaderInfo();
            GenericData gData = new GenericData();
            Type mType = null;

            // If the layout type is not found, mType stays null and the read returns null with Err
            // still empty.
            DataAccess.GetAssemblyTypeTkefimCal_6_2(out mType);

            if (string.IsNullOrEmpty(FILE_PATH)  || mType == null)
                return null;

           

            TkefimCalInfo_6_2 TCI = gData.GET_OBJECT<TkefimCalInfo_6_2>(mType, FILE_PATH, out Err);

            // header is always a new HeaderInfo here, so the check passes for any parsed record
            // and the parsed header is replaced.
            if (TCI != null && header != null)
            {
                TCI.header = header;
                return TCI;
            }
            else
                return null;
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
                    // For an existing directory FP, the file name falls back to "Data.txt" when
                    // FILE_NAME has none.
                    FILE_PATH = Path.Combine(FP, "Data.txt");
                }

            }

        }

        public bool WriteTkefimCal(TkefimCalInfo_6_2 TCI,string FP = null)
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
                        // Rethrown into the outer catch, which logs it and returns false.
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

                // FILE_PATH is already resolved, so passing it as FP keeps the read on the same
                // file.
                TkefimCalInfo_6_2 TCIO = GetTkefimCal(out Err, FILE_PATH);

                // Writes when no stored record could be read or the stored one compares greater
                // than TCI; otherwise returns true without writing.
                if (TCIO == null || TCIO.CompareTo(TCI) > 0)
                {
                    Type ObjType = null;
                    Assembly mAssembly = DataAccess.GetAssemblyTypeTkefimCal_6_2( out ObjType);
                    GenericData gData = new GenericData();

                    if (ObjType != null && !string.IsNullOrEmpty(FILE_PATH))
                    {
                        return gData.WriteToGenericObject<TkefimCalInfo_6_2>(TCI, ObjType, FILE_PATH);
                    }
                    return false;
                }
                // Else do nothing...
            }
            catch (Exception ex )
            {
                Helper.WriteLog(ex.Message);
                return false;
            }

            return true;
        }

        public TkefimCalInfo_6_2 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA)) return null;

            HeaderInfo header = new HeaderInfo();
            GenericData gData = new GenericData();
            Type mType = null;
            TkefimCalInfo_6_2 TCI = null;
            DataAccess.GetAssemblyTypeTkefimCal_6_2( out mType);


            if (mType == null)
                return null;
           
            try
            {
                
                    // IS_TANDEM goes straight to GET_OBJECT_DATA. A null parse result returns
                    // null, and a parse exception is logged and returns TCI, which is then still
                    // null.
                    TCI = gData.GET_OBJECT_DATA<TkefimCalInfo_6_2>(mType, DATA.ToCharArray(), IS_TANDEM);
                    if(TCI != null && header != null)
                {
                    TCI.header = header;
                    return TCI;
                }
                    else
                    return null;
            }
            catch(Exception ex)
            {
                Helper.WriteLog(ex.Message);
            }


            return TCI;
        }

        public string GetDataFromObject( TkefimCalInfo_6_2 d)
        {
            try
            {
                Type mType = null;
                Assembly mAssembly = DataAccess.GetAssemblyTypeTkefimCal_6_2( out mType);
                GenericData gData = new GenericData();

                if (mType != null )
                {
                    // Lookup or formatting errors are logged and return null.
                    return gData.GetFromoGenericObject<TkefimCalInfo_6_2>(d, mType);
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
