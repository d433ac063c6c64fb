/*
 * Lays out a dated StructSerializer record: a 12-wide HeaderInfo, an 8-wide date, a 3-wide entry
 * count and 1 of filler, then a list of RepetitionIsra entries whose length is taken from
 * no_entries and capped at 400. Each RepetitionIsra is 9 wide, made of four numeric fields and
 * filler. Both classes use CompareTo as an equality test that returns 0 or 1. The outer class
 * hands the header to HeaderInfo.CompareTo and the entry list to Serializer.Ch_Obj.
 */
namespace Model
{
    using System;
    using StructSerializer;
    
    
    #region Structures definitions
    [Serializable()]
    [StructElement()]
    public class TkefimIsraInfo_6_1 : System.IComparable<Model.TkefimIsraInfo_6_1>
    {
        
        [StructElement(Size=12)]
        public Model.HeaderInfo header;
        
        [StructElement(Size=8)]
        public System.DateTime tkefim_isra_date;
        
        [StructElement(Size=3)]
        public int no_entries;
        
        [StructElement(Size=1)]
        public string filler;
        
        /// <summary>
        /// FieldSise ties this array's length to the no_entries field, with 400 as its upper bound.
        /// </summary>
        [StructElement(MaxOccurs=400, FieldSise="no_entries")]
        public Model.RepetitionIsra[] repetition;
        
        /// <summary>
        /// Holds the same value as the MaxOccurs in the attribute on repetition.
        /// </summary>
        public static readonly int MaxOccurs = 400;
        
        /// <summary>
        /// Creates the header so that header.CompareTo can run on a new instance. no_entries stays
        /// 0 and repetition stays null.
        /// </summary>
        public TkefimIsraInfo_6_1()
        {
            this.header = new HeaderInfo();
            // The date starts at DateTime.MinValue, so two new instances match on it.
            this.tkefim_isra_date = System.DateTime.MinValue;
            this.filler = string.Empty;
        }
        
        public int CompareTo(TkefimIsraInfo_6_1 other)
        {
            try
            {
                // Checks header and filler, then date, count and entries. All five must match to
                // return 0; any mismatch or caught exception gives 1, never a negative value.
                if ((((this.header.CompareTo(other.header) == 0) 
                            && (this.filler.CompareTo(other.filler) == 0)) 
                            && (((this.tkefim_isra_date.CompareTo(other.tkefim_isra_date) == 0) 
                                && (this.no_entries.CompareTo(other.no_entries) == 0)) 
                                && (Serializer.Ch_Obj(this.repetition, other.repetition) == 0))))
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
    
    [StructElement()]
    public class RepetitionIsra : System.IComparable<Model.RepetitionIsra>
    {
        
        [StructElement(Size=3)]
        public int card_type;
        
        [StructElement(Size=1)]
        public int not_open_for_trans;
        
        [StructElement(Size=1)]
        public int m_payment_auth;
        
        [StructElement(Size=1)]
        public int mragil_auth;
        
        [StructElement(Size=3)]
        public string filler;
        
        /// <summary>
        /// Only filler is set here; the four int fields start at 0.
        /// </summary>
        public RepetitionIsra()
        {
            this.filler = string.Empty;
        }
        
        public int CompareTo(RepetitionIsra other)
        {
            try
            {
                // A null other throws at other.card_type, and the catch turns that into 1.
                if ((((((this.card_type.CompareTo(other.card_type) == 0) 
                            && (this.not_open_for_trans.CompareTo(other.not_open_for_trans) == 0)) 
                            && (this.m_payment_auth.CompareTo(other.m_payment_auth) == 0)) 
                            && (this.mragil_auth.CompareTo(other.mragil_auth) == 0)) 
                            && (this.filler.CompareTo(other.filler) == 0)))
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
