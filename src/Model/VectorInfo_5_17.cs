/*
 * Describes a table record made of a Size 12 HeaderInfo, an entry count, a filler and up to 600
 * Repetitions_5_17 rows, laid out by StructElement attributes. The repeat attribute names
 * no_entries as its FieldSise, which ties the row count to that field. Both classes compare only
 * for equality, returning 0 on a full match and 1 otherwise.
 */
using System;
using StructSerializer;

namespace Model
{
    #region 5.17 טבלת טווחי מזהה מוצר
    [Serializable ]
    [StructElement]
    public class VectorInfo_5_17:IComparable<VectorInfo_5_17>
    {
        [StructElement(Size = 12)]
        public volatile HeaderInfo header;
        [StructElement(Size = 3)]
        public int no_entries;//מספר שורות
        [StructElement(Size = 1)]
        public int filler;
        /// <summary>
        /// The sizes declared on each row's fields sum to 8+8+2+1+1 = 20, the Size given here.
        /// </summary>
        [StructElement(MaxOccurs = 600, FieldSise = "no_entries", Size = 20)]
        public Repetitions_5_17[] repeat;

        #region IComparable<VectorInfo_5_17> Members

        public int CompareTo(VectorInfo_5_17 other)
        {
            // Any exception, such as one from a null header, is swallowed and yields 1, the
            // not-equal result.
            try
            {
                if (this.header.CompareTo(other.header) == 0
                    && this.filler.CompareTo(other.filler) == 0
                    && this.no_entries.CompareTo(other.no_entries) == 0
                    && Serializer.Ch_Obj<Repetitions_5_17>(this.repeat, other.repeat) == 0) return 0;
            }
            catch { }

            return 1;
        }

        #endregion IComparable<VectorInfo_5_17
    }
    [StructElement]
    public class Repetitions_5_17:IComparable<Repetitions_5_17>
    {
        [StructElement(Size = 8)]
        public string from_prefix8;
        [StructElement(Size = 8)]
        public string to_prefix8;
        [StructElement(Size = 2)]
        public int moadon_start;
        [StructElement(Size = 1)]
        public int moadon_len;
        [StructElement(Size = 1)]
        public string filler;

        #region IComparable<Repetitions_5_17> Members

        public int CompareTo(Repetitions_5_17 other)
        {
            // A null string field on this row throws here and is caught, so the rows count as not
            // equal.
            try
            {
                if (this.from_prefix8.CompareTo(other.from_prefix8) == 0
                    && this.to_prefix8.CompareTo(other.to_prefix8) == 0
                    && this.moadon_start.CompareTo(other.moadon_start) == 0
                    && this.moadon_len.CompareTo(other.moadon_len) == 0
                    && this.filler.CompareTo(other.filler) == 0) return 0;
            }
            catch { }

            return 1;
        }


        #endregion IComparable<Repetitions_5_17
    }
    #endregion
}
