/*
 * Declares fixed-layout record classes for the StructSerializer library. Each record has a fixed
 * part (a HeaderInfo, a count field and usually a third 4-wide or 1-wide field), followed by an
 * array of repeated entry classes. Every field carries a StructElement attribute giving its Size,
 * and array fields also get Occurs or MaxOccurs, plus FieldSise naming the count field. Each class
 * implements IComparable<T> as an equality test: CompareTo checks fields through a
 * short-circuiting && chain, passes array fields to Serializer.Ch_Obj, Serializer.compare or a
 * local loop, and returns 0 on a full match and 1 otherwise. Entry classes use the same pattern,
 * so one top-level call recurses through record, entry and sub-entry. Constructors only seed
 * strings, dates and fixed-count arrays, and most variable-count arrays are still null after
 * construction.
 */
using System;
using StructSerializer;


namespace Model
{
    /// <summary>
    /// Record whose fixed fields declare Sizes 12, 8, 3 and 1, a total of 24, ahead of up to 154
    /// LocalFloorsTSO entries; it is the only class here that gives its StructElement a
    /// Description.
    /// </summary>
    [Serializable]
    [StructElement(Description = "PL תקרות לשיטה 1 לכרטיסים ישראלים שאינם")]
    public class TecrotShitaOneInfo_4_3 : IComparable<TecrotShitaOneInfo_4_3>
    {

        /// <summary>
        /// volatile applies to the reference stored in header, so reading or swapping which
        /// HeaderInfo is attached has volatile semantics, while the fields inside that HeaderInfo
        /// are not affected.
        /// </summary>
        [StructElement(Size = 12)]
        public volatile HeaderInfo header;

        /// <summary>
        /// The constructor sets this to DateTime.MinValue, which equals default(DateTime), so a
        /// fresh instance and one whose date was never set compare equal on this field.
        /// </summary>
        [StructElement(Size = 8)]
        public DateTime floor_nonPL1_date;

        /// <summary>
        /// FieldSise on local_floorsTSO names this field; CompareTo checks it separately from the
        /// array, so a mismatch in the count alone is enough to return 1.
        /// </summary>
        [StructElement(Size = 3)]
        public int no_entries;

        /// <summary>
        /// Seeded with string.Empty so that filler.CompareTo in CompareTo has a non-null receiver;
        /// if it were null the call would throw and the catch would return 1.
        /// </summary>
        [StructElement(Size = 1)]
        public string filler;

        /// <summary>
        /// The 154 here and the static MaxOccurs below must be kept equal by hand: attribute
        /// arguments must be compile-time constants, and a static readonly field is not one, so the
        /// attribute cannot refer to it.
        /// </summary>
        [StructElement(MaxOccurs = 154, FieldSise = "no_entries", Size = 144)]
        public LocalFloorsTSO[] local_floorsTSO;
        public static readonly int MaxOccurs = 154;


        /// <summary>
        /// Works as an equality test, not an ordering: it returns 0 only when header, date, count,
        /// filler and the entry array all match, and 1 in every other case, never a negative value.
        /// The &amp;&amp; chain stops at the first field that differs. If other is null, reading
        /// other.header throws NullReferenceException, which the catch turns into 1.
        /// </summary>
        public int CompareTo(TecrotShitaOneInfo_4_3 other)
        {
            // The empty catch means any exception raised by a field comparison is reported as
            // inequality (1), not passed up to the caller.
            try
            {

                // filler uses string.CompareTo, which compares by the current culture, so two
                // fillers that the culture treats as equal give 0 even if their characters differ.
                if (this.header.CompareTo(other.header) == 0 &&
                    this.floor_nonPL1_date.CompareTo(other.floor_nonPL1_date) == 0 &&
                    this.no_entries.CompareTo(other.no_entries) == 0 &&
                    this.filler.CompareTo(other.filler) == 0 &&
                    Serializer.Ch_Obj<LocalFloorsTSO>(this.local_floorsTSO, other.local_floorsTSO) == 0)
                    return 0;

            }
            catch { }
            // Reached both on the first mismatch and after a swallowed exception; callers cannot
            // tell the two apart.
            return 1;
        }

        /// <summary>
        /// Seeds header, date and filler so the first four comparisons in CompareTo do not throw on
        /// a fresh instance; no_entries stays 0 and local_floorsTSO stays null.
        /// </summary>
        public TecrotShitaOneInfo_4_3(){

            header = new HeaderInfo();
            floor_nonPL1_date = DateTime.MinValue;
            filler = string.Empty;
        }




    }

      /// <summary>
      /// Entry of TecrotShitaOneInfo_4_3: eight int fields whose Sizes add to 36 (2+2+2, then five
      /// fields of 6), followed by a fixed block of ten Shekel_FloorTSO items.
      /// </summary>
      [StructElement]
    public class LocalFloorsTSO : IComparable<LocalFloorsTSO>
    {
        [StructElement(Size = 2)]
        public int manpik;
        [StructElement(Size = 2)]
        public int brand;
        [StructElement(Size = 2)]
        public int cnp_percent;
        [StructElement(Size = 6)]
        public int ufl_floor;
        [StructElement(Size = 6)]
        public int refund_ufl_floor;
        [StructElement(Size = 6)]
        public int stnd_ordr_floor;
        [StructElement(Size = 6)]
        public int cl_offline_floor;
        [StructElement(Size = 6)]
        public int debit_imm_offline_floor;

        /// <summary>
        /// Occurs 10 gives a fixed count with no FieldSise. The constructor allocates exactly ten
        /// elements to match, so changing one of these numbers means changing the other.
        /// </summary>
        [StructElement(Occurs = 10, Size = 12)]
        public Shekel_FloorTSO[] shekel_floorTSO;

