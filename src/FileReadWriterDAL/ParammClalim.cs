/*
 * Reads and writes a single ParammClalimInfo record kept as fixed-width text in the file named by
 * the EVMParamClal app setting, which is resolved against the WorkingDirectory setting. The public
 * read and write methods first resolve FILE_PATH, then get the record's runtime type from
 * DataAccess and hand it to GenericData to parse or serialise. GetObject and GetDataFromObject do
 * the same conversion on an in-memory string. FILE_PATH is shared mutable state: each
 * path-resolving call overwrites it, and GetParammClalim1 reads whatever path the previous call
 * left there. GetParammClalim1 and WriteParammClalim1 build the record line by reflection over
 * StructElementAttribute sizes instead of using GenericData.
 */
using IDAL;
using Model;
using PelbeRo;
using StructSerializer;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using DALFactory;

namespace FileReadWriterDAL
{
    public class ParammClalim : IParammClalim
    {
        /// <summary>
        /// Its Value is first read in GetParammClalim1, which uses the Header to read the header
        /// from the current FILE_PATH. The locals named H in other methods are separate HeaderInfo
        /// objects that shadow this field.
        /// </summary>
        Lazy<Header> H = null;

        /// <summary>
        /// Holds the path chosen by the most recent Get or Write call, because every path-resolving
        /// call overwrites it.
        /// </summary>
        private string FILE_PATH;
        /// <summary>
        /// Keeps the configured setting after construction, so it can still be re-resolved or
        /// joined to a directory once FILE_PATH has changed.
        /// </summary>
        private readonly string FILE_NAME;
        private string WD;

