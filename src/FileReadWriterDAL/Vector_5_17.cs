/*
 * Reads and writes the fixed-width Vector 5.17 block through GenericData, using the record type
 * that DataAccess.GetAssemblyTypeVector17 supplies. The target path comes from the Vector17
 * setting resolved against WorkingDirectory, or from FP, which may name a file or a folder. Every
 * read or write first recomputes the FILE_PATH field, so the last call decides the path. A write
 * first reads the current file and writes only when nothing could be read or the compare reports a
 * difference.
 */
using IDAL;
using Model;
using StructSerializer;
using System;
using PelbeRo;
using System.Configuration;
using System.IO;
using System.Reflection;
using DALFactory;

namespace FileReadWriterDAL
{
    public class Vector_5_17 : IVector_5_17
    {
        /// <summary>
        /// Target path of the current call. FILE_NAME keeps the configured value, so a folder FP
        /// can still reuse its file name.
        /// </summary>
        private string FILE_PATH;
        private readonly string FILE_NAME;
        private string WD;

        int _INDEX_POSITION = 0;
        public int INDEX_POSITION
        {
            get
            {
                return _INDEX_POSITION;
            }
            set { _INDEX_POSITION = value; }
        }

        public Vector_5_17()
        {
            INDEX_POSITION = -1;

            try
            {
                // A missing key yields null; the catch covers a configuration that cannot be
                // loaded.
                FILE_PATH = ConfigurationManager.AppSettings["Vector17"];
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
        /// Get Vector_5_17 class.
        /// Method can be called directly , if path is not passed , the path from application config will be used,
        /// but if the path is pased then the file must exist at the path else error will be returned
        /// </summary>
        /// <param name="Err"> string Err , for storing error if any</param>
        /// <param name="FP">string FP , user can pass file path or directory path , if it is wrong the error is returned in Err</param>
        public VectorInfo_5_17 GetVector_5_17(out string Err, string FP = null)
        {
            Err = "";
            // With FP, GetFilePath sets FILE_PATH. An exception there clears it, so the empty-path
            // error below is returned.
            if (FP != null)
            {
                try
                {
                    GetFilePath(FP, out Err);
                }
                catch (Exception E)
                {
                    Err = E.Message;
                    FILE_PATH = null;
                }
            }
            else
            {
                FILE_PATH = Helper.GetfullPath(FILE_NAME, WD);
            }

            if (String.IsNullOrEmpty(FILE_PATH))
            {
                Err = "ERROR: Path to File not found...";
                return null;
            }
            // The returned block gets a new, empty HeaderInfo as its header.
            HeaderInfo H = new HeaderInfo();
            GenericData GD = new GenericData();
            Type T17 = null;
            // Without the record type nothing can be parsed, so null is returned.
            DataAccess.GetAssemblyTypeVector17(out T17);
            if (String.IsNullOrEmpty(FILE_PATH) || T17 == null) return null;

            var Nh = GD.GET_OBJECT<VectorInfo_5_17>(T17, FILE_PATH, out Err);
            if (Nh != null && H != null)
            {
                Nh.header = H;
                return Nh;
            }
            else return null;
        }

        /// <summary>
        /// Method will get file path for stored data
        /// </summary>
        /// <param name="FP">file path or directory path</param>
        /// <param name="Err">error if any</param>
        private void GetFilePath(string FP, out string Err)
        {
            // An empty FP leaves FILE_PATH as the previous call set it.
            Err = "";
            if (!String.IsNullOrEmpty(FP))
            {
                FileAttributes? FA = null;
                try
                {
                    // A path that does not exist throws here, which leaves FA null, so the path is
                    // taken as a file to create.
                    FA = File.GetAttributes(FP);
                }
                catch
                {
                    FA = null;
                }

                // FP is used as the file itself unless it is an existing folder or an existing
                // path with no file-name part. For an existing folder d and a FILE_NAME of
                // sub\v17.txt, the result is d\v17.txt. With no configured name it falls back to
                // Data.txt.
                if (!(FA.HasValue && (FA?.HasFlag(FileAttributes.Directory) == true || String.IsNullOrEmpty(Path.GetFileName(FP)))))
                {
                    FILE_PATH = FP;
                }
                else
                {
                    if (FA?.HasFlag(FileAttributes.Directory) == true && !String.IsNullOrEmpty(FILE_NAME) && !String.IsNullOrEmpty(Path.GetFileName(FILE_NAME)))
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

        public bool WriteToVectorInfo_5_17(VectorInfo_5_17 V17, string FP = null)
        {
            string Err = "";
            try
            {
                if (FP != null)
                    GetFilePath(FP, out Err);
                else
                {
                    FILE_PATH = Helper.GetfullPath(FILE_NAME, WD);
                }

                // Passing the resolved FILE_PATH as FP sends the read through GetFilePath again,
                // so it reads the very file about to be written.
                var t = GetVector_5_17(out Err, FILE_PATH);

                // A null read (a missing or unparsable file) or a positive CompareTo leads to a
                // write. Otherwise the file is left as it is and true is returned.
                if (t == null || t.CompareTo(V17) > 0)
                {
                    Type V17Type = null;
                    Assembly Ass = DataAccess.GetAssemblyTypeVector17(out V17Type);
                    GenericData GD = new GenericData();
                    if (V17Type != null && !String.IsNullOrEmpty(FILE_PATH))
                    {
                        return GD.WriteToGenericObject(V17, V17Type, FILE_PATH, "N");
                    }
                    return false;
                }
            }
            catch (Exception E)
            {
                // Any exception is logged and reported as false instead of being thrown to the
                // caller.
                Helper.WriteLog(E.Message);
                return false;
            }
            return true;
        }

        public VectorInfo_5_17 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (String.IsNullOrWhiteSpace(DATA)) return null;

            HeaderInfo H = new HeaderInfo();
            GenericData GD = new GenericData();
            Type T = null;
            VectorInfo_5_17 Nh = null;
            DataAccess.GetAssemblyTypeVector17(out T);

            if (T == null) return null;

            try
            {
                Nh = GD.GET_OBJECT_DATA<VectorInfo_5_17>(T, DATA.ToCharArray(), IS_TANDEM);

                if (Nh != null && H != null)
                {
                    Nh.header = H;
                    return Nh;
                }
                else return null;
            }
            catch (Exception e)
            {
                Helper.WriteLog(e.Message);
                // Nh is only assigned when GET_OBJECT_DATA returns, so after a throw there this is
                // null.
                return Nh;
            }
        }

        public string GetDataFromObject(VectorInfo_5_17 d)
        {
            try
            {
                Type T = null;
                var Ass = DataAccess.GetAssemblyTypeVector17(out T);
                GenericData GD = new GenericData();
                if (T != null)
                {
                    // Gives the record string, or null when the type is missing or formatting
                    // throws, with the error going to the log.
                    return GD.GetFromoGenericObject<VectorInfo_5_17>(d, T, "N");
                }
                return null;
            }
            catch (Exception E)
            {
                Helper.WriteLog(E.Message);
                return null;
            }
        }
    }
}