         /// <summary>
         /// The ints are checked in a different order from their declaration, which cannot change
         /// the result because &amp;&amp; only stops early on a mismatch; the shekel_floorTSO array
         /// is compared last through Serializer.Ch_Obj.
         /// </summary>
         public int CompareTo(LocalFloorsTSO other)
         {
             try
             {

                  if (
                      this.manpik.CompareTo(other.manpik) == 0 &&
                      this.brand.CompareTo(other.brand) == 0 &&
                      this.debit_imm_offline_floor.CompareTo(other.debit_imm_offline_floor) == 0 &&
                      this.cnp_percent.CompareTo(other.cnp_percent) == 0 &&
                      this.ufl_floor.CompareTo(other.ufl_floor) == 0 &&
                      this.refund_ufl_floor.CompareTo(other.refund_ufl_floor) == 0 &&
                      this.cl_offline_floor.CompareTo(other.cl_offline_floor) == 0 &&
                      this.stnd_ordr_floor.CompareTo(other.stnd_ordr_floor) == 0 &&
                      Serializer.Ch_Obj<Shekel_FloorTSO>(this.shekel_floorTSO, other.shekel_floorTSO) == 0)
                     return 0;



             }
             catch { }
             return 1;
         }
        /// <summary>
        /// Unlike most entry classes here, this one fills its fixed array when constructed, so
        /// every element is a non-null Shekel_FloorTSO from the start.
        /// </summary>
        public LocalFloorsTSO()
        {

            shekel_floorTSO = new Shekel_FloorTSO[10];
            for (int i = 0; i < shekel_floorTSO.Length; i++)
            {
                shekel_floorTSO[i] = new Shekel_FloorTSO();
            }//for
        }
    }

    /// <summary>
    /// A pair of int floors whose Sizes add to 12, the same value declared as Size on
    /// shekel_floorTSO in LocalFloorsTSO.
    /// </summary>
    [StructElement]
    public class Shekel_FloorTSO : IComparable<Shekel_FloorTSO>
    {
        [StructElement(Size = 6)]
        public int floor;
        [StructElement(Size = 6)]
        public int refund_floor;


        /// <summary>
        /// Both comparisons are on ints and cannot throw, so the try/catch only comes into play
        /// when other is null.
        /// </summary>
        public int CompareTo(Shekel_FloorTSO other)
        {
            try
            {

                if (this.floor.CompareTo(other.floor) == 0 &&
                    this.refund_floor.CompareTo(other.refund_floor) == 0
                    )
                    return 0;

            }
            catch { }
            return 1;
        }

        /// <summary>
        /// Both assignments set the value int already has by default; a fresh item compares equal
        /// to another fresh item.
        /// </summary>
        public Shekel_FloorTSO()
        {

            this.floor = 0;
            this.refund_floor = 0;
        }
    }

    /****************************************************************************/
    [Serializable]
    [StructElement]
    public class VectorInfo_5_97 : IComparable<VectorInfo_5_97>
    {

        /// <summary>
        /// Fixed part declares Sizes 12, 4 and 4 (20 in all), before up to 400 Repetitions_5_97
        /// entries.
        /// </summary>
        [StructElement(Size = 12)]
        public HeaderInfo header;

        [StructElement(Size = 4)]
        public int no_entries;

        /// <summary>
        /// Set to string.Empty but left out of CompareTo, so two records that differ only in filler
        /// compare as equal.
        /// </summary>
        [StructElement(Size = 4)]
        public string filler;

        /// <summary>
        /// Unlike local_floorsTSO and parmData, this array attribute gives no Size, only the cap
        /// and the count field.
        /// </summary>
        [StructElement(MaxOccurs = 400, FieldSise = "no_entries")]
        public Repetitions_5_97[] repeat;

        /// <summary>
        /// Named MaxOccur, without the final s used by most sibling classes; it has to be kept in
        /// step with the attribute's 400 by hand.
        /// </summary>
        public static readonly int MaxOccur = 400;


        /// <summary>
        /// The constructor does not assign header, so on a fresh instance header.CompareTo throws
        /// NullReferenceException and the catch returns 1; two freshly built records therefore
        /// compare unequal until a header is attached.
        /// </summary>
        public int CompareTo(VectorInfo_5_97 other)
        {
            try
            {

                if (header.CompareTo(other.header) == 0 &&
                    no_entries.CompareTo(other.no_entries) == 0 &&
                     Serializer.Ch_Obj<Repetitions_5_97>(repeat, other.repeat) == 0)
                    return 0;

            }
            catch { }
            return 1;
        }


        /// <summary>
        /// Only filler is set; header and repeat stay null and no_entries stays 0.
        /// </summary>
        public VectorInfo_5_97()
        {
                filler=string.Empty;
        }

    }

    /// <summary>
    /// Entry with an int code and a string r_header, with Sizes 2 and 20, 22 in all.
    /// </summary>
    [StructElement]
    public class Repetitions_5_97 : IComparable<Repetitions_5_97>
    {
        [StructElement(Size = 2)]
        public int code;

        [StructElement(Size = 20)]
        public string r_header;


        /// <summary>
        /// If other.r_header is null, string.CompareTo returns a positive value instead of
        /// throwing, so the entry compares unequal; a null r_header on this side would throw and
        /// fall to the catch.
        /// </summary>
        public int CompareTo(Repetitions_5_97 other)
        {
            try
            {

                if (this.code.CompareTo(other.code) == 0 &&
                    this.r_header.CompareTo(other.r_header) == 0
                    )
                    return 0;

            }
            catch { }
            return 1;
        }

        /// <summary>
        /// Gives r_header a non-null empty value so the string comparison in CompareTo has a
        /// receiver.
        /// </summary>
        public Repetitions_5_97()
        {

            this.code = 0;
            this.r_header = "";
        }

    }

    /****************************************************************************/
    [StructElement]
    public class VectorInfo_5_64 : IComparable<VectorInfo_5_64>
    {

