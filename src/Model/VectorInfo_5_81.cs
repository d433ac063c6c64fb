/*
 * Holds a 12-wide HeaderInfo, a 4-wide count and 4 of filler, followed by up to 40
 * Repetitions_5_81 entries whose number is taken from no_entries. CompareTo checks all four
 * members for equality.
 */
namespace Model
{
    using System;
    using StructSerializer;
    
    
    #region Structures definitions
    [Serializable()]
    [StructElement()]
    public class VectorInfo_5_81 : System.IComparable<Model.VectorInfo_5_81>
    {
        
        /// <summary>
        /// volatile applies only to reads and writes of this reference, not to the fields of the
        /// HeaderInfo it points to.
        /// </summary>
        [StructElement(Size=12)]
        public volatile Model.HeaderInfo header;
        
        [StructElement(Size=4)]
        public int no_entries;
        
        [StructElement(Size=4)]
        public string filler;
        
        [StructElement(MaxOccurs=40, FieldSise="no_entries")]
        public Model.Repetitions_5_81[] repeat;
        
        public static readonly int MaxOccurs = 40;
        
        /// <summary>
        /// The header is not created here, unlike in TkefimIsraInfo_6_1. On a new instance
        /// header.CompareTo throws, and the catch returns 1 even when two new instances are
        /// compared.
        /// </summary>
        public VectorInfo_5_81()
        {
            this.filler = string.Empty;
        }
        
        public int CompareTo(VectorInfo_5_81 other)
        {
            try
            {
                if ((((this.header.CompareTo(other.header) == 0) 
                            && (this.no_entries.CompareTo(other.no_entries) == 0)) 
                            && ((this.filler.CompareTo(other.filler) == 0) 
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
