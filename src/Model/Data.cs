/*
 * Fixed-width record layouts for the StructSerializer library: each public field carries a
 * StructElement attribute whose Size gives its width, and the position comments in LocalFloors add
 * up in declaration order. Most top-level records begin with a 12-wide HeaderInfo and a count
 * field, then an array whose MaxOccurs caps its length and whose FieldSise names the count field;
 * the smaller classes each describe one array entry. Each class implements IComparable<T> only as
 * an equality test: CompareTo returns 0 when every field it checks matches and 1 otherwise, also
 * when a null throws, since the exception is caught. Arrays are compared through Serializer.Ch_Obj
 * or Serializer.compare and headers through HeaderInfo.CompareTo, so a record counts as equal only
 * when those return 0.
 */
namespace Model
{
    using System;
    using System.ComponentModel;
    using StructSerializer;

    /// <summary>
    /// One entry of floor values for a manpik and brand pair. The trailing comments give 1-based
    /// positions 9 through 72, a span of 64, which matches the widths: 2 + 2 + nine 6-wide floors
    /// (54) + a 6-wide filler = 64.
    /// </summary>
    [StructElement]
    public class LocalFloors : IComparable<LocalFloors>
    {
        //פרמטרים
        [StructElement(Size = 2)]
        public Int32 manpik;			//  2 9-10
        [StructElement(Size = 2)]
        public Int32 brand;		    //  2 11-12
        [StructElement(Size = 6)]
        public Int32 shekel_floor;		//  6 13-18
        [StructElement(Size = 6)]
        public Int32 cnp_floor;		    //  6 19-24
        [StructElement(Size = 6)]
        public Int32 ufl_floor;		    //  6 25-30
        [StructElement(Size = 6)]
        public Int32 refund_floor;		// 6 31-36
        [StructElement(Size = 6)]
        public Int32 refund_cnp_floor;	// 6 37-42
        [StructElement(Size = 6)]
        public Int32 refund_ufl_floor;	// 6 43-48
        [StructElement(Size = 6)]
        public Int32 stnd_ordr_floor;	// 6 49-54
        [StructElement(Size = 6)]
        public Int32 cl_offline_floor;	// 6 55-60
        [StructElement(Size = 6)]
        public Int32 debit_imm_offline_floor;// 6 61-66
        /// <summary>
        /// 6-wide padding at positions 67-72, kept as a string so CompareTo can compare it like the
        /// other fields.
        /// </summary>
        [StructElement(Size = 6)]
        public string filler;			// 67-72

        /// <summary>
        /// Only filler needs setting here: the Int32 fields already default to 0, while a null
        /// filler would make this.filler.CompareTo throw and CompareTo fall through to 1.
        /// </summary>
        public LocalFloors()
        {
            this.filler = string.Empty;
        }

        /// <summary>
        /// An equality test over all twelve fields rather than an ordering: it returns 0 when each
        /// pair matches and 1 otherwise, never -1, so sorting with it gives no meaningful order. A
        /// null other throws NullReferenceException at the first field access, which the empty
        /// catch turns into 1.
        /// </summary>
        public int CompareTo(LocalFloors other)
        {
            try
            {
                if ((this.manpik.CompareTo(other.manpik) == 0)
                && (this.brand.CompareTo(other.brand) == 0)
                && (this.filler.CompareTo(other.filler) == 0)
                && (this.shekel_floor.CompareTo(other.shekel_floor) == 0)
                && (this.ufl_floor.CompareTo(other.ufl_floor) == 0)
                && (this.refund_ufl_floor.CompareTo(other.refund_ufl_floor) == 0)
                && (this.cl_offline_floor.CompareTo(other.cl_offline_floor) == 0)
                && (this.stnd_ordr_floor.CompareTo(other.stnd_ordr_floor) == 0)
                && (this.cnp_floor.CompareTo(other.cnp_floor) == 0)
                && (this.refund_floor.CompareTo(other.refund_floor) == 0)
                && (this.debit_imm_offline_floor.CompareTo(other.debit_imm_offline_floor) == 0)
                && (this.refund_cnp_floor.CompareTo(other.refund_cnp_floor) == 0))
                    return 0;
            }
            catch
            {
            }
            // Reached on the first mismatch, because && stops evaluating there, or after any
            // exception from the comparisons above.
            return 1;
        }
    }

    /// <summary>
    /// A 24-wide fixed part (header 12, date 8, count 3, filler 1) followed by up to 14
    /// TouristFloors entries of 80 each, so at full length the declared widths add to 24 + 14 × 80
    /// = 1144.
    /// </summary>
    [System.Serializable]
    [StructSerializer.StructElement(Description = "התקרות יועברו בצורה דחוסה 2 תווים בבית")]
    public class TekrotCartTayarInfo_4_4 : IComparable<TekrotCartTayarInfo_4_4>
    {
        //פרמטרים
        [StructSerializer.StructElement(Size = 12)]
        public volatile HeaderInfo header = new HeaderInfo();
        /// <summary>
        /// The header just above is volatile, so each read or write of that reference is a volatile
        /// access; this does not make a CompareTo that reads several fields atomic.
        /// floor_tourist_date starts at DateTime.MinValue, the same as default(DateTime), so two
        /// fresh records match on it.
        /// </summary>
        [StructSerializer.StructElement(Size = 8)]
        public DateTime floor_tourist_date = DateTime.MinValue;
        /// <summary>
        /// The count that FieldSise on tourist_floors refers to. CompareTo checks it separately
        /// from the array, so records with different counts are unequal even when the array
        /// comparison returns 0.
        /// </summary>
        [StructSerializer.StructElement(Size = 3)]
        public Int32 no_entries;				// 3
        [StructSerializer.StructElement(Size = 1)]
        public String filler = string.Empty;			// 1
        /// <summary>
        /// Mirrors MaxOccurs = 14 in the attribute below. Attribute arguments must be compile-time
        /// constants and a static readonly field is not one, so the attribute cannot read this
        /// value and the two literals must be changed together.
        /// </summary>
        public readonly static Int32 MaxOccurs = 14;
        /// <summary>
        /// The array has no initializer and stays null until assigned; its length is capped at 14
        /// by MaxOccurs and its entry count is tied to no_entries by the FieldSise string.
        /// </summary>
        [StructSerializer.StructElement(MaxOccurs = 14, FieldSise = "no_entries")]
        public TouristFloors[] tourist_floors;