        /// <summary>
        /// Same 12+4+4 fixed part as the other vector records, but the repeated part is a plain
        /// string array with up to 11 items, whose attribute declares Size 16.
        /// </summary>
        [StructElement(Size = 12)]
        public volatile HeaderInfo header;

        [StructElement(Size = 4)]
        public int no_entries;

        [StructElement(Size = 4)]
        public string filler;

        /// <summary>
        /// CompareTo passes this to Serializer.compare&lt;string&gt;, while arrays of entry classes
        /// elsewhere in this file go through Serializer.Ch_Obj.
        /// </summary>
        [StructElement(MaxOccurs = 11, FieldSise = "no_entries", Size = 16)]
        public string[] repetitions;

        public static readonly int MaxOccurs = 11;


        /// <summary>
        /// Unlike VectorInfo_5_97, filler is part of this check. The constructor leaves header
        /// null, so fresh instances also end in the catch and return 1.
        /// </summary>
        public int CompareTo(VectorInfo_5_64 other)
        {
            try
            {

                if (header.CompareTo(other.header) == 0 &&
                    no_entries.CompareTo(other.no_entries) == 0 &&
                    this.filler.CompareTo(other.filler) == 0 &&
                    Serializer.compare<string>(this.repetitions, other.repetitions) == 0)
                    return 0;

            }
            catch { }
            return 1;
        }


        public VectorInfo_5_64()
        {

            filler = string.Empty;
        }



    }

    /****************************************************************************/
    [Serializable]
    [StructElement]
    public class VectorInfo_5_31 : IComparable<VectorInfo_5_31>
    {

        /// <summary>
        /// Has no filler. The third fixed field is the int brarotec_vec_gen with Size 4, and the
        /// entries are Repetitions_5_31, capped at 120.
        /// </summary>
        [StructElement(Size = 12)]
        public volatile HeaderInfo header;

        [StructElement(Size = 4)]
        public int no_entries;

        [StructElement(Size = 4)]
        public int brarotec_vec_gen;

     
        [StructElement(MaxOccurs = 120, FieldSise = "no_entries")]
        public Repetitions_5_31[] repeat;

        public static readonly int MaxOccurs = 120;


        /// <summary>
        /// brarotec_vec_gen is checked before no_entries, which does not affect the outcome; all
        /// four fields take part.
        /// </summary>
        public int CompareTo(VectorInfo_5_31 other)
        {
            try
            {

                if (header.CompareTo(other.header) == 0 &&
                    brarotec_vec_gen.CompareTo(other.brarotec_vec_gen) == 0 &&
                    no_entries.CompareTo(other.no_entries) == 0 &&
                    Serializer.Ch_Obj<Repetitions_5_31>(repeat, other.repeat) == 0)
                    return 0;

            }
            catch { }
            return 1;
        }

        /// <summary>
        /// Empty constructor: header and repeat are null and both ints are 0, so CompareTo on a
        /// fresh instance throws at header and returns 1.
        /// </summary>
        public VectorInfo_5_31()
        {
        }


    }//class

    /// <summary>
    /// The field Sizes add to 28: 3+2+2+2+2 for the codes, 1 and 3 for m_foreign_curr and
    /// m_num_payment_auth, twelve 1-wide flags and a 1-wide filler.
    /// </summary>
    [StructElement]
    public class Repetitions_5_31 : IComparable<Repetitions_5_31>
    {
        [StructElement(Size = 3)]
        public int card_type;

        [StructElement(Size = 2)]
        public int brand;

        [StructElement(Size = 2)]
        public int dcode;

        [StructElement(Size = 2)]
        public int sp_type;

        [StructElement(Size = 2)]
        public int floor_no;

        [StructElement(Size = 1)]
        public int m_foreign_curr;

        [StructElement(Size = 3)]
        public int m_num_payment_auth;

        [StructElement(Size = 1)]
        public int m_phone_auth;

        [StructElement(Size = 1)]
        public int m_credit_auth;

        [StructElement(Size = 1)]
        public int m_imm_auth;

        [StructElement(Size = 1)]
        public int m_sug2_auth;

        [StructElement(Size = 1)]
        public int m_deferred_auth;

        [StructElement(Size = 1)]
        public int m_top_up_auth;

        [StructElement(Size = 1)]
        public int m_top_up_units;

        [StructElement(Size = 1)]
        public int m_stnd_ordr_auth;

        [StructElement(Size = 1)]
        public int m_no_pause_over_floor;

        [StructElement(Size = 1)]
        public int check_scode;

        [StructElement(Size = 1)]
        public int m_ipay_auth;

        [StructElement(Size = 1)]
        public int m_ragil_auth;

        [StructElement(Size = 1)]
        public string filler;

        /// <summary>
        /// All 20 declared fields are compared. m_ipay_auth comes before m_no_pause_over_floor in
        /// the chain, reversing their declaration order, with no effect on the result.
        /// </summary>
        public int CompareTo(Repetitions_5_31 other)
        {
            try
            {

                if (this.card_type.CompareTo(other.card_type) == 0 &&
                    this.brand.CompareTo(other.brand) == 0 &&
                    this.dcode.CompareTo(other.dcode) == 0 &&
                    this.sp_type.CompareTo(other.sp_type) == 0 &&
                    this.floor_no.CompareTo(other.floor_no) == 0 &&
                    this.m_foreign_curr.CompareTo(other.m_foreign_curr) == 0 &&
                    this.m_num_payment_auth.CompareTo(other.m_num_payment_auth) == 0 &&
                    this.m_phone_auth.CompareTo(other.m_phone_auth) == 0 &&
                    this.m_credit_auth.CompareTo(other.m_credit_auth) == 0 &&
                    this.m_imm_auth.CompareTo(other.m_imm_auth) == 0 &&
                    this.m_sug2_auth.CompareTo(other.m_sug2_auth) == 0 &&
                    this.m_deferred_auth.CompareTo(other.m_deferred_auth) == 0 &&
                    this.m_top_up_auth.CompareTo(other.m_top_up_auth) == 0 &&
                    this.m_top_up_units.CompareTo(other.m_top_up_units) == 0 &&
                    this.m_stnd_ordr_auth.CompareTo(other.m_stnd_ordr_auth) == 0 &&
                    this.m_ipay_auth.CompareTo(other.m_ipay_auth) == 0 &&
                    this.m_no_pause_over_floor.CompareTo(other.m_no_pause_over_floor) == 0 &&
                    this.check_scode.CompareTo(other.check_scode) == 0 &&
                    this.m_ragil_auth.CompareTo(other.m_ragil_auth) == 0 &&
                    this.filler.CompareTo(other.filler) == 0
                    )
                    return 0;

            }
            catch { }
            return 1;
        }

