/*
 * Loads and saves one TekrotCartTayarInfo_4_4 record in a text file located through the
 * TekrotCartTayar and WorkingDirectory app settings, and converts it to and from a string.
 * GetTekrotCartTayar and WriteToTekrotCartTayar first resolve FILE_PATH, from a caller's file or
 * directory or from the configured name joined to the working directory, and keep it on the
 * instance. Those two hand parsing and formatting to GenericData with the type DALFactory returns.
 * GetTekrotCartTayar1, WriteToTekrotCartTayar1 and GET_CART_TAYAR do the same work here by
 * reflection over StructElementAttribute fields, and INDEX_POSITION carries the read cursor
 * between recursive parse calls.
 */
using System;
using System.Linq;
using System.Text;
using PelbeRo;
using System.Configuration;
using System.IO;
using Model;
using System.Reflection;
using StructSerializer;

namespace FileReadWriterDAL
{
    public class TekrotCartTayar : IDAL.ITekrotCartTayar
    {
        /// <summary>
        /// Resolved path used by the reads and writes; each call to GetTekrotCartTayar or
        /// WriteToTekrotCartTayar reassigns it, so it reflects the most recent call.
        /// </summary>
        private string FILE_PATH;
        private readonly string FILE_NAME;
        private string WD;
        /// <summary>
        /// Read cursor into a line while array entries are parsed; a value above 0 makes primitive
        /// and string fields read at the cursor, and GET_CART_TAYAR resets it to -1 after every
        /// line.
        /// </summary>
        public int INDEX_POSITION { get; set; }

