/*
 * Describes one version entry for StructSerializer: a 3-wide version number, then six pairs of
 * 2-wide integers (each value with its _len companion), then 1 of filler, 28 in all.
 * Repetitions_82 holds exactly three of these. CompareTo tests every field in declaration order
 * and returns 0 only when all of them match, 1 otherwise.
 */
namespace Model
{
    using System;
    using StructSerializer;
    
    
    #region Structures definitions
    [StructElement()]
    public class VersionDefs_82 : System.IComparable<Model.VersionDefs_82>
    {
        
        [StructElement(Size=3)]
        public int version;
        
        [StructElement(Size=2)]
        public int df_id;
        
        [StructElement(Size=2)]
        public int df_id_len;
        
        [StructElement(Size=2)]
        public int df_card_name;
        
        [StructElement(Size=2)]
        public int df_card_name_len;
        
        [StructElement(Size=2)]
        public int df_params;
        
        [StructElement(Size=2)]
        public int df_params_len;
        
        [StructElement(Size=2)]
        public int iss_prop_1;
        
        [StructElement(Size=2)]
        public int iss_prop_1_len;
        
        [StructElement(Size=2)]
        public int iss_prop_2;
        
        [StructElement(Size=2)]
        public int iss_prop_2_len;
        
        [StructElement(Size=2)]
        public int iss_prop_3;
        
        [StructElement(Size=2)]
        public int iss_prop_3_len;
        
        [StructElement(Size=1)]
        public string filler;
        
        /// <summary>
        /// Only filler is set; the thirteen int fields start at 0, so two new instances compare as
        /// equal.
        /// </summary>
        public VersionDefs_82()
        {
            this.filler = string.Empty;
        }
        
        public int CompareTo(VersionDefs_82 other)
        {
            try
            {
                // Each clause runs only if the clauses before it matched, so version is checked
                // first: versions 101 and 102 return 1 without reading the other fields. A null
                // other throws at other.version and ends in the catch. A field added to the class
                // is ignored here unless it is also added to this chain.
                if (((((((((((((((this.version.CompareTo(other.version) == 0) 
                                    && (this.df_id.CompareTo(other.df_id) == 0)) 
                                    && (this.df_id_len.CompareTo(other.df_id_len) == 0)) 
                                    && (this.df_card_name.CompareTo(other.df_card_name) == 0)) 
                                    && (this.df_card_name_len.CompareTo(other.df_card_name_len) == 0)) 
                                    && (this.df_params.CompareTo(other.df_params) == 0)) 
                                    && (this.df_params_len.CompareTo(other.df_params_len) == 0)) 
                                    && (this.iss_prop_1.CompareTo(other.iss_prop_1) == 0)) 
                                    && (this.iss_prop_1_len.CompareTo(other.iss_prop_1_len) == 0)) 
                                    && (this.iss_prop_2.CompareTo(other.iss_prop_2) == 0)) 
                                    && (this.iss_prop_2_len.CompareTo(other.iss_prop_2_len) == 0)) 
                                    && (this.iss_prop_3.CompareTo(other.iss_prop_3) == 0)) 
                                    && (this.iss_prop_3_len.CompareTo(other.iss_prop_3_len) == 0)) 
                                    && (this.filler.CompareTo(other.filler) == 0)))
                {
                    return 0;
                }
            }
            catch
            {
            }
            // Both a mismatch and a caught exception end here, so callers cannot tell the two
            // apart, and the sign carries no ordering.
            return 1;
        }
    }
    #endregion
}