        /// <summary>
        /// Only filler needs seeding, because the int fields already default to 0.
        /// </summary>
        public Repetitions_5_31()
        {

            this.filler = string.Empty;
        }
    }
    /****************************************************************************/
    [Serializable]
    [StructElement]
    public class VectorInfo_5_41 : IComparable<VectorInfo_5_41>
    {

        /// <summary>
        /// Fixed part 12+4+4 with the int future_manpik_vec_gen in the third slot. It is followed
        /// by up to 8 Repetitions_5_41, each declaring Occurs 50 CARD_TYPE_DEFS_5_41, so a full
        /// record can hold up to 8 × 50 = 400 card definitions.
        /// </summary>
        [StructElement(Size = 12)]
        public HeaderInfo header;

        [StructElement(Size = 4)]
        public int no_entries;

        [StructElement(Size = 4)]
        public int future_manpik_vec_gen;

        [StructElement(MaxOccurs = 8, FieldSise = "no_entries")]
        public Repetitions_5_41[] repeat;

        /// <summary>
        /// Also spelled MaxOccur; it must be kept equal to the 8 in the attribute above by hand.
        /// </summary>
        public static readonly int MaxOccur = 8;

        /***************5, 41**************/
        public int CompareTo(VectorInfo_5_41 other)
        {
            try
            {

                // All four fields are compared; the repeat array goes through Serializer.Ch_Obj.
                if (this.header.CompareTo(other.header) == 0 &&
                    this.no_entries.CompareTo(other.no_entries) == 0 &&
                    this.future_manpik_vec_gen.CompareTo(other.future_manpik_vec_gen) == 0 &&
                    Serializer.Ch_Obj<Repetitions_5_41>(this.repeat, other.repeat) == 0
                    )
                    return 0;

            }
            catch { }
            return 1;
        }

        /// <summary>
        /// Empty: header and repeat stay null, so a fresh instance compares as 1 through the catch.
        /// </summary>
        public VectorInfo_5_41()
        {
        }


    }//class
    [StructElement]
    public class Repetitions_5_41 : IComparable<Repetitions_5_41>
    {
        [StructElement(Size = 2)]
        public int manpik;

        /// <summary>
        /// Size 28 equals the sum of the Sizes declared in CARD_TYPE_DEFS_5_41, so adding, removing
        /// or resizing a field there changes this sum. Unlike LocalFloorsTSO, the constructor does
        /// not allocate these 50 items.
        /// </summary>
        [StructElement(Occurs = 50, Size = 28)]
        public CARD_TYPE_DEFS_5_41[] card_type_defs;
        /// <summary>
        /// Mirrors Occurs 50 on the attribute; both numbers have to be changed together.
        /// </summary>
        public static readonly int Occurs = 50;

        public int CompareTo(Repetitions_5_41 other)
        {
            try
            {

                // Also throws into the catch, returning 1, when card_type_defs has not been
                // allocated on either side and the comparison cannot handle it.
                if (this.manpik.CompareTo(other.manpik) == 0 &&
                    Serializer.Ch_Obj<CARD_TYPE_DEFS_5_41>(this.card_type_defs, other.card_type_defs) == 0)
                    return 0;

            }
            catch { }
            return 1;
        }

        public Repetitions_5_41()
        {
        }

    }

    /// <summary>
    /// Same flags as Repetitions_5_31 but without brand and with a 3-wide filler. The total stays
    /// 28: 3+2+2+2, then 1 and 3, twelve 1-wide flags and 3.
    /// </summary>
    [StructElement]
    public class CARD_TYPE_DEFS_5_41 : IComparable<CARD_TYPE_DEFS_5_41>
    {

        [StructElement(Size = 3)]
        public int card_type;

        [StructElement(Size = 2)]
        public int dcode;

        [StructElement(Size = 2)]
        public int sp_type;

        [StructElement(Size = 2)]
        public int floor_no;

        [StructElement(Size = 1)]
        public int m_foreign_curr;

        [StructElement(Size = 3)]
        public int m_num_payment_auth;

        [StructElement(Size = 1)]
        public int m_phone_auth;

        [StructElement(Size = 1)]
        public int m_credit_auth;

        [StructElement(Size = 1)]
        public int m_imm_auth;

        [StructElement(Size = 1)]
        public int m_sug2_auth;

        [StructElement(Size = 1)]
        public int m_deferred_auth;

        [StructElement(Size = 1)]
        public int m_top_up_auth;

        [StructElement(Size = 1)]
        public int m_top_up_units;

        [StructElement(Size = 1)]
        public int m_stnd_ordr_auth;

        [StructElement(Size = 1)]
        public int m_no_pause_over_floor;

        [StructElement(Size = 1)]
        public int check_scode;

        [StructElement(Size = 1)]
        public int m_ipay_auth;

        [StructElement(Size = 1)]
        public int m_ragil_auth;

        [StructElement(Size = 3)]
        public string filler;