        public TekrotCartTayar()
        {
            this.INDEX_POSITION = -1;
            try
            {
                // A missing key gives null from AppSettings; the catch covers a failure to read
                // the configuration itself.
                this.FILE_PATH = ConfigurationManager.AppSettings["TekrotCartTayar"];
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
            // FILE_NAME keeps the raw setting so every later resolution starts from it rather than
            // from a previously resolved FILE_PATH.
            FILE_NAME = FILE_PATH;
        }
        /// <summary>
        /// Returns the record parsed from the resolved file with a new, empty HeaderInfo attached,
        /// or null with Err set when no path resolves; a null FP means the configured file under
        /// WorkingDirectory.
        /// </summary>
        public TekrotCartTayarInfo_4_4 GetTekrotCartTayar(out string Err, string FP = null)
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



            // The attached header is this fresh object, not one read from the file;
            // GetTekrotCartTayar1 is the method that reads a header.
            HeaderInfo header = new HeaderInfo();
            GenericData gD = new GenericData();
            Type type = null;
            DALFactory.DataAccess.GetAssemblyTypeTekrotCartTayar(out type);
            if (String.IsNullOrEmpty(this.FILE_PATH) || type == null)
                return null;

            // GET_OBJECT reads and parses the file with the factory type and may set Err itself.
            TekrotCartTayarInfo_4_4 tCarT = gD.GET_OBJECT<TekrotCartTayarInfo_4_4>(type, this.FILE_PATH, out Err);
            if (tCarT != null && header != null)
            {
                tCarT.header = header;
                return tCarT;
            }
            else
                return null;
        }
        /// <summary>
        /// Sets FILE_PATH from a caller path. A path whose attributes cannot be read, or an
        /// existing non-directory with a file name, is used as given. For a directory, the file
        /// name of the configured setting is appended, or Data.txt when the setting has none.
        /// Example: an existing directory C:\data with the setting cfg\tct.txt gives
        /// C:\data\tct.txt. An empty FP leaves FILE_PATH unchanged.
        /// </summary>
        private void GetFilePath(string FP, out string Err)
        {
            Err = "";
            if (String.IsNullOrEmpty(FP))
                return;
            FileAttributes? FA = null;
            try
            {
                // GetAttributes throws for a missing or unreadable path; that is turned into null,
                // so the path is then used as a file path as it stands.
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
        /// Saves T_TAYAR unless the file already holds a record whose CompareTo against it is not
        /// positive. Returns true after a skipped write, the writer's result after a write, and
        /// false on any exception, which is logged.
        /// </summary>
        public Boolean WriteToTekrotCartTayar(TekrotCartTayarInfo_4_4 T_TAYAR, string FP = null)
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
                    this.FILE_PATH = PelbeRo.Helper.GetfullPath(this.FILE_NAME, this.WD);
                }
               


                if (String.IsNullOrEmpty(this.FILE_PATH))
                {
                    // Thrown so the outer catch logs it and the method returns false.
                    throw new ApplicationException("ERROR: Path to File not found...");
                }
                // Passing the resolved path back runs GetFilePath again; an existing file or a
                // path whose attributes cannot be read keeps the same value.
                TekrotCartTayarInfo_4_4 tC = this.GetTekrotCartTayar(out Err, FILE_PATH);
                // A write happens only when no record is stored or the stored one compares greater
                // than the new one; otherwise control falls through to return true.
                if (tC == null || tC.CompareTo(T_TAYAR) > 0)
                {

                    Type t = null;
                    Assembly ass = DALFactory.DataAccess.GetAssemblyTypeTekrotCartTayar(out t);
                    GenericData gD = new GenericData();
                    if (t != null && !String.IsNullOrEmpty(this.FILE_PATH))
                    {
                        return gD.WriteToGenericObject(T_TAYAR, t, this.FILE_PATH);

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
        /// Parses a record from a string instead of a file, with IS_TANDEM passed through to
        /// GenericData; blank input or a missing factory type gives null.
        /// </summary>
        public TekrotCartTayarInfo_4_4 GetObject(String DATA, Boolean IS_TANDEM = false)
        {

            if (String.IsNullOrWhiteSpace(DATA))
                return null;
            HeaderInfo header = new HeaderInfo();
            GenericData gD = new GenericData();
            Type type = null;
            TekrotCartTayarInfo_4_4 T_TAYAR = null;
            DALFactory.DataAccess.GetAssemblyTypeTekrotCartTayar(out type);
            if (type == null)
                return null;
            try
            {
                T_TAYAR = gD.GET_OBJECT_DATA<TekrotCartTayarInfo_4_4>(type, DATA.ToCharArray(), IS_TANDEM);
                if (T_TAYAR != null && header != null)
                {
                    T_TAYAR.header = header;
                    return T_TAYAR;
                }
                else
                    return null;

            }
            catch (Exception ex)
            {
                PelbeRo.Helper.WriteLog(ex.Message);
                // T_TAYAR holds only what was assigned before the exception, which is null if the
                // parse call itself threw.
                return T_TAYAR;
            }

        }
        /// <summary>
        /// Formats the record back into a string with the factory type; null when the type is
        /// missing or formatting throws, the exception being logged.
        /// </summary>
        public String GetDataFromObject(TekrotCartTayarInfo_4_4 d)
        {
            try
            {
                Type type = null;
                Assembly ass = DALFactory.DataAccess.GetAssemblyTypeTekrotCartTayar(out type);

                GenericData gD = new GenericData();
                if (type != null)
                {
                    return gD.GetFromoGenericObject<TekrotCartTayarInfo_4_4>(d, type);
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

        /// <summary>
        /// Reads the header and the record from FILE_PATH as currently set, without resolving it,
        /// so it relies on the constructor value or on an earlier read or write; null unless both
        /// parts come back.
        /// </summary>
        public TekrotCartTayarInfo_4_4 GetTekrotCartTayar1()
        {
            string ERR = "";
            Header header = new Header();
            HeaderInfo hder = header.GetHeader(FILE_PATH, out ERR);
            TekrotCartTayarInfo_4_4 tCarT = this.GET_CART_TAYAR();
            if (tCarT != null && hder != null)
            {
                tCarT.header = hder;
                return tCarT;
            }
            else
                return null;
        }
        /// <summary>
        /// Follows the same compare-then-write rule as WriteToTekrotCartTayar, but builds the
        /// output here field by field, in the order GetFields returns them. It always targets the
        /// configured file, because GetTekrotCartTayar is called without a path.
        /// </summary>
        public Boolean WriteToTekrotCartTayar1(TekrotCartTayarInfo_4_4 T_TAYAR)
        {
            string ERR = "";
            if (T_TAYAR == null)
                return false;
            try
            {
                TekrotCartTayarInfo_4_4 tC = this.GetTekrotCartTayar(out ERR);
                if (tC == null || tC.CompareTo(T_TAYAR) > 0)
                {

                    // FILE_PATH was set by the GetTekrotCartTayar call above.
                    if (String.IsNullOrEmpty(this.FILE_PATH))
                        return false;

                    Type t = null;
                    Assembly ass = DALFactory.DataAccess.GetAssemblyTypeTekrotCartTayar(out t);
                    StringBuilder S_B = new StringBuilder();
                    if (t != null && ass != null)
                    {

                        FieldInfo[] arrFI = t.GetFields();
                        foreach (FieldInfo FI in arrFI)
                        {
                            // The header is written by Header in its own layout; every other field
                            // goes through GetWriteTekrotCartTayarData.
                            if (FI.Name == "header")
                            {
                                Header hdr = new Header();
                                hdr.GetWriteHeaderData(T_TAYAR.header, ref S_B);
                            }
                            else
                            {
                                GetWriteTekrotCartTayarData(T_TAYAR, FI, ass, t, ref S_B);

                            }
                        }

                        // Nothing is written when no field produced text.
                        if (S_B != null && S_B.Length > 0)
                            return PelbeRo.Helper.WriteDataToFiles(FILE_PATH, S_B.ToString(), 1255);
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
        /// Appends one field's text to S_B. A string or primitive field is formatted to its
        /// attribute Size by GetFormatData, and an array field contributes each element's
        /// attributed non-array fields in declaration order. Fields of other types add nothing. A
        /// null value makes ToString throw, which WriteToTekrotCartTayar1 logs and turns into
        /// false.
        /// </summary>
        private void GetWriteTekrotCartTayarData(TekrotCartTayarInfo_4_4 T_TAYAR, FieldInfo NEXT_FIELD, Assembly H_ASS, Type H_TYPE, ref StringBuilder S_B)
        {
            Type fType = Serializer.GetFieldType(NEXT_FIELD);
            object[] attrList = NEXT_FIELD.GetCustomAttributes(typeof(StructElementAttribute), false);
            if (attrList != null)
            {
                foreach (Attribute attr in attrList)
                {
                    StructElementAttribute elemAttr = attr as StructElementAttribute;
                    if (elemAttr == null)
                    {
                        continue;
                    }

                    if ((fType == typeof(string)) || (fType.IsPrimitive))
                    {
                        S_B.Append(PelbeRo.Helper.GetFormatData(NEXT_FIELD.GetValue(T_TAYAR).ToString(), elemAttr.Size, true, true));
                    }
                    else if (fType.IsArray)
                    {
                        Type elType = Serializer.GetFieldType(NEXT_FIELD);
                        object[] arr = (object[])NEXT_FIELD.GetValue(T_TAYAR);
                        for (int i = 0; i < arr.Length; i++)
                        {
                            // Each element's fields are found through reflection on its runtime
                            // type.
                            FieldInfo[] arrFI_1 = arr[i].GetType().GetFields();

                            foreach (FieldInfo FI_1 in arrFI_1)
                            {
                                Type fT_1 = FI_1.FieldType;
                                fT_1 = Serializer.GetFieldType(FI_1);
                                object[] attrList_1 = FI_1.GetCustomAttributes(typeof(StructElementAttribute), false);
                                if (attrList_1 != null && attrList_1.Length > 0)
                                {
                                    foreach (Attribute attr_1 in attrList_1)
                                    {
                                        StructElementAttribute elemAttr_1 = attr_1 as StructElementAttribute;
                                        if (elemAttr_1 == null)
                                        {
                                            continue;
                                        }
                                        if (fT_1.IsArray)
                                        {

                                        }
                                        else
                                        {

                                            S_B.Append(PelbeRo.Helper.GetFormatData(FI_1.GetValue(arr[i]).ToString(), elemAttr_1.Size, true, true));

                                        }


                                    }
                                }
                            }
                        }
                    }
                }


            }

        }

        /// <summary>
        /// Parses every non-blank line of FILE_PATH with the serializer's encoding and returns the
        /// object built from the last line; earlier lines are parsed and discarded. An empty file
        /// gives null, as does any read or parse exception, which is logged.
        /// </summary>
        public TekrotCartTayarInfo_4_4 GET_CART_TAYAR()
        {
            if (String.IsNullOrEmpty(this.FILE_PATH))
                return null;
            Type t = null;
            Assembly ass = DALFactory.DataAccess.GetAssemblyTypeTekrotCartTayar(out t);
            Object OO = null;
            if (ass != null && t != null)
            {
                try
                {
                    var fileLines = System.IO.File.ReadAllLines(this.FILE_PATH, System.Text.Encoding.GetEncoding(StructSerializer.Serializer.encoding)).Where(line => !string.IsNullOrWhiteSpace(line));

                    foreach (var line in fileLines)
                    {
                        OO = TekrotCartTayarTypes(line.ToString(), t);
                        // Resetting the cursor keeps one line's array offsets from carrying into
                        // the next line's parse.
                        this.INDEX_POSITION = -1;

                    }
                    return (TekrotCartTayarInfo_4_4)OO;
                }
                catch (Exception ex)
                {
                    Helper.WriteLog(ex.Message);
                }
            }
            return null;

        }
        /// <summary>
        /// Fills O, or a new T, from the characters of Line using each field's
        /// StructElementAttribute, skipping the header field. It calls itself for each array
        /// element with that element as O, so INDEX_POSITION is shared between the levels. Only
        /// arrays on a top-level TekrotCartTayarInfo_4_4 are expanded.
        /// </summary>
        private Object TekrotCartTayarTypes(String Line, Type T, object O = null)
        {
            if (!String.IsNullOrEmpty(Line) && T != null && T.IsClass)
            {
                FieldInfo[] fis = T.GetFields();
                char[] arrData = Line.ToCharArray();
                Type fType = null;
                if (O == null)
                {
                    O = Activator.CreateInstance(T);
                }
                for (int i = 0; i < fis.Length; i++)
                {
                    if (fis[i].Name == "header")
                        continue;

                    if (fis[i].MemberType == System.Reflection.MemberTypes.Field)
                    {
                        fType = Serializer.GetFieldType(fis[i]);
                        Object[] attrList = fis[i].GetCustomAttributes(typeof(StructElementAttribute), false);
                        if (attrList != null && attrList.Length > 0)
                        {
                            StructElementAttribute elemAttr = null;
                            // elemAttr ends as the last attribute in the list.
                            foreach (Attribute attr in attrList)
                            {
                                elemAttr = attr as StructElementAttribute;
                                if (elemAttr == null)
                                {
                                    continue;
                                }
                            }

                            if (fType.IsArray && O.GetType() == typeof(TekrotCartTayarInfo_4_4))
                            {
                                // The entry count comes from no_entries, which must already be
                                // filled by a field earlier in GetFields order; a value of 3 makes
                                // an array of three elements built with their parameterless
                                // constructor.
                                Array arr1 = Array.CreateInstance(fType.GetElementType(), Convert.ToInt32(O.GetType().GetField("no_entries").GetValue(O)));
                                fis[i].SetValue(O, arr1);
                                for (int k = 0; k < arr1.Length; k++)
                                {
                                    object element = fType.GetElementType().GetConstructor(Type.EmptyTypes).Invoke(new object[] { });
                                    // Entry 0 starts at 0, so its fields use their own attribute
                                    // placement; entry k above 0 starts at k times the array
                                    // attribute's Size plus its Position. Example: Size 20 and
                                    // Position 50 give 0, 70 and 90 for k = 0, 1 and 2.
                                    INDEX_POSITION = (k * elemAttr.Size) > 0 ? (k * elemAttr.Size) + elemAttr.Position : 0;
                                    TekrotCartTayarTypes(Line, element.GetType(), element);
                                    arr1.SetValue(element, k);
                                }
                            }
                            else if (fType.IsPrimitive || fType == typeof(String))
                            {
                                // With a positive cursor the field is read at the cursor, which
                                // then moves past it by the field's Size. Example: cursor 70 with
                                // field sizes 8 and 12 reads at 70 and 78 and ends at 90. After an
                                // array with more than one entry, the cursor stays at the last
                                // entry's end, so any later top-level field is read from there
                                // too.
                                if (INDEX_POSITION > 0)
                                {
                                    Serializer.SetObjectDataByPosition(
                                arrData, fType, O, elemAttr, ref fis[i], INDEX_POSITION);
                                    INDEX_POSITION = (INDEX_POSITION + elemAttr.Size);

                                }
                                else
                                    StructSerializer.Serializer.SetObjectData(
                                arrData, fType, O, elemAttr, ref fis[i], 0);
                            }

                        }
                    }




                }

            }
            // When the guard fails, O is returned as passed, which is null if none was given.
            return O;
        }
    }
}
