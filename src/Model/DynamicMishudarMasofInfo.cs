/*
 * Holds one fixed-layout record whose StructElement Size attributes declare 46 positions in total
 * (12+8+6+4+1+4+11). CompareTo checks it field by field for equality, and GetDT merges the
 * separate date and time fields into one DateTime. The constructor gives every field except header
 * a default value, and GetDT reads date and time as they are set on the instance.
 */
using System;
using StructSerializer;

namespace Model
{
    [Serializable]
    [StructSerializer.StructElement]
    public class DynamicMishudarMasofInfo : IComparable<DynamicMishudarMasofInfo>
    {
        [StructSerializer.StructElement(Size = 12)]
        public HeaderInfo header;
        [StructSerializer.StructElement(Size = 8)]
        public DateTime date;
        [StructSerializer.StructElement(Size = 6)]
        public int time;
        [StructSerializer.StructElement(Size = 4, Description = "מספר דור של קובץ חסומים")]
        public int BlackListGen;
        [StructSerializer.StructElement(Size = 1)]
        public int start_work;
        [StructSerializer.StructElement(Size = 4)]
        public int USD_rate;
        [StructSerializer.StructElement(Size = 11)]
        public string Filler;

        #region IComparable<DynamicMishudarMasofInfo> Members

        /// <summary>
        /// Returns 0 only when every field matches and 1 otherwise, so it tests equality, not
        /// ordering. A null other, header or Filler throws inside the try, and that case also
        /// returns 1.
        /// </summary>
        public int CompareTo(DynamicMishudarMasofInfo other)
        {
            try
            {
                if (header.CompareTo(other.header) == 0
                && date.CompareTo(other.date) == 0
                && time.CompareTo(other.time) == 0
                && BlackListGen.CompareTo(other.BlackListGen) == 0
                && USD_rate.CompareTo(other.USD_rate) == 0
                && start_work.CompareTo(other.start_work) == 0
                && Filler.CompareTo(other.Filler) == 0)
                    return 0;
            }
            catch { }

            return 1;
        }

        #endregion IComparable<DynamicMishudarMasofInfo

        public DynamicMishudarMasofInfo()
        {
            date = DateTime.MinValue;
            time = 0;
            BlackListGen = 0;
            start_work = 0;
            USD_rate = 0;
            // Eleven spaces match the declared Size of 11 for Filler.
            Filler = new string(' ', 11);
        }
        public DateTime GetDT()
        {
            // time is read as HHMMSS: 93015 pads to "093015" and gives 09:30:15 on date's day. A
            // value with an out-of-range piece, such as 250000 (hour 25), makes the DateTime
            // constructor throw.
            String s = time.ToString().PadLeft(6, '0');
            return new DateTime(date.Year, date.Month, date.Day, Convert.ToInt32(s.Substring(0, 2)), Convert.ToInt32(s.Substring(2, 2)), Convert.ToInt32(s.Substring(4, 2)));
        }
    }
}
