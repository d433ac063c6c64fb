/*
 * Loads and saves one fixed-width record of type ParammSolekCartTayarInfo, either from a file or
 * from an in-memory string. The file path starts from the "EVMTayar" app setting, is resolved
 * against "WorkingDirectory", and can be overridden per call. GetParammSolekCartTayar,
 * WriteParammSolekCartTayar, GetObject and GetDataFromObject hand parsing and formatting to
 * GenericData, using the type that DataAccess supplies. The "1" variants instead walk
 * StructElementAttribute fields by reflection, reading through GET_TAYAR and
 * GetParammSolekCartTayarTypes and writing through WriteTayarData and Header. FILE_PATH is shared,
 * mutable state: the entry points reassign it, and GetParammSolekCartTayar1 reads whatever value
 * the last call left. Both write methods skip writing unless no record exists or the stored record
 * compares greater than the new one.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using IDAL;
using PelbeRo;
using Model;
using DALFactory;
using StructSerializer;

namespace FileReadWriterDAL
{
    public class ParammSolekCartTayar : IParammSolekCartTayar
    {
        /// <summary>
        /// Path actually read or written; every resolution step overwrites it, so its value depends
        /// on the previous call.
        /// </summary>
        private string FILE_PATH;
        /// <summary>
        /// Keeps the configured value unchanged; its file-name part is appended when a caller
        /// passes a directory.
        /// </summary>
        private readonly string FILE_NAME;
        /// <summary>
        /// Base directory handed to Helper.GetfullPath together with FILE_NAME when no explicit
        /// path is given.
        /// </summary>
        private string WD;

        /// <summary>
        /// Created on the first access to Value in GetParammSolekCartTayar1; only that method reads
        /// the header from the file.
        /// </summary>
        private System.Lazy<Header> H = null;
        public ParammSolekCartTayar()
        {
            // Any exception while reading the setting leaves the path null, so later calls report
            // "Path to File not found" instead of the constructor throwing.
            try
            {
                this.FILE_PATH = ConfigurationManager.AppSettings["EVMTayar"];
            }
            catch
            {
                this.FILE_PATH = null;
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
            // Copied before any call can change FILE_PATH, so FILE_NAME keeps the raw configured
            // value.
            FILE_NAME = FILE_PATH;
        }
        /// <summary>
        /// With FP null the configured name is resolved against WD; otherwise GetFilePath
        /// interprets FP. Returns null with Err set when no path results, or null without a message
        /// when the record type is missing. Err is overwritten by GET_OBJECT's own message.
        /// </summary>
        public ParammSolekCartTayarInfo GetParammSolekCartTayar(out string Err, string FP = null)
        {
            Err = "";
            if (FP != null)
            {
                try
                {
                    // GetFilePath can leave FILE_PATH untouched (empty FP, or a directory when
                    // FILE_NAME has no file name), so a path from an earlier call may still be
                    // used.
                    GetFilePath(FP, out Err);
                }
                catch (Exception ex)
                {
                    Err = ex.Message;
                    // Clearing the path makes the check below return the "not found" error.
                    FILE_PATH = null;
                }

            }
            else
            {
                FILE_PATH = PelbeRo.Helper.GetfullPath(FILE_NAME, WD);
            }

            if (string.IsNullOrEmpty(FILE_PATH))
            {
                Err = "ERROR: Path to File not found...";
                return null;
            }
            // This is a new, empty HeaderInfo, so the returned record carries a blank header, and
            // the h != null test below always passes.
            Model.HeaderInfo h = new Model.HeaderInfo();
            GenericData g = new GenericData();
            Type T = null;
            // Only the out type is used; the returned assembly is discarded.
            DataAccess.GetAssemblyTypeParammSolekCartTayar(out T);
            if (string.IsNullOrEmpty(FILE_PATH) || T == null)
                return null;
            Model.ParammSolekCartTayarInfo parmS = g.GET_OBJECT<Model.ParammSolekCartTayarInfo>(T, this.FILE_PATH, out Err);
            if (parmS != null && h != null)
            {
                parmS.header = h;
                return parmS;
            }
            return null;
        }

        /// <summary>
        /// Maps FP onto FILE_PATH. An existing file, or a path whose attributes cannot be read, is
        /// used as-is. For an existing directory, FILE_NAME's file name is appended: FP "D:\in"
        /// with FILE_NAME "cfg\tayar.dat" gives "D:\in\tayar.dat". An empty FP changes nothing.
        /// </summary>
        private void GetFilePath(string FP, out string Err)
        {

            Err = "";
            if (!string.IsNullOrEmpty(FP))
            {
                FileAttributes? fa = default(FileAttributes?);
                try
                {
                    // GetAttributes throws for a nonexistent path; the catch turns that into "no
                    // value", so a not-yet-existing file path falls through to the plain
                    // assignment.
                    fa = System.IO.File.GetAttributes(FP);

                }
                catch
                {
                    fa = default(FileAttributes?);
                }
                if (fa.HasValue && ((fa & FileAttributes.Directory) == FileAttributes.Directory || string.IsNullOrEmpty(Path.GetFileName(FP))))
                {
                    if (fa != null)
                    {
                        if ((fa & FileAttributes.Directory) == FileAttributes.Directory
                            && !string.IsNullOrEmpty(FILE_NAME) && !string.IsNullOrEmpty(Path.GetFileName(FILE_NAME)))
                        {
                            FILE_PATH = Path.Combine(FP, Path.GetFileName(FILE_NAME));
                        }
                    }
                }
                else
                {
                    FILE_PATH = FP;
                }
            }
        }

        /// <summary>
        /// Resolves the path, then reads the stored record from that same path. It writes only when
        /// nothing is stored or stored.CompareTo(tayar) &gt; 0; otherwise it returns true without
        /// writing. Any exception is logged and turned into false.
        /// </summary>
        public bool WriteParammSolekCartTayar(ParammSolekCartTayarInfo tayar, string FP = null)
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
                        // The rethrow reaches the outer catch, which logs the error and returns
                        // false.
                        throw;
                    }

                }
                else
                {
                    FILE_PATH = PelbeRo.Helper.GetfullPath(FILE_NAME, WD);
                }

                if (string.IsNullOrEmpty(FILE_PATH))
                {
                    throw new ApplicationException("ERROR: Path to File not found...");
                }
                // Passing the resolved path back in keeps it unchanged, because GetFilePath
                // assigns a file or a missing path as-is.
                ParammSolekCartTayarInfo parmS = GetParammSolekCartTayar(out Err, FILE_PATH);

                if (parmS == null || parmS.CompareTo(tayar) > 0)
                {
                    Type T = null;
                    System.Reflection.Assembly assembly = DataAccess.GetAssemblyTypeParammSolekCartTayar(out T);
                    GenericData g = new GenericData();

                    if (T != null && !String.IsNullOrEmpty(this.FILE_PATH))
                    {
                        return g.WriteToGenericObject<Model.ParammSolekCartTayarInfo>(tayar, T, this.FILE_PATH, "N");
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
        /// Does not resolve a path; it uses FILE_PATH as left by the constructor or the last call.
        /// It parses the file line by line, then attaches the header read from the same file, and
        /// returns null if either part is missing or anything throws.
        /// </summary>
        public ParammSolekCartTayarInfo GetParammSolekCartTayar1()
        {
            string Err = "";
            try
            {

                ParammSolekCartTayarInfo tayar = GET_TAYAR();
                // Reading Value constructs the Header, so the IsValueCreated test below is true
                // once this line has run.
                Header fHead = this.H.Value;

                if (tayar != null && H.IsValueCreated)
                {
                    Model.HeaderInfo h = null;
                    if ((h = fHead.GetHeader(FILE_PATH, out Err)) != null)
                    {
                        tayar.header = h;
                        return tayar;
                    }

                }
            }
            catch (Exception ex)
            {
                PelbeRo.Helper.WriteLog(ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Parses a record from a string instead of a file, forwarding IS_TANDEM unchanged to
        /// GenericData. Blank input or a missing type gives null, and the header is always a blank
        /// HeaderInfo.
        /// </summary>
        public ParammSolekCartTayarInfo GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA))
                return null;
            Model.HeaderInfo h = new Model.HeaderInfo();
            GenericData g = new GenericData();
            Type T = null;
            ParammSolekCartTayarInfo parmS = null;
            DataAccess.GetAssemblyTypeParammSolekCartTayar(out T);
            if (T == null)
                return null;

            try
            {
                parmS = g.GET_OBJECT_DATA<ParammSolekCartTayarInfo>(T, DATA.ToCharArray(), IS_TANDEM);
                if (parmS != null && h != null)
                {
                    parmS.header = h;
                    return parmS;
                }
                return null;
            }
            catch (Exception ex)
            {
                PelbeRo.Helper.WriteLog(ex.Message);
                // parmS is assigned only by the parse call, so if that call threw it is still null
                // here.
                return parmS;
            }
        }

        /// <summary>
        /// Inverse of GetObject: formats d into its fixed-width text through GenericData, returning
        /// null when the type is missing or formatting throws.
        /// </summary>
        public string GetDataFromObject(ParammSolekCartTayarInfo d)
        {
            try
            {
                Type T = null;
                System.Reflection.Assembly assembly = DataAccess.GetAssemblyTypeParammSolekCartTayar(out T);
                GenericData g = new GenericData();

                if (T != null)
                {
                    return g.GetFromoGenericObject<Model.ParammSolekCartTayarInfo>(d, T, "N");
                }

                return null;
            }
            catch (Exception ex)
            {
                PelbeRo.Helper.WriteLog(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Same compare-then-write rule as WriteParammSolekCartTayar, but it always uses the
        /// configured path and builds the output text itself. It returns true without writing when
        /// the stored record does not compare greater, and false on a null argument, missing type,
        /// empty output or any exception.
        /// </summary>
        public bool WriteParammSolekCartTayar1(Model.ParammSolekCartTayarInfo tayar)
        {
            if (tayar == null)
                return false;

            try
            {
                string Err = "";
                ParammSolekCartTayarInfo parmS = GetParammSolekCartTayar(out Err);

                if (parmS == null || parmS.CompareTo(tayar) > 0)
                {
                    // FILE_PATH was just set by GetParammSolekCartTayar, which leaves it empty
                    // when the configured path cannot be resolved.
                    if (string.IsNullOrEmpty(FILE_PATH))
                        return false;

                    Type T = null;
                    System.Reflection.Assembly assembly = DataAccess.GetAssemblyTypeParammSolekCartTayar(out T);
                    StringBuilder s_b = new StringBuilder();
                    if (T != null && assembly != null)
                    {
                        // Output columns follow the order in which GetFields returns the fields;
                        // the header is formatted by Header, every other field by WriteTayarData.
                        System.Reflection.FieldInfo[] oFields = T.GetFields();

                        foreach (System.Reflection.FieldInfo pNextField in oFields)
                        {

                            if (pNextField.Name == "header")
                            {
                                FileReadWriterDAL.Header h = new Header();
                                h.GetWriteHeaderData(tayar.header, ref s_b);
                            }
                            else
                            {
                                Type t = StructSerializer.Serializer.GetFieldType(pNextField);
                                // WriteTayarData's returned error text is ignored; only what it
                                // appends to s_b matters.
                                WriteTayarData(tayar, pNextField, assembly, t, ref s_b);
                            }
                            
                        }
                        // An empty builder means nothing was formatted, so no file is written and
                        // the method returns false.
                        if (s_b != null && s_b.Length > 0)
                        {
                            return PelbeRo.Helper.WriteDataToFiles(FILE_PATH, s_b.ToString(), 1255);

                        }
                    }
                    return false;
                }
                else
                    return true;
            }
            catch (Exception ex)
            {
                PelbeRo.Helper.WriteLog(ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Appends one field of TAYAR to S_B, padded or cut to each StructElementAttribute's Size
        /// by GetFormatData. For TouristParams[] it writes every element's attributed fields in
        /// turn, other array types add nothing, and scalar fields write their ToString value. A
        /// null value throws, and the caller's catch turns that into false.
        /// </summary>
        private string WriteTayarData(ParammSolekCartTayarInfo TAYAR, System.Reflection.FieldInfo NEXT_FIELD,
            System.Reflection.Assembly ASS, Type TT, ref StringBuilder S_B)
        {
            Type pNewDataType = StructSerializer.Serializer.GetFieldType(NEXT_FIELD);
                       
            object[] customAttribs = NEXT_FIELD.GetCustomAttributes(typeof(StructElementAttribute), false);
            if (customAttribs == null)
                return "WriteTayarData ERROR : Attribute of element is NULL";

            foreach (Attribute customAttribute in customAttribs)
            {
                StructElementAttribute oElementAttribute = customAttribute as StructElementAttribute;
                if (oElementAttribute == null)
                    continue;
                // Every array type is also a class, so this branch is taken for any array field.
                if (pNewDataType.IsArray && pNewDataType.IsClass)
                {
                    Type pNewObCopyType = StructSerializer.Serializer.GetFieldType(NEXT_FIELD);
                    if (pNewObCopyType == typeof(Model.TouristParams[]))
                    {
                        // Iterates the array's actual Length, not num_entries, so the written
                        // entry count follows the array contents.
                        for (int i = 0; i < TAYAR.touristParams.Length; i++)
                        {                            

                            System.Reflection.FieldInfo[] pTerminalFields = TAYAR.touristParams[i].GetType().GetFields();
                            foreach (System.Reflection.FieldInfo pFieldCopy in pTerminalFields)
                            {
                                object[] pTerminalCopyAttribs = pFieldCopy.GetCustomAttributes(typeof(StructElementAttribute), false);
                                if (pTerminalCopyAttribs != null && pTerminalCopyAttribs.Length > 0)
                                {
                                    foreach (Attribute pCustomAttrCopy in pTerminalCopyAttribs)
                                    {
                                        StructElementAttribute pEleAttrCopy = pCustomAttrCopy as StructElementAttribute;
                                        if (pEleAttrCopy == null)
                                            continue;

                                        S_B.Append(
                                            Helper.GetFormatData(pFieldCopy.GetValue(TAYAR.touristParams[i]).ToString(),
                                            pEleAttrCopy.Size, true, true));
                                    }
                                }
                            }
                        }

                    }
                }
                else
                {
                    S_B.Append(Helper.GetFormatData(NEXT_FIELD.GetValue(TAYAR).ToString(),
                        oElementAttribute.Size, true, true));
                }
            }

            return null;
        }

        /// <summary>
        /// Parses one text line into a single record, skipping the header field. Scalar fields are
        /// filled by SetObjectData with base offset 0. TouristParams[] becomes num_entries
        /// elements, and element j is read with base offset j * occurance. If occurance is 20,
        /// element 2 starts at offset 40. Returns a one-item list, or null for an empty line or
        /// non-class type.
        /// </summary>
        private IList<ParammSolekCartTayarInfo> GetParammSolekCartTayarTypes(string Line, System.Type T)
        {
            if (!string.IsNullOrEmpty(Line) && T != null && T.IsClass)
            {
                IList<ParammSolekCartTayarInfo> parmSList = new List<ParammSolekCartTayarInfo>();
                ParammSolekCartTayarInfo parmSInfo = new ParammSolekCartTayarInfo();
                TouristParams touristData = null;
                System.Reflection.FieldInfo[] oFields = T.GetFields();
                char[] record = Line.ToCharArray();
                Type _pType = null;
                Type _pTerminalDataType = null;

                for (int i = 0; i < oFields.Length; ++i)
                {
                    if (oFields[i].Name == "header")
                        continue;

                    if (oFields[i].MemberType == System.Reflection.MemberTypes.Field)
                    {
                        _pType = Serializer.GetFieldType(oFields[i]);
                        object[] customAttribs = oFields[i].GetCustomAttributes(typeof(StructElementAttribute), false);
                        if (customAttribs != null && customAttribs.Length > 0)
                        {
                            foreach (Attribute customAttr in customAttribs)
                            {
                                StructElementAttribute oEleAttr = customAttr as StructElementAttribute;
                                if (oEleAttr == null)
                                    continue;
                                // Arrays count as classes, so only array fields reach the
                                // element-by-element parsing.
                                if (_pType.IsArray && _pType.IsClass)
                                {
                                    // Field descriptions are taken from TerminalType, while the
                                    // values are stored into a Model.TouristParams instance.
                                    Type TerminalType = DataAccess.CreateType(Helper.GetNameOfInstance(_pType.Name));
                                    if (_pType == typeof(Model.TouristParams[]))
                                    {
                                        // num_entries must already have been parsed from an
                                        // earlier field; if it has not, it is still 0 and the
                                        // array is empty. This array is replaced a few lines
                                        // below.
                                        parmSInfo.touristParams = new Model.TouristParams[parmSInfo.num_entries];

                                        Array terminalDataArray = Array.CreateInstance(_pType.GetElementType(), parmSInfo.num_entries);
                                        // Width of one array element, which spaces out each
                                        // element's base offset in the line.
                                        int occurance = Serializer.GetSizeOfArrayEntity(oEleAttr.Occurs, oEleAttr.Size);
                                        for (int j = 0; j < terminalDataArray.Length; j++)
                                        {
                                            touristData = new Model.TouristParams();

                                            System.Reflection.FieldInfo[] pTerminalFields = TerminalType.GetFields();
                                            for (int k = 0; k < pTerminalFields.Length; k++)
                                            {
                                                _pTerminalDataType = Serializer.GetFieldType(pTerminalFields[k]);
                                                object[] pTerminalCopyAttribs = pTerminalFields[k].GetCustomAttributes(typeof(StructElementAttribute), false);
                                                foreach (Attribute pCustomAttrCopy in pTerminalCopyAttribs)
                                                {
                                                    StructElementAttribute pEleAttrCopy = pCustomAttrCopy as StructElementAttribute;
                                                    if (pEleAttrCopy == null)
                                                        continue;
                                                    Serializer.SetObjectData(record, _pTerminalDataType, touristData, pEleAttrCopy, ref pTerminalFields[k], (j * occurance));
                                                }
                                            }
                                            terminalDataArray.SetValue(touristData, j);
                                        }
                                        parmSInfo.touristParams = (Model.TouristParams[])terminalDataArray;
                                    }
                                }
                                else
                                {
                                    // Writes straight into parmSInfo, so num_entries becomes
                                    // available to a later TouristParams[] field in the same pass.
                                    Serializer.SetObjectData(record, _pType, parmSInfo, oEleAttr, ref oFields[i], 0);
                                }
                            }
                        }
                    }
                }

                parmSList.Add(parmSInfo);
                return parmSList;
            }
            return null;
        }

        /// <summary>
        /// Reads FILE_PATH with the serializer's encoding and parses every non-blank line into a
        /// record. Only the last such line survives the copy loop. Returns null for an empty path,
        /// a missing type, a file with no non-blank lines, or any exception, which is logged.
        /// </summary>
        private ParammSolekCartTayarInfo GET_TAYAR()
        {
            if (string.IsNullOrEmpty(FILE_PATH))
                return null;

            Type T = null;
            System.Reflection.Assembly assembly = DataAccess.GetAssemblyTypeParammSolekCartTayar(out T);
            ParammSolekCartTayarInfo parmSInfo = null;
            if (assembly != null && T != null)
            {

                try
                {
                    // The query is deferred, so reading and parsing happen inside the foreach
                    // below and any exception still lands in this try.
                    var parmSInfoLines = from line in File.ReadAllLines(this.FILE_PATH, System.Text.Encoding.GetEncoding(StructSerializer.Serializer.encoding))
                                     where !string.IsNullOrWhiteSpace(line)
                                     select new { Line = line, TayarRecord = GetParammSolekCartTayarTypes(line, T) } into m
                                     select new Model.ParammSolekCartTayarInfo()
                                     {
                                         parm_tourist_date = ((DateTime)Convert.ChangeType(m.TayarRecord[0].parm_tourist_date, typeof(DateTime))),
                                         num_entries = ((int)Convert.ChangeType(m.TayarRecord[0].num_entries, typeof(int))),
                                         touristParams = ((TouristParams[])Convert.ChangeType(m.TayarRecord[0].touristParams, typeof(TouristParams[])))
                                     };
                    // Each pass replaces parmSInfo, so a file with several records yields only the
                    // last one; the header is not set here.
                    foreach (var objParm in parmSInfoLines)
                    {
                        parmSInfo = new ParammSolekCartTayarInfo();
                        parmSInfo.parm_tourist_date = objParm.parm_tourist_date;
                        parmSInfo.num_entries = objParm.num_entries;
                        parmSInfo.touristParams = objParm.touristParams;
                    }

                    return parmSInfo;
                }
                catch (Exception ex)
                {
                    PelbeRo.Helper.WriteLog(ex.Message);
                }
            }
            return null;
        }
    }
}
