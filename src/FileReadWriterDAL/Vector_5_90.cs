/*
 * Reads and writes a VectorInfo_5_90 record whose repetitions each carry a raw method1_or_method2
 * string. That string holds either a MethodFields1 or a MethodFields2 layout, chosen by
 * card_type_method. GetVector_5_90 parses the file with GenericData, then SetRedefinesFields
 * parses each raw string into the matching structured field. WriteToVectorInfo_5_90 runs
 * GetRedefinesFields first to rebuild the raw strings from the structured fields, then writes.
 * Paths follow the same FP or FILE_NAME resolution as the other readers, and the string-based
 * GetObject and GetDataFromObject skip both redefine steps.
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
    public class Vector_5_90 : IVector_5_90
    {
        string FILE_PATH;
        private readonly string FILE_NAME;
        string WD;
        /// <summary>
        /// Values matched against card_type_method: 1 selects MethodFields1 and 2 selects
        /// MethodFields2; any other value leaves the repetition untouched.
        /// </summary>
        enum SUG_METHOD
        {
            SUG_METHOD1 = 1,
            SUG_METHOD2 = 2
        }
        /// <summary>
        /// Backing field for INDEX_POSITION, set to -1 by the constructor.
        /// </summary>
        private int br;

        public Vector_5_90() {
            INDEX_POSITION = -1;
            try
            {
                FILE_PATH = ConfigurationManager.AppSettings["Vector90"];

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

        public int INDEX_POSITION { get => br; set => br = value; }

        /// <summary>
        /// Fills methodFields1 or methodFields2 in place from method1_or_method2 for each
        /// repetition, skipping blank raw strings. Any exception, including one from a null
        /// repetitions array, is swallowed, leaving earlier repetitions filled and the rest as
        /// parsed.
        /// </summary>
        private VectorInfo_5_90 SetRedefinesFields(VectorInfo_5_90 V90) // SET Methods1_2
        {
            if (V90 == null) return null;

            try
            {
                GenericData gData = new GenericData();
                for (int i = 0; i < V90.repetitions.Length; i++)
                {

                    if (V90.repetitions[i].card_type_method == (int)SUG_METHOD.SUG_METHOD1 && !string.IsNullOrWhiteSpace(V90.repetitions[i].method1_or_method2))
                    {
                        Type t = DataAccess.GetTypeVector90Method1();
                        // The raw string is parsed with the MethodFields1 layout type and
                        // IS_TANDEM false.
                        V90.repetitions[i].methodFields1 = gData.GET_OBJECT_DATA<MethodFields1>(DataAccess.GetTypeVector90Method1(), V90.repetitions[i].method1_or_method2.ToCharArray(), false);
                    }
                    else if (V90.repetitions[i].card_type_method == (int)SUG_METHOD.SUG_METHOD2 && !string.IsNullOrWhiteSpace(V90.repetitions[i].method1_or_method2))
                    {
                        V90.repetitions[i].methodFields2 = gData.GET_OBJECT_DATA<MethodFields2>(DataAccess.GetTypeVector90Method2(), V90.repetitions[i].method1_or_method2.ToCharArray(), false);

                    }
                }
            }

            catch
            {

            }

            return V90;
        }

        /// <summary>
        /// Reverse of SetRedefinesFields: writes each repetition's structured field back into
        /// method1_or_method2 and returns the same instance. A repetition with card_type_method 2
        /// and methodFields2 set gets its raw string rebuilt from methodFields2. One with type 2
        /// but only methodFields1 set is left as it was.
        /// </summary>
        private VectorInfo_5_90 GetRedefinesFields(VectorInfo_5_90 V90) // GET Methods1_2
        {
            if (V90 == null) return null;

            try
            {
                GenericData gData = new GenericData();
                Type mType;
                string method2;
                for (int i = 0; i < V90.repetitions.Length; i++)
                {

                    if (V90.repetitions[i].card_type_method == (int)SUG_METHOD.SUG_METHOD1 && V90.repetitions[i].methodFields1 != null)
                    {
                        mType = DataAccess.GetTypeVector90Method1();
                       method2 = gData.WriteFromGenericObjectToString<MethodFields1>(V90.repetitions[i].methodFields1, mType);
                        // A null formatting result is replaced by five '0' characters rather than
                        // keeping the old raw string.
                        if (method2 != null)
                            V90.repetitions[i].method1_or_method2 = method2;
                        else
                            V90.repetitions[i].method1_or_method2 = new string('0', 5);
                    }
                    else if (V90.repetitions[i].card_type_method == (int)SUG_METHOD.SUG_METHOD2 && V90.repetitions[i].methodFields2 != null)
                    {
                        mType = DataAccess.GetTypeVector90Method2();
                        method2 = gData.WriteFromGenericObjectToString<MethodFields2>(V90.repetitions[i].methodFields2, mType);
                        if (method2 != null)
                            V90.repetitions[i].method1_or_method2 = method2;
                        else
                            V90.repetitions[i].method1_or_method2 = new string('0', 5);
                    }
                }
            }

            catch (Exception E)
            {
                Helper.WriteLog(E.Message);
                // Logged and rethrown, so WriteToVectorInfo_5_90 reaches its catch and returns
                // false without writing.
                throw;
            }

            return V90;
        }

        public VectorInfo_5_90 GetVector_5_90(out string Err,string FP = null)
        {
            Err = "";


            // An empty FP passes this test, but GetFilePath then assigns nothing, so FILE_PATH
            // keeps its previous value.
            if (FP != null)
            {
                try
                {
                    GetFilePath(FP, out Err);
                }
                catch (Exception ex)
                {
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
            DataAccess.GetAssemblyTypeVector90(out mType);

            if (string.IsNullOrEmpty(FILE_PATH) || mType == null)
                return null;



            VectorInfo_5_90 V90 = gData.GET_OBJECT<VectorInfo_5_90>(mType, FILE_PATH, out Err);

            // header is a new HeaderInfo, so any parsed record passes; its redefined fields are
            // filled before the header is replaced.
            if (V90 != null && header != null)
            {
                SetRedefinesFields(V90);
                V90.header = header;
                return V90;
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
                    // Default file name for a directory FP when FILE_NAME gives none.
                    FILE_PATH = Path.Combine(FP, "Data.txt");
                }

            }

        }

        public bool WriteToVectorInfo_5_90(VectorInfo_5_90 V90, string FP = null)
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
                }
                else
                {
                    FILE_PATH = Helper.GetfullPath(FILE_NAME, WD);
                }

                if (string.IsNullOrEmpty(FILE_PATH))
                {
                    throw new ApplicationException("ERROR: Path to File not found...");
                }

              
                // Reads the stored record from the resolved FILE_PATH to decide whether a write is
                // needed.
                VectorInfo_5_90 V90O = GetVector_5_90(out Err, FILE_PATH);

                // Writes when nothing could be read or the stored record compares greater than
                // V90; otherwise returns true without writing.
                if (V90O == null || V90O.CompareTo(V90) > 0)
                {
                    Type ObjType = null;
                    Assembly mAssembly = DataAccess.GetAssemblyTypeVector90( out ObjType);
                    GenericData gData = new GenericData();

                    if (ObjType != null && !string.IsNullOrEmpty(FILE_PATH))
                    {
                        // Rebuilds method1_or_method2 from the structured fields so the written
                        // text matches them; this changes the repetitions of the caller's V90.
                        V90 = GetRedefinesFields(V90);
                        return gData.WriteToGenericObject<VectorInfo_5_90>(V90, ObjType, FILE_PATH);
                    }
                    return false;
                }
                // else DO nothing
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
                return false;
            }

            return true;
        }

        public VectorInfo_5_90 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA)) return null;

            HeaderInfo header = new HeaderInfo();
            GenericData gData = new GenericData();
            Type mType = null;
            VectorInfo_5_90 V90 = null;
            DataAccess.GetAssemblyTypeVector90( out mType);


            if (mType == null)
                return null;
           
            try
            {
                
                    // Unlike GetVector_5_90, this does not call SetRedefinesFields, so
                    // methodFields1 and methodFields2 stay as GET_OBJECT_DATA produced them.
                    V90 = gData.GET_OBJECT_DATA<VectorInfo_5_90>(mType, DATA.ToCharArray(), IS_TANDEM);
                    if(V90 != null && header != null)
                {
                    V90.header = header;
                    return V90;
                }
                    else
                    return null;
            }
            catch(Exception ex)
            {
                Helper.WriteLog(ex.Message);
            }

            return V90;
        }

        public string GetDataFromObject(VectorInfo_5_90 d)
        {
            try
            {
                Type mType = null;
                Assembly mAssembly = DataAccess.GetAssemblyTypeVector90( out mType);
                GenericData gData = new GenericData();

                if (mType != null )
                {
                    // GetRedefinesFields is not run first, so the raw method1_or_method2 strings
                    // are not rebuilt from the structured fields.
                    return gData.GetFromoGenericObject<VectorInfo_5_90>(d, mType);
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
