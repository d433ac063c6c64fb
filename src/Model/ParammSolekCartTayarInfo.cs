/*
 * Describes a record made of a header, a date, a three-position row count and a one-position
 * filler, followed by one or more TouristParams rows that each declare 92 positions. TouristParams
 * holds one row's flags, limits and fillers as fixed-width numbers and strings. Both classes
 * compare for equality only, returning 0 when every field matches and 1 otherwise. The record
 * hands its row array to Serializer.Ch_Obj for comparison.
 */
using System;
using StructSerializer;

namespace Model
{
    #region סט פרמטרים לסולקי כרטיסי תייר
    [Serializable]
    [StructSerializer.StructElement(Description = "סט פרמטרים לסולקי כרטיסי תייר")]
    public class ParammSolekCartTayarInfo : IComparable<ParammSolekCartTayarInfo>
    {
        [StructSerializer.StructElement(Size = 12)]
        public HeaderInfo header;
        [StructSerializer.StructElement(Size = 8)]
        public DateTime parm_tourist_date;
        [StructSerializer.StructElement(Size = 3)]
        public int num_entries;//מספר שורות
        [StructSerializer.StructElement(Size = 1)]
        public string filler;
        /// <summary>
        /// MinOccurs = 1 sets a lower bound, and this attribute gives no MaxOccurs; the static
        /// MaxOccurs of 12 is a separate member. The Size of 92 equals the TouristParams field
        /// sizes added up, ending with filler4 (83 + 9).
        /// </summary>
        [StructSerializer.StructElement(MinOccurs = 1, FieldSise = "num_entries", Size = 92)]
        public TouristParams[] touristParams;

        public static readonly int MaxOccurs = 12;
        #region IComparable<ParammSolekCartTayarInfo> Members

        /// <summary>
        /// Fields are checked in the order header, date, count, filler, rows. The first mismatch
        /// ends the &amp;&amp; chain, and any exception becomes 1.
        /// </summary>
        public int CompareTo(ParammSolekCartTayarInfo other)
        {
            try
            {
                if (this.header.CompareTo(other.header) == 0
                    && this.parm_tourist_date.CompareTo(other.parm_tourist_date) == 0
                    && this.num_entries.CompareTo(other.num_entries) == 0
                    && this.filler.CompareTo(other.filler) == 0
                    && Serializer.Ch_Obj<TouristParams>(this.touristParams, other.touristParams) == 0) return 0;
            }
            catch { }

            return 1;
        }

        #endregion IComparable<ParammSolekCartTayarInfo

        /// <summary>
        /// filler gets one space to fill its single position. parm_tourist_date keeps
        /// default(DateTime), the same value as DateTime.MinValue, and touristParams stays null.
        /// </summary>
        public ParammSolekCartTayarInfo()
        {
            header = new HeaderInfo();
            filler = new String(' ', 1);
        }
    }
    /// <summary>
    /// One row of 41 fields whose declared sizes add up to 92, the Size the parent array gives each
    /// entry; the four fillers count toward that total like any other field.
    /// </summary>
    [StructSerializer.StructElement]
    public class TouristParams : IComparable<TouristParams>
    {
        [StructSerializer.StructElement(Size = 2)]
        public int brand;
        [StructSerializer.StructElement(Size = 2)]
        public int solek;
        [StructSerializer.StructElement(Size = 1)]
        public int cash_auth;
        [StructSerializer.StructElement(Size = 1)]
        public int cashback_auth;
        [StructSerializer.StructElement(Size = 7)]
        public int comp_retailer_num;
        [StructSerializer.StructElement(Size = 10)]
        public string telephon_company;
        [StructSerializer.StructElement(Size = 1)]
        public int UFL;
        [StructSerializer.StructElement(Size = 4)]
        public int floor_limit;
        [StructSerializer.StructElement(Size = 1)]
        public int frequency;
        [StructSerializer.StructElement(Size = 1)]
        public int foreign_curr;
        [StructSerializer.StructElement(Size = 1)]
        public int payment_auth;
        [StructSerializer.StructElement(Size = 1)]
        public int phone_auth;
        [StructSerializer.StructElement(Size = 1)]
        public int debit_imm_auth;
        [StructSerializer.StructElement(Size = 1)]
        public int top_up_units;
        /// <summary>
        /// This two-position filler brings the running total of the row to 36 positions.
        /// </summary>
        [StructSerializer.StructElement(Size = 2)]
        public string filler;
        [StructSerializer.StructElement(Size = 1)]
        public int no_transac_inq;
        [StructSerializer.StructElement(Size = 1)]
        public int small_amount_inq;
        [StructSerializer.StructElement(Size = 1)]
        public int add_on_param;
        [StructSerializer.StructElement(Size = 1)]
        public int indx_pay_auth;
        /// <summary>
        /// filler2 and filler3 each take one position, set between the flags that surround them.
        /// </summary>
        [StructSerializer.StructElement(Size = 1)]
        public string filler2;
        [StructSerializer.StructElement(Size = 1)]
        public int refund_auth;
        [StructSerializer.StructElement(Size = 1)]
        public string filler3;
        [StructSerializer.StructElement(Size = 1)]
        public int floor_method;
        [StructSerializer.StructElement(Size = 1)]
        public int must_cvv;
        [StructSerializer.StructElement(Size = 1)]
        public int stnd_ordr_auth;
        [StructSerializer.StructElement(Size = 1)]
        public int credit_auth;
        [StructSerializer.StructElement(Size = 2)]
        public int credit_min_no_pay;
        [StructSerializer.StructElement(Size = 2)]
        public int credit_max_no_pay;
        /// <summary>
        /// Int64 leaves room for the 12 declared positions, more digits than Int32 can hold (at
        /// most 10, up to 2,147,483,647); the field covers positions 52 to 63 of the row.
        /// </summary>
        [StructSerializer.StructElement(Size = 12)]
        public Int64 min_amount;
        [StructSerializer.StructElement(Size = 1)]
        public int no_pause_over_floor;
        [StructSerializer.StructElement(Size = 1)]
        public int tip_auth; 
        /// <summary>
        /// Three positions, unlike the two given to credit_min_no_pay and credit_max_no_pay.
        /// </summary>
        [StructSerializer.StructElement(Size = 3)]
        public int max_no_pay;
        [StructSerializer.StructElement(Size = 1)]
        public int top_up_auth;
        [StructSerializer.StructElement(Size = 1)]
        public int keyed_auth;
        [StructSerializer.StructElement(Size = 1)]
        public int mobile_auth;
        [StructSerializer.StructElement(Size = 1)]
        public int receipt;
        [StructSerializer.StructElement(Size = 4)]
        public int min_receipt_sum;
        [StructSerializer.StructElement(Size = 1)]
        public int no_tran_log;
        [StructSerializer.StructElement(Size = 2)]
        public int must_avs;
        [StructSerializer.StructElement(Size = 4)]
        public int contactless_min_receipt_sum;
        /// <summary>
        /// filler4 closes the row: 83 positions come before it, and its 9 make 92.
        /// </summary>
        [StructSerializer.StructElement(Size = 9)]
        public string filler4;

