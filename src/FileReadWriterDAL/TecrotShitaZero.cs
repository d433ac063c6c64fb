/*
 * Reads and writes one TecrotShitaZeroInfo_4_2 record kept in a text file, and converts such a
 * record to and from a string. Each call resolves the file path from an explicit file or directory
 * argument, or from the configured name and working directory, and stores it in FILE_PATH. Later
 * read and write steps use that stored path, so the parameterless methods depend on whichever call
 * last set it. Writes first read the stored record and replace it only when none exists or the
 * stored one compares greater than the new one. Parsing walks the record type's public fields by
 * reflection and treats their StructElementAttribute sizes and positions as fixed-width slots,
 * with INDEX_POSITION carrying the running offset through the LocalFloors array.
 */
using FileReadWriterDAL;
using IDAL;
using Model;
using StructSerializer;
using DALFactory;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using PelbeRo;

namespace FileReadWriterDAL
{
    public class TecrotShitaZero : ITecrotShitaZero
    {
        /// <summary>
        /// Path used by the current read or write. Each method that resolves a path reassigns it,
        /// but an empty FP leaves it unchanged.
        /// </summary>
        string FILE_PATH;
        /// <summary>
        /// Configured file name or relative path, captured once at construction. It is the base for
        /// default path resolution and supplies the file name to append when a directory is given.
        /// </summary>
        private readonly string FILE_NAME;
        string WD;
        /// <summary>
        /// Character offset for the next positional read while parsing LocalFloors elements. A
        /// value of -1 or 0 means fields are read without an explicit offset.
        /// </summary>
        public int INDEX_POSITION{get; set;}
        public TecrotShitaZero()
        {
            INDEX_POSITION = -1;
            try
            {
                FILE_PATH = ConfigurationManager.AppSettings["TecrotShitaZero"];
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
            // FILE_NAME keeps the raw configured value, while FILE_PATH starts equal to it and is
            // later overwritten by resolved paths.
            FILE_NAME = FILE_PATH;
        }
        public TecrotShitaZeroInfo_4_2 GetTecrotShitaZero(out string Err, string FP = null)
        {
            Err = "";
            if(FP != null)
            {
                try
                {
                    // If path resolution throws, the message goes into Err and FILE_PATH is
                    // cleared, so the empty-path check below returns null.
                    GetFilePath(FP, out Err);
                }
                catch(Exception ee)
                {
                    Err = ee.Message;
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
            HeaderInfo h = new HeaderInfo();
            GenericData g = new GenericData();
            System.Type tt = null;
            DataAccess.GetAssemblyTypeTecrotShitaZero(out tt);
            // Without the record type from DataAccess there is nothing to deserialize into, so
            // null is returned with Err still empty.
            if (string.IsNullOrEmpty(FILE_PATH) || tt == null) return null;
            TecrotShitaZeroInfo_4_2 t = g.GET_OBJECT<TecrotShitaZeroInfo_4_2>(tt, FILE_PATH, out Err);
            if (t != null && h != null)
            {
                // The header is set to a newly constructed HeaderInfo, so callers get default
                // header values here; GetTecrotShitaZero1 is the path that passes FILE_PATH to
                // Header.GetHeader.
                t.header = h;
                return t;
            }
            else return null;
        }
        /// <summary>
        /// Resolves FP into FILE_PATH. A path whose attributes cannot be read, such as one that
        /// does not exist yet, or an existing non-directory, is used as given. For an existing
        /// directory, the file-name part of FILE_NAME is appended, or "Data.txt" when FILE_NAME has
        /// none: a directory "out" with FILE_NAME "cfg\zero.txt" gives "out\zero.txt". A null or
        /// empty FP changes nothing.
        /// </summary>
        private void GetFilePath(string FP, out string Err)
        {
            Err = "";
            if (!string.IsNullOrEmpty(FP))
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
                if (!fa.HasValue || ((fa & System.IO.FileAttributes.Directory) != System.IO.FileAttributes.Directory && !string.IsNullOrEmpty(Path.GetFileName(FP))))
                    FILE_PATH = FP;
                else
                {
                    if ((fa & System.IO.FileAttributes.Directory) == System.IO.FileAttributes.Directory && !string.IsNullOrEmpty(FILE_NAME) && !string.IsNullOrEmpty(Path.GetFileName(FILE_NAME)))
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
        /// Saves t_zero unless the stored record does not compare greater than it. Returns true
        /// after a write and also when the write is skipped. Returns false for an empty path, a
        /// missing type, a failed write, or any exception, which is logged.
        /// </summary>
        public bool WriteToTecrotShitaZero(TecrotShitaZeroInfo_4_2 t_zero, string FP = null)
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
                    FILE_PATH = PelbeRo.Helper.GetfullPath(FILE_NAME, WD);
                }
                if (string.IsNullOrEmpty(FILE_PATH))
                {
                    throw new ApplicationException("ERROR: Path to File not found...");
                }
                // Passing FILE_PATH as FP re-resolves it through GetFilePath, which keeps an
                // already resolved file path as it is.
                TecrotShitaZeroInfo_4_2 t = GetTecrotShitaZero(out Err, FILE_PATH);
                // A stored record with CompareTo <= 0 skips the write, and control falls through
                // to return true.
                if (t == null || t.CompareTo(t_zero) > 0)
                {
                    System.Type T_TYPE = null;
                    Assembly T_ASS = DataAccess.GetAssemblyTypeTecrotShitaZero(out T_TYPE);
                    GenericData g = new GenericData();
                    if (T_TYPE != null && !string.IsNullOrEmpty(FILE_PATH))
                    {
                        return g.WriteToGenericObject<TecrotShitaZeroInfo_4_2>(t_zero, T_TYPE, FILE_PATH, "N");
                    }
                    return false;
                }
            }
            catch (Exception ee)
            {
                PelbeRo.Helper.WriteLog(ee.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Parses a record from an in-memory string instead of a file. Blank input or a missing
        /// record type gives null, and a parse exception is logged and also yields null because t
        /// is still unassigned.
        /// </summary>
        public TecrotShitaZeroInfo_4_2 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            HeaderInfo H = new HeaderInfo();
            GenericData g = new GenericData();
            System.Type T_TYPE = null;
            TecrotShitaZeroInfo_4_2 t = null; 
            DataAccess.GetAssemblyTypeTecrotShitaZero(out T_TYPE);
            if (T_TYPE == null) return null;
            try
            {
                t = g.GET_OBJECT_DATA<TecrotShitaZeroInfo_4_2>(T_TYPE, DATA.ToCharArray(), IS_TANDEM);
                if(t != null && H != null)
                {
                    t.header = H;
                    return t;
                }
                else return null;
            }
            catch (Exception ee)
            {
                PelbeRo.Helper.WriteLog(ee.Message);
            }
            return t;
        }
        /// <summary>
        /// Serializes d with the same record type and "N" flag the file writer uses. Returns null
        /// when the type is unavailable or serialization throws, which is logged.
        /// </summary>
        public string GetDataFromObject(TecrotShitaZeroInfo_4_2 d)
        {
            try
            {

                System.Type T = null;
                System.Reflection.Assembly T_ASS = DataAccess.GetAssemblyTypeTecrotShitaZero(out T);
                GenericData g = new GenericData();
                if (T != null)
                {
                    return g.GetFromoGenericObject<TecrotShitaZeroInfo_4_2>(d, T, "N");
                }
                return null;
            }
            catch (Exception ee)
            {
                PelbeRo.Helper.WriteLog(ee.Message);
                return null;
            }
        }
        /// <summary>
        /// Reads from the current FILE_PATH without resolving it, so it relies on an earlier call
        /// or the raw configured value. Both the header and the body must load, otherwise the
        /// result is null.
        /// </summary>
        public TecrotShitaZeroInfo_4_2 GetTecrotShitaZero1()
        {
            string Err = "";
            Header H = new Header();
            Model.HeaderInfo H_Info = H.GetHeader(FILE_PATH, out Err);
            TecrotShitaZeroInfo_4_2 t_zero = GET_TECROT_SHITA_ZERO();
            if (t_zero != null && H_Info != null)
            {
                t_zero.header = H_Info;
                return t_zero;
            }
            else
                return null;
        }
        public bool WriteToTecrotShitaZero1(TecrotShitaZeroInfo_4_2 t_zero)
        {
            string Err = "";
            if (t_zero == null) return false;
            try
            {
                // Called without FP, this resolves FILE_PATH from FILE_NAME and WD, and the write
                // below then uses that path.
                TecrotShitaZeroInfo_4_2 t = GetTecrotShitaZero(out Err);
                if (t == null || t.CompareTo(t_zero) > 0)
                {
                    if (string.IsNullOrEmpty(FILE_PATH)) return false;
                    System.Type H_TYPE = null;
                    Assembly H_ASS = DataAccess.GetAssemblyTypeTecrotShitaZero(out H_TYPE);
                    StringBuilder str = new StringBuilder();
                    if (H_TYPE != null && H_ASS != null)
                    {
                        // Fields are written in GetFields order into one builder: the header
                        // through Header, every other field through GetWriteTecrotShitaZeroData.
                        FieldInfo[] Ffs = H_TYPE.GetFields();
                        foreach (FieldInfo fi in Ffs)
                        {
                            if (fi.Name == "header")
                            {
                                Header h = new Header();
                                h.GetWriteHeaderData(t_zero.header, ref str);
                            }
                            else
                            {
                                GetWriteTecrotShitaZeroData(t_zero, fi, H_ASS, H_TYPE, ref str);
                            }
                        }
                    }
            		// An empty builder, for example after a failed type lookup, returns false
            		// instead of writing an empty file.
            		if (str != null && str.Length > 0)
                        return Helper.WriteDataToFiles(FILE_PATH, str.ToString(), 1255);
                    return false;
                }
            }
            catch (Exception ee)
            {
                Helper.WriteLog(ee.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Appends one field of T_ZERO to S_B. A string or primitive becomes its ToString value
        /// formatted to the attribute's Size. The LocalFloors[] field expands into each element's
        /// attributed fields in order, each formatted to its own Size. Unattributed fields, other
        /// arrays and other types add nothing.
        /// </summary>
        private void GetWriteTecrotShitaZeroData(TecrotShitaZeroInfo_4_2 T_ZERO, FieldInfo NEXT_FIELD, Assembly H_ASS, Type H_TYPE, ref StringBuilder S_B)
        {
            Type T_T = Serializer.GetFieldType(NEXT_FIELD);
            object[] sAttr = NEXT_FIELD.GetCustomAttributes(typeof(StructElementAttribute), false);
            if (sAttr != null)
            {
                foreach (Attribute attr in sAttr)
                {
                    StructElementAttribute E = attr as StructElementAttribute;
                    if (E == null)
                        continue;
                    if (T_T == typeof(string) || T_T.IsPrimitive)
                    {
                        S_B.Append(Helper.GetFormatData(NEXT_FIELD.GetValue(T_ZERO).ToString(), E.Size, true, true));
                    }
                    else
                    {
                        if (T_T.IsArray)
                        {
                            Type Arr_Field_Type = Serializer.GetFieldType(NEXT_FIELD);
                            if (Arr_Field_Type == typeof(LocalFloors[]))
                            {
                                for (int i = 0; i < T_ZERO.local_floors.Length; i++)
                                {
                                    FieldInfo[] Fs = T_ZERO.local_floors[i].GetType().GetFields();
                                    foreach (FieldInfo fi in Fs)
                                    {
                                        Type FT = Serializer.GetFieldType(fi);
                                        object[] Attrs = fi.GetCustomAttributes(typeof(StructElementAttribute), false);
                                        if (Attrs != null && Attrs.Length > 0)
                                        {
                                            foreach (Attribute Attr in Attrs)
                                            {
                                                StructElementAttribute El = Attr as StructElementAttribute;
                                                if (El == null) continue;
                                                S_B.Append(Helper.GetFormatData(fi.GetValue(T_ZERO.local_floors[i]).ToString(), El.Size, true, true));
                                            }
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
        /// Parses each non-blank line of FILE_PATH, read with the serializer's encoding, and
        /// returns the object built from the last line, so only the final record survives. An empty
        /// file gives null, and an exception is logged and gives null.
        /// </summary>
        public TecrotShitaZeroInfo_4_2 GET_TECROT_SHITA_ZERO()
        {
            if (string.IsNullOrEmpty(FILE_PATH)) return null;
            Type H_TYPE = null;
            Assembly H_ASS = DataAccess.GetAssemblyTypeTecrotShitaZero(out H_TYPE);
            object T_ZERO_OBJ = null;
            if (H_ASS != null && H_TYPE != null)
            {
                try
                {
                    IEnumerable<string> NEXT_RECORDs = File.ReadAllLines(FILE_PATH, System.Text.Encoding.GetEncoding(StructSerializer.Serializer.encoding)).Where(line => !string.IsNullOrWhiteSpace(line));
                    foreach (string line in NEXT_RECORDs)
                    {
                        T_ZERO_OBJ = TecrotShitaZeroTypes(line.ToString(), H_TYPE);
                        // Resetting the offset after each line stops a leftover LocalFloors
                        // position from shifting the next line's top-level reads.
                        INDEX_POSITION = -1;
                    }
                    return (TecrotShitaZeroInfo_4_2)T_ZERO_OBJ;
                }
                catch (Exception ee)
                {
                    PelbeRo.Helper.WriteLog(ee.Message);
                    return null;
                }
            }
            return null;
        }
        /// <summary>
        /// Fills O, or a new instance of T, from the fixed-width Line by walking T's public fields
        /// except "header". It recurses for each LocalFloors element, passing the same Line and the
        /// element as O. When Line is empty, T is null or T is not a class, it returns O as passed,
        /// which may be null.
        /// </summary>
        private object TecrotShitaZeroTypes(string Line, System.Type T, object O = null)
        {
            if (!string.IsNullOrEmpty(Line) && T != null && T.IsClass)
            {
                System.Reflection.FieldInfo[] FIELDs = T.GetFields();
                char[] c_line = Line.ToCharArray();
                Type NEXT_FIELD_TYPE = null;
                if (O == null)
                    O = Activator.CreateInstance(T);
                for (int i = 0; i < FIELDs.Length; i++)
                {
                    if (FIELDs[i].Name == "header") continue;
                    if (FIELDs[i].MemberType != System.Reflection.MemberTypes.Field)
                        continue;
                    NEXT_FIELD_TYPE = Serializer.GetFieldType(FIELDs[i]);
                    object[] sAttr = FIELDs[i].GetCustomAttributes(typeof(StructElementAttribute), false);
                    if(sAttr != null && sAttr.Length > 0)
                    {
                        StructElementAttribute er = null;
                        foreach (Attribute attr in sAttr)
                        {
                            // When a field has several StructElementAttribute entries, the last
                            // one is used.
                            er = attr as StructElementAttribute;
                        }
                        if (NEXT_FIELD_TYPE.IsArray)
                        {
                            if(NEXT_FIELD_TYPE == typeof(LocalFloors[]))
                            {
                                if (O != null && O.GetType() == typeof(Model.TecrotShitaZeroInfo_4_2))
                                {
                                    // The array length comes from the already populated no_entries
                                    // field, so no_entries must come before local_floors in
                                    // GetFields order. A value of zero gives an empty array.
                                    System.Array Arr = System.Array.CreateInstance(NEXT_FIELD_TYPE.GetElementType(), Convert.ToInt32(O.GetType().GetField("no_entries").GetValue(O)));
                                    FIELDs[i].SetValue(O, Arr);
                                    for (int j = 0; j < Arr.Length; j++)
                                    {
                                        object ELEMENT = NEXT_FIELD_TYPE.GetElementType().GetConstructor(System.Type.EmptyTypes).Invoke(new object[] { });
                                        // Element 0 gets offset 0, so its fields go through
                                        // SetObjectData; later elements start at Position +
                                        // j*Size. With Position 40 and Size 12, j=1 starts at 52
                                        // and j=2 at 64.
                                        INDEX_POSITION = j * er.Size > 0 ? j * er.Size + er.Position : 0;
                                        TecrotShitaZeroTypes(Line, ELEMENT.GetType(), ELEMENT);
                                        Arr.SetValue(ELEMENT, j);
                                    }
                                
				                }

                            }
                        }
                        else if(NEXT_FIELD_TYPE.IsPrimitive || NEXT_FIELD_TYPE == typeof(string))
                        {
                            // A positive offset reads the field there and then advances by the
                            // field's Size, so an element's fields are read back to back. After
                            // the array, any later top-level primitive fields in the same object
                            // also continue from that running offset.
                            if (INDEX_POSITION > 0)
                            {
                                Serializer.SetObjectDataByPosition(c_line, NEXT_FIELD_TYPE, O, er, ref FIELDs[i], INDEX_POSITION);
                                INDEX_POSITION += er.Size;
                            }
                            else
                                Serializer.SetObjectData(c_line, NEXT_FIELD_TYPE, O, er, ref FIELDs[i], 0);
                        }
                    }
                }
            }
            return O;
        }
    }
}
