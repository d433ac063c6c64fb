/*
 * Describes the 5_80 vector for StructSerializer. It holds a 12-character header, a 4-character
 * count, a 4-character filler and up to 1200 entries of four 2-character integers. CompareTo on
 * both classes returns 0 only when every field matches, fillers included, and 1 otherwise.
 */
namespace Model
{
    using StructSerializer;
    using System;

    /// <summary>
    /// Represent the 5_80 Vector
    /// Pre festival manpikim repetitions in EREV.C file
    /// </summary>
    [Serializable]
    [StructElement]
    public class VectorInfo_5_80 : IComparable<VectorInfo_5_80>
    {
        public static readonly int MaxOccurs = 1200;

        /// <summary>
        /// Because the field is volatile, reads and writes of the header reference are visible
        /// across threads without locking.
        /// </summary>
        [StructElement(Size = 12)]
        public volatile HeaderInfo header;

        [StructElement(Size = 4)]
        public int no_entries;

        [StructElement(Size = 4)]
        public String filler;

        /// <summary>
        /// Each entry declares 8 characters, so 1200 entries take at most 9600.
        /// </summary>
        [StructElement(MaxOccurs = 1200, FieldSise = "no_entries")]
        public Repetitions_5_80[] repeat;

        //IComparable
        public int CompareTo(VectorInfo_5_80 other)
        {
            try
            {
                // filler is compared with string.CompareTo, which throws when this.filler is null;
                // the catch then returns 1.
                if (this.header.CompareTo(other.header) == 0
                    && this.no_entries.CompareTo(other.no_entries) == 0
                    && this.filler.CompareTo(other.filler) == 0
                    && StructSerializer.Serializer.Ch_Obj<Repetitions_5_80>(this.repeat, other.repeat) == 0)
                    return 0;
            }
            catch { }
            return 1;
        }
        #region ctor.
        public VectorInfo_5_80()
        {
            // An empty filler keeps CompareTo from throwing on a newly created record.
            filler = string.Empty;
        }
        #endregion
    }

    [StructElement]
    public class Repetitions_5_80 : IComparable<Repetitions_5_80>
    {
        [StructElement(Size = 2)]
        public int manpik;//in Hebrew: מנפיק

        [StructElement(Size = 2)]
        public int tran_type;//in Hebrew: סוג תנועה in Kod: Z72_PRE_PERIOD

        [StructElement(Size = 2)]
        public int sp_type;//in Hebrew: סוג מיוחד in Kod: Z82_WHAT_IN_SPEC

        [StructElement(Size = 2)]
        public int filler;//in Hebrew: מלא in Kod: Z40-OBJECT-TYPE

        public int CompareTo(Repetitions_5_80 other)
        {
            try
            {
                if (this.manpik.CompareTo(other.manpik) == 0
                    && this.tran_type.CompareTo(other.tran_type) == 0
                    && this.sp_type.CompareTo(other.sp_type) == 0
                    && this.filler.CompareTo(other.filler) == 0)
                    return 0;
            }
            catch { }
            return 1;
        }

        #region ctor.
        public Repetitions_5_80()
        {
        }
        #endregion
    }
}
