/*
 * Static helpers for fixed-width text records: parsing and formatting digit-only dates and times,
 * padding or cutting fields, converting digit strings to numbers, resizing arrays, and reordering
 * Hebrew runs inside mixed text. GetShortDate, GetShortTime and GetEnurableNullData read
 * characters at fixed positions, the first two through GetPart, which turns a slice of the string
 * into an int. WriteDataToFiles reports its failures through WriteLog, which appends to a daily
 * file under the configured log directory and creates that directory through CreateDir first. The
 * list and array overloads of IsContainDigitsHebReversConverter feed each string to the string
 * overload, which hands every Hebrew run to HebrewReverse.
 */
using System;
using System.Text;
using System.IO;
using System.Configuration;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Linq;

namespace PelbeRo
{
    public sealed class Helper
    {
        /// <summary>
        /// Returns a new array of the same element type with desiredSize slots, copying the shorter
        /// of the two lengths, so a 5-element int array resized to 3 keeps elements 0 to 2. A zero
        /// or negative size hands back origArray itself, and so does any exception, such as the one
        /// a null input raises.
        /// </summary>
        public static Array Redim(Array origArray, int desiredSize)
        {
            if (desiredSize <= 0) return origArray;
            try
            {
                Type elementType = origArray.GetType().GetElementType();
                Array newArray = Array.CreateInstance(elementType, desiredSize);
                Array.Copy(origArray, 0, newArray, 0, Math.Min(origArray.Length, desiredSize));
                return newArray;
            }
            catch { }
            return origArray;
        }
        /// <summary>
        /// Replaces the caller's reference only when something changes: null becomes a fresh array
        /// of newSize, and a different length gets a copy of the first min(old, new) elements. An
        /// equal length is left as is, and a newSize of zero or less does nothing at all.
        /// </summary>
        public static void Resize<T>(ref T[] array, int newSize)
        {
            if (newSize>0)
            {
                var a = array;
                if (a==null)
                {
                    array= new T[newSize];
                }
                else if (a.Length!=newSize)
                {
                    var b = new T[newSize];
                    Array.Copy(a, 0, b, 0, a.Length > newSize ? newSize : a.Length);
                    array = b;                    
                }
            }
        }
        /// <summary>
        /// Parsers keyed by target type for GetEnurableNullData&lt;T&gt;; the string entry ignores
        /// its input and yields an empty string, and a type with no entry makes that method return
        /// default(T).
        /// </summary>
        static Dictionary<Type, Delegate> converters = new Dictionary<Type, Delegate>
    {
        { typeof(string), new Func<string, string>(x => string.Empty            ) },
        { typeof(short ), new Func<string,  short>(x => short .Parse(x))},
        { typeof(int   ), new Func<string,    int>(x => int   .Parse(x))},
        { typeof(long  ), new Func<string,   long>(x => long  .Parse(x))},
        { typeof(decimal),new Func<string,decimal>(x => decimal.Parse(x))}
    };
        /// <summary>
        /// Joins the characters at indexes position through position+length-1 and converts them
        /// with Convert.ToInt32, so GetPart("123456", 2, 2) gives 34. A range running past the end
        /// just yields fewer characters, and a part that ends up empty throws, which the callers
        /// catch.
        /// </summary>
        private static int GetPart(string data, int position, int length)
        {
            char[] d = data.ToCharArray();
            string part = "";
            var result = from r in d.Where((r, index) => index >= position && index < (position + length)) select r;
            foreach (var item in result)
            {
                part += item;
            }
            return Convert.ToInt32(part);
        }
        /// <summary>
        /// Reads the date by fixed positions chosen by Format: N reads year-month-day, F reads
        /// day-month-year and L reads month-day-year. A 6-character input under these three has a
        /// two-digit year to which 2000 is added, so F with "010203" gives day 1, month 2, year
        /// 2003; other lengths read four year digits. The default branch always uses the 8-digit
        /// year-month-day layout. Blank, too short or unparsable input, or an impossible date,
        /// returns DateTime.MinValue.
        /// </summary>
        public static DateTime GetShortDate(string data, string Format)
        {
            if (string.IsNullOrWhiteSpace(data) || data.Length < 6)
                return DateTime.MinValue;
            try
            {
                switch (Format)
                {
                    case "N":
                        if (data.Length == 6)
                            return new DateTime(2000 + GetPart(data, 0, 2), GetPart(data, 2, 2), GetPart(data, 4, 2));
                        return new DateTime(GetPart(data, 0, 4), GetPart(data, 4, 2), GetPart(data, 6, 2));
                    case "F"://Day/Month/Year
                        return new DateTime(data.Length == 6 ? 2000 + GetPart(data, 4, 2) : GetPart(data, 4, 4), GetPart(data, 2, 2), GetPart(data, 0, 2));
                    case "L"://Month/Day/Year
                        return new DateTime(data.Length == 6 ? 2000 + GetPart(data, 4, 2) : GetPart(data, 4, 4), GetPart(data, 0, 2), GetPart(data, 2, 2));
                    default:
                        return new DateTime(GetPart(data, 0, 4), GetPart(data, 4, 2), GetPart(data, 6, 2));
                }
            }
            catch
            {
                return DateTime.MinValue;
            }
        }
        /// <summary>
        /// Keeps only the digit characters, so "12:34:56" becomes "123456"; null or empty input
        /// gives six spaces, the same blank width GetShortTime returns when it fails.
        /// </summary>
        public static string GetShortTimeFromTimeString(string data)
        {
            if (string.IsNullOrEmpty(data)) return new string(' ', 6);
            string StandardTime = "";
            for (int i = 0; i < data.Length; i++)
            {
                if (Char.IsDigit(data[i]))
                    StandardTime += data[i];
            }
            return StandardTime;
        }
        /// <summary>
        /// Reads three two-digit groups and joins them with colons, so "093005" gives "09:30:05".
        /// An input shorter than six characters or containing non-digits makes GetPart throw, and
        /// six spaces come back.
        /// </summary>
        public static string GetShortTime(string data)
        {
            try
            {
                return GetPart(data, 0, 2).ToString().PadLeft(2, '0') + ":" + GetPart(data, 2, 2).ToString().PadLeft(2, '0') + ":" + GetPart(data, 4, 2).ToString().PadLeft(2, '0');
            }
            catch
            {
                return new string(' ', 6);
            }
        }
        /// <summary>
        /// Writes the date as eight zero-padded digits in the layouts GetShortDate reads: N and the
        /// default give year-month-day, F gives day-month-year, and L gives month-day-year.
        /// </summary>
        public static string GetStringFromShortDate(DateTime data, string Format)
        {
            try
            {
                switch (Format)
                {
                    case "N":
                        return data.Year.ToString().PadLeft(4, '0') + data.Month.ToString().PadLeft(2, '0') + data.Day.ToString().PadLeft(2, '0');
                    case "F"://Day/Month/Year
                        return data.Day.ToString().PadLeft(2, '0') + data.Month.ToString().PadLeft(2, '0') + data.Year.ToString().PadLeft(4, '0');
                    case "L"://Month/Day/Year
                        return data.Month.ToString().PadLeft(2, '0') + data.Day.ToString().PadLeft(2, '0') + data.Year.ToString().PadLeft(4, '0');
                    default:
                        return data.Year.ToString().PadLeft(4, '0') + data.Month.ToString().PadLeft(2, '0') + data.Day.ToString().PadLeft(2, '0');
                }
            }
            catch
            {
                return new string(' ', 8);
            }
        }
        /// <summary>
        /// Creates the directory only when it is missing and swallows every error, so a caller
        /// cannot tell from here whether the directory now exists.
        /// </summary>
        public static void CreateDir(string DirPath)
        {
            if (string.IsNullOrEmpty(DirPath)) return;
            try
            {
                if (!Directory.Exists(DirPath))
                {
                    Directory.CreateDirectory(DirPath);
                }
            }
            catch { }
        }
        /// <summary>
        /// Overwrites the file with data plus a line terminator, encoded with the code page given
        /// in encoding. Null or empty path or data, and any I/O or encoding error, are written to
        /// the log through WriteLog and return false.
        /// </summary>
        public static bool WriteDataToFiles(string path, string data, int encoding = 1255)
        {
            if (string.IsNullOrEmpty(path) || string.IsNullOrEmpty(data))
            {
                WriteLog("Write to file is fault! \r\nFile's path or data is NULL.");
                return false;
            }
            try
            {
                if (!File.Exists(path))
                {
                    FileInfo file = new FileInfo(path);
                    FileStream fileStream = file.Create();
                    fileStream.Close();
                }
                using (StreamWriter sw = new StreamWriter(path, false, Encoding.GetEncoding(encoding)))
                {
                    sw.WriteLine(data);
                }
                return true;
            }
            catch (Exception ex)
            {
                WriteLog(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Appends a timestamped entry to a file named after today's date under the
        /// LogDirectoryPath app setting, falling back to LOGS when that setting is missing, empty
        /// or cannot be read. An empty message writes nothing, and errors while writing the file
        /// are swallowed.
        /// </summary>
        public static void WriteLog(string ErrorMessage)
        {
            string dirPath = null;
            try
            {
                dirPath = ConfigurationManager.AppSettings["LogDirectoryPath"];
            }
            catch
            {
                dirPath = "LOGS";
            }
            if (string.IsNullOrEmpty(dirPath))
                dirPath = "LOGS";
            if (ErrorMessage.Length > 0)
            {
                CreateDir(dirPath);
                // Adds a trailing backslash so the file name can be appended directly, turning
                // LOGS into LOGS\.
                if (dirPath.Substring(dirPath.Length - 1, 1) != "\\")
                    dirPath += "\\";
                string str = "\r\n" + DateTime.Now.ToString() + " *** \n\n" + ErrorMessage + "\n";

                DateTime dt = DateTime.Now;
                // Names the file year, month, day and .log, with checkDTData padding month and day
                // so that month 3 appears as 03.
                string txtFile = dt.Year.ToString() + checkDTData(dt.Month.ToString()) + checkDTData(dt.Day.ToString()) + ".log";
                dirPath = dirPath + txtFile;
                try
                {
                    // Concurrent WriteLog calls in this process take the same lock, so the exists
                    // check and the write happen together for each entry.
                    lock (typeof(int))
                    {
                        if (!File.Exists(dirPath))
                        {
                            File.WriteAllText(dirPath, str, System.Text.Encoding.UTF8);
                        }
                        else
                            File.AppendAllText(dirPath, str, System.Text.Encoding.UTF8);
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Left-pads a one-character value with a zero, so "7" becomes "07"; longer, null or empty
        /// values come back unchanged.
        /// </summary>
        private static string checkDTData(string data)
        {
            if (!string.IsNullOrEmpty(data))
            {
                if (data.Length < 2)
                {
                    data = data.PadLeft(2, '0');
                }
            }
            return data;
        }
        /// <summary>
        /// Relies on the left value's Equals, so with a reference type a null lht throws
        /// NullReferenceException rather than returning false.
        /// </summary>
        public static bool IsEquelObjectsData<T>(T lht, T rht)
        {
            return lht.Equals(rht);
        }
        /// <summary>
        /// Fits data to a field of the given width. Shorter values are padded on the right when
        /// IsLeftPad is false and on the left when it is true, with '0' for numeric data and spaces
        /// otherwise. Longer values keep their first length-2 characters and their last two, so
        /// "ABCDEFG" with length 5 gives "ABCFG".
        /// </summary>
        public static string GetFormatData(string data, int length, bool IsNumericData, bool IsLeftPad)
        {
            if (IsLeftPad == false)
            {
                if (IsNumericData == false)
                    return data.Length > length ? data.Substring(0, length - 2) + data.Substring(data.Length - 2, 2) : data.PadRight(length, ' ');
                else if(IsNumericData)
                    return data.Length > length ? data.Substring(0, length - 2) + data.Substring(data.Length - 2, 2) : data.PadRight(length, '0');
            }
            else 
            {
                if(IsLeftPad)
                {
                    if (IsNumericData == false)
                        return data.Length > length ? data.Substring(0, length - 2) + data.Substring(data.Length - 2, 2) : data.PadLeft(length, ' ');
                    else if(IsNumericData)
                        return data.Length > length ? data.Substring(0, length - 2) + data.Substring(data.Length - 2, 2) : data.PadLeft(length, '0');
                }
                else
                    return data.PadLeft(length, '0');
            }
            return null;
        }
        /// <summary>
        /// Drops every square and angle bracket and keeps the other characters in order, so
        /// "List&lt;Item&gt;" becomes "ListItem".
        /// </summary>
        public static string GetNameOfInstance(string data)
        {
            if (string.IsNullOrEmpty(data)) return string.Empty;
            string fixData = "";
            char[] arr = data.ToCharArray();
            for (int i = 0; i < arr.Length; i++)
            {
                if (arr[i] == '[' || arr[i] == ']' || arr[i] == '<' || arr[i] == '>')
                    continue;
                fixData += arr[i];
            }
            return fixData;
        }
        /// <summary>
        /// True only when every character passes char.IsDigit, which also accepts non-ASCII decimal
        /// digits; a sign, a decimal point or blank input gives false.
        /// </summary>
        public static bool IsNumericType(string data)
        {
            if (string.IsNullOrWhiteSpace(data)) return false;
            try
            {
                char[] arr = data.ToCharArray();
                for (int i = 0; i < arr.Length; i++)
                {
                    if (!char.IsDigit(arr[i])) return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Rearranges an 8-character string as its last two, middle two and first four characters
        /// joined by slashes, so "12345678" gives "78/56/1234". A 6-character string becomes its
        /// three pairs in reverse order, and other lengths come back unchanged.
        /// </summary>
        public static string GetDateTimeFormatString(string data)
        {
            if (string.IsNullOrWhiteSpace(data)) return string.Empty;
            try
            {
                if (data.Length == 8)
                    return data.Substring(6, 2) + "/" + data.Substring(4, 2) + "/" + data.Substring(0, 4);
                else if (data.Length == 6)
                    return data.Substring(4, 2) + "/" + data.Substring(2, 2) + "/" + data.Substring(0, 2);
            }
            catch
            {
            }
            return data;
        }
        /// <summary>
        /// Trims the input, then returns 0 if it is blank or holds any non-digit; otherwise
        /// Convert.ToInt32 parses it and throws OverflowException for digit strings beyond the int
        /// range.
        /// </summary>
        public static int GetEnurableNullData(string data)
        {
            if (string.IsNullOrWhiteSpace(data))
                return 0;
            data = data.Trim();
            for (int i = 0; i < data.Length; i++)
            {
                if (!char.IsDigit(data, i))
                    return 0;
            }
            return Convert.ToInt32(data);
        }
        /// <summary>
        /// Replaces blank input, or any string holding a non-digit, with "0", then runs the
        /// converters entry for T. So "-5" and " 42" both give 0, while "42" as long gives 42.
        /// Types without an entry return default(T), and a parse overflow is caught and also gives
        /// default(T).
        /// </summary>
        public static T GetEnurableNullData<T>(string data)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(data))
                {
                    data = "0";
                }

                for (int i = 0; i < data.Length; i++)
                {
                    if (!char.IsDigit(data, i))
                        data = "0";
                }
                Delegate d;
                if (converters.TryGetValue(typeof(T), out d))
                {
                    var function = (Func<string, T>)d;
                    return function(data);
                }
            }
            catch { }
            return default(T);
        }
        /// <summary>
        /// True only when D has at least two characters and both starts and ends with an asterisk,
        /// as in "*name*"; a lone "*" or any other text gives false.
        /// </summary>
        public static bool IsFileNotExist(string D)
        {
            if (string.IsNullOrWhiteSpace(D) || D.Length < 2) return false;
            try
            {
                if (D.Contains("*"))
                {
                    if (D.Substring(0, 1) == "*" &&
                        D.Substring(D.Length - 1, 1) == "*")
                        return true;
                }
            }
            catch
            { }
            return false;
        }
        /// <summary>
        /// Joins WD in front of FILE_PATH only when the path has no directory part, so "a.txt" with
        /// WD "logs" gives logs\a.txt. Paths that already include a directory, or an empty WD, are
        /// returned as given, and a path that makes Path throw gives an empty string.
        /// </summary>
        public static string GetfullPath(string FILE_PATH, string WD)
        {
            if (string.IsNullOrWhiteSpace(FILE_PATH)) return string.Empty;
            try
            {
                if (string.IsNullOrEmpty(Path.GetDirectoryName(FILE_PATH)))
                {
                    if (!string.IsNullOrEmpty(WD))
                        return Path.Combine(WD, FILE_PATH);
                    else
                        return FILE_PATH;
                }
                return FILE_PATH;
            }
            catch { return string.Empty; }
        }
        /// <summary>
        /// True as soon as one letter lies strictly between ASCI_DATA.HEBREW_MIN and HEBREW_MAX;
        /// the bounds themselves do not count, and non-letters are skipped.
        /// </summary>
        public static bool isHebrue(string data)
        {
            if (string.IsNullOrEmpty(data)) return false;
            try
            {
                for (int i = 0; i < data.Length; i++)
                {
                    if (char.IsLetter(data[i]) && (data[i] > (int)ASCI_DATA.HEBREW_MIN && data[i] < (int)ASCI_DATA.HEBREW_MAX))
                        return true;
                }
            }
            catch
            {
            }
            return false;
        }
        /// <summary>
        /// Reverses the characters between the leading and trailing spaces while leaving those
        /// spaces where they were, so "  abc " becomes "  cba ".
        /// </summary>
        private static string HebrewReverse(string data)
        {
            if (string.IsNullOrEmpty(data)) return data;
            try
            {
                string trailingSpaces = "";
                string leadingSpaces = "";
                char[] arr = null;
                int i = 0;
                //start with space else ending with space
                if (data.LastIndexOf(' ', data.Length - 1) == data.Length - 1)
                {
                    i = data.Length - 1;
                    for (; i >= 0; i--)
                    {
                        if (data[i] == ' ')
                            trailingSpaces += data[i];
                        else
                            break;
                    }
                }
                if (data.StartsWith(" "))
                {
                    for (i = 0; i < data.Length; i++)
                    {
                        if (data[i] == ' ')
                            leadingSpaces += data[i];
                        else
                            break;
                    }
                }
                arr = data.Trim().ToCharArray();
                Array.Reverse(arr);
                return leadingSpaces + new string(arr) + trailingSpaces;
            }
            catch{}
            return data;
        }
        /// <summary>
        /// Converts each element with the string overload into a new list. A null or empty list is
        /// returned as it came, and any failure returns null.
        /// </summary>
        public static List<string> IsContainDigitsHebReversConverter(List<string> list)
        {
            if (list == null || list.Count == 0)
                return list;
            var res = new List<string>();
            try
            {
                for (int i = 0; i < list.Count; i++)
                {
                   res.Add( IsContainDigitsHebReversConverter(list[i]));
                }
                return res;
            }
            catch { }
            return null;
        }
        /// <summary>
        /// Routes the array through the list overload and back to an array; a null or empty array
        /// comes back unchanged.
        /// </summary>
        public static string[] IsContainDigitsHebReversConverter(string[] arr)
        {
            if (arr == null || arr.Length == 0)
                return arr;
            try
            {
                return IsContainDigitsHebReversConverter(arr.ToList()).ToArray();
            }
            catch { }
            return null;
        }
        /// <summary>
        /// Splits the text into runs from left to right. Characters outside the ASCI_DATA Hebrew
        /// range, bounds included, other than double quote and space, collect unchanged.
        /// Hebrew-range characters, quotes and spaces collect into a run that HebrewReverse flips
        /// before it is written. A character equal to ASCI_DATA.EMPTY that arrives while that run
        /// is blank goes straight to the output. A run of two Hebrew letters followed by "12" comes
        /// out with the letters swapped and "12" as it was.
        /// </summary>
        public static string IsContainDigitsHebReversConverter(string data)
        {
            if (string.IsNullOrEmpty(data)) return data;
            string otherChars = "";
            string hebrewChars = "";
            try
            {
                StringBuilder result = new StringBuilder();
                for (int i = 0; i < data.Length; i++)
                {
                    var currentChar = (int)data[i];
                    if ((data[i] < (int)ASCI_DATA.HEBREW_MIN || data[i] > (int)ASCI_DATA.HEBREW_MAX) && data[i] != '"' && data[i] != ' ')
                    {
                        otherChars += data[i];
                        // Moving back to non-Hebrew text closes the open run; a run holding only
                        // whitespace is written as it is instead of passing through HebrewReverse.
                        if (!string.IsNullOrEmpty(hebrewChars))
                        {
                            if (string.IsNullOrWhiteSpace(hebrewChars))
                                result.Append(hebrewChars);
                            else
                                result.Append(HebrewReverse(hebrewChars));
                            hebrewChars = "";
                        }
                    }
                    else
                    {
                        if (currentChar == (int)ASCI_DATA.EMPTY && string.IsNullOrWhiteSpace(hebrewChars))
                        {
                            if (!string.IsNullOrEmpty(otherChars))
                            {
                                result.Append(otherChars);
                                otherChars = "";
                            }
                            result.Append(data[i]);
                        }
                        else
                        {
                            hebrewChars += data[i];
                            if (!string.IsNullOrEmpty(otherChars))
                            {
                                result.Append(otherChars);
                                otherChars = "";
                            }
                        }
                    }
                }
                // Flushes the run still open at the end. The loop flushes one kind of run whenever
                // it adds to the other, so at most one of these two is non-empty here.
                if (!string.IsNullOrEmpty(otherChars))
                    result.Append(otherChars);
                if (!string.IsNullOrEmpty(hebrewChars))
                    result.Append(HebrewReverse(hebrewChars));
                return result.ToString();
            }
            catch { }
            return data;
        }
    }
}
