/*
 * Describes one repeated entry of a fixed-layout StructSerializer record: a 2-wide code, a 10-wide
 * name and 6 of filler, 18 in all. VectorInfo_5_81 holds up to 40 of these.
 */
namespace Model
{
    using System;
    using StructSerializer;
    
    
    [StructElement()]
    public class Repetitions_5_81 : System.IComparable<Model.Repetitions_5_81>
    {
        
        [StructElement(Size=2)]
        public int ipay_code;
        
        [StructElement(Size=10)]
        public string ipay_name;
        
        [StructElement(Size=6)]
        public string filler;
        
        /// <summary>
        /// Both strings start empty, not null, so a new instance can be compared without the string
        /// CompareTo calls throwing.
        /// </summary>
        public Repetitions_5_81()
        {
            this.ipay_code = 0;
            this.ipay_name = "";
            this.filler = string.Empty;
        }
        
        /// <summary>
        /// Works as an equality test, not an ordering. It returns 0 only when all three fields
        /// match and 1 otherwise, so for codes 5 and 7, a.CompareTo(b) and b.CompareTo(a) both give
        /// 1.
        /// </summary>
        public int CompareTo(Repetitions_5_81 other)
        {
            try
            {
                if (((this.ipay_code.CompareTo(other.ipay_code) == 0) 
                            && ((this.ipay_name.CompareTo(other.ipay_name) == 0) 
                                && (this.filler.CompareTo(other.filler) == 0))))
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
}