        /***************5, 41**************/
        public int CompareTo(CARD_TYPE_DEFS_5_41 other)
        {
            try
            {

                // All 19 declared fields are compared. m_top_up_units is checked before
                // m_deferred_auth, which does not change the result.
                if (this.card_type.CompareTo(other.card_type) == 0 &&
                    this.dcode.CompareTo(other.dcode) == 0 &&
                    this.sp_type.CompareTo(other.sp_type) == 0 &&
                    this.floor_no.CompareTo(other.floor_no) == 0 &&
                    this.m_foreign_curr.CompareTo(other.m_foreign_curr) == 0 &&
                     this.m_num_payment_auth.CompareTo(other.m_num_payment_auth) == 0 &&
                    this.m_phone_auth.CompareTo(other.m_phone_auth) == 0 &&
                    this.m_credit_auth.CompareTo(other.m_credit_auth) == 0 &&
                    this.m_imm_auth.CompareTo(other.m_imm_auth) == 0 &&
                    this.m_sug2_auth.CompareTo(other.m_sug2_auth) == 0 &&
                    this.m_top_up_units.CompareTo(other.m_top_up_units) == 0 &&
                    this.m_deferred_auth.CompareTo(other.m_deferred_auth) == 0 &&
                    this.m_top_up_auth.CompareTo(other.m_top_up_auth) == 0 &&
                    this.m_stnd_ordr_auth.CompareTo(other.m_stnd_ordr_auth) == 0 &&
                    this.m_ipay_auth.CompareTo(other.m_ipay_auth) == 0 &&
                    this.m_no_pause_over_floor.CompareTo(other.m_no_pause_over_floor) == 0 &&
                    this.check_scode.CompareTo(other.check_scode) == 0 &&
                    this.m_ragil_auth.CompareTo(other.m_ragil_auth) == 0 &&
                    this.filler.CompareTo(other.filler) == 0
                    )
                    return 0;

            }
            catch { }
            return 1;
        }

        /// <summary>
        /// Only the string needs a value; the int flags default to 0.
        /// </summary>
        public CARD_TYPE_DEFS_5_41()
        {

            filler = string.Empty;
        }

    }

    /****************************************************************************/
    public class VectorInfo_5_83 : IComparable<VectorInfo_5_83>
    {

        /// <summary>
        /// Unlike its siblings, this class has no StructElement or Serializable attribute of its
        /// own, though its fields are tagged. The fixed part is 12+4+4, followed by up to 180
        /// Repetitions_83.
        /// </summary>
        [StructElement(Size = 12)]
        public volatile HeaderInfo header;

        [StructElement(Size = 4)]
        public int no_entries;

        [StructElement(Size = 4)]
        public string filler;

        [StructElement(MaxOccurs = 180, FieldSise = "no_entries")]
        public Repetitions_83[] repetitions;

        /// <summary>
        /// filler is not part of this comparison; header is null on a fresh instance, so such
        /// instances compare as 1.
        /// </summary>
        public int CompareTo(VectorInfo_5_83 other)
        {
            try
            {

                if (header.CompareTo(other.header) == 0 &&
                    no_entries.CompareTo(other.no_entries) == 0 &&
                    Serializer.Ch_Obj<Repetitions_83>(repetitions, other.repetitions) == 0
                    )
                    return 0;

            }
            catch { }
            return 1;
        }
        /// <summary>
        /// Declared after CompareTo but still mirrors the 180 in the attribute on repetitions.
        /// </summary>
        public static readonly int MaxOccurs = 180;

        public VectorInfo_5_83()
        {


            filler = string.Empty;
        }
    }

    /// <summary>
    /// Four ints of Size 2 each, 8 in all. There is no constructor, so every field starts at 0 and
    /// CompareTo can only throw when other is null.
    /// </summary>
    [StructElement]
    public class Repetitions_83 : IComparable<Repetitions_83>
    {

        [StructElement(Size = 2)]
        public int  manpik;

        [StructElement(Size = 2)]
        public int brand;

        [StructElement(Size = 2)]
        public int From_pos;

        [StructElement(Size = 2)]
        public int len;


        public int CompareTo(Repetitions_83 other)
        {
            try
            {

                if (this.manpik.CompareTo(other.manpik) == 0 &&
                    this.brand.CompareTo(other.brand) == 0 &&
                    this.From_pos.CompareTo(other.From_pos) == 0 &&
                    this.len.CompareTo(other.len) == 0
                    )
                    return 0;

            }
            catch { }
            return 1;
        }


    }

    /**********************************************************************/
    [Serializable]
    [StructElement]
    public class ParamSolekManpikInfo : IComparable<ParamSolekManpikInfo>
    {

        /// <summary>
        /// Fixed part declares Sizes 12, 8, 3 and 1 (24), the same shape as TecrotShitaOneInfo_4_3,
        /// followed by up to 14 ParmData entries. The count field here is No_entries with a capital
        /// N, and FieldSise spells it the same way.
        /// </summary>
        [StructElement(Size = 12)]
        public HeaderInfo header;

        [StructElement(Size = 8)]
        public DateTime parm_upd_date;

        [StructElement(Size = 3)]
        public int No_entries;

        /// <summary>
        /// Seeded by the constructor with a single space, matching its Size 1, instead of an empty
        /// string.
        /// </summary>
        [StructElement(Size = 1)]
        public string filler1;

        [StructElement(MaxOccurs = 14, FieldSise = "No_entries", Size = 200)]
        public ParmData[] parmData;
        public static readonly int MaxOccurs = 14;


        /// <summary>
        /// Uses the private Ch_Obj below for parmData, not Serializer.Ch_Obj. The constructor
        /// leaves parmData null, so comparing fresh instances throws at P1.Length and the catch
        /// returns 1.
        /// </summary>
        public int CompareTo(ParamSolekManpikInfo other)
        {
            try
            {

                if (this.header.CompareTo(other.header) == 0 &&
                    this.parm_upd_date.CompareTo(other.parm_upd_date) == 0 &&
                    this.No_entries.CompareTo(other.No_entries) == 0 &&
                    this.filler1.CompareTo(other.filler1) == 0 &&
                    Ch_Obj(this.parmData, other.parmData) == 0)
                    return 0;

            }
            catch { }
            return 1;
        }