        public ParammClalim()
        {
            try
            {
                // AppSettings gives null for a missing key; the catch also turns a configuration
                // load failure into null, so construction does not throw for lack of settings.
                FILE_PATH = ConfigurationManager.AppSettings["EVMParamClal"];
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
            // Until a Get or Write call resolves it, FILE_PATH holds the raw setting, not yet
            // joined with WD.
            FILE_NAME = FILE_PATH;
        }
        /// <summary>
        /// Reads the record from FP when it is given, otherwise from the configured name joined
        /// with WD. It returns null, with a message in Err, when no path resolves, when DataAccess
        /// gives no type, or when parsing fails. On success the header is replaced with a fresh
        /// empty HeaderInfo.
        /// </summary>
        public ParammClalimInfo GetParammClalim(out string Err, string FP = null)
        {
            Err = "";
            if (FP != null)
            {
                try
                {
                    // With an empty FP, GetFilePath changes nothing, so the previous FILE_PATH is
                    // used if it is set.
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
            // This local H is a HeaderInfo, not the Lazy field; it was just constructed, so the H
            // != null test below depends only on Nh.
            HeaderInfo H = new HeaderInfo();
            GenericData GD = new GenericData();

            Type T18 = null;
            DataAccess.GetAssemblyTypeParammClalim(out T18);
            if (String.IsNullOrEmpty(FILE_PATH) || T18 == null) return null;

            var Nh = GD.GET_OBJECT<ParammClalimInfo>(T18, FILE_PATH, out Err);
            if (Nh != null && H != null)
            {
                Nh.header = H;
                return Nh;
            }
            else return null;
        }

        /// <summary>
        /// Resolves FP into FILE_PATH. FP is taken as given when its attributes cannot be read
        /// (missing path or access error), and also when it is an existing entry that is not a
        /// directory and has a file-name part. An existing directory gets the file-name part of
        /// FILE_NAME, e.g. directory dir and setting cfg/params.txt give dir/params.txt. Otherwise
        /// FILE_PATH keeps its previous value.
        /// </summary>
        private void GetFilePath(string FP, out string Err)
        {
            Err = "";
            if (!String.IsNullOrEmpty(FP))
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
                }
            }
        }

        /// <summary>
        /// Writes param only when no record can be read or the stored record's CompareTo(param) is
        /// greater than zero; otherwise the file is left untouched and the method returns true. Any
        /// exception, including the unresolved-path one below, is logged and becomes false.
        /// </summary>
        public bool WriteParammClalim(ParammClalimInfo param, string FP = null)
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

                if (String.IsNullOrEmpty(FILE_PATH))
                {
                    throw new ApplicationException("ERROR: Path to File not found...");
                }

                // Passing the resolved FILE_PATH back as FP reruns GetFilePath. For an existing
                // file or an unreadable path it stays unchanged, so the comparison reads the same
                // file that will be written.
                var t = GetParammClalim(out Err, FILE_PATH);

                if (t == null || t.CompareTo(param) > 0)
                {
                    Type PTType = null;
                    Assembly Ass = DataAccess.GetAssemblyTypeParammClalim(out PTType);
                    GenericData GD = new GenericData();
                    if (PTType != null && !String.IsNullOrEmpty(FILE_PATH))
                    {
                        return GD.WriteToGenericObject(param, PTType, FILE_PATH, "N");
                    }
                    return false;
                }
            }
            catch (Exception E)
            {
                Helper.WriteLog(E.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Parses the record with GET_PARAMM, using FILE_PATH exactly as the previous call left it
        /// (right after construction, the raw setting). It then attaches the header that the Lazy
        /// Header reads from the same path. It returns null when either the record or the header is
        /// missing; exceptions are logged and also give null.
        /// </summary>
        public ParammClalimInfo GetParammClalim1()
        {
            string Err = "";
            try
            {
                string ERR = "";
                var VAL = GET_PARAMM(out ERR);

                // Reading Value creates the Header instance, which is what makes IsValueCreated
                // true on the next line.
                var headerInstance = H.Value;
                if (VAL != null && H.IsValueCreated)
                {
                    Model.HeaderInfo header = null;
                    if ((header = H.Value.GetHeader(FILE_PATH, out Err)) != null)
                    {
                        VAL.header = header;
                        return VAL;
                    }
                }
            }
            catch (Exception E)
            {
                Helper.WriteLog(E.Message);
            }
            return null;
        }

        /// <summary>
        /// Parses a record from a string instead of a file, passing IS_TANDEM straight to
        /// GET_OBJECT_DATA. Blank input or a missing type gives null, and a successful parse gets a
        /// fresh empty HeaderInfo.
        /// </summary>
        public ParammClalimInfo GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (String.IsNullOrWhiteSpace(DATA)) return null;

            HeaderInfo H = new HeaderInfo();
            GenericData GD = new GenericData();
            Type T = null;
            ParammClalimInfo Nh = null;
            DataAccess.GetAssemblyTypeParammClalim(out T);

            if (T == null) return null;

            try
            {
                Nh = GD.GET_OBJECT_DATA<ParammClalimInfo>(T, DATA.ToCharArray(), IS_TANDEM);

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
                // Nh is still null when GET_OBJECT_DATA itself threw, so the caller receives null
                // in that case.
                return Nh;
            }
        }

        /// <summary>
        /// Serialises d through GenericData with the same type and the same "N" argument used for
        /// file writes; exceptions are logged and give null.
        /// </summary>
        public string GetDataFromObject(ParammClalimInfo d)
        {
            try
            {
                Type T = null;
                var Ass = DataAccess.GetAssemblyTypeParammClalim(out T);
                GenericData GD = new GenericData();
                if (T != null)
                {
                    return GD.GetFromoGenericObject<ParammClalimInfo>(d, T, "N");
                }
                return null;
            }
            catch (Exception E)
            {
                Helper.WriteLog(E.Message);
                return null;
            }
        }

        //***************************************************************
        public bool WriteParammClalim1(ParammClalimInfo param)
        {
            // Called without a path, GetParammClalim resets FILE_PATH from the settings, so this
            // writer always targets the configured file joined with WD. A null param returns false
            // at once.
            string Err = "";
            if (param == null) return false;
            try
            {
                // When the read gives null, the ?? yields 1, so a missing or unreadable record
                // counts as greater and the write goes ahead. A CompareTo result of zero or less
                // skips writing and returns true.
                if ((GetParammClalim(out Err)?.CompareTo(param) ?? 1) > 0)
                {
                    if (String.IsNullOrEmpty(FILE_PATH)) return false;
                    string FILE = null;
                    Type PTType = null;
                    var Ass = DataAccess.GetAssemblyTypeParammClalim(out PTType);
                    StringBuilder Builder = new StringBuilder();

                    if (PTType != null && Ass != null)
                    {
                        // Fields are written in the order GetFields returns them. The header field
                        // goes through Header.GetWriteHeaderData; every other field is formatted
                        // by WriteData. All output is appended to one builder, which becomes one
                        // line.
                        FieldInfo[] PT = PTType.GetFields();
                        foreach (var T in PT)
                        {
                            if (T.Name == "header")
                            {
                                Header header = new Header();
                                header.GetWriteHeaderData(param.header, ref Builder);
                            }
                            else
                            {
                                var fieldType = StructSerializer.Serializer.GetFieldType(T);
                                FILE = WriteData(param, T, Ass, fieldType, ref Builder);
                            }
                        }

                        if (Builder != null && Builder.Length > 0)
                        {
                            // If no field produced any text, nothing is written and the method
                            // returns false.
                            return Helper.WriteDataToFiles(FILE_PATH, Builder.ToString(), 1255);
                        }
                    }
                    return false;
                }
                else return true;
            }
            catch (Exception e)
            {
                Helper.WriteLog(e.Message);
            }
            return false;
        }
        /// <summary>
        /// Appends one field's value, formatted by Helper.GetFormatData to the Size of each
        /// StructElementAttribute on the field, with a flag that is true when the field type is not
        /// String. A null field value throws on ToString, and WriteParammClalim1 logs that and
        /// returns false.
        /// </summary>
        private string WriteData(ParammClalimInfo param, FieldInfo NEXT_FIELD, Assembly ASS, Type TT, ref StringBuilder S_B)
        {
            var T = StructSerializer.Serializer.GetFieldType(NEXT_FIELD);

            var Atts = NEXT_FIELD.GetCustomAttributes(typeof(StructElementAttribute), false);
            if (Atts == null) return "WriteTayarData ERROR : Attribute of element is NULL";

            foreach (var att in Atts)
            {
                var a = att as StructElementAttribute;
                if (a == null) continue;
                else S_B.Append(Helper.GetFormatData(NEXT_FIELD.GetValue(param).ToString(), a.Size, T != typeof(String), true));
            }

            return null;
        }
        /// <summary>
        /// Builds a ParammClalimInfo from one line by passing the whole character array to
        /// Serializer.SetObjectData for each attributed field, with 0 as the last argument each
        /// time. The header field is skipped. ERR keeps only the result of the last field set. An
        /// empty line, a null type, or a type that is not a class gives null.
        /// </summary>
        private ParammClalimInfo GetParammClalimTypes(string Line, Type T, out string ERR)
        {
            ERR = "";
            ParammClalimInfo P = null;

            if (!string.IsNullOrEmpty(Line) && T != null && T.IsClass)
            {
                P = new ParammClalimInfo();
                FieldInfo[] FT = T.GetFields();
                char[] Char_Array = Line.ToCharArray();

                for (int i = 0; i < FT.Length; i++)
                {
                    FieldInfo FF = FT[i];
                    if (FF.Name == "header")
                    {
                        continue;
                    }
                    if (FF.MemberType == MemberTypes.Field)
                    {
                        Type DT = StructSerializer.Serializer.GetFieldType(FF);

                        var ATT = FF.GetCustomAttributes(typeof(StructElementAttribute), false);
                        if (ATT != null && ATT.Length > 0)
                        {
                            foreach (Attribute Attribute in ATT)
                            {
                                var AT = Attribute as StructElementAttribute;
                                if (AT == null) continue;
                                else ERR = StructSerializer.Serializer.SetObjectData(Char_Array, DT, P, AT, ref FT[i], 0);
                            }
                        }
                    }
                }

                return P;
            }
            else return null;
        }

        /// <summary>
        /// Reads every non-blank line of FILE_PATH in Serializer.encoding and parses each one, so
        /// with several lines only the last parsed record is returned. An empty path or a missing
        /// type gives null, and a read error is logged and also gives null.
        /// </summary>
        private ParammClalimInfo GET_PARAMM(out string ERR)
        {
            ERR = "";
            if (String.IsNullOrEmpty(FILE_PATH)) return null;
            Type T = null;
            var Ass = DataAccess.GetAssemblyTypeParammClalim(out T);
            ParammClalimInfo P = null;
            if (Ass != null && T != null)
            {
                try
                {
                    IEnumerable<string> LineList = File.ReadAllLines(FILE_PATH, Encoding.GetEncoding(Serializer.encoding)).Where(line => !string.IsNullOrWhiteSpace(line));
                    foreach (var line in LineList)
                    {
                        P = GetParammClalimTypes(line.ToString(), T, out ERR);
                    }
                    return P;
                }
                catch (Exception e)
                {
                    Helper.WriteLog(e.Message);
                }
            }

            return null;
        }
    }
}