        /// <summary>
        /// Checks the header through HeaderInfo.CompareTo, then date, count and filler, and last
        /// the array through Serializer.Ch_Obj; because &amp;&amp; short-circuits, the array is
        /// compared only when every scalar field already matches.
        /// </summary>
        public int CompareTo(TekrotCartTayarInfo_4_4 other)
        {
            try
            {
                if (
                            (this.header.CompareTo(other.header) == 0)
                         && (this.floor_tourist_date.CompareTo(other.floor_tourist_date) == 0)
                         && (this.no_entries.CompareTo(other.no_entries) == 0)
                         && (this.filler.CompareTo(other.filler) == 0)
                         && Serializer.Ch_Obj<TouristFloors>(this.tourist_floors, other.tourist_floors) == 0)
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

    /// <summary>
    /// One 80-wide tourist floor entry: brand 2, nine 6-wide floors (54) and a 24-wide filler. It
    /// has delek_floor where LocalFloors has cl_offline_floor, and it carries no manpik.
    /// </summary>
    [StructSerializer.StructElement]
    public class TouristFloors : IComparable<TouristFloors>
    {
        //פרמטרים
        [StructSerializer.StructElement(Size = 2)]
        public Int32 brand;		// 2
        [StructSerializer.StructElement(Size = 6)]
        public Int32 shekel_floor;		// 6
        [StructSerializer.StructElement(Size = 6)]
        public Int32 cnp_floor;		// 6
        [StructSerializer.StructElement(Size = 6)]
        public Int32 ufl_floor;		// 6
        [StructSerializer.StructElement(Size = 6)]
        public Int32 refund_floor;		// 6
        [StructSerializer.StructElement(Size = 6)]
        public Int32 refund_cnp_floor;		// 6
        [StructSerializer.StructElement(Size = 6)]
        public Int32 refund_ufl_floor;		// 6
        [StructSerializer.StructElement(Size = 6)]
        public Int32 delek_floor;		// 6
        [StructSerializer.StructElement(Size = 6)]
        public Int32 stnd_ordr_floor;		// 6
        [StructSerializer.StructElement(Size = 6)]
        public Int32 debit_imm_offline_floor;	// 6
        /// <summary>
        /// 24-wide padding; the constructor at the end of the class sets it to string.Empty before
        /// any comparison can use it.
        /// </summary>
        [StructSerializer.StructElement(Size = 24)]
        public String filler;			// 24

        /// <summary>
        /// Same equality scheme as LocalFloors.CompareTo, over brand, the nine floors and filler: 0
        /// only when all eleven match, 1 on the first mismatch or on any exception such as a null
        /// other.
        /// </summary>
        public int CompareTo(TouristFloors other)
        {
            try
            {
                if ((this.brand.CompareTo(other.brand) == 0) && (this.shekel_floor.CompareTo(other.shekel_floor) == 0)
                    && (this.cnp_floor.CompareTo(other.cnp_floor) == 0) && (this.ufl_floor.CompareTo(other.ufl_floor) == 0)
                    && (this.refund_floor.CompareTo(other.refund_floor) == 0) && (this.refund_cnp_floor.CompareTo(other.refund_cnp_floor) == 0)
                    && (this.refund_ufl_floor.CompareTo(other.refund_ufl_floor) == 0) && (this.delek_floor.CompareTo(other.delek_floor) == 0)
                    && (this.stnd_ordr_floor.CompareTo(other.stnd_ordr_floor) == 0) && (this.debit_imm_offline_floor.CompareTo(other.debit_imm_offline_floor) == 0)
                    && (this.filler.CompareTo(other.filler) == 0))
                    return 0;
            }
            catch
            {
            }
            return 1;
        }
        /// <summary>
        /// Sets filler to string.Empty so a fresh entry can be compared without
        /// this.filler.CompareTo throwing.
        /// </summary>
        public TouristFloors()
        {
            this.filler = string.Empty;
        }
    }
    //============================================================
    [System.Serializable]
    [StructSerializer.StructElement]
    public class VectorInfo_5_15 : IComparable<VectorInfo_5_15>
    {

        //פרמטרים
        [StructSerializer.StructElement(Size = 12)]
        public volatile HeaderInfo header;		// 12
        /// <summary>
        /// The header just above has no initializer and is null until assigned; until then
        /// CompareTo throws at header.CompareTo and returns 1, so two fresh instances never compare
        /// equal.
        /// </summary>
        [StructSerializer.StructElement(Size = 4)]
        public Int32 no_entries;				// 4
        /// <summary>
        /// With header 12, no_entries 4 and this 4-wide filler, the fixed part is 20 wide, followed
        /// by up to 200 Repetitions_5_15 entries of 28 each.
        /// </summary>
        [StructSerializer.StructElement(Size = 4)]
        public String filler = string.Empty;			// 4
        /// <summary>
        /// Must stay equal to MaxOccurs = 200 on the attribute below, for the same
        /// constant-argument reason as in TekrotCartTayarInfo_4_4.
        /// </summary>
        public readonly static Int32 MaxOccurs = 200;
        [StructSerializer.StructElement(MaxOccurs = 200, FieldSise = "no_entries")]
        public Repetitions_5_15[] repeat;

        /// <summary>
        /// Compares header, filler and count before the array, so Serializer.Ch_Obj runs only when
        /// those already match.
        /// </summary>
        public int CompareTo(VectorInfo_5_15 other)
        {
            try
            {
                if ((this.header.CompareTo(other.header) == 0) && (this.filler.CompareTo(other.filler) == 0)
                    && (this.no_entries.CompareTo(other.no_entries) == 0)
                    && (Serializer.Ch_Obj<Repetitions_5_15>(this.repeat, other.repeat) == 0)
                    )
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

    /// <summary>
    /// One 28-wide entry: 3 + 2 + 2 + 2 + 2 for card_type, brand, dcode, sp_type and floor_no, 1
    /// for m_foreign_curr, 3 for m_num_payment_auth, then twelve 1-wide fields and a 1-wide filler,
    /// for 15 + 13 = 28.
    /// </summary>
    [StructSerializer.StructElement]
    public class Repetitions_5_15 : IComparable<Repetitions_5_15>
    {
        [StructSerializer.StructElement(Size = 3)]
        public Int32 card_type;			//  3
        [StructSerializer.StructElement(Size = 2)]
        public Int32 brand;			//  2
        [StructSerializer.StructElement(Size = 2)]
        public Int32 dcode;			//  2
        [StructSerializer.StructElement(Size = 2)]
        public Int32 sp_type;			//  2
        [StructSerializer.StructElement(Size = 2)]
        public Int32 floor_no;			//  2
        [StructSerializer.StructElement(Size = 1)]
        public Int32 m_foreign_curr;		//  1
        /// <summary>
        /// The only m_ field here that is 3 wide; each other m_ field in this class is 1 wide.
        /// </summary>
        [StructSerializer.StructElement(Size = 3)]
        public Int32 m_num_payment_auth;	//  3
        [StructSerializer.StructElement(Size = 1)]
        public Int32 m_phone_auth;		//  1
        [StructSerializer.StructElement(Size = 1)]
        public Int32 m_credit_auth;		//  1
        [StructSerializer.StructElement(Size = 1)]
        public Int32 m_imm_auth;		//  1
        [StructSerializer.StructElement(Size = 1)]
        public Int32 m_sug2_auth;		//  1
        [StructSerializer.StructElement(Size = 1)]
        public Int32 m_deferred_auth;		//  1
        [StructSerializer.StructElement(Size = 1)]
        public Int32 m_top_up_auth;		//  1
        [StructSerializer.StructElement(Size = 1)]
        public Int32 m_top_up_units;		//  1
        [StructSerializer.StructElement(Size = 1)]
        public Int32 m_stnd_ordr_auth;		//  1
        [StructSerializer.StructElement(Size = 1)]
        public Int32 m_no_pause_over_floor;	//  1
        [StructSerializer.StructElement(Size = 1)]
        public Int32 check_scode;         //  1
        [StructSerializer.StructElement(Size = 1)]
        public Int32 m_ipay_auth;         //  1
        [StructSerializer.StructElement(Size = 1)]
        public Int32 m_ragil_auth;		//  1
        [StructSerializer.StructElement(Size = 1)]
        public String filler = string.Empty;			//  1

        /// <summary>
        /// Checks all twenty fields in an order that differs from declaration order; the order only
        /// decides which mismatch ends evaluation, not the result.
        /// </summary>
        public int CompareTo(Repetitions_5_15 other)
        {
            try
            {
                if ((this.brand.CompareTo(other.brand) == 0) && (this.card_type.CompareTo(other.card_type) == 0)
                    && (this.dcode.CompareTo(other.dcode) == 0) && (this.sp_type.CompareTo(other.sp_type) == 0)
                    && (this.floor_no.CompareTo(other.floor_no) == 0) && (this.m_top_up_units.CompareTo(other.m_top_up_units) == 0)
                    && (this.m_foreign_curr.CompareTo(other.m_foreign_curr) == 0) && (this.m_num_payment_auth.CompareTo(other.m_num_payment_auth) == 0)
                    && (this.m_phone_auth.CompareTo(other.m_phone_auth) == 0) && (this.m_credit_auth.CompareTo(other.m_credit_auth) == 0)
                    && (this.m_imm_auth.CompareTo(other.m_imm_auth) == 0) && (this.m_sug2_auth.CompareTo(other.m_sug2_auth) == 0)
                    && (this.m_deferred_auth.CompareTo(other.m_deferred_auth) == 0) && (this.m_top_up_auth.CompareTo(other.m_top_up_auth) == 0)
                    && (this.m_stnd_ordr_auth.CompareTo(other.m_stnd_ordr_auth) == 0) && (this.m_ipay_auth.CompareTo(other.m_ipay_auth) == 0)
                    && (this.m_no_pause_over_floor.CompareTo(other.m_no_pause_over_floor) == 0) && (this.check_scode.CompareTo(other.check_scode) == 0)
                    && (this.m_ragil_auth.CompareTo(other.m_ragil_auth) == 0) && (this.filler.CompareTo(other.filler) == 0))
                    return 0;
            }
            catch
            {
            }
            return 1;
        }

        /// <summary>
        /// Leaves filler as string.Empty, as its initializer does, so CompareTo can call
        /// filler.CompareTo on a fresh entry.
        /// </summary>
        public Repetitions_5_15()
        {
            this.filler = string.Empty;
        }

    }
    //============================================================
    [System.Serializable]
    [StructSerializer.StructElement(Description = "ווקטור הרשאות לכרטיסי קבוצת ישראכרט לסוגי שירות")]
    public class VectorInfo1 : IComparable<VectorInfo1>
    {//פרמטרים
        /// <summary>
        /// header has no initializer here either, so it is null until assigned and CompareTo
        /// returns 1 until then.
        /// </summary>
        [StructSerializer.StructElement(Size = 12)]
        public volatile HeaderInfo header;		// 12
        [StructSerializer.StructElement(Size = 4)]
        public Int32 no_entries;				// 4
        /// <summary>
        /// A 4-wide Int32 where VectorInfo_5_15 has its 4-wide filler, so the fixed part is again
        /// 12 + 4 + 4 = 20 wide.
        /// </summary>
        [StructSerializer.StructElement(Size = 4)]
        public Int32 isra_vec1_gen;			// 4
        /// <summary>
        /// Must stay equal to MaxOccurs = 400 on the attribute below; the attribute cannot read
        /// this static field.
        /// </summary>
        public readonly static Int32 MaxOccurs = 400;
        /// <summary>
        /// Size = 26 equals the sum of the VectDetails widths: 3 + 2 + 2 + 2 + 2 = 11, twelve
        /// 1-wide fields make 23, and the 3-wide filler brings it to 26. A field added to
        /// VectDetails would have to be reflected in this Size as well.
        /// </summary>
        [StructSerializer.StructElement(MaxOccurs = 400, FieldSise = "no_entries", Size = 26)]
        public VectDetails[] repeat;

        /// <summary>
        /// Compares isra_vec1_gen and the count before the array; this class has no filler to
        /// check.
        /// </summary>
        public int CompareTo(VectorInfo1 other)
        {
            try
            {
                if ((this.header.CompareTo(other.header) == 0)
                    && (this.isra_vec1_gen.CompareTo(other.isra_vec1_gen) == 0)
                    && (this.no_entries.CompareTo(other.no_entries) == 0)
                    && (Serializer.Ch_Obj<VectDetails>(this.repeat, other.repeat) == 0)
                    )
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


    /// <summary>
    /// One 26-wide entry. Compared with Repetitions_5_15 it has name_entry but no brand,
    /// m_num_payment_auth or m_ragil_auth, and its filler is 3 wide instead of 1.
    /// </summary>
    [StructSerializer.StructElement]
    public class VectDetails : IComparable<VectDetails>
    {
        [StructSerializer.StructElement(Size = 3)]
        public Int32 card_type;			//  3
        [StructSerializer.StructElement(Size = 2)]
        public Int32 dcode;			//  2
        [StructSerializer.StructElement(Size = 2)]
        public Int32 sp_type;			//  2
        [StructSerializer.StructElement(Size = 2)]
        public Int32 floor_no;			//  2
        [StructSerializer.StructElement(Size = 2)]
        public Int32 name_entry;			//  2
        [StructSerializer.StructElement(Size = 1)]
        public Int32 m_foreign_curr;		//  1
        [StructSerializer.StructElement(Size = 1)]
        public Int32 m_phone_auth;		//  1
        [StructSerializer.StructElement(Size = 1)]
        public Int32 m_credit_auth;		//  1
        [StructSerializer.StructElement(Size = 1)]
        public Int32 m_imm_auth;		//  1
        [StructSerializer.StructElement(Size = 1)]
        public Int32 m_sug2_auth;		//  1
        [StructSerializer.StructElement(Size = 1)]
        public Int32 m_deferred_auth;		//  1
        [StructSerializer.StructElement(Size = 1)]
        public Int32 m_top_up_auth;		//  1
        [StructSerializer.StructElement(Size = 1)]
        public Int32 m_top_up_units;		//  1
        [StructSerializer.StructElement(Size = 1)]
        public Int32 m_stnd_ordr_auth;		//  1
        [StructSerializer.StructElement(Size = 1)]
        public Int32 m_no_pause_over_floor;	//  1
        [StructSerializer.StructElement(Size = 1)]
        public Int32 check_scode;
        [StructSerializer.StructElement(Size = 1)]
        public Int32 m_ipay_auth;

        [StructSerializer.StructElement(Size = 3)]
        public String filler = string.Empty;			//  3

        public VectDetails()
        {
            this.filler = string.Empty;
        }

        /// <summary>
        /// Checks all eighteen fields with filler last; any mismatch or exception gives 1.
        /// </summary>
        public int CompareTo(VectDetails other)
        {
            try
            {
                if ((this.card_type.CompareTo(other.card_type) == 0) && (this.floor_no.CompareTo(other.floor_no) == 0)
                    && (this.dcode.CompareTo(other.dcode) == 0) && (this.sp_type.CompareTo(other.sp_type) == 0)
                    && (this.name_entry.CompareTo(other.name_entry) == 0) && (this.m_foreign_curr.CompareTo(other.m_foreign_curr) == 0)
                    && (this.m_phone_auth.CompareTo(other.m_phone_auth) == 0) && (this.m_credit_auth.CompareTo(other.m_credit_auth) == 0)
                    && (this.m_imm_auth.CompareTo(other.m_imm_auth) == 0) && (this.m_sug2_auth.CompareTo(other.m_sug2_auth) == 0)
                    && (this.m_deferred_auth.CompareTo(other.m_deferred_auth) == 0) && (this.m_top_up_auth.CompareTo(other.m_top_up_auth) == 0)
                    && (this.m_stnd_ordr_auth.CompareTo(other.m_stnd_ordr_auth) == 0) && (this.m_no_pause_over_floor.CompareTo(other.m_no_pause_over_floor) == 0)
                    && (this.m_ipay_auth.CompareTo(other.m_ipay_auth) == 0) && (this.check_scode.CompareTo(other.check_scode) == 0)
                    &&  (this.m_top_up_units.CompareTo(other.m_top_up_units) == 0) && (this.filler.CompareTo(other.filler) == 0))
                    return 0;
            }
            catch
            {
            }
            return 1;
        }
    }
    //============================================================
    [System.Serializable]
    [StructSerializer.StructElement]
    public class TkefimCalInfo_6_2 : IComparable<TkefimCalInfo_6_2>
    {
        //פרמטרים
        [StructSerializer.StructElement(Size = 12)]
        public HeaderInfo header = new HeaderInfo();		// 12
        /// <summary>
        /// header is created together with the object and is not volatile here, so CompareTo
        /// reaches HeaderInfo.CompareTo instead of throwing on a null. The fixed part is 12 + 8 + 3
        /// + 1 = 24, followed by up to 100 RepetitionCal entries of 6 each.
        /// </summary>
        [StructSerializer.StructElement(Size = 8)]
        public DateTime tkefim_cal_date = DateTime.MinValue;	// 8
        [StructSerializer.StructElement(Size = 3)]
        public Int32 no_entries;				// 3
        [StructSerializer.StructElement(Size = 1)]
        public String filler = string.Empty;			// 1
        /// <summary>
        /// Must stay equal to MaxOccurs = 100 on the attribute below.
        /// </summary>
        public readonly static Int32 MaxOccurs = 100;
        [StructSerializer.StructElement(MaxOccurs = 100, FieldSise = "no_entries")]
        public RepetitionCal[] repetition;

        /// <summary>
        /// Checks header, filler, date and count, then the repetition array through
        /// Serializer.Ch_Obj.
        /// </summary>
        public int CompareTo(TkefimCalInfo_6_2 other)
        {
            try
            {
                if ((this.header.CompareTo(other.header) == 0) && (this.filler.CompareTo(other.filler) == 0)
                    && (this.tkefim_cal_date.CompareTo(other.tkefim_cal_date) == 0) && (this.no_entries.CompareTo(other.no_entries) == 0)
                    && (Serializer.Ch_Obj<RepetitionCal>(this.repetition, other.repetition) == 0))
                    return 0;
            }
            catch
            {
            }
            return 1;
        }

    }
    //============================================================
    [StructSerializer.StructElement]
    public class RepetitionCal : IComparable<RepetitionCal>
    {
        /// <summary>
        /// Each entry is 3 + 1 + 2 = 6 wide: card_type, the not_open_for_trans flag and a filler.
        /// </summary>
        [StructSerializer.StructElement(Size = 3)]
        public Int32 card_type;			//  3
        [StructSerializer.StructElement(Size = 1)]
        public Int32 not_open_for_trans;		//  1
        [StructSerializer.StructElement(Size = 2)]
        public String filler = string.Empty;			//  2

        /// <summary>
        /// Compares the three fields; a null other is caught and gives 1.
        /// </summary>
        public int CompareTo(RepetitionCal other)
        {
            try
            {
                if ((this.card_type.CompareTo(other.card_type) == 0) && (this.not_open_for_trans.CompareTo(other.not_open_for_trans) == 0)
                    && (this.filler.CompareTo(other.filler) == 0))
                    return 0;
            }
            catch
            {
            }
            return 1;
        }

        /// <summary>
        /// Sets filler to string.Empty so comparisons of a fresh entry do not throw.
        /// </summary>
        public RepetitionCal()
        {
            this.filler = string.Empty;
        }
    }
    //============================================================
    [System.Serializable]
    [StructSerializer.StructElement]
    public class TkefimFutureInfo_6_3 : IComparable<TkefimFutureInfo_6_3>
    {
        //פרמטרים
        [StructSerializer.StructElement(Size = 12)]
        public HeaderInfo header = new HeaderInfo();		// 12
        /// <summary>
        /// Fixed part 12 + 8 + 2 = 22; the count field here is no_manpik, which FieldSise on
        /// details names.
        /// </summary>
        [StructSerializer.StructElement(Size = 8)]
        public DateTime tkefim_future_manpik_date = DateTime.MinValue;	// 8
        [StructSerializer.StructElement(Size = 2)]
        public Int32 no_manpik;				// 2
        /// <summary>
        /// Must stay equal to MaxOccurs = 8 on the attribute below.
        /// </summary>
        public readonly static Int32 MaxOccurs = 8;
        [StructSerializer.StructElement(MaxOccurs = 8, FieldSise = "no_manpik")]
        public Details[] details;

        /// <summary>
        /// Checks header, date and no_manpik before the details array, whose entries each hold a
        /// nested array of their own.
        /// </summary>
        public int CompareTo(TkefimFutureInfo_6_3 other)
        {
            try
            {
                if ((this.header.CompareTo(other.header) == 0) && (this.tkefim_future_manpik_date.CompareTo(other.tkefim_future_manpik_date) == 0)
                        && (this.no_manpik.CompareTo(other.no_manpik) == 0) && (Serializer.Ch_Obj<Details>(this.details, other.details) == 0))
                    return 0;
            }
            catch
            {
            }
            return 1;
        }

    }
    //============================================================
    [StructSerializer.StructElement]
    public class Details : IComparable<Details>
    {
        /// <summary>
        /// Each Details entry is itself variable: a 6-wide fixed part (2 + 3 + 1) then up to 50
        /// RepetitionFuture entries of 4, which at full length gives the 206 noted below.
        /// </summary>
        [StructSerializer.StructElement(Size = 2)]
        public Int32 manpik;		// 2
        [StructSerializer.StructElement(Size = 3)]
        public Int32 num_card_types;// 3
        [StructSerializer.StructElement(Size = 1)]
        public String filler = string.Empty;			// 1
        /// <summary>
        /// A nested counted array: its count comes from this entry's num_card_types, not from the
        /// outer no_manpik. The FieldSise string is not checked by the compiler, so renaming
        /// num_card_types means updating it by hand.
        /// </summary>
        [StructSerializer.StructElement(MaxOccurs = 50, FieldSise = "num_card_types", Size = 4)]
        public RepetitionFuture[] repetition;		// 50 * 4 = 200 + 6 = 206

        /// <summary>
        /// Checks manpik, num_card_types and filler, then the nested repetition array through
        /// Serializer.Ch_Obj.
        /// </summary>
        public int CompareTo(Details other)
        {
            try
            {
                if ((this.manpik.CompareTo(other.manpik) == 0) && (this.num_card_types.CompareTo(other.num_card_types) == 0)
                    && (this.filler.CompareTo(other.filler) == 0) && (Serializer.Ch_Obj<RepetitionFuture>(this.repetition, other.repetition) == 0))
                    return 0;
            }
            catch
            {
            }
            return 1;
        }
        /// <summary>
        /// Runs after the field initializers but before any caller can set num_card_types, so
        /// num_card_types is always 0 here and the branch below always runs.
        /// </summary>
        public Details()
        {
            this.filler = string.Empty;
            if (num_card_types == 0)
            {
                // A fresh Details therefore holds a one-element repetition array whose entry has
                // card_type and not_open_for_trans at 0, rather than a null array.
                repetition = new RepetitionFuture[1];
                for (int i = 0; i < repetition.Length; i++)
                {
                    repetition[i] = new RepetitionFuture();
                }
            }
        
        }
    }
    //============================================================
    [StructSerializer.StructElement]
    public class RepetitionFuture : IComparable<RepetitionFuture>
    {
        /// <summary>
        /// A 4-wide entry, card_type 3 and not_open_for_trans 1, with no filler, unlike the 6-wide
        /// RepetitionCal that has the same two fields.
        /// </summary>
        [StructSerializer.StructElement(Size = 3)]
        public Int32 card_type;			//  3
        [StructSerializer.StructElement(Size = 1)]
        public Int32 not_open_for_trans;		//  1

        /// <summary>
        /// Equal only when both fields match; otherwise, or on a null other, 1.
        /// </summary>
        public int CompareTo(RepetitionFuture other)
        {
            try
            {
                if ((this.card_type.CompareTo(other.card_type) == 0) && (this.not_open_for_trans.CompareTo(other.not_open_for_trans) == 0))
                    return 0;
            }
            catch
            {
            }
            return 1;
        }
        public RepetitionFuture()
        {
            this.card_type = 0;
            this.not_open_for_trans = 0;
        }
        
    }
    //============================================================
    [System.Serializable]
    [StructSerializer.StructElement(Description = "תחומי מועדון לכרטיסים בהנפקת  ישראכרט")]
    public class MuadonSellelixInfo_3_6_1 : IComparable<MuadonSellelixInfo_3_6_1>
    {
        //פרמטרים
        [StructSerializer.StructElement(Size = 12)]
        public volatile HeaderInfo header = new HeaderInfo();		// 12
        /// <summary>
        /// Fixed part 12 + 8 + 3 + 1 = 24, then up to 10 M_SELLELIX pairs of 8, which together give
        /// the 104 in the trailing comment below.
        /// </summary>
        [StructSerializer.StructElement(Size = 8)]
        public DateTime moadon_isra_date = DateTime.MinValue;	// 8
        /// <summary>
        /// The capitalised No_entries is the exact name the FieldSise string below refers to;
        /// renaming this field means updating that string, since the compiler does not check it.
        /// </summary>
        [StructSerializer.StructElement(Size = 3)]
        public Int32 No_entries;				// 3
        [StructSerializer.StructElement(Size = 1)]
        public String filler = string.Empty;			// 1
        /// <summary>
        /// Must stay equal to MaxOccurs = 10 on the attribute below.
        /// </summary>
        public readonly static Int32 MaxOccurs = 10;
        [StructSerializer.StructElement(MaxOccurs = 10, FieldSise = "No_entries", Size = 8)]
        public M_SELLELIX[] ARR_M_SELLELIX;		// 10 * 8 = 80 + 24 = 104

        /// <summary>
        /// Checks the header, the date, No_entries and the ARR_M_SELLELIX array, in that order.
        /// </summary>
        public int CompareTo(MuadonSellelixInfo_3_6_1 other)
        {
            try
            {
                if ((this.header.CompareTo(other.header) == 0)
                    && (this.moadon_isra_date.CompareTo(other.moadon_isra_date) == 0)
                    && (this.No_entries.CompareTo(other.No_entries) == 0)
                    && (Serializer.Ch_Obj<M_SELLELIX>(this.ARR_M_SELLELIX, other.ARR_M_SELLELIX) == 0)
                    )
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
    //============================================================
    [StructSerializer.StructElement]
    public class M_SELLELIX : IComparable<M_SELLELIX>
    {
        /// <summary>
        /// One 8-wide entry made of two 4-wide Int32 bounds.
        /// </summary>
        [StructSerializer.StructElement(Size = 4)]
        public Int32 club_group_start;		//  4
        [StructSerializer.StructElement(Size = 4)]
        public Int32 club_group_end;		//  4

        /// <summary>
        /// Equal only when both bounds match.
        /// </summary>
        public int CompareTo(M_SELLELIX other)
        {
            try
            {
                if ((this.club_group_start.CompareTo(other.club_group_start) == 0) && (this.club_group_end.CompareTo(other.club_group_end) == 0))
                 return 0;
            }
            catch
            {
            }
            return 1;
        }
    }
    //============================================================
    [StructSerializer.StructElement]
    public class VectorInfo_5_34 : IComparable<VectorInfo_5_34>
    {

        //פרמטרים
        [StructSerializer.StructElement(Size = 12)]
        public volatile HeaderInfo header;		// 12
        /// <summary>
        /// header above has no initializer, so it is null until assigned and CompareTo returns 1
        /// until then.
        /// </summary>
        [StructSerializer.StructElement(Size = 4)]
        public Int32 no_entries;				// 4
        [StructSerializer.StructElement(Size = 4)]
        public String filler = string.Empty;			// 4
        public readonly static Int32 MaxOccurs = 60;
        /// <summary>
        /// Entries are plain strings 16 wide each; with the 20-wide fixed part this gives 60 × 16 +
        /// 20 = 980 at full length.
        /// </summary>
        [StructSerializer.StructElement(MaxOccurs = 60, FieldSise = "no_entries", Size = 16)]
        public string[] repetitions;			// 60 * 16 = 960 + 20 = 980

        /// <summary>
        /// The string array goes through Serializer.compare&lt;string&gt; rather than Ch_Obj; the
        /// record is equal only when that returns 0.
        /// </summary>
        public int CompareTo(VectorInfo_5_34 other)
        {
            try
            {
                if ((this.header.CompareTo(other.header) == 0) && (this.no_entries.CompareTo(other.no_entries) == 0)
                    && (this.filler.CompareTo(other.filler) == 0) && (Serializer.compare<string>(this.repetitions, other.repetitions) == 0))
                    return 0;
            }
            catch
            {
            }
            return 1;
        }

        /// <summary>
        /// Sets filler to string.Empty so CompareTo does not throw on it.
        /// </summary>
        public VectorInfo_5_34()
        {
            this.filler = string.Empty;
        }
    
    }
    //============================================================
    [System.Serializable]
    [StructSerializer.StructElement]
    public class VectorInfo_5_12 : IComparable<VectorInfo_5_12>
    {

        //פרמטרים
        [StructSerializer.StructElement(Size = 12)]
        public HeaderInfo header;		// 12
        /// <summary>
        /// The header field above is neither initialized nor volatile here; it is null until
        /// assigned.
        /// </summary>
        [StructSerializer.StructElement(Size = 4)]
        public Int32 no_entries;				// 4
        [StructSerializer.StructElement(Size = 4)]
        public String filler = string.Empty;			// 4
        /// <summary>
        /// Must stay equal to MaxOccurs = 11 on the attribute below.
        /// </summary>
        public readonly static Int32 MaxOccurs = 11; 
        /// <summary>
        /// Up to 11 RepeatVector_12 entries, their count taken from no_entries through the
        /// FieldSise string.
        /// </summary>
        [StructSerializer.StructElement(MaxOccurs = 11, FieldSise = "no_entries", Size = 92)]
        public RepeatVector_12[] repeat;

        /// <summary>
        /// Sets filler to string.Empty, as its initializer does.
        /// </summary>
        public VectorInfo_5_12()
        {
            this.filler = string.Empty;
        }

        /// <summary>
        /// Checks header, count and the repeat array through Serializer.Ch_Obj.
        /// </summary>
        public int CompareTo(VectorInfo_5_12 other)
        {
            try
            {
                if ((this.header.CompareTo(other.header) == 0) && (this.no_entries.CompareTo(other.no_entries) == 0)
                    && (Serializer.Ch_Obj<RepeatVector_12>(this.repeat, other.repeat) == 0))
                    return 0;
            }
            catch
            {
            }
            return 1;
        }
       
    }

    /// <summary>
    /// Each entry holds a 2-wide manpik followed by a block of code_and_operation values.
    /// </summary>
    [StructSerializer.StructElement]
    public class RepeatVector_12 : IComparable<RepeatVector_12>
    {
        [StructSerializer.StructElement(Size = 2)]
        public Int32 manpik; // 2
        /// <summary>
        /// This array uses Occurs rather than MaxOccurs and names no FieldSise, so no count field
        /// governs it; this static must be kept equal to the attribute's 30 by hand.
        /// </summary>
        public readonly static Int32 Occurs = 30;
        [StructSerializer.StructElement(Occurs = 30, Size = 1)]
        public CodeAndOperationVector_12[] code_and_operation; // 30

        /// <summary>
        /// Equal only when manpik matches and Serializer.Ch_Obj returns 0 for the
        /// code_and_operation arrays.
        /// </summary>
        public int CompareTo(RepeatVector_12 other)
        {
            try
            {
                if ((this.manpik.CompareTo(other.manpik) == 0) && (Serializer.Ch_Obj<CodeAndOperationVector_12>(this.code_and_operation, other.code_and_operation) == 0))
                    return 0;

            }
            catch
            {
            }
            return 1;
        }

    }


    /// <summary>
    /// A single 1-wide operation value in a class of its own, which is the element type passed to
    /// Serializer.Ch_Obj&lt;CodeAndOperationVector_12&gt;.
    /// </summary>
    [StructSerializer.StructElement]
    public class CodeAndOperationVector_12 : IComparable<CodeAndOperationVector_12>
    {
        [StructSerializer.StructElement(Size = 1)]
        public Int32 operation; // 1

        /// <summary>
        /// Equal only when operation matches; a null other is caught and gives 1.
        /// </summary>
        public int CompareTo(CodeAndOperationVector_12 other)
        {
            try
            {
                if (this.operation.CompareTo(other.operation) == 0)
                    return 0;

            }
            catch
            {
            }

            return 1;
        }
    }
    //============================================================
    /**
    * Model for Vector5/44.
    */
    [System.Serializable]
    [StructSerializer.StructElement]
    public class VectorInfo_5_44 : IComparable<VectorInfo_5_44>
    {
        /* Vector's Header - <Size>12</Size>. */
        [StructSerializer.StructElement(Size = 12)]
        public volatile HeaderInfo header;		// 12
        /// <summary>
        /// header above has no initializer and is null until assigned; CompareTo returns 1 until
        /// then.
        /// </summary>
        [StructSerializer.StructElement(Size = 4)]
        public Int32 no_entries;				// 4
        [StructSerializer.StructElement(Size = 4)]
        public String filler = string.Empty;			// 4
        /// <summary>
        /// Spelled MaxOccur here and in VectorInfo_5_11, not MaxOccurs; code that reads this static
        /// by name must use this spelling, and the value must match MaxOccurs = 8 below.
        /// </summary>
        public readonly static Int32 MaxOccur = 8;
        [StructSerializer.StructElement(MaxOccurs = 8, FieldSise = "no_entries")]
        public ManpikDefs_5_44[] manpik_defs;

        /// <summary>
        /// Checks header, count and filler before the manpik_defs array.
        /// </summary>
        public int CompareTo(VectorInfo_5_44 other)
        {
            try
            {
                if ((this.header.CompareTo(other.header) == 0) && (this.no_entries.CompareTo(other.no_entries) == 0)
                    && (this.filler.CompareTo(other.filler) == 0) && (Serializer.Ch_Obj<ManpikDefs_5_44>(this.manpik_defs, other.manpik_defs) == 0))
                    return 0;
            }
            catch
            {
            }
            return 1;
            
        }

        /// <summary>
        /// Sets filler to string.Empty so CompareTo does not throw on it.
        /// </summary>
        public VectorInfo_5_44()
        {
            this.filler = string.Empty;
        }

   
    }


    /**
	* Model for Vector5/44's repetition.
	*/
    [StructSerializer.StructElement]
    public class ManpikDefs_5_44 : IComparable<ManpikDefs_5_44>
    {
        /// <summary>
        /// Each entry is 2 + 38 × 16 = 610 wide; the trailing comment on card_name counts only the
        /// array's 608.
        /// </summary>
        [StructSerializer.StructElement(Size = 2)]
        public Int32 manpik;          // 2
        /// <summary>
        /// Occurs = 38 with no FieldSise, so each entry carries a fixed set of 38 names; keep this
        /// static equal to the attribute value.
        /// </summary>
        public readonly static Int32 Occurs = 38;
        [StructSerializer.StructElement(Occurs = 38, Size = 16)]
        public string[] card_name;    // 38 * 16 = 608

        /// <summary>
        /// Equal only when manpik matches and Serializer.compare&lt;string&gt; returns 0 for the
        /// name arrays.
        /// </summary>
        public int CompareTo(ManpikDefs_5_44 other)
        {
            try
            {
                if ((this.manpik.CompareTo(other.manpik) == 0) && (Serializer.compare<string>(this.card_name, other.card_name)==0))
                    return 0;
            }
            catch
            {
            }
            return 1;

        }

    }

    /// <summary>
    /// Fixed part 12 + 4 + 4 = 20, with cal_vec_gen in the position others use for a filler, then
    /// up to 40 four-wide Repetitions_5_11 entries.
    /// </summary>
    [StructSerializer.StructElement]
    public class VectorInfo_5_11 : IComparable<VectorInfo_5_11>
    {
        /// <summary>
        /// header has no initializer here and is null until assigned.
        /// </summary>
        [StructSerializer.StructElement(Size = 12)]
        public HeaderInfo header;		
        [StructSerializer.StructElement(Size = 4)]
        public Int32 no_entries;		
        [StructSerializer.StructElement(Size = 4)]
        public Int32 cal_vec_gen;		
        /// <summary>
        /// Same MaxOccur spelling as in VectorInfo_5_44; keep it equal to MaxOccurs = 40 below.
        /// </summary>
        public readonly static Int32 MaxOccur = 40;
        [StructSerializer.StructElement(MaxOccurs = 40, FieldSise = "no_entries", Size = 4)]
        public Repetitions_5_11[] repetitions;		
       
        /// <summary>
        /// Checks header, cal_vec_gen and the count before the repetitions array.
        /// </summary>
        public int CompareTo(VectorInfo_5_11 other)
        {
            try
            {
                if ((this.header.CompareTo(other.header) == 0) && (this.cal_vec_gen.CompareTo(other.cal_vec_gen) == 0)
                    && (this.no_entries.CompareTo(other.no_entries) == 0) && (Serializer.Ch_Obj<Repetitions_5_11>(this.repetitions, other.repetitions) == 0))
                    return 0;
            }
            catch
            {
            }
            return 1;
        }

    }

    /// <summary>
    /// A 3-wide service_code plus a 1-wide filler = 4, matching Size = 4 on the array in
    /// VectorInfo_5_11.
    /// </summary>
    [StructSerializer.StructElement]
    public class Repetitions_5_11 : IComparable<Repetitions_5_11>
    {
        [StructSerializer.StructElement(Size = 3)]
        public Int32 service_code;     // 3
        [StructSerializer.StructElement(Size = 1)]
        public String filler = string.Empty;          // 1

        /// <summary>
        /// Sets filler to string.Empty so CompareTo does not throw on it.
        /// </summary>
        public Repetitions_5_11()
        {
            this.filler = string.Empty;
        }

        /// <summary>
        /// Equal only when service_code and filler match.
        /// </summary>
        public int CompareTo(Repetitions_5_11 other)
        {
            try
            {
                if ((this.service_code.CompareTo(other.service_code) == 0) && (this.filler.CompareTo(other.filler) == 0))
                    return 0;
            }
            catch
            {
            }
            return 1;
        }
    }
    /// <summary>
    /// A single fixed record with no array; the declared widths add up to 144, from the 12-wide
    /// header through the 42-wide filler2.
    /// </summary>
    [System.Serializable]
    [StructSerializer.StructElement(Description = "פרמטרים כלליים ברמת מסןף")]
    public class ParammClalimInfo : IComparable<ParammClalimInfo>
    {
        //פרמטרים
        [StructSerializer.StructElement(Size = 12)]
        public HeaderInfo header = new HeaderInfo();		// 12
        [StructSerializer.StructElement(Size = 8)]
        public DateTime parm_term_date = DateTime.MinValue;		// 8
        [StructSerializer.StructElement(Size = 4)]
        public String filler = string.Empty;			// 4
        /// <summary>
        /// A String marked IsNumeric rather than an Int32; as text it can keep leading zeros that
        /// an Int32 would drop, and the same holds for the telephone fields below.
        /// </summary>
        [StructSerializer.StructElement(Size = 10, IsNumeric = true)]
        public String pp_status = string.Empty;			// 10
        /// <summary>
        /// transmit_hour and transmit_min are each 2 wide; nothing in this class checks that they
        /// form a valid time.
        /// </summary>
        [StructSerializer.StructElement(Size = 2)]
        public Int32 transmit_hour;			// 2
        [StructSerializer.StructElement(Size = 2)]
        public Int32 transmit_min;			// 2
        [StructSerializer.StructElement(Size = 1)]
        public Int32 attempts;				// 1
        [StructSerializer.StructElement(Size = 2)]
        public Int32 wait;				// 2
        [StructSerializer.StructElement(Size = 3, IsNumeric = true)]
        public String telephon_zone_1 = string.Empty;	// 3
        [StructSerializer.StructElement(Size = 7, IsNumeric = true)]
        public String telephon_number_1 = string.Empty;		// 7
        [StructSerializer.StructElement(Size = 3, IsNumeric = true)]
        public String telephon_zone_2 = string.Empty;	// 3
        [StructSerializer.StructElement(Size = 7, IsNumeric = true)]
        public String telephon_number_2 = string.Empty;		// 7
        /// <summary>
        /// The widest Int32 in this record, 6 wide; the other Int32 fields here are 1 to 3 wide.
        /// </summary>
        [StructSerializer.StructElement(Size = 6)]
        public Int32 num_of_neg_records;		// 6
        [StructSerializer.StructElement(Size = 1)]
        public Int32 num_neg_not_valid;		// 1
        [StructSerializer.StructElement(Size = 1)]
        public Int32 cat_level_param;			// 1
        [StructSerializer.StructElement(Size = 1)]
        public Int32 ash_term_type;			// 1
        [StructSerializer.StructElement(Size = 2)]
        public String filler1 = string.Empty;		// 2
        [StructSerializer.StructElement(Size = 1)]
        public Int32 stop_activity_days_no_transac;	// 1
        [StructSerializer.StructElement(Size = 1)]
        public Int32 stop_activity_days_no_neg;		// 1
        [StructSerializer.StructElement(Size = 1)]
        public Int32 rav_sapak_mutav;			// 1
        [StructSerializer.StructElement(Size = 15)]
        public String terminal_name = string.Empty;	// 15
        [StructSerializer.StructElement(Size = 1)]
        public Int32 need_trace;		// 1  
        /// <summary>
        /// Both contactless limits are 3 wide.
        /// </summary>
        [StructSerializer.StructElement(Size = 3)]
        public Int32 max_contactless_amount_NIS;
        [StructSerializer.StructElement(Size = 3)]
        public Int32 max_contactless_amount_USD;
        [StructSerializer.StructElement(Size = 1)]
        public Int32 download;
        [StructSerializer.StructElement(Size = 2)]
        public Int32 usage_number;
        [StructSerializer.StructElement(Size = 1)]
        public Int32 no_of_connection;
        [StructSerializer.StructElement(Size = 1)]
        public Int32 encode;
        /// <summary>
        /// Starts as 42 spaces rather than string.Empty, both here and in the constructor.
        /// </summary>
        [StructSerializer.StructElement(Size = 42)]
        public String filler2 = new string(' ', 42);		// 42  

        /// <summary>
        /// Compares the header, date, status, schedule, telephone, count, level and contactless
        /// fields together with filler and filler1, returning 1 at the first mismatch.
        /// </summary>
        public int CompareTo(ParammClalimInfo other)
        {
            try
            {
                if ((this.header.CompareTo(other.header) == 0) && (this.parm_term_date.CompareTo(other.parm_term_date) == 0)
                    && (this.filler.CompareTo(other.filler) == 0) && (this.pp_status.CompareTo(other.pp_status) == 0)
                    && (this.transmit_hour.CompareTo(other.transmit_hour) == 0) && (this.transmit_min.CompareTo(other.transmit_min) == 0)
                    && (this.attempts.CompareTo(other.attempts) == 0) && (this.wait.CompareTo(other.wait) == 0)
                    && (this.telephon_zone_1.CompareTo(other.telephon_zone_1) == 0) && (this.telephon_number_1.CompareTo(other.telephon_number_1) == 0)
                    && (this.telephon_zone_2.CompareTo(other.telephon_zone_2) == 0) && (this.telephon_number_2.CompareTo(other.telephon_number_2) == 0)
                    && (this.num_of_neg_records.CompareTo(other.num_of_neg_records) == 0) && (this.num_neg_not_valid.CompareTo(other.num_neg_not_valid) == 0)
                    && (this.cat_level_param.CompareTo(other.cat_level_param) == 0) && (this.ash_term_type.CompareTo(other.ash_term_type) == 0)
                    && (this.stop_activity_days_no_transac.CompareTo(other.stop_activity_days_no_transac) == 0) && (this.stop_activity_days_no_neg.CompareTo(other.stop_activity_days_no_neg) == 0)
                    && (this.rav_sapak_mutav.CompareTo(other.rav_sapak_mutav) == 0) && (this.terminal_name.CompareTo(other.terminal_name) == 0) && (this.need_trace.CompareTo(other.need_trace) == 0)
                    && (this.max_contactless_amount_NIS.CompareTo(other.max_contactless_amount_NIS) == 0) && (this.max_contactless_amount_USD.CompareTo(other.max_contactless_amount_USD) == 0)
                    && (this.download.CompareTo(other.download) == 0) && (this.usage_number.CompareTo(other.usage_number) == 0) && (this.no_of_connection.CompareTo(other.no_of_connection) == 0)
                    && (this.encode.CompareTo(other.encode) == 0) && (this.filler1.CompareTo(other.filler1) == 0))
                return 0; }
            catch
            {
            }
            // Also the result for a null other or a null string field on this side, such as a
            // telephone field set to null after construction, because calling CompareTo on a null
            // string throws; a null string on the other side makes string.CompareTo return a
            // positive value, which also leads here.
            return 1;
        
        }


        /// <summary>
        /// Assigns the same values the field initializers already give, so every string field is
        /// non-null before CompareTo can run.
        /// </summary>
        public ParammClalimInfo()
        {
            this.telephon_zone_1 = string.Empty;
            this.telephon_number_1 = string.Empty;
            this.telephon_zone_2 = string.Empty;
            this.telephon_number_2 = string.Empty;
            this.terminal_name = string.Empty;
            this.filler = string.Empty;
            this.filler1 = string.Empty;
            this.filler2 = new string(' ', 42);		// 42
        }
    }
    //============================================================

}
