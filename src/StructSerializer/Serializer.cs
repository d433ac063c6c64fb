/*
 * Maps fixed-width character records onto objects whose public fields carry
 * StructElementAttribute, using each attribute's Position, Size and format settings to slice the
 * record into field values. The SetObjectData methods cut a slice, convert it to the field's type
 * and store it by reflection; the generic GetEnurableData adds blank defaults, NUL truncation,
 * numeric checks and, for tandem data, a reordering of Hebrew text. GetSize walks a type's
 * attributes recursively to get the record width, while small helpers compute array offsets and
 * compare arrays. The date classes are attributed layouts of numeric fields that convert to
 * DateTime or DBNull.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

using PelbeRo;

namespace StructSerializer
{
    /// <summary>
    /// GetSize returns 0 for any type with no StructElement attribute at class level, looked up
    /// with inherit set to true.
    /// </summary>
    [StructElement]
    public class Serializer
    {
        #region Properties
        /// <summary>
        /// encoding 1 ascii encoding 2 UNICODE
        /// </summary>
        public static int encoding
        {
            // Read from the appSettings key encoding on every access; a missing key gives 0
            // because Convert.ToInt32 maps a null string to 0, while a non-numeric value throws
            // FormatException.
            get { return Convert.ToInt32(ConfigurationManager.AppSettings["encoding"]); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// The base check accepts every record; derived layouts can override it.
        /// </summary>
        public virtual bool IsValid()
        {
            return true;
        }

        /// <summary>
        /// Width of one element when arraySize chars hold occurs equal elements, or 0 when the
        /// split is uneven: (3, 30) gives 10, (3, 31) gives 0, and occurs 0 throws
        /// DivideByZeroException, caught here as 0.
        /// </summary>
        public static int GetSizeOfArrayEntity(int occurs, int arraySize)
        {
            try
            {
                if (arraySize % occurs > 0)
                    return 0;

                return arraySize / occurs;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Lazily yields the chars whose index lies in [Position, Position + Size); indexes past
        /// the end just produce fewer chars. A null array fails Where's argument check and returns
        /// null.
        /// </summary>
        public static IEnumerable GetReadData(char[] str_t, int Position, int Size)
        {
            try
            {
                return str_t.Where((r, index) => index >= Position && index < Position + Size);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Joins the slice into a string: 'ABCDEF' with Position 2 and Size 3 gives 'CDE', and
        /// Position 4 with Size 5 gives 'EF' instead of failing.
        /// </summary>
        public static string GetEnurableData(char[] str_t, int Position, int Size)
        {
            string T = "";
            var q = GetIEnumerable(str_t, Position, Size);
            foreach (var w in q)
            {
                T = T + w.ToString();
            }
            return T;
        }

        /// <summary>
        /// Typed twin of GetReadData used by GetEnurableData, with the same range and null
        /// behaviour.
        /// </summary>
        private static IEnumerable<char> GetIEnumerable(char[] str_t, int Position, int Size)
        {
            try
            {
                return str_t.Where((r, index) => index >= Position && index < Position + Size);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the StructElement attributes declared on f, with T set to its field type; null
        /// and T null come back for other member kinds or on any exception.
        /// </summary>
        public static object[] GetAttributeData(FieldInfo f, out Type T)
        {
            T = null;
            try
            {
                if (f.MemberType != MemberTypes.Field && f.MemberType != MemberTypes.Property)
                    return null;

                if (f.MemberType == MemberTypes.Field)
                    T = f.FieldType;
                else if (f.MemberType == MemberTypes.Property)
                    T = f.GetType();

                return f.GetCustomAttributes(typeof(StructElementAttribute), false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Reads the field at the running Position and advances Position by its Size, so repeated
        /// calls walk consecutive fields in order. Only string and primitive fields are read; other
        /// types, or fields without the attribute, return null and leave Position unchanged.
        /// Exceptions are logged and also yield null.
        /// </summary>
        public static string GetEntityData(char[] str_t, ref int Position, FieldInfo f, out Type T)
        {
            T = null;
            string data = "";
            try
            {
                object[] atts = GetAttributeData(f, out T);
                if (atts != null)
                {
                    foreach (Attribute a in atts)
                    {
                        StructElementAttribute b = a as StructElementAttribute;
                        if (b == null) continue;
                        if (T == typeof(string) || T.IsPrimitive)
                        {
                            data = GetEnurableData(str_t, Position, b.Size);
                            Position = Position + b.Size;
                            return data;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                PelbeRo.Helper.WriteLog(exc.Message);
            }

            return null;
        }
        /// <summary>
        /// Start offset of occurrence Occur when every occurrence is Size chars wide, counting from
        /// 0: occurrence 3 of width 10 starts at 30.
        /// </summary>
        public static int GetLoopPosition(int Occur, int Size)
        {
            return Occur * Size;
        }

        /// <summary>
        /// An equality test, not an ordering: 0 when both arrays have the same length and each pair
        /// is equal under the default comparer, otherwise 1. Null arrays throw.
        /// </summary>
        public static int compare<T>(T[] t1, T[] t2)
        {
            if (t1.Length != t2.Length)
                return 1;

            for (int i = 0; i < t1.Length; i++)
            {
                if (!EqualityComparer<T>.Default.Equals(t1[i], t2[i]))
                    return 1;
            }
            return 0;
        }

        /// <summary>
        /// Null for a null f; otherwise the declared type of the field.
        /// </summary>
        public static Type GetFieldType(FieldInfo f)
        {
            if (f == null) return null;
            Type T = null;
            if (f.MemberType == MemberTypes.Field)
                T = f.FieldType;
            else
                T = f.GetType();

            return T;
        }

        /// <summary>
        /// Size of the first StructElement attribute on the field; 0 when the field is null, has
        /// none, or reading attributes throws.
        /// </summary>
        public static int GetSizeOfField(FieldInfo nextField)
        {
            try
            {
                if (nextField != null)
                    foreach (Attribute attr in nextField.GetCustomAttributes(typeof(StructElementAttribute), false))
                    {
                        StructElementAttribute dataAttr = attr as StructElementAttribute;
                        if (dataAttr == null) continue;

                        return dataAttr.Size;
                    }

            }
            catch (Exception) { }

            return 0;
        }
        /// <summary>
        /// Splits LENGTH evenly over the elements and formats each to that width with
        /// Helper.GetFormatData; integer division drops the remainder, so LENGTH 22 over 4 elements
        /// gives 5 per element. A null or empty array gives an empty string.
        /// </summary>
        public static string GetArrToString(string[] arr, int LENGTH)
        {
            StringBuilder sb = new StringBuilder();

            if (arr != null && arr.Length > 0)
            {
                int LEN = LENGTH / arr.Length;
                for (int i = 0; i < arr.Length; i++)
                {
                    sb.Append(Helper.GetFormatData(arr[i], LEN, true, true));
                }
            }
            return sb.ToString();
        }

        #region HELPER_METHODS
        /// <summary>
        /// IComparable me element will be compare
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="P1"></param>
        /// <param name="P2"></param>
        /// <returns></returns>
        public static int Ch_Obj<T>(T[] P1, T[] P2) where T : IComparable<T>
        {
            // Same 0/1 contract as compare, but equality means CompareTo returning 0, so a null
            // element in P1 throws.
            if (P1.Length != P2.Length)
                return 1;

            for (int i = 0; i < P1.Length; i++)
            {
                if (P1[i].CompareTo(P2[i]) != 0)
                    return 1;
            }

            return 0;
        }
        #endregion

        #endregion

        /// <summary>
        /// Parses attr.Size chars starting at attr.Position + INDEX_POSITION into the field, so
        /// INDEX_POSITION shifts a whole layout, such as the n-th repeated record. Returns null on
        /// success and the exception message on failure rather than throwing; dates use DT_PREF as
        /// the format. Types outside the listed ones, such as bool or char, are left unset with a
        /// null result.
        /// </summary>
        public static string SetObjectData(char[] data, Type T, object obj, StructElementAttribute attr, string DT_PREF, ref FieldInfo field, int INDEX_POSITION = 0)
        {
            if (data == null || data.Length == 0 || T == null || obj == null || attr == null || field == null)
                return "SetObjectData error: reference of object is NULL";
            try
            {
                // Decimal is not a CLR primitive, so it is tested separately to reach its branch
                // below.
                if (T.IsPrimitive || T == typeof(System.Decimal))
                {
                    if (T == typeof(System.Int32))
                        field.SetValue(obj, Convert.ToInt32(GetEnurableData(data, attr.Position + INDEX_POSITION, attr.Size)));
                    else if (T == typeof(System.Int64))
                        field.SetValue(obj, Convert.ToInt64(GetEnurableData(data, attr.Position + INDEX_POSITION, attr.Size)));
                    else if (T == typeof(System.Int16))
                        field.SetValue(obj, Convert.ToInt16(GetEnurableData(data, attr.Position + INDEX_POSITION, attr.Size)));
                    else if (T == typeof(System.Byte))
                        field.SetValue(obj, Convert.ToByte(GetEnurableData(data, attr.Position + INDEX_POSITION, attr.Size)));
                    else if (T == typeof(System.Single))
                        field.SetValue(obj, (float)Convert.ToDouble(GetEnurableData(data, attr.Position + INDEX_POSITION, attr.Size)));
                    else if (T == typeof(System.Double))
                        field.SetValue(obj, Convert.ToDouble(GetEnurableData(data, attr.Position + INDEX_POSITION, attr.Size)));
                    else if (T == typeof(System.Decimal))
                        field.SetValue(obj, Convert.ToDecimal(GetEnurableData(data, attr.Position + INDEX_POSITION, attr.Size)));
                }
                else if (T == typeof(string))
                    field.SetValue(obj, GetEnurableData(data, attr.Position + INDEX_POSITION, attr.Size));
                else if (T == typeof(System.DateTime))
                    field.SetValue(obj, Helper.GetShortDate(GetEnurableData(data, attr.Position + INDEX_POSITION, attr.Size), DT_PREF));
            }
            catch (Exception exc)
            {
                return exc.Message;
            }

            return null;
        }
        /// <summary>
        /// Same as the overload above, except that DateTime fields take their format from
        /// attr.DateTimeFormat.
        /// </summary>
        public static string SetObjectData(char[] data, Type T, object obj, StructElementAttribute attr, ref FieldInfo field, int INDEX_POSITION = 0)
        {
            if (data == null || data.Length == 0 || T == null || obj == null || attr == null || field == null)
                return "SetObjectData error: reference of object is NULL";
            try
            {
                if (T.IsPrimitive || T == typeof(System.Decimal))
                {
                    if (T == typeof(System.Int32))
                        field.SetValue(obj, Convert.ToInt32(GetEnurableData(data, attr.Position + INDEX_POSITION, attr.Size)));
                    else if (T == typeof(System.Int64))
                        field.SetValue(obj, Convert.ToInt64(GetEnurableData(data, attr.Position + INDEX_POSITION, attr.Size)));
                    else if (T == typeof(System.Int16))
                        field.SetValue(obj, Convert.ToInt16(GetEnurableData(data, attr.Position + INDEX_POSITION, attr.Size)));
                    else if (T == typeof(System.Byte))
                        field.SetValue(obj, Convert.ToByte(GetEnurableData(data, attr.Position + INDEX_POSITION, attr.Size)));
                    else if (T == typeof(System.Single))
                        field.SetValue(obj, (float)Convert.ToDouble(GetEnurableData(data, attr.Position + INDEX_POSITION, attr.Size)));
                    else if (T == typeof(System.Double))
                        field.SetValue(obj, Convert.ToDouble(GetEnurableData(data, attr.Position + INDEX_POSITION, attr.Size)));
                    else if (T == typeof(System.Decimal))
                        field.SetValue(obj, Convert.ToDecimal(GetEnurableData(data, attr.Position + INDEX_POSITION, attr.Size)));
                }
                else if (T == typeof(string))
                    field.SetValue(obj, GetEnurableData(data, attr.Position + INDEX_POSITION, attr.Size));
                else if (T == typeof(System.DateTime))
                    field.SetValue(obj, Helper.GetShortDate(GetEnurableData(data, attr.Position + INDEX_POSITION, attr.Size), attr.DateTimeFormat));
            }
            catch (Exception exc)
            {
                return exc.Message;
            }

            return null;
        }

        /// <summary>
        /// INDEX_POSITION is the absolute start of the field; attr.Position is ignored and only
        /// attr.Size is used. A negative index returns the same error text as a null argument.
        /// </summary>
        public static string SetObjectDataByPosition(char[] data, Type T, object obj, StructElementAttribute attr, ref FieldInfo field, int INDEX_POSITION)
        {
            if (data == null || data.Length == 0 || T == null || obj == null || attr == null || field == null || INDEX_POSITION < 0)
                return "SetObjectData error: reference of object is NULL";
            try
            {
                if (T.IsPrimitive || T == typeof(System.Decimal))
                {
                    if (T == typeof(System.Int32))
                        field.SetValue(obj, Convert.ToInt32(GetEnurableData(data, INDEX_POSITION, attr.Size)));
                    else if (T == typeof(System.Int64))
                        field.SetValue(obj, Convert.ToInt64(GetEnurableData(data, INDEX_POSITION, attr.Size)));
                    else if (T == typeof(System.Int16))
                        field.SetValue(obj, Convert.ToInt16(GetEnurableData(data, INDEX_POSITION, attr.Size)));
                    else if (T == typeof(System.Byte))
                        field.SetValue(obj, Convert.ToByte(GetEnurableData(data, INDEX_POSITION, attr.Size)));
                    else if (T == typeof(System.Single))
                        field.SetValue(obj, (float)Convert.ToDouble(GetEnurableData(data, INDEX_POSITION, attr.Size)));
                    else if (T == typeof(System.Double))
                        field.SetValue(obj, Convert.ToDouble(GetEnurableData(data, INDEX_POSITION, attr.Size)));
                    else if (T == typeof(System.Decimal))
                        field.SetValue(obj, Convert.ToDecimal(GetEnurableData(data, INDEX_POSITION, attr.Size)));
                }
                else if (T == typeof(string))
                    field.SetValue(obj, GetEnurableData(data, INDEX_POSITION, attr.Size));
                else if (T == typeof(System.DateTime))
                    field.SetValue(obj, Helper.GetShortDate(GetEnurableData(data, INDEX_POSITION, attr.Size), attr.DateTimeFormat));
            }
            catch (Exception exc)
            {
                return exc.Message;
            }

            return null;
        }

        /// <summary>
        /// True as soon as one letter lies strictly between the HEBREW_MIN and HEBREW_MAX bounds;
        /// null or empty text is false.
        /// </summary>
        private static bool IsHebrew(string data)
        {
            if (string.IsNullOrEmpty(data)) return false;
            try
            {
                for (int i = 0; i < data.Length; i++)
                {
                    if (Char.IsLetter(data[i]) && (data[i] > (int)ASCI_DATA.HEBREW_MIN && data[i] < (int)ASCI_DATA.HEBREW_MAX))//Hebrew
                        return true;
                }
            }
            catch { }
            return false;
        }
        /// <summary>
        /// Plain character reversal; null or empty text comes back as is.
        /// </summary>
        private static string HebrewReverse(string data)
        {
            if (string.IsNullOrEmpty(data)) return data;
            try
            {
                char[] arr = data.ToCharArray();
                Array.Reverse(arr);
                return new string(arr);
            }
            catch { }
            return data;
        }
        /// <summary>
        /// Reverses the text as a whole but keeps runs of out-of-range chars such as digits, Latin
        /// letters and spaces in their own order. It walks from the last char to the first,
        /// collecting in-range chars into Hb and others into Digits; when the run kind changes, the
        /// finished run is appended, with Digits reversed back. With in-range letters X and Y, 'XY
        /// 12' becomes ' 12YX'. Chars equal to a bound count as in-range here, unlike in IsHebrew.
        /// </summary>
        private static string IsContainDigitsHeb(string data)
        {
            if (string.IsNullOrEmpty(data))
                return data;

                string Hb = "";
                string Digits = "";
            try
            {
                StringBuilder sb = new StringBuilder();

                for (int i = data.Length - 1; i >= 0; i--)
                {
                    if (data[i] < (int)ASCI_DATA.HEBREW_MIN || data[i] > (int)ASCI_DATA.HEBREW_MAX)
                    {
                        Digits += data[i];
                        // A non-Hebrew char closes the pending Hebrew run, which the backward walk
                        // has already reversed.
                        if (!string.IsNullOrEmpty(Hb))
                        {
                            sb.Append(Hb);
                            Hb = "";
                        }
                    }
                    else
                    {
                        Hb += data[i];
                        if (!string.IsNullOrEmpty(Digits))
                        {
                            // The backward walk collected this run reversed; reversing it again
                            // restores its reading order.
                            sb.Append(HebrewReverse(Digits));
                            Digits = "";
                        }
                    }           
                }
                // Flush whichever run is still open when the walk ends.
                if (!string.IsNullOrEmpty(Digits))
                    sb.Append(HebrewReverse(Digits));
                if (!string.IsNullOrEmpty(Hb))
                {
                    sb.Append(Hb);
                }

                return sb.ToString();
            }
            catch { }
            return data;
        }
        /// <summary>
        /// Copies Size chars from Position and converts them to T. Array.Copy throws
        /// ArgumentException when the range runs past Data, so callers must keep Position + Size
        /// within the record. The final cast unboxes, so T must be exactly the type produced for
        /// ELEMENT_TYPE; DateTime data comes back as raw text and is read with T = string.
        /// </summary>
        public static T GetEnurableData<T>(char[] Data, int Position, int Size, Type ELEMENT_TYPE, StructElementAttribute attr, FieldInfo field, bool IS_TANDEM = false)
        {
            // prepped the appropriate sized byte buffer
            char[] tmpArr = new char[Size];

            // copy the data for general representation
            Array.Copy(Data, Position, tmpArr, 0, Size);


            string data = new string(tmpArr);

            // Blank field: strings become Size zeros when the attribute is numeric, otherwise Size
            // spaces, so the width is kept; every other type gets default(T), such as 0 for int.
            // The NUL cut below runs after this check, so only whitespace-only fields get these
            // defaults.
            if (string.IsNullOrWhiteSpace(data))
            {
                if (ELEMENT_TYPE == typeof(string))
                {
                    if (attr.IsNumeric)
                    {
                        var s = new string('0', Size);
                        return (T)(object)s;
                    }
                    else
                    {
                        var s = new string(' ', Size);
                        return (T)(object)s;
                    }
                }
                return default(T);
            }

            // Text from the first NUL char on is dropped, so A, B, NUL, C, D keeps only AB.
            int i = data.IndexOf("\0");
            if (i > -1)
                data = data.Substring(0, i);


            object val = null;


            // figure out this fields data type, parse the buffer object to that
            // type, and set the field
            if (ELEMENT_TYPE == typeof(string))
            {
                if (attr.IsNumeric)
                {
                    // A numeric string field keeps its raw text only if Helper.IsNumericType
                    // accepts it; otherwise an ArgumentException naming the field stops the read.
                    if (Helper.IsNumericType(data))
                        val = data;
                    else
                        throw new ArgumentException("Element " + field.Name + " Typeof String is not NUMERIC!");
                }
                else if (IS_TANDEM && IsHebrew(data))
                {
                    // Tandem data that holds Hebrew letters is reordered by IsContainDigitsHeb
                    // before it is stored.
                    data = IsContainDigitsHeb(data);
                    val = data;
                }
                else
                    val = data;
            }
            else if (ELEMENT_TYPE == typeof(DateTime))
            {
                val = data;
            }
            else if (ELEMENT_TYPE == typeof(Int32))
            {
                // Convert.ToInt32 accepts surrounding spaces and a sign, so '0042' and ' 42' both
                // give 42; other text throws FormatException and too large a value
                // OverflowException.
                val = Convert.ToInt32(data);
            }
            else if (ELEMENT_TYPE == typeof(Int16))
            {
                val = Convert.ToInt16(data);
            }
            else if (ELEMENT_TYPE == typeof(Int64))
            {
                val = Convert.ToInt64(data);
            }
            else if (ELEMENT_TYPE == typeof(Single))
            {
                // Parsed as Double with the current culture's decimal separator, then narrowed, so
                // the value is rounded to float precision.
                val = (float)Convert.ToDouble(data);
            }
            else if (ELEMENT_TYPE == typeof(Double))
            {
                val = Convert.ToDouble(data);
            }
            else if (ELEMENT_TYPE == typeof(Decimal))
            {
                val = Convert.ToDecimal(data);
            }
            return (T)val;
        }
        /// <summary>
        /// Reads one field at the absolute offset INDEX_POSITION through the generic
        /// GetEnurableData and stores it on obj, throwing instead of returning an error text.
        /// Int32, Int64, Int16, Single, Double, Decimal, string and DateTime are handled; other
        /// types, Byte included, are left unset. Returns the same field it was given.
        /// </summary>
        public static FieldInfo SetObjectDataByPosition(char[] data, Type ELEMENT_TYPE, object obj, StructElementAttribute attr, FieldInfo field, int INDEX_POSITION, bool IS_TANDEM = false)
        {
            // prepped the appropriate sized byte buffer
            char[] tmpArr = new char[attr.Size];
            string tmp_data = string.Empty;
            try
            {
                // copy the data for general representation
                Array.Copy(data, INDEX_POSITION, tmpArr, 0, attr.Size);

                // Kept only so the exception message below can show the raw chars of the failing
                // field; it stays empty if the copy itself failed.
                tmp_data = new string(tmpArr);

                if (ELEMENT_TYPE.IsPrimitive || ELEMENT_TYPE == typeof(System.Decimal))
                {
                    if (ELEMENT_TYPE == typeof(System.Int32))
                    {
                        field.SetValue(obj, GetEnurableData<System.Int32>(data, INDEX_POSITION, attr.Size, ELEMENT_TYPE, attr, field));
                    }
                    else if (ELEMENT_TYPE == typeof(System.Int64))
                    {
                        field.SetValue(obj, GetEnurableData<System.Int64>(data, INDEX_POSITION, attr.Size, ELEMENT_TYPE, attr, field));
                    }
                    else if (ELEMENT_TYPE == typeof(System.Int16))
                    {
                        field.SetValue(obj, GetEnurableData<System.Int16>(data, INDEX_POSITION, attr.Size, ELEMENT_TYPE, attr, field));
                    }
                    else if (ELEMENT_TYPE == typeof(System.Single))
                    {
                        field.SetValue(obj, GetEnurableData<System.Single>(data, INDEX_POSITION, attr.Size, ELEMENT_TYPE, attr, field));
                    }
                    else if (ELEMENT_TYPE == typeof(System.Double))
                    {
                        field.SetValue(obj, GetEnurableData<System.Double>(data, INDEX_POSITION, attr.Size, ELEMENT_TYPE, attr, field));
                    }
                    else if (ELEMENT_TYPE == typeof(System.Decimal))
                    {
                        field.SetValue(obj, GetEnurableData<System.Decimal>(data, INDEX_POSITION, attr.Size, ELEMENT_TYPE, attr, field));
                    }
                }
                else if (ELEMENT_TYPE == typeof(string))
                {
                    // Only strings receive IS_TANDEM; the other calls leave it false.
                    field.SetValue(obj, GetEnurableData<string>(data, INDEX_POSITION, attr.Size, ELEMENT_TYPE, attr, field, IS_TANDEM));
                }
                else if (ELEMENT_TYPE == typeof(System.DateTime))
                {
                    // DateTime is read as text and parsed by Helper.GetShortDate with
                    // attr.DateTimeFormat.
                    field.SetValue(obj, Helper.GetShortDate(GetEnurableData<string>(data, INDEX_POSITION, attr.Size, ELEMENT_TYPE, attr, field), attr.DateTimeFormat));
                }
            }
            catch (Exception exc)
            {
                // Any failure is rethrown as one exception naming the offset, declaring type,
                // field, type and raw chars so a bad record can be located; only the original
                // message is carried over.
                throw new Exception("Index element : " + INDEX_POSITION.ToString()
                    + ",Name of Object : " + field.ReflectedType.FullName
                    + ", FieldName : " + field.Name
                    + ", FieldType : " + ELEMENT_TYPE.Name
                    + ", Received data : " + tmp_data + ", Exception : " + exc.Message);
            }
            return field;
        }

        /// <summary>
        /// Total record width in chars, computed recursively over the public instance fields and
        /// properties that carry StructElement; const and static fields are skipped.
        /// </summary>
        public static int GetSize(Type T)
        {
            if (T.GetCustomAttributes(typeof(StructElementAttribute), true).Length == 0)
                return 0;

            int Occurs_size = 0;
            foreach (MemberInfo member in T.GetMembers())
            {
                if (member.MemberType != MemberTypes.Field && member.MemberType != MemberTypes.Property)
                    continue;

                Type member_type;
                if (member.MemberType == MemberTypes.Field)
                {
                    if (((FieldInfo)member).IsLiteral || ((FieldInfo)member).IsStatic)
                        continue;
                    member_type = ((FieldInfo)member).FieldType;
                }
                else if (member.MemberType == MemberTypes.Property)
                {
                    member_type = ((PropertyInfo)member).PropertyType;
                }
                else
                    continue;


                // Attributes are looked up with inherit true, and only the first one found is
                // used.
                StructElementAttribute[] atts = (StructElementAttribute[])member.GetCustomAttributes(typeof(StructElementAttribute), true);
                if (atts.Length > 0)
                {
                    // Arrays count MaxOccurs when it is positive, else Occurs, times the element
                    // width: attribute Size for primitive or enum elements, GetSize of the element
                    // type otherwise. Occurs 3 of an int with Size 4 adds 12.
                    if (member_type.IsArray)
                    {
                        if (atts[0].MaxOccurs > 0)
                        {
                            if (member_type.GetElementType().IsPrimitive || member_type.GetElementType().IsEnum)
                                Occurs_size += atts[0].MaxOccurs * atts[0].Size;
                            else
                                Occurs_size += atts[0].MaxOccurs * GetSize(member_type.GetElementType());
                        }
                        else
                        {
                            if (member_type.GetElementType().IsPrimitive || member_type.GetElementType().IsEnum)
                                Occurs_size += atts[0].Occurs * atts[0].Size;
                            else
                                Occurs_size += atts[0].Occurs * GetSize(member_type.GetElementType());
                        }

                    }
                    else
                    {
                        // A positive MaxSize overrides everything for a scalar member; otherwise
                        // simple types add their Size and any other type is measured recursively.
                        if (atts[0].MaxSize > 0)
                        {
                            Occurs_size += atts[0].MaxSize;
                        }
                        else
                        {
                            if (member_type.IsPrimitive || member_type == typeof(string) || member_type.IsEnum || member_type == typeof(object))
                                Occurs_size += atts[0].Size;
                            else
                                Occurs_size += GetSize(member_type);
                        }
                    }
                }
            }

            return Occurs_size;
        }
    }


    /// <summary>
    /// Date layout of three numeric fields of widths 4, 2 and 2, 8 chars in all.
    /// </summary>
    public class CDateOnlyLong : Serializer
    {
        [StructElement(Size = 4)]
        public int Year;
        [StructElement(Size = 2)]
        public int Month;
        [StructElement(Size = 2)]
        public int Day;

        public CDateOnlyLong()
        {
            Year = 0;
            Month = 0;
            Day = 0;
        }

        /// <summary>
        /// Compares the date parts only; it overloads rather than overrides object.Equals, so
        /// collections and == do not use it.
        /// </summary>
        public bool Equals(DateTime DT)
        {
            return Year == DT.Year && Month == DT.Month && Day == DT.Day;
        }

        public CDateOnlyLong(DateTime DT)
        {
            Year = DT.Year;
            Month = DT.Month;
            Day = DT.Day;
        }

        public CDateOnlyLong(CDateOnlyLong DT)
        {
            Year = DT.Year;
            Month = DT.Month;
            Day = DT.Day;
        }

        /// <summary>
        /// Returns a DateTime, or DBNull when the fields do not form a valid date, as with the zero
        /// values set by the parameterless constructor.
        /// </summary>
        public object Date()
        {
            try
            {
                return new DateTime(Year, Month, Day);
            }
            catch
            {
                return Convert.DBNull;
            }
        }
    }
    /// <summary>
    /// Adds three 2-char time fields to the inherited date fields.
    /// </summary>
    public class CDateAndTimeLong : CDateOnlyLong
    {
        [StructElement(Size = 2)]
        public int Hour;
        [StructElement(Size = 2)]
        public int Minute;
        [StructElement(Size = 2)]
        public int Second;

        public CDateAndTimeLong()
        {
            Hour = 0;
            Minute = 0;
            Second = 0;
        }

        public CDateAndTimeLong(DateTime DT)
            : base(DT)
        {
            Hour = DT.Hour;
            Minute = DT.Minute;
            Second = DT.Second;
        }

        /// <summary>
        /// Like Date, returns DBNull instead of throwing when any part is out of range.
        /// </summary>
        public object Time()
        {
            try
            {
                return new DateTime(Year, Month, Day, Hour, Minute, Second, 0);
            }
            catch
            {
                return Convert.DBNull;
            }
        }
    }



    /// <summary>
    /// Time variant over CDateOnlyShort; Time treats Year as a two-digit value.
    /// </summary>
    public class CDateAndTimeShort : CDateOnlyShort
    {
        [StructElement(Size = 2)]
        public int Hour;
        [StructElement(Size = 2)]
        public int Minute;
        [StructElement(Size = 2)]
        public int Second;

        public CDateAndTimeShort()
        {
            Hour = 0;
            Minute = 0;
            Second = 0;
        }

        public CDateAndTimeShort(DateTime DT)
            : base(DT)
        {
            Hour = DT.Hour;
            Minute = DT.Minute;
            Second = DT.Second;
        }


        /// <summary>
        /// Copy constructor: runs the base parameterless constructor, then copies all six parts.
        /// </summary>
        public CDateAndTimeShort(CDateAndTimeShort DT)
        {
            Year = DT.Year;
            Month = DT.Month;
            Day = DT.Day;
            Hour = DT.Hour;
            Minute = DT.Minute;
            Second = DT.Second;
        }

        public object Time()
        {
            try
            {
                // A Year above 80 gets 1900 added, otherwise 2000, so 81 through 99 fall in the
                // earlier century and 0 through 80 in the later one; an invalid combination
                // returns DBNull.
                return new DateTime(Year > 80 ? Year + 1900 : Year + 2000, Month, Day, Hour, Minute, Second, 0);
            }
            catch
            {
                return Convert.DBNull;
            }
        }
        /// <summary>
        /// Converts through Time and throws an Exception with the message Invalid Time when Time
        /// returned DBNull; a null T throws NullReferenceException.
        /// </summary>
        public static implicit operator DateTime(CDateAndTimeShort T)
        {
            object val = T.Time();
            if (val is DateTime)
                return (DateTime)val;

            throw new Exception("Invalid Time");
        }
    }

    /// <summary>
    /// Assembly-level marker with no data.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public class SupportsStructSerializerAttribute : Attribute
    {
        public SupportsStructSerializerAttribute()
        { }
    }
}
