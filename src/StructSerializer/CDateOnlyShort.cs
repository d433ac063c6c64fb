using System;

namespace StructSerializer
{
    /// <summary>
    /// date with a two-digit year: Year > 80 is 19YY, else 20YY
    /// </summary>
    public class CDateOnlyShort : Serializer
    {
        [StructElement(Size = 2)]
        public int Year;
        [StructElement(Size = 2)]
        public int Month;
        [StructElement(Size = 2)]
        public int Day;

        public CDateOnlyShort()
        {
            Year = 0;
            Month = 0;
            Day = 0;
        }

        /// <summary>
        /// Keeps only the last two digits, so 2024 is stored as 24 and 1999 as 99.
        /// </summary>
        public CDateOnlyShort(DateTime DT)
        {
            Year = DT.Year % 100;
            Month = DT.Month;
            Day = DT.Day;
        }
    }
}
