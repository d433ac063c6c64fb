/*
 * Pairs a 2-wide manpik number with exactly three VersionDefs_82 entries, a count fixed by
 * Occurs=3 rather than read from a count field, and compares both parts for equality.
 */
namespace Model
{
    using StructSerializer;
    
    
    #region Structures definitions
    [StructElement()]
    public class Repetitions_82 : System.IComparable<Model.Repetitions_82>
    {
        
        [StructElement(Size=2)]
        public int manpik;
        
        /// <summary>
        /// No constructor fills this array, so on a new instance it is null.
        /// </summary>
        [StructElement(Occurs=3)]
        public Model.VersionDefs_82[] version_defs;
        
        /// <summary>
        /// Holds the same value as the Occurs on version_defs, so change both together.
        /// </summary>
        public static readonly int Occurs = 3;
        
        public int CompareTo(Repetitions_82 other)
        {
            try
            {
                // Returns 0 only when manpik matches and Ch_Obj reports the two arrays equal; a
                // mismatch or an exception gives 1.
                if (((this.manpik.CompareTo(other.manpik) == 0) 
                            && (Serializer.Ch_Obj(this.version_defs, other.version_defs) == 0)))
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