        /// <summary>
        /// Returns 1 if the lengths differ; otherwise it compares index by index and returns 1 at
        /// the first element whose CompareTo is not 0. Example: two arrays of length 3 that differ
        /// at index 1 return 1 after two element calls, and two empty arrays return 0 without any
        /// call. It has no catch, so null arrays or elements throw to the caller.
        /// </summary>
        private int Ch_Obj(ParmData[] P1, ParmData[] P2)
        {
            if (!(P1.Length == P2.Length))
                return 1;

            for (int i = 0; i < P1.Length; i++)
            {
                if (P1[i].CompareTo(P2[i]) != 0)
                    return 1;

            }//for
            return 0;
        }
        /// <summary>
        /// The same loop for Ipay_defs arrays, but public, because ParmData.CompareTo calls it
        /// through a ParamSolekManpikInfo instance. Exceptions from null arrays or elements
        /// propagate out of it.
        /// </summary>
        public int Ch_Obj2(Ipay_defs[] P1, Ipay_defs[] P2)
        {
            if (!(P1.Length == P2.Length))
                return 1;

            for (int i = 0; i < P1.Length; i++)
            {
                if (P1[i].CompareTo(P2[i]) != 0)
                    return 1;

            }//for
            return 0;
        }

        /// <summary>
        /// Seeds header, date and filler1; No_entries stays 0 and parmData stays null.
        /// </summary>
        public ParamSolekManpikInfo()
        {

            header = new HeaderInfo();
            parm_upd_date = DateTime.MinValue;
            filler1 = new string(' ', 1);
        }

    }

    /// <summary>
    /// A single parameter entry: fixed-width ints and strings, two fixed arrays (five gift_list_def
    /// strings and ten Ipay_defs) and five fillers. The constructor allocates both arrays and pads
    /// each filler to its declared Size.
    /// </summary>
    [StructElement]
    public class ParmData : IComparable<ParmData>
    {

        [StructElement(Size = 2)]
        public int manpik;

        [StructElement(Size = 2)]
        public int brand;

        [StructElement(Size = 2)]
        public int solek;

        [StructElement(Size = 1)]
        public int cash_auth;

        [StructElement(Size = 1)]
        public int cashback_auth;

        [StructElement(Size = 7)]
        public int comp_retailer_num;

        [StructElement(Size = 10)]
        public string telephon_company;

        [StructElement(Size=1)]
        public int UFL;

        [StructElement(Size=4)]
        public int floor_limit;

        [StructElement(Size = 1)]
        public int frequency;

        [StructElement(Size = 1)]
        public int foreign_curr;

        [StructElement(Size = 1)]
        public int payment_auth;

        [StructElement(Size = 1)]
        public int phone_auth;

        [StructElement(Size = 1)]
        public int debit_imm_auth;

        [StructElement(Size = 1)]
        public int top_up_units;

        [StructElement(Size = 2)]
        public string filler;

        [StructElement(Size = 1)]
        public int no_transac_inq;

        [StructElement(Size = 1)]
        public int small_amount_inq;

        [StructElement(Size = 1)]
        public int add_on_param;

        [StructElement(Size = 1)]
        public int indx_pay_auth;

        [StructElement(Size = 1)]
        public int offer_auth;

        [StructElement(Size = 12)]
        public string codes_auth;

        [StructElement(Size = 1)]
        public int deferred_auth;

        [StructElement(Size = 1)]
        public string filler1;

        [StructElement(Size = 1)]
        public int ragil_auth;

        [StructElement(Size = 1)]
        public int refund_auth;

        [StructElement(Size = 1)]
        public string filler2;

        [StructElement(Size = 1)]
        public int floor_method;

        /// <summary>
        /// Occurs 5 matches the five empty strings the constructor places here; CompareTo compares
        /// them with Serializer.compare&lt;string&gt;.
        /// </summary>
        [StructElement(Occurs = 5, Size = 7)]
        public string[] gift_list_def;

        [StructElement(Size = 1)]
        public int sug2_auth;

        [StructElement(Size = 1)]
        public int must_cvv;

        [StructElement(Size = 1)]
        public int must_tz;

        [StructElement(Size = 1)]
        public int stnd_ordr_auth;

        [StructElement(Size = 1)]
        public int credit_auth;

        [StructElement(Size = 2)]
        public int credit_min_no_pay;

        [StructElement(Size = 2)]
        public int credit_max_no_pay;

        /// <summary>
        /// The only long field in this class, unlike the int fields around it; its comparison uses
        /// long.CompareTo.
        /// </summary>
        [StructElement(Size = 12)]
        public long min_amount;

       

        [StructElement(Size = 1)]
        public int no_pause_over_floor;

        [StructElement(Size = 1)]
        public int tip_auth;

        [StructElement(Size = 3)]
        public int max_no_pay;

        [StructElement(Size = 1)]
        public int top_up_auth;

        [StructElement(Size = 1)]
        public int keyed_auth;

        [StructElement(Size = 1)]
        public int mobile_auth;

        [StructElement(Size = 1)]
        public int service_code_587;

        [StructElement(Size = 1)]
        public int receipt;

        [StructElement(Size = 4)]
        public int min_receipt_sum;

        [StructElement(Size = 1)]
        public int no_tran_log;

        [StructElement(Size = 2)]
        public int must_avs;

        [StructElement(Size = 3)]
        public string filler3;

        /// <summary>
        /// The attribute declares Occurs 10 and Size 40, which is ten times the 4 that the
        /// Ipay_defs field Sizes (2, 1, 1) add up to. The constructor allocates all ten items.
        /// </summary>
        [StructElement(Occurs = 10, Size = 40)]
        public Ipay_defs[] ipay_defs;

