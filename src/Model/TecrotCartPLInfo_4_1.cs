/*
 * Describes a record made of a header, a date, a one-position method flag, a three-position count
 * and up to 10 Floor_Defs rows. Each row carries scalar limits plus a block of 40 Shekel_Floor
 * pairs. The row count is driven by no_entries, while the inner block declares a fixed Occurs of
 * 40, which Floor_Defs allocates up front. All CompareTo methods return 0 on full equality and 1
 * on any mismatch or exception, and the outer two pass their arrays to Serializer.Ch_Obj.
 */
using System;
using StructSerializer;

namespace Model
{
    #region 4.1 תקרת גבייה וקוד אישור לכל המותגים
    [Serializable]
    [StructSerializer.StructElement(Description = "כניסות שלא בשימוש לא ישודרו")]
    public class TecrotCartPLInfo_4_1 : IComparable<TecrotCartPLInfo_4_1>
    {
        [StructSerializer.StructElement(Size = 12)]
        public HeaderInfo header;
        [StructSerializer.StructElement(Size = 8)]
        public DateTime floor_PL_date;
        [StructSerializer.StructElement(Size = 1)]
        public int floor_method;
        [StructSerializer.StructElement(Size = 3)]
        public int no_entries;//מספר שורות
        /// <summary>
        /// 10 * 53 is 530, the declared size of one Floor_Defs row: 37 scalar positions, plus 40 ×
        /// 12 = 480 for shekel_floor, plus 13 for filler2.
        /// </summary>
        [StructSerializer.StructElement(MaxOccurs = 10, FieldSise = "no_entries", Size = 10 * 53)]
        public Floor_Defs[] floor_defs;

        public static readonly int MaxOccurs = 10;
        #region IComparable<TecrotCartPLInfo_4_1> Members

        /// <summary>
        /// Rows are compared last, after the header, date, method flag and count; any exception
        /// becomes 1.
        /// </summary>
        public int CompareTo(TecrotCartPLInfo_4_1 other)
        {
            try
            {
                if (this.header.CompareTo(other.header) == 0
                    && this.floor_PL_date.CompareTo(other.floor_PL_date) == 0
                    && this.floor_method.CompareTo(other.floor_method) == 0
                    && this.no_entries.CompareTo(other.no_entries) == 0
                    && Serializer.Ch_Obj<Floor_Defs>(this.floor_defs, other.floor_defs) == 0) return 0;
            }
            catch { }

            return 1;
        }

        #endregion IComparable<TecrotCartPLInfo_4_1

        /// <summary>
        /// floor_defs is left null, and no_entries and floor_method stay 0.
        /// </summary>
        public TecrotCartPLInfo_4_1()
        {
            header = new HeaderInfo();
            floor_PL_date = DateTime.MinValue;
        }
    }
    [StructSerializer.StructElement]
    public class Floor_Defs : IComparable<Floor_Defs>
    {
        [StructSerializer.StructElement(Size = 2)]
        public int manpik;
        [StructSerializer.StructElement(Size = 2)]
        public int brand;
        [StructSerializer.StructElement(Size = 1)]
        public string filler;
        [StructSerializer.StructElement(Size = 2)]
        public int cnp_percent;
        [StructSerializer.StructElement(Size = 6)]
        public int ufl_floor;
        [StructSerializer.StructElement(Size = 6)]
        public int refund_ufl_floor;
        [StructSerializer.StructElement(Size = 6)]
        public int cl_offline_floor;
        [StructSerializer.StructElement(Size = 6)]
        public int debit_imm_offline_floor;
        [StructSerializer.StructElement(Size = 6)]
        public int stnd_ordr_floor;
        /// <summary>
        /// Occurs gives a fixed count of 40 instead of the FieldSise-driven counts used by the
        /// outer arrays; each Shekel_Floor declares 6+6 = 12 positions.
        /// </summary>
        [StructSerializer.StructElement(Occurs = 40, Size = 12)]
        public Shekel_Floor[] shekel_floor;
        [StructSerializer.StructElement(Size = 13)]
        public string filler2;

        #region IComparable<Floor_Defs> Members

        /// <summary>
        /// filler2 is compared before the shekel_floor array, so a filler mismatch returns 1
        /// without calling Ch_Obj.
        /// </summary>
        public int CompareTo(Floor_Defs other)
        {
            try
            {
                if (manpik.CompareTo(other.manpik) == 0
                    && brand.CompareTo(other.brand) == 0
                    && filler.CompareTo(other.filler) == 0
                    && cnp_percent.CompareTo(other.cnp_percent) == 0
                    && ufl_floor.CompareTo(other.ufl_floor) == 0
                    && refund_ufl_floor.CompareTo(other.refund_ufl_floor) == 0
                    && cl_offline_floor.CompareTo(other.cl_offline_floor) == 0
                    && debit_imm_offline_floor.CompareTo(other.debit_imm_offline_floor) == 0
                    && stnd_ordr_floor.CompareTo(other.stnd_ordr_floor) == 0
                    && filler2.CompareTo(other.filler2) == 0
                    && Serializer.Ch_Obj<Shekel_Floor>(this.shekel_floor, other.shekel_floor) == 0) return 0;
            }
            catch { }

            return 1;
        }

        #endregion IComparable<Floor_Defs

        public Floor_Defs()
        {
            // Allocating all 40 entries makes the array length match Occurs = 40 and leaves no
            // null element for Shekel_Floor.CompareTo to meet.
            shekel_floor = new Shekel_Floor[40];
            for (int i = 0; i < shekel_floor.Length; i++)
            {
                shekel_floor[i] = new Shekel_Floor();
            }
            filler = string.Empty;
            filler2 = string.Empty;
        }
    }
    [StructSerializer.StructElement]
    public class Shekel_Floor : IComparable<Shekel_Floor>
    {
        [StructSerializer.StructElement(Size = 6)]
        public int floor;
        [StructSerializer.StructElement(Size = 6)]
        public int refund_floor;

        #region IComparable<Shekel_Floor> Members

        /// <summary>
        /// Both six-position values must match; a null other is caught and returns 1.
        /// </summary>
        public int CompareTo(Shekel_Floor other)
        {
            try
            {
                if (floor.CompareTo(other.floor) == 0
                    && refund_floor.CompareTo(other.refund_floor) == 0) return 0;
            }
            catch { }

            return 1;
        }

        #endregion IComparable<Shekel_Floor

        public Shekel_Floor()
        {
            floor = 0;
            refund_floor = 0;
        }
    }
    public class Status
    {
        public Status()
        {
        }
    }
    #endregion
}
