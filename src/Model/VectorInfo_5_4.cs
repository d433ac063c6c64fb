/*
 * Describes a list of up to 99 card-name strings of 16 declared positions each, preceded by a
 * header, a four-position count and a four-position filler. CompareTo returns 0 only on full
 * equality and 1 otherwise.
 */
using System;
using StructSerializer;

namespace Model
{
    #region 5.4 שמות כרטיסים בהנפקת ישראכרט
    [Serializable]
    [StructSerializer.StructElement(Description = "שמות כרטיסים בהנפקת ישראכרט")]
    public class VectorInfo_5_4 : IComparable<VectorInfo_5_4>
    {
        [StructSerializer.StructElement(Size = 12)]
        public HeaderInfo header;
        [StructSerializer.StructElement(Size = 4)]
        public int no_entries;//מספר שורות
        [StructSerializer.StructElement(Size = 4)]
        public string filler;
        [StructSerializer.StructElement(MaxOccurs = 99, FieldSise = "no_entries", Size = 16)]
        public string[] card_name;

        public static readonly int MaxOccurs = 99;

        /// <summary>
        /// Only filler is set, so header and card_name stay null until assigned. Until header is
        /// set, CompareTo hits its catch and returns 1.
        /// </summary>
        public VectorInfo_5_4()
        {
            filler = string.Empty;
        }
        #region IComparable<VectorInfo_5_4> Members

        public int CompareTo(VectorInfo_5_4 other)
        {
            try
            {
                if (this.header.CompareTo(other.header) == 0
                    && this.no_entries.CompareTo(other.no_entries) == 0
                    && this.filler.CompareTo(other.filler) == 0
                    && Serializer.compare<string>(this.card_name, other.card_name) == 0) return 0;
            }
            catch { }

            return 1;
        }

        #endregion IComparable<VectorInfo_5_4
    }
    #endregion
}
