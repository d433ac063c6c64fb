/*
 * Reads, parses and writes one fixed-width text record: an entry count, an update date and an
 * array of Model.ParmData entries, each with nested string and Ipay_defs arrays. Every file
 * operation goes through the instance field FILE_PATH. The public methods set it first, either
 * from a caller-supplied file or directory or from the configured name joined to the working
 * directory; the private parsers then read whatever value it holds. Conversion uses one of two
 * approaches: GenericData driven by the layout type from DataAccess.CreateParamSolekManpik, or the
 * hand-written reflection code here, which walks StructElementAttribute positions and sizes and
 * maps field names to model members in switch statements. Both write methods first load the
 * current record and rewrite the file only when nothing could be loaded or CompareTo on the loaded
 * copy returns a positive value. Most failures are logged through Helper.WriteLog and turned into
 * null or false results instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DALFactory;
using IDAL;
using System.Reflection;
using System.Collections;
using PelbeRo;
using StructSerializer;

namespace FileReadWriterDAL
{
    /// <summary>
    /// Instances hold state: the path chosen by one call stays in FILE_PATH and is what the private
    /// parsing methods use, so calls that take no FP can depend on an earlier call.
    /// </summary>
    public class ParamSolekManpik : IParamSolekManpik
    {
        /// <summary>
        /// Current target file. The constructor sets it from the EVMSolecPath setting; GetFilePath,
        /// GetParamSolekManpik1 and Helper.GetfullPath replace it during calls. It is left
        /// unchanged when GetFilePath matches none of its cases.
        /// </summary>
        private string FILE_PATH;
        /// <summary>
        /// Configured path, copied once in the constructor. Its file-name part is appended when a
        /// caller passes a directory instead of a file.
        /// </summary>
        private readonly string FILE_NAME;
        /// <summary>
        /// Working directory setting, handed to Helper.GetfullPath together with FILE_NAME whenever
        /// no FP is given.
        /// </summary>
        private string WD;
        /// <summary>
        /// Field-indexed result of GetParamSolekManpikTypes. Slot 1 is read back while the same
        /// call builds the entry array, so the count must already be stored there by then.
        /// </summary>
        private volatile object[] Resp = null;
        /// <summary>
        /// A missing key simply gives null from AppSettings. The catch blocks cover the
        /// configuration system itself failing and leave the value null, so later calls report a
        /// missing path instead of construction failing.
        /// </summary>
        public ParamSolekManpik()
        {
            try
            {
                this.FILE_PATH = System.Configuration.ConfigurationManager.AppSettings["EVMSolecPath"];
            }
            catch
            {
                this.FILE_PATH = null;
            }
            try
            {
                this.WD = System.Configuration.ConfigurationManager.AppSettings["WorkingDirectory"];
            }
            catch
            {
                this.WD = null;
            }
            // FILE_NAME keeps this configured value even after FILE_PATH is reassigned by later
            // calls.
            FILE_NAME = FILE_PATH;
        }

        /// <summary>
        /// Reader built on GenericData.GET_OBJECT. FP may name a file or a directory; without FP
        /// the configured name is resolved against WD. Returns null with Err set to the not-found
        /// message when no path results; otherwise Err carries what GET_OBJECT reports. The
        /// returned object gets an empty header.
        /// </summary>
        public Model.ParamSolekManpikInfo GetParamSolekManpik(out string Err, string FP = null)
        {
            Err = "";
            if (FP != null)
            {
                try
                {
                    // GetFilePath resets Err to empty and may leave FILE_PATH as it was, for
                    // example when FP is an empty string.
                    GetFilePath(FP, out Err);
                }
                catch (Exception e) 
                {
                    Err = e.Message; 
                    // Clearing the path sends control into the check below, which replaces the
                    // exception message in Err with the not-found message.
                    FILE_PATH = null; 
                }
            }
            else
            {
                // Recomputed on each call without FP, which discards any path chosen by an earlier
                // call that passed FP.
                this.FILE_PATH = Helper.GetfullPath(this.FILE_NAME, this.WD);
            }
            if (string.IsNullOrEmpty(this.FILE_PATH))
            {
                Err = "ERROR: Path to File not found...";
                return null;
            }
            // A new, empty HeaderInfo. This method does not read the header from the file;
            // GetParamSolekManpik1 does that through Header.GetHeader.
            Model.HeaderInfo H_NAGISH = new Model.HeaderInfo();
            GenericData GD = new GenericData();
            Type ParmSolekATT = null;
            // Only the out parameter matters here: it receives the layout type that drives
            // GET_OBJECT. When it comes back null, the method returns null with Err still empty.
            DataAccess.CreateParamSolekManpik(out ParmSolekATT);
            if (string.IsNullOrEmpty(this.FILE_PATH) || ParmSolekATT == null)
                return null;
            // GET_OBJECT reads FILE_PATH itself and overwrites Err with its own outcome.
            Model.ParamSolekManpikInfo R = GD.GET_OBJECT<Model.ParamSolekManpikInfo>(ParmSolekATT, this.FILE_PATH, out Err);
            if (R != null && H_NAGISH != null)
            {
                R.header = H_NAGISH;
                return R;
            }
            // Reached when GET_OBJECT produced nothing; Err holds whatever GET_OBJECT set.
            return null;
        }

        /// <summary>
        /// Sets FILE_PATH from FP. A path that does not exist, or whose attributes cannot be read,
        /// is used as given, and so is an existing non-directory with a file-name part. An existing
        /// directory gets the file-name part of FILE_NAME appended: FP D:\in (a directory) with
        /// FILE_NAME conf\solek.dat gives D:\in\solek.dat. An empty FP, or a directory when
        /// FILE_NAME has no file name, leaves FILE_PATH untouched.
        /// </summary>
        private void GetFilePath(string FP, out string Err)
        {
            Err = "";
            if (!string.IsNullOrEmpty(FP))
            {
                // Nullable, so a failed lookup can be told apart from a real attribute set in the
                // test below.
                FileAttributes? attr;
                try
                {
                    // File.GetAttributes throws for a path that is not on disk; the resulting null
                    // lets a file that does not exist yet be targeted directly.
                    attr = File.GetAttributes(FP);
                }
                catch (Exception)
                {
                    attr = null;
                }
                
                // Also accepts a missing path that ends in a separator, because the null test
                // comes first.
                if (attr == null || 
                    ((attr & FileAttributes.Directory) != FileAttributes.Directory && 
                    !string.IsNullOrEmpty(Path.GetFileName(FP))))
                {
                    FILE_PATH = FP;
                }
                else
                {
                    // attr cannot be null here, because the null case took the first branch.
                    if ((attr & FileAttributes.Directory) == FileAttributes.Directory &&
                        !string.IsNullOrEmpty(FILE_NAME) &&
                        !string.IsNullOrEmpty(Path.GetFileName(FILE_NAME)))
                    {
                        FILE_PATH = Path.Combine(FP, Path.GetFileName(FILE_NAME));
                    }
                }
            }
        }

        /// <summary>
        /// Reader built on the hand-written parser. FP is used verbatim, without directory
        /// resolution; without FP, FILE_PATH keeps whatever an earlier call left. Returns a result
        /// only when both the header read from the file and the body parse succeed. Err reflects
        /// only the header read, since body failures are logged instead.
        /// </summary>
        public Model.ParamSolekManpikInfo GetParamSolekManpik1(out string Err, string FP = null)
        {
            Err = "";
            if (FP != null)
                this.FILE_PATH = FP;
            Header HDR = new Header();
            Model.HeaderInfo H_NAGISH = HDR.GetHeader(this.FILE_PATH, out Err);
            // Parses FILE_PATH as set above, line by line through GetParamSolekManpikTypes1; only
            // the last non-blank line's result comes back.
            Model.ParamSolekManpikInfo R = GET_PARAMS_SOLEK_MANPIK();
            if (R != null && H_NAGISH != null)
            {
                R.header = H_NAGISH;
                return R;
            }
            return null;
        }

        /// <summary>
        /// Writer built on GenericData. Returns true when nothing needs writing, the writer's
        /// result when it writes, and false when the layout type or path is missing or any
        /// exception occurs (logged).
        /// </summary>
        public bool WriteChangesToParamSolekManpik(Model.ParamSolekManpikInfo paramSolekManpik, string FP = null)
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
                        // The rethrown exception reaches the outer catch, which logs it and
                        // returns false.
                        throw;
                    }
                }
                else
                {
                    this.FILE_PATH = Helper.GetfullPath(this.FILE_NAME, this.WD);
                }
                if (string.IsNullOrEmpty(this.FILE_PATH))
                {
                    // Caught by the handler below, so the caller sees false and the message goes
                    // to the log.
                    throw new ApplicationException("ERROR: Path to File not found...");
                }
                // Passing FILE_PATH back as FP runs it through GetFilePath again. A resolved file
                // path, existing or not, maps to itself, so the read and the later write hit the
                // same file. A missing or unreadable file yields null, which counts as needing a
                // write.
                Model.ParamSolekManpikInfo IPARM_OLD = GetParamSolekManpik(out Err, FILE_PATH);
                // The file is left alone when the loaded copy's CompareTo returns zero or less;
                // control then falls through to return true.
                if (IPARM_OLD == null || IPARM_OLD.CompareTo(paramSolekManpik) > 0)
                {
                    Type ImanpikTYPE = null;
                    // Fetches the layout type again for the writer, independent of the one used by
                    // the read above.
                    Assembly A_Manpik = DataAccess.CreateParamSolekManpik(out ImanpikTYPE);
                    GenericData GD = new GenericData();
                    // The path is checked again because the read above can change FILE_PATH. The
                    // "N" flag is passed through as given.
                    if (ImanpikTYPE != null && !string.IsNullOrEmpty(this.FILE_PATH))
                        return GD.WriteToGenericObject<Model.ParamSolekManpikInfo>(paramSolekManpik, ImanpikTYPE, this.FILE_PATH, "N");
                    return false;
                }
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
                return false;
            }
            // Reached only when the stored record did not call for a rewrite.
            return true;
        }

        /// <summary>
        /// Parses an in-memory record instead of a file, passing IS_TANDEM through to
        /// GET_OBJECT_DATA unchanged. Returns null for null or whitespace input, a missing layout
        /// type, or a parse exception (logged). Does not touch FILE_PATH.
        /// </summary>
        public Model.ParamSolekManpikInfo GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA))
                return null;
            Model.HeaderInfo H_NAGISH = new Model.HeaderInfo();
            GenericData GD = new GenericData();
            Type ImanpikTYPE = null;
            Model.ParamSolekManpikInfo R = null;
            DataAccess.CreateParamSolekManpik(out ImanpikTYPE);
            if (ImanpikTYPE == null)
                return null;
            try
            {
                // The whole string becomes the character buffer that the positions in the layout
                // attributes index into.
                R = GD.GET_OBJECT_DATA<Model.ParamSolekManpikInfo>(ImanpikTYPE, DATA.ToCharArray(), IS_TANDEM);
                if (R != null && H_NAGISH != null)
                {
                    // Attaches the same empty header placeholder as the file reader does.
                    R.header = H_NAGISH;
                }
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
            }
            return R;
        }

        /// <summary>
        /// Inverse of GetObject: renders d to its record text using the same layout type and the
        /// "N" flag. Returns null when the type is missing or rendering throws (logged).
        /// </summary>
        public string GetDataFromObject(Model.ParamSolekManpikInfo d)
        {
            try
            {
                Type ImanpikTYPE = null;
                Assembly A_Manpik = DataAccess.CreateParamSolekManpik(out ImanpikTYPE);
                GenericData GD = new GenericData();
                if (ImanpikTYPE != null)
                {
                    return GD.GetFromoGenericObject<Model.ParamSolekManpikInfo>(d, ImanpikTYPE, "N");
                }
                return null;
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Writer built on StringBuilder. It always targets the configured path, because its
        /// initial read passes no FP. A null record returns false. It uses the same CompareTo gate
        /// as WriteChangesToParamSolekManpik, then concatenates the header and field texts and
        /// writes them in one call.
        /// </summary>
        public bool WriteChangesToParamSolekManpik1(Model.ParamSolekManpikInfo paramSolekManpik)
        {
            if (paramSolekManpik == null)
                return false;
            try
            {
                string Err = "";
                // Besides loading the old record, this resets FILE_PATH to the configured name
                // resolved against WD, and the emptiness check below tests that value.
                Model.ParamSolekManpikInfo IPARM_OLD = GetParamSolekManpik(out Err);
                if (IPARM_OLD == null || IPARM_OLD.CompareTo(paramSolekManpik) > 0)
                {
                    if (string.IsNullOrEmpty(this.FILE_PATH))
                        return false;
                    Type ImanpikTYPE = null;
                    Assembly A_Manpik = DataAccess.CreateParamSolekManpik(out ImanpikTYPE);
                    StringBuilder SB = new StringBuilder();
                    if (ImanpikTYPE != null && A_Manpik != null)
                    {
                        // Text is appended in the order GetFields returns the fields;
                        // StructElementAttribute positions are not used for placement, so that
                        // order must match the record layout.
                        FieldInfo[] FIS = ImanpikTYPE.GetFields();
                        foreach (FieldInfo NEXT_FIELD in FIS)
                        {
                            // The header goes through Header.GetWriteHeaderData at whatever point
                            // the header field appears in the field order.
                            if (NEXT_FIELD.Name == "header")
                            {
                                Header HDR = new Header();
                                HDR.GetWriteHeaderData(paramSolekManpik.header, ref SB);
                            }
                            else
                            {
                                GetWriteParamSolekManpikData(paramSolekManpik, NEXT_FIELD, A_Manpik, ImanpikTYPE, ref SB);
                            }

                        }
                        // An empty builder, for example when no field produced text, ends in false
                        // without touching the file.
                        if (SB != null && SB.Length > 0)
                        {
                            // Writes the whole record in one call; its result becomes the method's
                            // result.
                            return PelbeRo.Helper.WriteDataToFiles(this.FILE_PATH, SB.ToString(), 1255);
                        }
                    }
                    return false;
                }
                // No write was needed, which is reported as success.
                return true;
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Appends the text of one top-level field to S_B. String and primitive fields take the
        /// value from GetParamSolekManpikByName, formatted to the attribute's Size. A
        /// Model.ParmData[] field writes every entry, field by field. Other field types add
        /// nothing. A null parmData array throws here, and the caller's handler turns that into
        /// false.
        /// </summary>
        private void GetWriteParamSolekManpikData(Model.ParamSolekManpikInfo paramSolekManpik, FieldInfo NEXT_FIELD, Assembly H_ASS, Type H_TYPE, ref StringBuilder S_B)
        {
            Type entityType = Serializer.GetFieldType(NEXT_FIELD);
            // The attribute-type filter means every cast below succeeds; a field carrying several
            // such attributes is appended once per attribute.
            object[] attrs = NEXT_FIELD.GetCustomAttributes(typeof(StructElementAttribute), false);
            if (attrs != null)
            {
                string FieldName = NEXT_FIELD.Name;
                foreach (Attribute attr in attrs)
                {
                    StructElementAttribute WorkAtt = attr as StructElementAttribute;
                    if (WorkAtt == null)
                        continue;
                    else
                    {
                        if (entityType == typeof(string) || entityType.IsPrimitive)
                        {
                            int startIndex = WorkAtt.Position;
                            int arr_length = WorkAtt.Size;
                            // GetFormatData gets the attribute's Size as the width plus two true
                            // flags. For a name with no case in GetParamSolekManpikByName, the
                            // value passed is null.
                            S_B.Append(Helper.GetFormatData(GetParamSolekManpikByName(paramSolekManpik, NEXT_FIELD.Name),
                                arr_length, true, true));
                        }
                        else if (entityType.IsArray)
                        {
                            // Only the exact Model.ParmData[] type matches, so the reflected
                            // layout type must declare the entry array with that element type.
                            if (entityType == typeof(Model.ParmData[]))
                            {
                                // The number of entries written comes from the array's actual
                                // length, not from No_entries.
                                for (int i = 0; i < paramSolekManpik.parmData.Length; i++)
                                {

                                    // Reflects over the entry's runtime model type, so its field
                                    // names are the ones matched by GetParamParmDataByName.
                                    Type T_TYPE = paramSolekManpik.parmData[i].GetType();
                                    if (T_TYPE != null)
                                    {
                                        FieldInfo[] FIS = T_TYPE.GetFields();
                                        foreach (FieldInfo NEXT_FIELD1 in FIS)
                                        {
                                            entityType = Serializer.GetFieldType(NEXT_FIELD1);
                                            object[] attrs1 = NEXT_FIELD1.GetCustomAttributes(typeof(StructElementAttribute), false);
                                            FieldName = NEXT_FIELD1.Name;
                                            foreach (Attribute attr1 in attrs1)
                                            {
                                                StructElementAttribute WorkAtt1 = attr1 as StructElementAttribute;
                                                if (WorkAtt1 == null)
                                                    continue;
                                                else
                                                {
                                                    if (entityType.IsArray)
                                                    {
                                                        // Ipay_defs arrays get no width because
                                                        // IpayDefsToString sizes each sub-field itself.
                                                        // Other arrays, such as gift_list_def, pass Size on
                                                        // as the per-element length for
                                                        // Serializer.GetArrToString.
                                                        if (entityType == typeof(Model.Ipay_defs[]))
                                                            S_B.Append(GetParamParmDataByName(paramSolekManpik.parmData[i], NEXT_FIELD1.Name));
                                                        else
                                                            S_B.Append(GetParamParmDataByName(paramSolekManpik.parmData[i], NEXT_FIELD1.Name, WorkAtt1.Size));
                                                    }
                                                    else
                                                    {
                                                        // Scalar entry fields are formatted to the
                                                        // attribute's Size; names with no case in
                                                        // GetParamParmDataByName yield null text.
                                                        S_B.Append(Helper.GetFormatData(GetParamParmDataByName(paramSolekManpik.parmData[i], NEXT_FIELD1.Name),
                                                            WorkAtt1.Size, true, true));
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
            }
        }

        /// <summary>
        /// Recursive parser that fills O, or a new instance of T, from one record line.
        /// INDEX_POSITION is the offset of the current nested element within the line and is passed
        /// to Serializer.SetObjectData for each scalar field. Returns null for an empty line, a
        /// null T or a non-class T; otherwise it returns O.
        /// </summary>
        private object GetParamSolekManpikTypes1(string Line, Type T, object O = null, int INDEX_POSITION = 0)
        {
            if (string.IsNullOrEmpty(Line) || T == null)
                return null;
            if (!T.IsClass)
                return null;
            
            string DATA = "";

            FieldInfo[] FIS = T.GetFields();
            char[] Buffer = Line.ToCharArray();
            Type T_TYPE = null;
            // Top-level calls pass null; recursive calls pass the element already constructed and
            // stored in its parent array.
            if (O == null)
            {
                O = Activator.CreateInstance(T);
            }
            for (int f = 0; f < FIS.Length; f++)
            {
                // The header is read separately by Header, so it is not part of this body layout.
                if (FIS[f].Name == "header")
                    continue;
                if (FIS[f].MemberType != MemberTypes.Field)
                    continue;
                T_TYPE = Serializer.GetFieldType(FIS[f]);
                object[] attrs = FIS[f].GetCustomAttributes(typeof(StructElementAttribute), false);
                if (attrs != null && attrs.Length > 0)
                {
                    // After the loop, WorkAtt holds the last attribute; the filter on
                    // GetCustomAttributes guarantees each cast is non-null.
                    StructElementAttribute WorkAtt = null;
                    foreach (Attribute attr in attrs)
                    {
                        WorkAtt = attr as StructElementAttribute;
                        if (WorkAtt == null)
                            continue;
                    }

                    if (T_TYPE.IsArray)
                    {
                        int arrElmSize = 0; 
                        // Arrays of primitive, string or enum elements: Occurs slices of
                        // arrElmSize characters each, read back to back starting at the
                        // attribute's Position. For example, Occurs 3 reads at Position, Position
                        // + size and Position + 2 * size.
                        if (T_TYPE.GetElementType().IsPrimitive ||
                            T_TYPE.GetElementType() == typeof(string) ||
                            T_TYPE.GetElementType().IsEnum )
                        {
                            arrElmSize = Serializer.GetSizeOfArrayEntity(WorkAtt.Occurs, WorkAtt.Size);
                            Array Result = Array.CreateInstance(T_TYPE.GetElementType(), WorkAtt.Occurs);
                            int index_position = WorkAtt.Position;
                            for (int i = 0; i < WorkAtt.Occurs; i++)
                            {
                                Result.SetValue(Serializer.GetEnurableData(Buffer, index_position, arrElmSize), i);
                                index_position += arrElmSize;
                            }
                            FIS[f].SetValue(O, Result);
                        }
                        else
                        {
                            if (O != null)
                            {
                                // At the top level, the entry count comes from No_entries already
                                // set on O. That field must therefore come before the array in the
                                // GetFields order; if it does not, the count is still its default
                                // 0 and the array is empty.
                                if (O.GetType() == typeof(Model.ParamSolekManpikInfo))
                                { 
                                    Array Result = Array.CreateInstance(T_TYPE.GetElementType(), System.Convert.ToInt32(
                                       O.GetType().GetField("No_entries").GetValue(O)));
                                    // The array is attached before its elements are filled, so O
                                    // already references it while the recursion runs.
                                    FIS[f].SetValue(O, Result);
                                    for (int i = 0; i < Result.Length; i++)
                                    {
                                        // The element type needs a public parameterless
                                        // constructor; otherwise GetConstructor returns null and
                                        // this call throws.
                                        object cl = T_TYPE.GetElementType().GetConstructor(Type.EmptyTypes).Invoke(new object[] { });
                                        // Entry offsets step by the attribute's Size: with Size
                                        // 250, entry 0 starts at 0 and entry 3 at 750.
                                        INDEX_POSITION = i * WorkAtt.Size;
                                        // The recursion fills cl in place, so its return value is
                                        // not needed.
                                        GetParamSolekManpikTypes1(Line, cl.GetType(), cl, INDEX_POSITION);
                                        Result.SetValue(cl, i);
                                    }
                                }
                                else
                                {
                                    // Nested class arrays, such as those inside an entry, have
                                    // Occurs elements. Each element's offset is the parent's
                                    // INDEX_POSITION plus i times the element size that
                                    // Serializer.GetSizeOfArrayEntity computes.
                                    int arrElmSize1 = Serializer.GetSizeOfArrayEntity(WorkAtt.Occurs, WorkAtt.Size);
                                    Array Result = Array.CreateInstance(T_TYPE.GetElementType(), WorkAtt.Occurs);
                                    FIS[f].SetValue(O, Result);
                                    for (int i = 0; i < Result.Length; i++)
                                    {
                                        object cl = T_TYPE.GetElementType().GetConstructor(Type.EmptyTypes).Invoke(new object[] { });
                                        int index_position1 = INDEX_POSITION + i * arrElmSize1;
                                        GetParamSolekManpikTypes1(Line, cl.GetType(), cl, index_position1);
                                        Result.SetValue(cl, i);
                                    }
                                }
                                
                            }
                        }
                    }
                    else
                    {
                        // Scalars that are neither primitive nor string, and non-array class
                        // fields, are not set by this method.
                        if (!T_TYPE.IsPrimitive && T_TYPE != typeof(string))
                        {
                            continue; 
                        }
                        else
                        {
                            // An offset of zero or less is passed as 0; otherwise both calls are
                            // the same.
                            if (INDEX_POSITION > 0)
                            {
                                DATA = Serializer.SetObjectData(Buffer, T_TYPE, O, WorkAtt, ref FIS[f], INDEX_POSITION);
                            }
                            else
                                DATA = Serializer.SetObjectData(Buffer, T_TYPE, O, WorkAtt, ref FIS[f], 0);
                        }     
                    }
                }
                
            }
            return O;
        }

        /// <summary>
        /// Flat parser that returns one slot per field of T, in GetFields order. Scalar slots hold
        /// the text slices returned by Serializer.GetEnurableData; the entry-array slot holds a
        /// Model.ParmData[]. The header slot and slots for fields without attributes stay null.
        /// Returns null for an empty line, a null T or a non-class T.
        /// </summary>
        private object[] GetParamSolekManpikTypes(string Line, Type T)
        {
            if (string.IsNullOrEmpty(Line) || T == null)
                return null;
            if (!T.IsClass)
                return null;
            FieldInfo[] FIS = T.GetFields();
            char[] Buffer = Line.ToCharArray();
            // A new array per call, so arrays returned by earlier calls keep their contents after
            // Resp is reassigned.
            Resp = new object[FIS.Length];
            int i = -1;
            Type T_TYPE = null;
            foreach (FieldInfo fld in FIS)
            {
                // The index is advanced before any skip, so slot index always equals field index.
                i++;
                if (fld.Name == "header")
                    continue;
                if (fld.MemberType != MemberTypes.Field && fld.MemberType != MemberTypes.Property)
                    continue;
                T_TYPE = Serializer.GetFieldType(fld);
                object[] attrs = fld.GetCustomAttributes(typeof(StructElementAttribute), false);
                if (attrs != null && attrs.Length > 0)
                {
                    string FieldName = fld.Name;
                    foreach (Attribute attr in attrs)
                    {
                        StructElementAttribute WorkAtt = attr as StructElementAttribute;
                        if (WorkAtt == null)
                            continue;
                        else if (T_TYPE == typeof(string) || T_TYPE.IsPrimitive)
                        {
                            // Text of Size characters starting at the attribute's Position.
                            Resp[i] = Serializer.GetEnurableData(Buffer, WorkAtt.Position, WorkAtt.Size);
                        }
                        else if (T_TYPE.IsArray && !T_TYPE.IsClass)
                        {
                            int arrElmSize = Serializer.GetSizeOfArrayEntity(WorkAtt.Occurs, WorkAtt.Size);
                            int index_position = WorkAtt.Position;
                            for (int j = 0; j < WorkAtt.Occurs; j++)
                            {
                                Resp[i] = Serializer.GetEnurableData(Buffer, index_position, arrElmSize);
                                index_position += arrElmSize;
                            }
                        }
                        else if (T_TYPE.IsArray && T_TYPE.IsClass)
                        {
                            // Serializer.GetLoopPosition turns entry number k and the entry size
                            // into that entry's starting offset, which is added to every field
                            // position inside the entry.
                            Func<int, int, int> get_tek_pos = Serializer.GetLoopPosition;
                            int arrElmSize = WorkAtt.Size;
                            // The entry layout comes from DataAccess.CreateParams; its field names
                            // are the ones SetObjectData matches.
                            Type ParmDataType = DataAccess.CreateParams();
                            // The count is read from slot 1, so that slot must hold the entry
                            // count and be parsed before this field. Convert.ToInt32 parses the
                            // text with surrounding whitespace allowed, so "  5" gives 5;
                            // non-numeric text throws and ends the whole parse in the caller's
                            // handler.
                            Array ParmDt = Array.CreateInstance(T_TYPE.GetElementType(), System.Convert.ToInt32(Resp[1]));
                            for (int k = 0; k < System.Convert.ToInt32(Resp[1]); k++)
                            {
                                // When CreateParams yields no type, the array keeps its full
                                // length but every entry stays null.
                                if (ParmDataType != null)
                                {
                                    Model.ParmData PRM = new Model.ParmData();
                                    FieldInfo[] FIS1 = ParmDataType.GetFields();
                                    foreach (FieldInfo NEXT_FIELD in FIS1)
                                    {
                                        if (NEXT_FIELD.MemberType != MemberTypes.Field && 
                                            NEXT_FIELD.MemberType != MemberTypes.Property)
                                            continue;
                                        T_TYPE = Serializer.GetFieldType(NEXT_FIELD);
                                        object[] attrs1 = NEXT_FIELD.GetCustomAttributes(typeof(StructElementAttribute), false);
                                        if (attrs1 != null && attrs1.Length > 0)
                                        {
                                            FieldName = NEXT_FIELD.Name;
                                            foreach (Attribute attr1 in attrs1)
                                            {
                                                StructElementAttribute WorkAtt1 = attr1 as StructElementAttribute;
                                                if (WorkAtt1 == null)
                                                    continue;
                                                else if (T_TYPE == typeof(string) || T_TYPE.IsPrimitive)
                                                {
                                                    // A field with Position p and Size s in entry k is
                                                    // read from p plus the GetLoopPosition offset for k,
                                                    // and stored by name through SetObjectData.
                                                    SetObjectData(NEXT_FIELD.Name, 
                                                        Serializer.GetEnurableData(Buffer, WorkAtt1.Position + get_tek_pos(k, arrElmSize), WorkAtt1.Size), ref PRM);
                                                }
                                                else if (T_TYPE.IsArray)
                                                {
                                                    // Every string[] field of an entry is stored in
                                                    // gift_list_def, as Occurs slices of the element
                                                    // size.
                                                    if (T_TYPE == typeof(string[]))
                                                    {
                                                        int arrElmSize1 = Serializer.GetSizeOfArrayEntity(WorkAtt1.Occurs, WorkAtt1.Size);
                                                        int index_position = WorkAtt1.Position + get_tek_pos(k, arrElmSize);
                                                        PRM.gift_list_def = new string[WorkAtt1.Occurs];
                                                        for (int j = 0; j < WorkAtt1.Occurs; j++)
                                                        {
                                                            PRM.gift_list_def[j] = Serializer.GetEnurableData(Buffer, index_position, arrElmSize1);
                                                            index_position += arrElmSize1;
                                                        }
                                                    }
                                                    else if (T_TYPE.IsClass)
                                                    {
                                                        // The element type is looked up by name through
                                                        // Helper.GetNameOfInstance and
                                                        // DataAccess.CreateType; its fields set the read
                                                        // order for each element.
                                                        Type T_DEFS = 
                                                            DataAccess.CreateType(
                                                            Helper.GetNameOfInstance(T_TYPE.Name));
                                                        PRM.ipay_defs = new Model.Ipay_defs[WorkAtt1.Occurs];
                                                        // index_position is passed by ref to
                                                        // Serializer.GetEntityData, which moves it forward,
                                                        // so fields and elements are read back to back from
                                                        // the entry's starting offset.
                                                        int index_position = WorkAtt1.Position + get_tek_pos(k, arrElmSize);
                                                        Model.Ipay_defs IPAY = null;
                                                        Type entityType = null;
                                                        FieldInfo[] TDefsFields = T_DEFS.GetFields();
                                                        for (int j = 0; j < PRM.ipay_defs.Length; j++)
                                                        {
                                                            IPAY = new Model.Ipay_defs();
                                                            foreach (FieldInfo defNEXT_FIELD in TDefsFields)
                                                            {
                                                                // SetIpayData ignores any field name other than its
                                                                // three known ones.
                                                                SetIpayData(defNEXT_FIELD.Name,
                                                                        Serializer.GetEntityData(Buffer, ref index_position, defNEXT_FIELD, out entityType),
                                                                        ref IPAY);
                                                            }
                                                            PRM.ipay_defs[j] = IPAY;
                                                            IPAY = null;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // The entry is stored even if some of its fields failed to
                                    // convert; SetObjectData logs those and leaves the field as it
                                    // was.
                                    ParmDt.SetValue(PRM, k);
                                }

                            }
                            Resp[i] = ParmDt;
                        }
                    }
                }
            }
            
            return Resp;
        }

        /// <summary>
        /// Reads every non-blank line of FILE_PATH with the serializer's encoding and parses each
        /// into a fresh object; only the last line's object is returned. Returns null when there is
        /// no path, no layout type, no data line, or an exception (logged).
        /// </summary>
        private Model.ParamSolekManpikInfo GET_PARAMS_SOLEK_MANPIK()
        {
            if (string.IsNullOrEmpty(this.FILE_PATH))
                return null;
            Type TSolek = null;
            Assembly A_solek = DataAccess.CreateParamSolekManpik(out TSolek);
            object obj = null;
            if (A_solek != null && TSolek != null)
            {
                try
                {

                    IEnumerable<String> lineData = File.ReadAllLines(this.FILE_PATH, System.Text.Encoding.GetEncoding(StructSerializer.Serializer.encoding)).Where(line => !string.IsNullOrWhiteSpace(line));

                    foreach (string line in lineData)
                    {
                        // A null target makes GetParamSolekManpikTypes1 create a new instance for
                        // each line, so nothing carries over between lines.
                        obj = GetParamSolekManpikTypes1(line.ToString(), TSolek, null);
                    }
                    // Casting a null obj gives null when the file had no non-blank lines.
                    return (Model.ParamSolekManpikInfo)obj;
                }
                catch (Exception ex)
                {
                    Helper.WriteLog(ex.Message);
                }
            }
            return null;
        }

        /// <summary>
        /// Variant built on the flat parser. Slots 1, 2 and 3 are mapped by position to No_entries,
        /// parm_upd_date and parmData, and the header is left unset. The last non-blank line wins;
        /// the result is null when there is no path, no layout type or an exception (logged).
        /// </summary>
        private Model.ParamSolekManpikInfo GET_PARAMS_SOLEK_MANPIK1()
        {
            if (string.IsNullOrEmpty(this.FILE_PATH))
                return null;
            Type T_SOLEK = null;
            Assembly A_Solek = DataAccess.CreateParamSolekManpik(out T_SOLEK);
            Model.ParamSolekManpikInfo paramSolek = null;
            if (A_Solek != null && T_SOLEK != null)
            {
                try
                {

                    IEnumerable<String> lineData = File.ReadAllLines(this.FILE_PATH, System.Text.Encoding.GetEncoding(StructSerializer.Serializer.encoding)).Where(line => !string.IsNullOrWhiteSpace(line));
                    // The query is deferred: parsing runs during the foreach below, so its
                    // exceptions are raised inside this try.
                    var ParamSolek = from line in lineData
                                     select new { solekRecord = line, lineArray = GetParamSolekManpikTypes(line, T_SOLEK) };

                    var manpikRecords = from d in ParamSolek
                                     select new Model.ParamSolekManpikInfo
                                         {
                                             // Convert.ChangeType parses the text slices using the
                                             // current culture, so the stored date must match that
                                             // culture's format. Slot 3 already holds a
                                             // Model.ParmData[] and is returned unchanged.
                                             No_entries = (int)Convert.ChangeType(d.lineArray[1], typeof(int)),
                                             parm_upd_date = (DateTime)Convert.ChangeType(d.lineArray[2], typeof(DateTime)),
                                             parmData = (Model.ParmData[])Convert.ChangeType(d.lineArray[3], typeof(Model.ParmData[]))
                                         };
                    foreach (Model.ParamSolekManpikInfo p in manpikRecords)
                    {
                        // Copies each record into a new instance; only the copy from the last line
                        // survives the loop.
                        paramSolek = new Model.ParamSolekManpikInfo();
                        paramSolek.No_entries = p.No_entries;
                        paramSolek.parm_upd_date = p.parm_upd_date;
                        paramSolek.parmData = p.parmData;
                    }

                    return paramSolek;
                }
                catch (Exception ex)
                {
                    Helper.WriteLog(ex.Message);
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the text of one entry field, looked up by name, for the writer. gift_list_def
        /// goes through Serializer.GetArrToString with arr_length, and ipay_defs through
        /// IpayDefsToString. Returns null for an empty name, a null entry, a name with no case, or
        /// an exception such as ToString on a null string field (logged).
        /// </summary>
        private string GetParamParmDataByName(Model.ParmData paramSolekManpik, string NAME, int arr_length = 0)
        {
            if (!string.IsNullOrEmpty(NAME) && paramSolekManpik != null)
            {
                try
                {
                    switch (NAME)
                    {
                        case "manpik":
                            return paramSolekManpik.manpik.ToString();
                        case "brand":
                            return paramSolekManpik.brand.ToString();
                        case "solek":
                            return paramSolekManpik.solek.ToString();
                        case "cash_auth":
                            return paramSolekManpik.cash_auth.ToString();
                        case "cashback_auth":
                            return paramSolekManpik.cashback_auth.ToString();
                        case "comp_retailer_num":
                            return paramSolekManpik.comp_retailer_num.ToString();
                        case "telephon_company":
                            return paramSolekManpik.telephon_company.ToString();
                        case "UFL":
                            return paramSolekManpik.UFL.ToString();
                        case "floor_limit":
                            return paramSolekManpik.floor_limit.ToString();
                        case "frequency":
                            return paramSolekManpik.frequency.ToString();
                        case "foreign_curr":
                            return paramSolekManpik.foreign_curr.ToString();
                        case "payment_auth":
                            return paramSolekManpik.payment_auth.ToString();
                        case "phone_auth":
                            return paramSolekManpik.phone_auth.ToString();
                        case "debit_imm_auth":
                            return paramSolekManpik.debit_imm_auth.ToString();
                        case "top_up_units":
                            return paramSolekManpik.top_up_units.ToString();
                        case "no_transac_inq":
                            return paramSolekManpik.no_transac_inq.ToString();
                        case "small_amount_inq":
                            return paramSolekManpik.small_amount_inq.ToString();
                        case "add_on_param":
                            return paramSolekManpik.add_on_param.ToString();
                        case "indx_pay_auth":
                            return paramSolekManpik.indx_pay_auth.ToString();
                        case "offer_auth":
                            return paramSolekManpik.offer_auth.ToString();
                        case "codes_auth":
                            return paramSolekManpik.codes_auth.ToString();
                        case "deferred_auth":
                            return paramSolekManpik.deferred_auth.ToString();
                        case "ragil_auth":
                            return paramSolekManpik.ragil_auth.ToString();
                        case "refund_auth":
                            return paramSolekManpik.refund_auth.ToString();
                        case "floor_method":
                            return paramSolekManpik.floor_method.ToString();
                        case "gift_list_def":
                            // arr_length is the attribute Size that the writer passes for array
                            // fields.
                            return Serializer.GetArrToString(paramSolekManpik.gift_list_def, arr_length);
                        case "sug2_auth":
                            return paramSolekManpik.sug2_auth.ToString();
                        case "must_cvv":
                            return paramSolekManpik.must_cvv.ToString();
                        case "must_tz":
                            return paramSolekManpik.must_tz.ToString();
                        case "stnd_ordr_auth":
                            return paramSolekManpik.stnd_ordr_auth.ToString();
                        case "credit_auth":
                            return paramSolekManpik.credit_auth.ToString();
                        case "credit_min_no_pay":
                            return paramSolekManpik.credit_min_no_pay.ToString();
                        case "credit_max_no_pay":
                            return paramSolekManpik.credit_max_no_pay.ToString();
                        case "min_amount":
                            return paramSolekManpik.min_amount.ToString();
                        case "no_pause_over_floor":
                            return paramSolekManpik.no_pause_over_floor.ToString();
                        case "tip_auth":
                            return paramSolekManpik.tip_auth.ToString();
                        case "max_no_pay":
                            return paramSolekManpik.max_no_pay.ToString();
                        case "top_up_auth":
                            return paramSolekManpik.top_up_auth.ToString();
                        case "keyed_auth":
                            return paramSolekManpik.keyed_auth.ToString();
                        case "mobile_auth":
                            return paramSolekManpik.mobile_auth.ToString();
                        case "service_code_587":
                            return paramSolekManpik.service_code_587.ToString();
                        case "receipt":
                            return paramSolekManpik.receipt.ToString();
                        case "min_receipt_sum":
                            return paramSolekManpik.min_receipt_sum.ToString();
                        case "no_tran_log":
                            return paramSolekManpik.no_tran_log.ToString();
                        case "must_avs":
                            return paramSolekManpik.must_avs.ToString();
                        case "ipay_defs":
                            // The Ipay_defs text is sized by IpayDefsToString from the element
                            // type's own field sizes.
                            return IpayDefsToString(paramSolekManpik.ipay_defs);
                        case "online_only_brand":
                            return paramSolekManpik.online_only_brand.ToString();
                        case "due_date_auth":
                            return paramSolekManpik.due_date_auth.ToString();
                        case "filler":
                            return paramSolekManpik.filler.ToString();
                    }
                }
                catch (Exception ex)
                {
                    Helper.WriteLog(ex.Message);
                }
            }
            return null;
        }

        /// <summary>
        /// Renders every Ipay_defs element as three fixed-width fields, in the order code, credit
        /// terms, club check, whatever order the type declares them in. The widths come from
        /// Serializer.GetSizeOfField on the type returned by DataAccess.CreateIpay_defs. Returns an
        /// empty string for a null or empty array or a missing type.
        /// </summary>
        private string IpayDefsToString(Model.Ipay_defs[] arr)
        {
            StringBuilder sb = new StringBuilder();
            if (arr != null && arr.Length > 0)
            {
                Type ipayDef = null;
                Assembly A_ipayDef = DataAccess.CreateIpay_defs(out ipayDef);
                if (ipayDef != null && A_ipayDef != null)
                {
                    FieldInfo[] FIS = ipayDef.GetFields();
                    int Len_1 = 0, Len_2 = 0, Len_3 = 0;
                    foreach (FieldInfo NEXT_FIELD in FIS)
                    {
                        switch (NEXT_FIELD.Name)
                        {
                            case "ipay_code":
                                Len_1 = Serializer.GetSizeOfField(NEXT_FIELD);
                                break;
                            case "ipay_credit_terms":
                                Len_2 = Serializer.GetSizeOfField(NEXT_FIELD);
                                break;
                            case "moadon_check":
                                Len_3 = Serializer.GetSizeOfField(NEXT_FIELD);
                                break;
                        }
                    }
                    // All three widths must be positive; if any of the three fields is missing
                    // from the type, the whole result is empty.
                    if (Len_1 > 0 && Len_2 > 0 && Len_3 > 0)
                    {
                        for (int i = 0; i < arr.Length; i++)
                        {
                            sb.Append(Helper.GetFormatData(
                                arr[i].ipay_code.ToString(),
                                Len_1, true, true));

                            sb.Append(Helper.GetFormatData(
                                arr[i].ipay_credit_terms.ToString(),
                                Len_2, true, true));

                            sb.Append(Helper.GetFormatData(
                                arr[i].moadon_check.ToString(),
                                Len_3, true, true));
                        }
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns the text of a top-level scalar field for the writer. Only two names are matched;
        /// any other name returns null. The date uses the current culture's short date pattern.
        /// </summary>
        private string GetParamSolekManpikByName(Model.ParamSolekManpikInfo paramSolekManpik, string NAME)
        {
            if (!string.IsNullOrEmpty(NAME) && paramSolekManpik != null)
            {
                try
                {
                    switch (NAME)
                    {
                        case "No_entries":
                            return paramSolekManpik.No_entries.ToString();
                        case "parm_upd":
                            return paramSolekManpik.parm_upd_date.ToShortDateString();
                    }
                }
                catch (Exception ex)
                {
                    Helper.WriteLog(ex.Message);
                }
            }
            return null;
        }

        /// <summary>
        /// Sets one Ipay_defs field from text. Convert.ToInt32 accepts surrounding whitespace and
        /// returns 0 for null. Empty or non-numeric text throws, is logged, and leaves the field
        /// unchanged. Unknown names are ignored.
        /// </summary>
        private void SetIpayData(string NAME, string data, ref Model.Ipay_defs P_DATA)
        {
            if (!string.IsNullOrEmpty(NAME))
            {
                try
                {
                    switch (NAME)
                    {
                        case "ipay_code":
                            P_DATA.ipay_code = Convert.ToInt32(data);
                            break;
                        case "ipay_credit_terms":
                            P_DATA.ipay_credit_terms = Convert.ToInt32(data);
                            break;
                        case "moadon_check":
                            P_DATA.moadon_check = Convert.ToInt32(data);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    Helper.WriteLog(ex.Message);
                }
            }
        }

        /// <summary>
        /// Sets one entry field, named as in the DataAccess.CreateParams layout, from its text
        /// slice. Most fields become Int32. min_amount becomes Int64, while telephon_company,
        /// codes_auth and the fillers keep the raw text. A conversion failure is logged and leaves
        /// only that field unchanged, since each call handles one field.
        /// </summary>
        private void SetObjectData(string NAME, string data, ref Model.ParmData P_DATA)
        {
            if (!string.IsNullOrEmpty(NAME))
            {
                try
                {
                    switch (NAME)
                    {
                        case "manpik":
                            P_DATA.manpik = Convert.ToInt32(data);
                            break;
                        case "brand":
                            P_DATA.brand = Convert.ToInt32(data);
                            break;
                        case "solek":
                            P_DATA.solek = Convert.ToInt32(data);
                            break;
                        case "cash_auth":
                            P_DATA.cash_auth = Convert.ToInt32(data);
                            break;
                        case "cashback_auth":
                            P_DATA.cashback_auth = Convert.ToInt32(data);
                            break;
                        case "comp_retailer_num":
                            P_DATA.comp_retailer_num = Convert.ToInt32(data);
                            break;
                        case "telephon_company":
                            // Kept as raw text, including any padding.
                            P_DATA.telephon_company = data;
                            break;
                        case "UFL":
                            P_DATA.UFL = Convert.ToInt32(data);
                            break;
                        case "floor_limit":
                            P_DATA.floor_limit = Convert.ToInt32(data);
                            break;
                        case "frequency":
                            P_DATA.frequency = Convert.ToInt32(data);
                            break;
                        case "foreign_curr":
                            P_DATA.foreign_curr = Convert.ToInt32(data);
                            break;
                        case "payment_auth":
                            P_DATA.payment_auth = Convert.ToInt32(data);
                            break;
                        case "phone_auth":
                            P_DATA.phone_auth = Convert.ToInt32(data);
                            break;
                        case "debit_imm_auth":
                            P_DATA.debit_imm_auth = Convert.ToInt32(data);
                            break;
                        case "top_up_units":
                            P_DATA.top_up_units = Convert.ToInt32(data);
                            break;
                        case "filler":
                            // ToString on null text throws here; the handler below logs it.
                            P_DATA.filler = data.ToString();
                            break;
                        case "no_transac_inq":
                            P_DATA.no_transac_inq = Convert.ToInt32(data);
                            break;
                        case "small_amount_inq":
                            P_DATA.small_amount_inq = Convert.ToInt32(data);
                            break;
                        case "add_on_param":
                            P_DATA.add_on_param = Convert.ToInt32(data);
                            break;
                        case "indx_pay_auth":
                            P_DATA.indx_pay_auth = Convert.ToInt32(data);
                            break;
                        case "offer_auth":
                            P_DATA.offer_auth = Convert.ToInt32(data);
                            break;
                        case "codes_auth":
                            // Kept as raw text, not converted to a number.
                            P_DATA.codes_auth = data;
                            break;
                        case "deferred_auth":
                            P_DATA.deferred_auth = Convert.ToInt32(data);
                            break;
                        case "filler1":
                            P_DATA.filler1 = data.ToString();
                            break;
                        case "ragil_auth":
                            P_DATA.ragil_auth = Convert.ToInt32(data);
                            break;
                        case "refund_auth":
                            P_DATA.refund_auth = Convert.ToInt32(data);
                            break;
                        case "filler2":
                            P_DATA.filler2 = data.ToString();
                            break;
                        case "floor_method":
                            P_DATA.floor_method = Convert.ToInt32(data);
                            break;
                        case "sug2_auth":
                            P_DATA.sug2_auth = Convert.ToInt32(data);
                            break;
                        case "must_cvv":
                            P_DATA.must_cvv = Convert.ToInt32(data);
                            break;
                        case "must_tz":
                            P_DATA.must_tz = Convert.ToInt32(data);
                            break;
                        // The layout name recurrent_auth is stored in stnd_ordr_auth, which the
                        // writer emits under the name stnd_ordr_auth.
                        case "recurrent_auth":
                            P_DATA.stnd_ordr_auth = Convert.ToInt32(data);
                            break;
                        case "credit_auth":
                            P_DATA.credit_auth = Convert.ToInt32(data);
                            break;
                        case "credit_min_no_pay":
                            P_DATA.credit_min_no_pay = Convert.ToInt32(data);
                            break;
                        case "credit_max_no_pay":
                            P_DATA.credit_max_no_pay = Convert.ToInt32(data);
                            break;
                        case "min_amount":
                            // Int64 here, unlike the other numeric entry fields.
                            P_DATA.min_amount = Convert.ToInt64(data);
                            break;
                        case "no_pause_over_floor":
                            P_DATA.no_pause_over_floor = Convert.ToInt32(data);
                            break;
                        case "tip_auth":
                            P_DATA.tip_auth = Convert.ToInt32(data);
                            break;
                        case "max_no_pay":
                            P_DATA.max_no_pay = Convert.ToInt32(data);
                            break;
                        case "top_up_auth":
                            P_DATA.top_up_auth = Convert.ToInt32(data);
                            break;
                        case "keyed_auth":
                            P_DATA.keyed_auth = Convert.ToInt32(data);
                            break;
                        case "mobile_auth":
                            P_DATA.mobile_auth = Convert.ToInt32(data);
                            break;
                        case "service_code_587":
                            P_DATA.service_code_587 = Convert.ToInt32(data);
                            break;
                        case "receipt":
                            P_DATA.receipt = Convert.ToInt32(data);
                            break;
                        case "min_receipt_sum":
                            P_DATA.min_receipt_sum = Convert.ToInt32(data);
                            break;
                        case "no_tran_log":
                            P_DATA.no_tran_log = Convert.ToInt32(data);
                            break;
                        case "must_avs":
                            P_DATA.must_avs = Convert.ToInt32(data);
                            break;
                        case "filler3":
                            P_DATA.filler3 = data.ToString();
                            break;
                        case "online_only_brand":
                            P_DATA.online_only_brand = Convert.ToInt32(data);
                            break;
                        // The layout name top_up_currency is stored in due_date_auth, which the
                        // writer emits under the name due_date_auth.
                        case "top_up_currency":
                            P_DATA.due_date_auth = Convert.ToInt32(data);
                            break;
                        case "filler4":
                            P_DATA.filler4 = data.ToString();
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // Only the current field is affected; the caller goes on to the next field of
                    // the same entry.
                    Helper.WriteLog(ex.Message);
                }
            }
        }
	}
}
