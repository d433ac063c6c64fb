/*
 * Holds a 12-wide HeaderInfo, a 4-wide count and 4 of filler, then up to 15 Repetitions_5_92
 * entries counted by no_entries. CompareTo tests header, count and entries for equality and
 * returns 0 or 1.
 */
namespace Model
{
    using System;
    using StructSerializer;
    
    
    #region Structures definitions
    [Serializable()]
    [StructElement()]
    public class VectorInfo_5_92 : System.IComparable<Model.VectorInfo_5_92>
    {
        
        [StructElement(Size=12)]
        public Model.HeaderInfo header;
        
        [StructElement(Size=4)]
        public int no_entries;
        
        [StructElement(Size=4)]
        public string filler;
        
        [StructElement(MaxOccurs=15, FieldSise="no_entries")]
        public Model.Repetitions_5_92[] repeat;
        
        public static readonly int MaxOccurs = 15;
        
        /// <summary>
        /// The header is left null here, so comparing a new instance ends in the catch and returns
        /// 1.
        /// </summary>
        public VectorInfo_5_92()
        {
            this.filler = string.Empty;
        }
        
        public int CompareTo(VectorInfo_5_92 other)
        {
            try
            {
                // filler is not part of this test, so two records that differ only in filler still
                // compare as 0.
                if (((this.header.CompareTo(other.header) == 0) 
                            && ((this.no_entries.CompareTo(other.no_entries) == 0) 
                                && (Serializer.Ch_Obj(this.repeat, other.repeat) == 0))))
                {
                    return 0;
                }
            }
            catch
            {
            }
            return 1;
        }
    }
    #endregion
}
