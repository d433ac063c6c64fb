/*
 * Describes a record holding a HeaderInfo, an entry count, a filler and up to 120 strings of Size
 * 16, with the attribute tying their count to no_entries.
 */
using System;
using StructSerializer;

namespace Model
{
    #region 5.18 פרטים לטבלת שמות כרטיסים 
    [Serializable]
    [StructElement]
    public class VectorInfo_5_18 : IComparable<VectorInfo_5_18>
    {
        [StructElement(Size = 12)]
        public volatile HeaderInfo header;
        [StructElement(Size = 4)]
        public int no_entries;//מספר שורות
        [StructElement(Size = 4)]
        public string filler;
        [StructElement(MaxOccurs = 120, FieldSise = "no_entries", Size = 16)]
        public String[] repetitions;

        /// <summary>
        /// Holds the same 120 as the repetitions attribute's MaxOccurs, so the two must be changed
        /// together.
        /// </summary>
        public static readonly int MaxOccurs = 120;

        public VectorInfo_5_18()
        {
            // An empty filler keeps CompareTo from throwing, and so returning 1, on a new record.
            filler = string.Empty;
        }
        #region IComparable<VectorInfo_5_18> Members

        public int CompareTo(VectorInfo_5_18 other)
        {
            try
            {
                if (this.header.CompareTo(other.header) == 0 
                    && this.filler.CompareTo(other.filler) == 0 
                    && this.no_entries.CompareTo(other.no_entries) == 0 
                    && Serializer.compare<string>(this.repetitions, other.repetitions) == 0) return 0;
            }
            catch { }

            return 1;
        }

        #endregion IComparable<VectorInfo_5_18
    }
    #endregion
}