        [StructElement(Size = 1)]
        public int online_only_brand;

        [StructElement(Size = 1)]
        public int due_date_auth;

        [StructElement(Size = 4)]
        public int contactless_min_receipt_sum;

        [StructElement(Size = 9)]
        public string filler4;

       
        /// <summary>
        /// Compares every declared field in declaration order, with the two arrays handled by
        /// Serializer.compare&lt;string&gt; and ParamSolekManpikInfo.Ch_Obj2; any exception,
        /// including a null other, ends in the catch and returns 1.
        /// </summary>
        public int CompareTo(ParmData other)
        {
            try
            {
                // Ch_Obj2 is an instance method of ParamSolekManpikInfo, so a temporary instance
                // is built to call it; its constructor allocates a HeaderInfo on every ParmData
                // comparison.
                ParamSolekManpikInfo tmp = new ParamSolekManpikInfo();
                if (this.manpik.CompareTo(other.manpik) == 0 &&
                    this.brand.CompareTo(other.brand) == 0 &&
                    this.solek.CompareTo(other.solek) == 0 &&
                    this.cash_auth.CompareTo(other.cash_auth) == 0 &&
                    this.cashback_auth.CompareTo(other.cashback_auth) == 0 &&
                    this.comp_retailer_num.CompareTo(other.comp_retailer_num) == 0 &&
                    this.telephon_company.CompareTo(other.telephon_company) == 0 &&

                    this.UFL.CompareTo(other.UFL) == 0 &&
                    this.floor_limit.CompareTo(other.floor_limit) == 0 &&
                    this.frequency.CompareTo(other.frequency) == 0 &&
                    this.foreign_curr.CompareTo(other.foreign_curr) == 0 &&
                    this.payment_auth.CompareTo(other.payment_auth) == 0 &&
                    this.phone_auth.CompareTo(other.phone_auth) == 0 &&
                    this.debit_imm_auth.CompareTo(other.debit_imm_auth) == 0 &&
                    this.top_up_units.CompareTo(other.top_up_units) == 0 &&
                    this.filler.CompareTo(other.filler) == 0 &&
                    this.no_transac_inq.CompareTo(other.no_transac_inq) == 0 &&
                    this.small_amount_inq.CompareTo(other.small_amount_inq) == 0 &&
                    this.add_on_param.CompareTo(other.add_on_param) == 0 &&
                    this.indx_pay_auth.CompareTo(other.indx_pay_auth) == 0 &&
                    this.offer_auth.CompareTo(other.offer_auth) == 0 &&
                    this.codes_auth.CompareTo(other.codes_auth) == 0 &&
                    this.deferred_auth.CompareTo(other.deferred_auth) == 0 && 
                    this.filler1.CompareTo(other.filler1) == 0 &&
                    this.ragil_auth.CompareTo(other.ragil_auth) == 0 &&
                    this.refund_auth.CompareTo(other.refund_auth) == 0 &&
                    this.filler2.CompareTo(other.filler2) == 0 &&
                    this.floor_method.CompareTo(other.floor_method) == 0 &&
                    Serializer.compare<string>(this.gift_list_def, other.gift_list_def) == 0 &&
                    this.sug2_auth.CompareTo(other.sug2_auth) == 0 &&
                    this.must_cvv.CompareTo(other.must_cvv) == 0 &&
                    this.must_tz.CompareTo(other.must_tz) == 0 &&
                    this.stnd_ordr_auth.CompareTo(other.stnd_ordr_auth) == 0 &&
                    this.credit_auth.CompareTo(other.credit_auth) == 0 && 
                    this.credit_min_no_pay.CompareTo(other.credit_min_no_pay) == 0 &&
                    this.credit_max_no_pay.CompareTo(other.credit_max_no_pay) == 0 &&
                    this.min_amount.CompareTo(other.min_amount) == 0 &&
                    this.no_pause_over_floor.CompareTo(other.no_pause_over_floor) == 0 &&
                    this.tip_auth.CompareTo(other.tip_auth) == 0 &&
                    this.max_no_pay.CompareTo(other.max_no_pay) == 0 &&
                    this.top_up_auth.CompareTo(other.top_up_auth) == 0 &&
                    this.keyed_auth.CompareTo(other.keyed_auth) == 0 &&
                    this.mobile_auth.CompareTo(other.mobile_auth) == 0 &&
                    this.service_code_587.CompareTo(other.service_code_587) == 0 &&
                    this.receipt.CompareTo(other.receipt) == 0 &&
                    this.min_receipt_sum.CompareTo(other.min_receipt_sum) == 0 &&
                    this.no_tran_log.CompareTo(other.no_tran_log) == 0 &&
                    this.must_avs.CompareTo(other.must_avs) == 0 &&
                    this.filler3.CompareTo(other.filler3) == 0 &&
                    tmp.Ch_Obj2(this.ipay_defs, other.ipay_defs) == 0 && 
                    this.online_only_brand.CompareTo(other.online_only_brand) == 0 &&
                    this.due_date_auth.CompareTo(other.due_date_auth) == 0 &&
                    this.contactless_min_receipt_sum.CompareTo(other.contactless_min_receipt_sum) == 0 &&
                    this.filler4.CompareTo(other.filler4) == 0





                    )
                    return 0;

            }
            catch { }
            return 1;
        }


