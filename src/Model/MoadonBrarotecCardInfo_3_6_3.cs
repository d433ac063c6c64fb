/*
 * Describes a record holding a header, a date, a three-position row count, a filler, and up to 100
 * MOADON_BRAROTEC club ranges of 12 positions each. Each range is made of two 6-position bounds.
 * Both classes test equality only: CompareTo returns 0 when every compared field matches and 1 on
 * any difference or exception.
 */
using System;
using StructSerializer;

namespace Model
{
    #region 3.6.3 תחומי מועדון לכרטיסים בהנפקת חברת לאומיקארד
    [Serializable]
    [StructSerializer.StructElement(Description = "תחומי מועדון לכרטיסים בהנפקת חברת לאומיקארד")]
    public class MoadonBrarotecCardInfo_3_6_3 : IComparable<MoadonBrarotecCardInfo_3_6_3>
    {
        [StructSerializer.StructElement(Size = 12)]
        public volatile HeaderInfo header;
        [StructSerializer.StructElement(Size = 8)]
        public DateTime moadon_brarotec_date;
        [StructSerializer.StructElement(Size = 3)]
        public int No_entries;//מספר שורות
        [StructSerializer.StructElement(Size = 1)]
        public string filler;
        /// <summary>
        /// The FieldSise string names No_entries with its capital N, as declared above; 6+6 = 12
        /// positions per row gives the Size.
        /// </summary>
        [StructSerializer.StructElement(MaxOccurs = 100, FieldSise = "No_entries", Size = 12)]
        public MOADON_BRAROTEC[] ARR_M_BRAROTEC;

        public static readonly int MaxOccurs = 100;
        #region IComparable<MoadonBrarotecCardInfo_3_6_3> Members

        /// <summary>
        /// filler is not among the compared fields, so two records that differ only in filler
        /// compare as 0. Rows are compared by Serializer.Ch_Obj.
        /// </summary>
        public int CompareTo(MoadonBrarotecCardInfo_3_6_3 other)
        {
            try
            {
                if (this.header.CompareTo(other.header) == 0
                    && this.moadon_brarotec_date.CompareTo(other.moadon_brarotec_date) == 0
                    && this.No_entries.CompareTo(other.No_entries) == 0
                    && Serializer.Ch_Obj<MOADON_BRAROTEC>(this.ARR_M_BRAROTEC, other.ARR_M_BRAROTEC) == 0) return 0;
            }
            catch { }

            return 1;
        }

        #endregion IComparable<MoadonBrarotecCardInfo_3_6_3
        /// <summary>
        /// ARR_M_BRAROTEC is not created, so it stays null and No_entries stays 0 until the record
        /// is filled.
        /// </summary>
        public MoadonBrarotecCardInfo_3_6_3()
        {
            header = new HeaderInfo();
            moadon_brarotec_date = DateTime.MinValue;
            filler = string.Empty;
        }
    }
    [StructSerializer.StructElement]
    public class MOADON_BRAROTEC : IComparable<MOADON_BRAROTEC>
    {
        [StructSerializer.StructElement(Size = 6)]
        public int club_group_start;
        [StructSerializer.StructElement(Size = 6)]
        public int club_group_end;
        #region IComparable<MOADON_BRAROTEC> Members

        public int CompareTo(MOADON_BRAROTEC other)
        {
            try
            {
                if (this.club_group_start.CompareTo(other.club_group_start) == 0
                    && this.club_group_end.CompareTo(other.club_group_end) == 0) return 0;
            }
            catch { }

            return 1;
        }

        #endregion IComparable<MOADON_BRAROTEC
        /// <summary>
        /// Both bounds start at 0, so two new rows compare as equal.
        /// </summary>
        public MOADON_BRAROTEC()
        {
            club_group_start = 0;
            club_group_end = 0;
        }
    }
    #endregion
}
