/*
 * Describes a record made of a header, a date, a three-position row count, a one-position filler
 * and up to 154 LocalFloors rows of 64 declared positions each, with no_entries named as the row
 * count field. CompareTo returns 0 only when every scalar field matches and Serializer.Ch_Obj
 * finds the rows equal. It returns 1 otherwise or on any exception.
 */
using System;
using StructSerializer;

namespace Model
{
    #region 4.2 תקרות לשיטה 0 לכרטיסים ישראלים שאינם PL
    [Serializable]
    [StructSerializer.StructElement(Description = "PL תקרות לשיטה 0 לכרטיסים ישראלים שאינם")]
    public class TecrotShitaZeroInfo_4_2 : IComparable<TecrotShitaZeroInfo_4_2>
    {
        [StructSerializer.StructElement(Size = 12)]
        public volatile HeaderInfo header;
        [StructSerializer.StructElement(Size = 8)]
        public DateTime floor_nonPL0_date;
        [StructSerializer.StructElement(Size = 3)]
        public int no_entries;//מספר שורות
        [StructSerializer.StructElement(Size = 1)]
        public string filler;
        [StructSerializer.StructElement(MaxOccurs = 154, FieldSise = "no_entries", Size = 64)]
        public LocalFloors[] local_floors;

        public static readonly int MaxOccurs = 154;
        #region IComparable<TecrotShitaZeroInfo_4_2> Members

        public int CompareTo(TecrotShitaZeroInfo_4_2 other)
        {
            try
            {
                if (this.header.CompareTo(other.header) == 0
                    && this.floor_nonPL0_date.CompareTo(other.floor_nonPL0_date) == 0
                    && this.no_entries.CompareTo(other.no_entries) == 0
                    && this.filler.CompareTo(other.filler) == 0
                    && Serializer.Ch_Obj<LocalFloors>(this.local_floors, other.local_floors) == 0) return 0;
            }
            catch { }

            return 1;
        }

        #endregion IComparable<TecrotShitaZeroInfo_4_2

        /// <summary>
        /// header, date and filler get values so their CompareTo calls do not fail; local_floors
        /// stays null and no_entries stays 0.
        /// </summary>
        public TecrotShitaZeroInfo_4_2()
        {
            header = new HeaderInfo();
            floor_nonPL0_date = DateTime.MinValue;
            filler = string.Empty;
        }
    }
    #endregion
}
