/*
 * Describes the 5_91 vector for StructSerializer. It holds a header, a 4-character count, a
 * 4-character filler and up to 12 entries, each a 2-character solek and a 12-character solek_name.
 * Unlike in VectorInfo_5_80, the filler is not compared, so two records that differ only there
 * compare as 0.
 */
namespace Model
{
    using StructSerializer;
    using System;

    [Serializable]
    [StructElement]
    public class VectorInfo_5_91 : IComparable<VectorInfo_5_91>
    {
        public static readonly int MaxOccurs = 12;

        [StructElement(Size = 12)]
        public volatile HeaderInfo header;

        [StructElement(Size = 4)]
        public int no_entries;

        [StructElement(Size = 4)]
        public String filler;

        /// <summary>
        /// Each entry declares 14 characters, so 12 entries take at most 168.
        /// </summary>
        [StructElement(MaxOccurs = 12, FieldSise = "no_entries")]
        public Repetitions_5_91[] repeat;

        //IComparable
        public int CompareTo(VectorInfo_5_91 other)
        {
            try
            {
                if (this.header.CompareTo(other.header) == 0
                    && this.no_entries.CompareTo(other.no_entries) == 0
                    && StructSerializer.Serializer.Ch_Obj<Repetitions_5_91>(this.repeat, other.repeat) == 0)
                    return 0;
            }
            catch { }
            return 1;
        }

        #region ctor.
        public VectorInfo_5_91()
        {
            filler = string.Empty;
        }
        #endregion
    }

    [StructElement]
    public class Repetitions_5_91 : IComparable<Repetitions_5_91>
    {
        [StructElement(Size = 2)]
        public int solek;

        [StructElement(Size = 12)]
        public String solek_name;


        public int CompareTo(Repetitions_5_91 other)
        {
            try
            {
                // A null solek_name on this entry makes the comparison throw, and the catch turns
                // that into 1.
                if (this.solek.CompareTo(other.solek) == 0
                    && this.solek_name.CompareTo(other.solek_name) == 0)
                    return 0;
            }
            catch { }
            return 1;
        }

        #region ctor.
        public Repetitions_5_91()
        {
            solek = 0;
            // Set to empty rather than null so that comparing new entries does not throw.
            solek_name = string.Empty;
        }
        #endregion
    }
}
