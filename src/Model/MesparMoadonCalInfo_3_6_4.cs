/*
 * Describes two list records and their row types. The first has a header, a date, a three-position
 * row count and a filler, followed by up to 200 MOADON_CAL ranges. The second has a brand, a count
 * and a string array of club numbers. Each array attribute points FieldSise at no_entries, which
 * ties the row count field to its array. Every CompareTo returns 0 only when all fields are equal
 * and 1 on any difference or exception, and the records pass their arrays to Serializer for
 * comparison.
 */
using System;
using StructSerializer;

namespace Model
{
    #region 3.6.4 מספרי מועדון לכרטיסים בהנפקת חברת כ.א.ל
    [Serializable]
    [StructSerializer.StructElement(Description = "מספרי מועדון לכרטיסים בהנפקת חברת כ.א.ל")]
    public class MesparMoadonCalInfo_3_6_4 : IComparable<MesparMoadonCalInfo_3_6_4>
    {
        [StructSerializer.StructElement(Size = 12)]
        public volatile HeaderInfo header;
        [StructSerializer.StructElement(Size = 8)]
        public DateTime moadon_cal_date;
        [StructSerializer.StructElement(Size = 3)]
        public int no_entries;//מספר שורות
        [StructSerializer.StructElement(Size = 1)]
        public string filler;
        /// <summary>
        /// Each MOADON_CAL row declares 6+6 = 12 positions, the Size given here; the static
        /// MaxOccurs below repeats the cap of 200.
        /// </summary>
        [StructSerializer.StructElement(MaxOccurs = 200, FieldSise = "no_entries", Size = 12)]
        public MOADON_CAL[] ARR_M_CAL;

        public static readonly int MaxOccurs = 200;
        /// <summary>
        /// Position value kept for callers through IndexPosirion; it has no StructElement attribute
        /// and takes no part in CompareTo.
        /// </summary>
        int indexPosirion;
        #region IComparable<MesparMoadonCalInfo_3_6_4> Members

        /// <summary>
        /// Array rows are compared by Serializer.Ch_Obj after the scalar fields. Any exception,
        /// such as one from a null filler or null other, is swallowed and reported as 1.
        /// </summary>
        public int CompareTo(MesparMoadonCalInfo_3_6_4 other)
        {
            try
            {
                if (this.header.CompareTo(other.header) == 0
                    && this.moadon_cal_date.CompareTo(other.moadon_cal_date) == 0
                    && this.filler.CompareTo(other.filler) == 0
                    && this.no_entries.CompareTo(other.no_entries) == 0
                    && Serializer.Ch_Obj<MOADON_CAL>(this.ARR_M_CAL, other.ARR_M_CAL) == 0) return 0;
            }
            catch { }

            return 1;
        }

        #endregion IComparable<MesparMoadonCalInfo_3_6_4

        /// <summary>
        /// header, date and filler get values so their CompareTo calls do not fail on a new record;
        /// ARR_M_CAL is left null and no_entries at 0.
        /// </summary>
        public MesparMoadonCalInfo_3_6_4()
        {
            header = new HeaderInfo();
            moadon_cal_date = DateTime.MinValue;
            filler = string.Empty;
        }
        public int IndexPosirion
        {
            get { return indexPosirion; }
            set { indexPosirion = value; }
        }
    }
    [StructSerializer.StructElement]
    public class MOADON_CAL : IComparable<MOADON_CAL>
    {
        [StructSerializer.StructElement(Size = 6)]
        public int club_group_start;
        [StructSerializer.StructElement(Size = 6)]
        public int club_group_end;

        #region IComparable<MOADON_CAL> Members

        /// <summary>
        /// Equal only when both range bounds match; a null other throws, is caught, and gives 1.
        /// </summary>
        public int CompareTo(MOADON_CAL other)
        {
            try
            {
                if (club_group_start.CompareTo(other.club_group_start) == 0
                    && club_group_end.CompareTo(other.club_group_end) == 0) return 0;
            }
            catch { }

            return 1;
        }

        #endregion IComparable<MOADON_CAL
        public MOADON_CAL()
        {
            club_group_start = 0;
            club_group_end = 0;
        }
    }
    #endregion
    #region 3.6.5 מספרי מועדון ומותג הנפקה לחברת כ.א.ל
    [StructSerializer.StructElement]
    public class BrandClubs : IComparable<BrandClubs>
    {
        [StructSerializer.StructElement(Size = 2)]
        public int brand;
        [StructSerializer.StructElement(Size = 3)]
        public int no_entries;//מספר שורות
        [StructSerializer.StructElement(Size = 1)]
        public string filler;
        /// <summary>
        /// Unlike ARR_M_CAL this array has no MaxOccurs; its row count comes from no_entries, and
        /// each entry declares 6 positions.
        /// </summary>
        [StructSerializer.StructElement(Size = 6,FieldSise="no_entries")]
        public String[] club_number;
        int indexPosirion;
        #region IComparable<BrandClubs> Members

        /// <summary>
        /// Compares brand, count and filler first, then club_number through
        /// Serializer.compare&lt;string&gt;; any exception gives 1.
        /// </summary>
        public int CompareTo(BrandClubs other)
        {
            try
            {
                if (this.brand.CompareTo(other.brand) == 0
                    && this.no_entries.CompareTo(other.no_entries) == 0
                    && this.filler.CompareTo(other.filler) == 0
                    && Serializer.compare<string>(this.club_number, other.club_number) == 0) return 0;
            }
            catch { }

            return 1;
        }

        #endregion IComparable<BrandClubs
        public int IndexPosirion
        {
            get { return indexPosirion; }
            set { indexPosirion = value; }
        }

        /// <summary>
        /// Only filler is set, so brand and no_entries start at 0 and club_number is null until
        /// assigned.
        /// </summary>
        public BrandClubs()
        {
            filler = string.Empty;
        }

    }
    #endregion

}
