/*
 * Describes one repeated brand entry for StructSerializer: a 2-wide number, a 12-wide name and 10
 * of filler, 24 in all. VectorInfo_5_92 holds up to 15 of them and compares them through
 * Serializer.Ch_Obj.
 */
namespace Model
{
    using System;
    using StructSerializer;
    
    
    #region Structures definitions
    [StructElement()]
    public class Repetitions_5_92 : System.IComparable<Model.Repetitions_5_92>
    {
        
        [StructElement(Size=2)]
        public int brand;
        
        [StructElement(Size=12)]
        public string brand_name;
        
        [StructElement(Size=10)]
        public string filler;
        
        public Repetitions_5_92()
        {
            this.brand = 0;
            this.brand_name = "";
            this.filler = string.Empty;
        }
        
        public int CompareTo(Repetitions_5_92 other)
        {
            try
            {
                // The && chain stops at the first field that differs. Any exception, such as one
                // from a null other or a null string field, is swallowed by the empty catch and
                // reported as the unequal result 1.
                if (((this.brand.CompareTo(other.brand) == 0) 
                            && ((this.brand_name.CompareTo(other.brand_name) == 0) 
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
    #endregion
}