        #region IComparable<TouristParams> Members

        /// <summary>
        /// Compares all 41 fields in declaration order and returns 0 only if each one matches. A
        /// null string field or a null other throws inside the try and gives 1; the constructor's
        /// empty strings keep default rows clear of that.
        /// </summary>
        public int CompareTo(TouristParams other)
        {
            try
            {
                if (this.brand.CompareTo(other.brand) == 0
                    && this.solek.CompareTo(other.solek) == 0
                    && this.cash_auth.CompareTo(other.cash_auth) == 0
                    && this.cashback_auth.CompareTo(other.cashback_auth) == 0
                    && this.comp_retailer_num.CompareTo(other.comp_retailer_num) == 0
                    && this.telephon_company.CompareTo(other.telephon_company) == 0
                    && this.UFL.CompareTo(other.UFL) == 0
                    && this.floor_limit.CompareTo(other.floor_limit) == 0
                    && this.frequency.CompareTo(other.frequency) == 0
                    && this.foreign_curr.CompareTo(other.foreign_curr) == 0
                    && this.payment_auth.CompareTo(other.payment_auth) == 0
                    && this.phone_auth.CompareTo(other.phone_auth) == 0
                    && this.debit_imm_auth.CompareTo(other.debit_imm_auth) == 0
                    && this.top_up_units.CompareTo(other.top_up_units) == 0
                    && this.filler.CompareTo(other.filler) == 0
                    && this.no_transac_inq.CompareTo(other.no_transac_inq) == 0
                    && this.small_amount_inq.CompareTo(other.small_amount_inq) == 0
                    && this.add_on_param.CompareTo(other.add_on_param) == 0
                    && this.indx_pay_auth.CompareTo(other.indx_pay_auth) == 0
                    && this.filler2.CompareTo(other.filler2) == 0
                    && this.refund_auth.CompareTo(other.refund_auth) == 0
                    && this.filler3.CompareTo(other.filler3) == 0
                    && this.floor_method.CompareTo(other.floor_method) == 0
                    && this.must_cvv.CompareTo(other.must_cvv) == 0
                    && this.stnd_ordr_auth.CompareTo(other.stnd_ordr_auth) == 0
                    && this.credit_auth.CompareTo(other.credit_auth) == 0
                    && this.credit_min_no_pay.CompareTo(other.credit_min_no_pay) == 0
                    && this.credit_max_no_pay.CompareTo(other.credit_max_no_pay) == 0
                    && this.min_amount.CompareTo(other.min_amount) == 0
                    && this.no_pause_over_floor.CompareTo(other.no_pause_over_floor) == 0
                    && this.tip_auth.CompareTo(other.tip_auth) == 0
                    && this.max_no_pay.CompareTo(other.max_no_pay) == 0
                    && this.top_up_auth.CompareTo(other.top_up_auth) == 0
                    && this.keyed_auth.CompareTo(other.keyed_auth) == 0
                    && this.mobile_auth.CompareTo(other.mobile_auth) == 0
                    && this.receipt.CompareTo(other.receipt) == 0
                    && this.min_receipt_sum.CompareTo(other.min_receipt_sum) == 0
                    && this.no_tran_log.CompareTo(other.no_tran_log) == 0
                    && this.must_avs.CompareTo(other.must_avs) == 0
                    && this.contactless_min_receipt_sum.CompareTo(other.contactless_min_receipt_sum) == 0
                    && this.filler4.CompareTo(other.filler4) == 0)
                    return 0;
            }
            catch { }

            return 1;
        }

        #endregion IComparable<TouristParams

        /// <summary>
        /// The five string fields start empty so CompareTo can call CompareTo on them; all numeric
        /// fields keep 0.
        /// </summary>
        public TouristParams()
        {
            telephon_company = string.Empty;
            filler = string.Empty;
            filler2 = string.Empty;
            filler3 = string.Empty;
            filler4 = string.Empty;
        }
    }
    #endregion סט פרמטרים לסולקי כרטיסי תייר
}