        /// <summary>
        /// Allocates both fixed arrays with non-null elements and fills the fillers with spaces up
        /// to their Sizes (2, 1, 1, 3 and 9), so two fresh ParmData objects can be compared field
        /// by field without throwing.
        /// </summary>
        public ParmData()
        {
            telephon_company = string.Empty;
            // Left empty rather than padded to its Size of 12, unlike the fillers below.
            codes_auth = "";//12
            // Five entries to match Occurs 5 on gift_list_def; each is set to string.Empty rather
            // than left null.
            gift_list_def = new string[5];
            for (int i = 0; i < gift_list_def.Length; i++)
            {
                gift_list_def[i] = string.Empty;
            }
            // Ten entries to match Occurs 10 on ipay_defs, each a new Ipay_defs whose ints start
            // at 0.
            ipay_defs = new Ipay_defs[10];
            for (int i = 0; i < ipay_defs.Length; i++)
            {
                ipay_defs[i] = new Ipay_defs();
            }

            filler = new string(' ', 2);
            filler1 = new string(' ', 1);
            filler2 = new string(' ', 1);
            filler3 = new string(' ', 3);
            filler4 = new string(' ', 9);
        }
    }//ParmData

    /// <summary>
    /// Three small ints with Sizes 2, 1 and 1, 4 in all.
    /// </summary>
    [StructElement]
    public class Ipay_defs : IComparable<Ipay_defs>
    {
        [StructElement(Size = 2)]
        public int ipay_code;

        [StructElement(Size = 1)]
        public int ipay_credit_terms;

        [StructElement(Size = 1)]
        public int moadon_check;

        /// <summary>
        /// Has no try/catch, so a null other throws NullReferenceException to the caller; when
        /// reached through ParmData.CompareTo that exception lands in ParmData's catch and gives 1.
        /// </summary>
        public int CompareTo(Ipay_defs other)
        {
            if (this.ipay_code.CompareTo(other.ipay_code) == 0 &&
                this.ipay_credit_terms.CompareTo(other.ipay_credit_terms) == 0 &&
                this.moadon_check.CompareTo(other.moadon_check) == 0)
                return 0;
            return 1;
        }
    }
    /****************************************************************************/
    [Serializable]
    [StructElement]
    public class VectorInfo_5_93 : IComparable<VectorInfo_5_93>
    {

        /// <summary>
        /// Fixed part 12+4+4, then up to 12 Repetitions_5_93 entries linked to no_entries through
        /// FieldSise.
        /// </summary>
        [StructElement(Size = 12)]
        public volatile HeaderInfo header;

        [StructElement(Size = 4)]
        public int no_entries;

        [StructElement(Size = 4)]
        public string filler;

        [StructElement(MaxOccurs = 12, FieldSise = "no_entries")]
        public Repetitions_5_93[] repeat;

        public static readonly int MaxOccurs = 12;


        /// <summary>
        /// filler is not part of this comparison; header is volatile here but is compared the same
        /// way.
        /// </summary>
        public int CompareTo(VectorInfo_5_93 other)
        {
            try
            {

                if (this.header.CompareTo(other.header) == 0 &&
                    this.no_entries.CompareTo(other.no_entries) == 0 &&
                     Serializer.Ch_Obj<Repetitions_5_93>(this.repeat, other.repeat) == 0)
                    return 0;

            }
            catch { }
            return 1;
        }


        public VectorInfo_5_93()
        {

            filler = string.Empty;
        }

    }

    /// <summary>
    /// Entry whose field Sizes 2, 12, 1 and 3 add up to 18.
    /// </summary>
    [StructElement]
    public class Repetitions_5_93 : IComparable<Repetitions_5_93>
    {
        [StructElement(Size = 2)]
        public int manpik;

        [StructElement(Size = 12)]
        public string manpik_name;

        [StructElement(Size = 1)]
        public int use_tkefim;

        [StructElement(Size = 3)]
        public string filler;



        public int CompareTo(Repetitions_5_93 other)
        {
            try
            {

                // All four fields are compared; the two string comparisons rely on the
                // constructor's non-null defaults on this side.
                if (this.manpik.CompareTo(other.manpik) == 0 &&
                    this.manpik_name.CompareTo(other.manpik_name) == 0 &&
                    this.use_tkefim.CompareTo(other.use_tkefim) == 0 &&
                    this.filler.CompareTo(other.filler) == 0
                    )
                    return 0;

            }
            catch { }
            return 1;
        }

        /// <summary>
        /// Gives both strings non-null empty values so CompareTo does not throw on a fresh entry;
        /// the ints are set to the 0 they already default to.
        /// </summary>
        public Repetitions_5_93()
        {

            this.manpik = 0;
            this.manpik_name = string.Empty;
            this.use_tkefim = 0;
            this.filler = string.Empty;
        }

    } //class

    //================================================================
    [Serializable]
    [StructElement]
    public class VectorInfo_5_82 : IComparable<VectorInfo_5_82>
    {

        /// <summary>
        /// Same shape as VectorInfo_5_93, 12+4+4 with up to 12 entries, but its entries are
        /// Repetitions_82 and header is not volatile.
        /// </summary>
        [StructElement(Size = 12)]
        public HeaderInfo header;

        [StructElement(Size = 4)]
        public int no_entries;

        [StructElement(Size = 4)]
        public string filler;

        [StructElement(MaxOccurs = 12, FieldSise = "no_entries")]
        public Repetitions_82[] repetitions;

        /// <summary>
        /// Must be kept equal to the 12 in the attribute above by hand.
        /// </summary>
        public static readonly int MaxOccurs = 12;
        /// <summary>
        /// The constructor does not set header, so fresh instances compare as 1 through the catch;
        /// filler is not compared.
        /// </summary>
        public int CompareTo(VectorInfo_5_82 other)
        {
            try
            {

                if (this.header.CompareTo(other.header) == 0 &&
                    this.no_entries.CompareTo(other.no_entries) == 0 &&
                    Serializer.Ch_Obj<Repetitions_82>(this.repetitions, other.repetitions) == 0
                  )
                    return 0;

            }
            catch { }
            return 1;
        }

        /// <summary>
        /// Only filler is given a value; header and repetitions stay null and no_entries stays 0.
        /// </summary>
        public VectorInfo_5_82()
        {

            filler = string.Empty;
        }
    }
    }
