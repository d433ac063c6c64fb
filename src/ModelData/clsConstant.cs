/*
 * Defines the program's shared codes as compile-time constants grouped into nested classes under
 * clsConstant: message field numbers and sizes, two-character sub-field tags, card, transaction
 * and currency classifications, result and error codes, and Hebrew display texts. There are no
 * methods and no mutable state, so the only contract between these classes and their users is the
 * values themselves. Several numeric classes have a DES_ partner whose string members carry the
 * same names (ASH_REASON and DES_ASH_REASON, RESPONSE_CODE and DES_RESPONSE_CODE, ASH_MESSAGE and
 * DES_ASH_MESSAGE, MISSING_FILES and DES_MISSING_FILES, ERROR_GLOBAL and DES_ERROR_GLOBAL), so a
 * code and its text are paired by member name rather than by any arithmetic. Many scales reuse the
 * same numbers with different meanings, so a value is only meaningful together with the class it
 * came from.
 */
namespace ModelData
{
    /// <summary>
    /// Every member is a const nested inside a nested class, reached as clsConstant.CLASS.MEMBER.
    /// C# copies const values into each referencing assembly at compile time, so after changing a
    /// number here every project that uses it must be rebuilt, or it keeps the old value. Member
    /// names only need to be unique within their own nested class, which is why names such as OK,
    /// REJECT, CARD_BLOCKED and ERR_EXCEPTION recur with different values in different classes.
    /// </summary>
    public class clsConstant
    {
        /// <summary>
        /// The two ways card data can reach the program: through a PIN pad device (1) or typed by
        /// hand (2). No member has the value 0, so a zero-initialised int field matches neither
        /// option until it is set. This scale differs from PINPAD_CARD_ENTRY_MODE, where Manual is
        /// 1, and from DEAL_TYPE, where CARD_TYPING is 3, so a value must be translated explicitly
        /// when moving between these classes.
        /// </summary>
        public class RESORCE_TRANSFER_CARD
        {
            public const int PIN_PAD = 1;
            public const int TYPING = 2;
        }

        /// <summary>
        /// Decision codes with a sparse layout: REJECT is 0, OK is 400, and the remaining members
        /// sit in the 800s (801, 802, 803 and 807). Values 804 to 806 have no member here, so a
        /// switch over these codes needs a default branch for any other number. OK equals 400 only
        /// numerically alongside MTI.MTI_CREDIT_S_400; the two belong to different scales and must
        /// not be compared with each other.
        /// </summary>
        public class ASHRAIT_DECISION
        {
            public const int REJECT = 0;
            public const int BLACK_LIST = 801;
            public const int FLOOR_LIMIT = 802;
            public const int FORCE_ONLINE = 803;
            public const int RANDOM_SELECTION = 807;
            public const int OK = 400;
        }

        /// <summary>
        /// How the card was read, from 0 (NotEntered) to 5. Manual is 1, the two Msr forms are 2
        /// and 3, and the two Emv forms are 4 and 5, so each pair is a contact and a contactless
        /// variant side by side. This numbering is independent of PAN_ENTRY_MODE, whose trailing
        /// comment marks 7 as contactless, and of DEAL_TYPE, where EMV is 1; for example
        /// EmvContactless (5) equals PAN_ENTRY_MODE.MODE_05 only by coincidence of value.
        /// </summary>
        public class PINPAD_CARD_ENTRY_MODE
        {
            public const int NotEntered = 0;
            public const int Manual = 1;
            public const int Msr = 2;
            public const int MsrContactless = 3;
            public const int EmvInserted = 4;
            public const int EmvContactless = 5;
        }

        /// <summary>
        /// Status codes with a sign convention: 0 is success, 1 (CONVERT_TO_ISO) is a separate
        /// positive status, and every negative value is a failure. Members -2 to -10 are named
        /// after standard .NET exception types raised by file and path operations
        /// (ArgumentException, ArgumentNullException, DirectoryNotFoundException,
        /// NotSupportedException, FileNotFoundException, OutOfMemoryException, IOException,
        /// UnauthorizedAccessException, PathTooLongException), for example FileNotFoundException
        /// pairs with -6. -1 is the general exception code, while -12 and -13 describe conditions
        /// that are not exceptions.
        /// </summary>
        public class ERROR_TRAN
        {
            public const int CONVERT_TO_ISO = 1;
            public const int OK = 0;
            /// <summary>
            /// -1 here differs from ERROR_GLOBAL.ERR_EXCEPTION (-99) and CHECK_RESULT.ERR_EXCEPTION
            /// (100); the three general exception codes live on separate scales and cannot be used
            /// interchangeably.
            /// </summary>
            public const int ERR_EXCEPTION = -1;
            public const int ARGUMENT_EXCEPTION = -2;
            public const int ARGUMENT_NULL_EXCEPTION = -3;
            public const int DIRECTORT_NOT_FOUND_EXCEPTION = -4;
            public const int NOT_SUPPORTED_EXCEPTION = -5;
            public const int FILE_NOT_FOUND_EXCEPTION = -6;
            public const int OUT_OF_MEMORY_EXCEPTION = -7;
            public const int IO_EXCEPTION = -8;
            public const int UNAUTHRIZED_ACCESS_EXCEPTION = -9;
            public const int PATH_TOO_LONG_EXCEPTION = -10;
            public const int REQUIRED_PERMISSION_EXCEPTION = -11;
            public const int INVALID_FORMAT_FILE_NAME = -12;
            public const int END_FILE = -13;
        }

        /// <summary>
        /// Nine consecutive settlement types from 1 to 9, using the same category names as the
        /// field_90 tags in TAG. Matching by name, types 1 to 5 correspond to tags "A1" to "A5",
        /// types 6 to 8 to "B1" to "B3", and type 9 to "B5", because no field_90 tag uses "B4".
        /// Note the spelling LODING here against LODGING in TAG when searching across the two
        /// classes.
        /// </summary>
        public class ADDENDUM1_SETTL_TYPE
        {
            public const int FLEET_PETROL = 1;
            public const int PURCHASING = 2;
            public const int TRANSPORT = 3;
            public const int LODING = 4;
            public const int CAR_RENTAL = 5;
            public const int ENTERTAINMENT = 6;
            public const int NEW_BUSINESS_OPPORTUNITY = 7;
            public const int SHIPPING_AND_OVERNIGHT = 8;
            public const int POLICY_INSURANCE_DETAILS = 9;
        }

        /// <summary>
        /// Two request codes, 1 and 2; the member names show that one asks for a card type and the
        /// other for a club-card attribute. 0 is not a member.
        /// </summary>
        public class CREDIT_COMPANY_REQUEST_CODE
        {
            public const int SET_CARD_TYPE = 1;
            public const int SET_ATTRIBUTE_CLUB_CARD = 2;
        }

        /// <summary>
        /// Shares values with CARD wherever the member names coincide: 3, 4, 6, 8, 70, 73 and 74.
        /// The club variants are 70 plus their base type, for example 73 = 70 + 3 and 74 = 70 + 4.
        /// IMMEDIATE is 1 here while CARD uses DEBIT for 1, and DEFAULT (0) has no partner in CARD,
        /// where 0 is TOURIST, so converting between the two classes is only safe for the shared
        /// names.
        /// </summary>
        public class SP_TYPE
        {
            public const int DEFAULT = 0;
            public const int IMMEDIATE = 1;
            public const int DELEK = 3;
            public const int DUALY = 4;
            public const int PREPAID = 6;
            public const int DALKAN = 8;
            public const int CLUB = 70;
            public const int DELEK_CLUB = 73;
            public const int DUALY_CLUB = 74;
        }

        /// <summary>
        /// Three padding modes, 1 to 3, used to describe how a field value is brought to its
        /// length: padded on the left, padded on the right, or padded on the right with the length
        /// compressed. 0 is not a kind, so an unset kind matches none of them.
        /// </summary>
        public class FIELD_KIND
        {
            public const int PAD_LEFT = 1;
            public const int PAD_RIGHT = 2;
            public const int PAD_RIGHT_COMPRESS_LEN = 3;                        
        }

        /// <summary>
        /// Two-character sub-field tag codes, grouped with #region blocks by message field (61, 90,
        /// 111, 118) and then by feature. Values are unique only inside a small region, not across
        /// the class: "A0" alone names CASHBACK_AMOUNT, CREDIT_TERMS, DEFER_MONTHS,
        /// SELF_SERVICE_TRANS, MANUF_ID, MUST_AVS and TIDLUK. A tag read back from a message
        /// therefore identifies a member only together with the field and feature it came from.
        /// When adding a tag, check for clashes within its own region; the compiler only checks
        /// that names are unique.
        /// </summary>
        public class TAG
        {
            #region field_61
            /// <summary>
            /// Sits directly in the field_61 region outside any feature block. Its value "A2" is
            /// also used by COMMISSION, IPAY_AMOUNT, CAT_LEVEL and ORIGIN_TRAN_DATE, so it cannot
            /// be told apart from them by value alone.
            /// </summary>
            public const string ADD_DSP_MSG = "A2";
            #region cvv2/ID
            /// <summary>
            /// The cvv2/ID block uses consecutive codes "B0" to "B8". B0 to B3 cover the CVV2
            /// requirement, its entered number, a flag and the response; B4 to B7 repeat the same
            /// four roles for the ID number; B8 is an authorisation validation tag. The MUST_,
            /// FLAG_ and RESPONSE_ pattern in both halves lets the two sets be handled in parallel,
            /// offset by four.
            /// </summary>
            public const string MUST_CVV2 = "B0";
            public const string CVV2_NUMBER = "B1";
            public const string FLAG_CVV2 = "B2";
            public const string RESPONSE_CVV2 = "B3";
            public const string MUST_TZ = "B4";
            public const string FLAG_ID = "B5";
            public const string ID_NUMBER = "B6";
            public const string RESPONSE_ID = "B7";
            public const string AUTH_VALIDATION = "B8";
            #endregion cvv2/ID
            #region CCCP
            /// <summary>
            /// "C0" and "C1" are reused by ECI and CAVV_UCAF in the cavv/ucaf block below, and "C0"
            /// again by CREDIT_NO_PAYMENTS, so these two special-project tags stay distinct only
            /// within their own block.
            /// </summary>
            public const string SPECIAL_PROJECT_CODE = "C0";
            public const string SPECIAL_PROJECT_INFO1 = "C1";
            #endregion CCCP
            #region Hutzot_Laaretz
            /// <summary>
            /// "D1" here is also the value of INDX_PAYMENT in the credit_company block; only the
            /// region separates the two meanings.
            /// </summary>
            public const string CONVERSION_PROVIDER = "D1";
            public const string SOLEK_AUTH_NO = "D2";
            #endregion Hutzot_Laaretz
            #region visa
            #region cavv/ucaf
            /// <summary>
            /// The cavv/ucaf block uses "C0", "C1", "C3" and "C4"; no member takes "C2", so the
            /// codes are not contiguous and cannot be produced by counting.
            /// </summary>
            public const string ECI = "C0";
            public const string CAVV_UCAF = "C1";
            public const string XID = "C3";
            public const string CAVV_UCAF_RESULT = "C4";
            #endregion cavv/ucaf
            #region one_time_code
            /// <summary>
            /// A single tag, "D0", for the one-time code; no other member of this class uses "D0".
            /// </summary>
            public const string OTP = "D0";
            #endregion one_time_code
            #region cap_dpa
            /// <summary>
            /// "E0" and "E1" here overlap with the standing-order tags STND_ORDR_NO and
            /// STND_ORDR_TOTAL_NO, and INFO_TRAN_CODE ("E3") overlaps with STND_ORDR_UNIQUE_REF, so
            /// the E codes also depend on their region for meaning.
            /// </summary>
            public const string CAP_DPA = "E0";
            public const string CAP_DPA_RESULTS = "E1";
            #endregion cap_dpa
            #region info_transaction_type
            public const string INFO_TRAN_CODE = "E3";
            #endregion info_transaction_type
            #endregion visa
            #region Foreign_currency
            /// <summary>
            /// Three consecutive tags from "A0" to "A2" for cash-back, tip and commission amounts.
            /// COMMISSION shares "A2" with ADD_DSP_MSG higher up in the same field_61 region.
            /// </summary>
            public const string CASHBACK_AMOUNT = "A0";
            public const string TIP = "A1";
            public const string COMMISSION = "A2";
            #endregion Foreign_currency
            #region credit
            /// <summary>
            /// CREDIT_TERMS ("A0") is a tag code, not one of the numeric CREDIT_TERMS values; the
            /// B0 to B2 members describe first payment, following payments and payment count, and
            /// repeat the codes used by the cvv2/ID block.
            /// </summary>
            public const string CREDIT_TERMS = "A0";
            public const string FIRST_PAYMENT = "B0";
            public const string NOT_FIRST_PAYMENT = "B1";
            public const string NO_PAYMENTS = "B2";
            #endregion credit
            #region credit_company
            /// <summary>
            /// "C0" for the number of payments and "D1" for the indexed payment; both values are
            /// used elsewhere in field_61 as well.
            /// </summary>
            public const string CREDIT_NO_PAYMENTS = "C0";
            public const string INDX_PAYMENT="D1";
            #endregion credit_company
            #region standing_order
            /// <summary>
            /// Standing-order tags "E0" to "E3" and then "E5"; no member takes "E4". The error
            /// codes MISSING_STND_ORDER_NO_IN_TRAN_TYPE_11, ERR_MISSING_STND_ORDER_TOTAL_NO_OR_SUM
            /// and MISSING_ORIGINAL_UID_IN_TRAN_TYPE_11 in ERROR_GLOBAL name the data these tags
            /// carry.
            /// </summary>
            public const string STND_ORDR_NO = "E0";
            public const string STND_ORDR_TOTAL_NO = "E1";
            public const string STND_ORDR_TOTAL_SUM = "E2";
            public const string STND_ORDR_UNIQUE_REF = "E3";
            public const string STND_ORDR_FREQ = "E5";
            #endregion standing_order
            #region dual_credit
            /// <summary>
            /// A single tag, "A0", for the deferral in months, again shared by value with other A0
            /// tags.
            /// </summary>
            public const string DEFER_MONTHS = "A0";
            #endregion dual_credit
            #region dual_burden           
            /// <summary>
            /// "A2" and "A3" for an IPAY amount and an IPAY count.
            /// ERROR_GLOBAL.MISSING_IPAY_NUMBER_TRAN_TYPE_55_02 refers to the data that IPAY_NUMBER
            /// names.
            /// </summary>
            public const string IPAY_AMOUNT = "A2";
            public const string IPAY_NUMBER = "A3";
            #endregion dual burden
            #region client_club_ipay
            /// <summary>
            /// Tags "A5", "A6", "A7" and "A9"; no member in this block takes "A8". IPAY_CODE
            /// relates by name to ERROR_GLOBAL.ERR_MISSING_IPAY_CODE_IN_TRAN_TYPE_55_30, and
            /// OFFER_CODE to ERR_OFFER_CODE_OUT_OF_LIMIT.
            /// </summary>
            public const string OFFER_CODE = "A5";
            public const string DUE_DATE = "A6";
            public const string IPAY_CODE="A7";
            public const string MOADON_CHECK = "A9";
            #endregion client_club_ipay
            #region increase_cofidential_ipay
            /// <summary>
            /// "B1" for an IPAY percentage; the same code is used by CVV2_NUMBER and
            /// NOT_FIRST_PAYMENT.
            /// </summary>
            public const string IPAY_PERCENT = "B1";
            #endregion increase_cofidential_ipay
            #region CASH_REG_PRODUCT_CODE
            /// <summary>
            /// "B2" for a product code; the same value is used by FLAG_CVV2 and NO_PAYMENTS.
            /// </summary>
            public const string PRODUCT_CODE = "B2";
            #endregion CASH_REG_PRODUCT_CODE
            #region pinpad_extension
            /// <summary>
            /// Consecutive tags "A0" to "A4" carrying PIN pad and terminal details. CAT_LEVEL
            /// shares its name with the numeric CAT_LEVEL_PARAM class and PP_STATUS with the
            /// PP_STATUS error names in ERROR_GLOBAL; only the names connect them here.
            /// </summary>
            public const string SELF_SERVICE_TRANS = "A0";
            public const string PP_STATUS = "A1";
            public const string CAT_LEVEL = "A2";
            public const string ASH_TERM_TYPE = "A3";
            public const string MPOS_DEVICE_TYPE = "A4";
            #endregion pinpad_extension
            #region incremental_autor
            /// <summary>
            /// Tags "A1" to "A8", one for each detail of the originating transaction: unique id,
            /// date, time, amount, authorised amount, authorisation number, authorisation code and
            /// link. All eight collide with other A-tags elsewhere in field_61.
            /// </summary>
            public const string ORIGIN_UID = "A1";
            public const string ORIGIN_TRAN_DATE = "A2";
            public const string ORIGIN_TRAN_TIME = "A3";
            public const string ORIGIN_AMOUNT = "A4";
            public const string ORIGIN_AUTHORIZED_AMOUNT = "A5";
            public const string ORIGIN_AUTH_NUM = "A6";
            public const string ORIGIN_AUTH_CODE = "A7";
            public const string ORIGIN_LINK_INCR_AUTH = "A8";
            #endregion incremental_autor
            #endregion field_61
            #region field_90
            #region Fleet_Petrol
            /// <summary>
            /// Field 90 tags follow a letter-digit scheme: A1 to A5 and then B1, B2, B3 and B5.
            /// Each matches an ADDENDUM1_SETTL_TYPE member by name, so converting between the
            /// numeric type and the tag has to go by name because B4 is skipped.
            /// </summary>
            public const string FLEET_PETROL = "A1";
            public const string PURCHASING = "A2";
            public const string TRANSPORT = "A3";
            public const string LODGING = "A4";
            public const string CAR_RENTAL = "A5";
            public const string ENTERTAINMENT = "B1";
            public const string NEW_BUSINESS_OPPORTUNITY = "B2";
            public const string SHIPPING_AND_OVERNIGHT_COURIER_SERVICES_DATA = "B3";
            public const string POLICY_INSURANCE_DETAILS = "B5";
            #endregion Fleet_Petrol
            #endregion field_90
            #region field_111
            /// <summary>
            /// Field 111 tags "A1" to "A4". INFO_REQUEST shares its name with the INFO_REQUEST
            /// class, whose values are powers of two.
            /// </summary>
            public const string INFO_REQUEST = "A1";
            public const string CARD_NAME = "A2";
            public const string MOADON_NUMBER = "A3";
            public const string CARD_TYPE = "A4";
            #endregion field_111
            #region field_118
            /// <summary>
            /// Field 118 tags describe the terminal and PIN pad: "A0" to "A3", then "A5" and "A6";
            /// no member takes "A4". The names MANUF_ID, MANUF_USE and TERM_SERIAL_NUMBER appear
            /// again in TANDEM_REASON_CODE as chk_MissingManufId, chk_MissingManufUse and
            /// chk_MissingTermSerial.
            /// </summary>
            public const string MANUF_ID = "A0";
            public const string MANUF_USE = "A1";
            public const string TERM_SERIAL_NUMBER = "A2";
            public const string ASH_VERSION = "A3";
            public const string PINPAD_SERIAL_NUMBER = "A5";
            public const string PINPAD_SOFTWARE_VERSION = "A6";
            #endregion field_118
            #region avs/zip
            /// <summary>
            /// Address-verification tags "A0" to "A4": the requirement flag, zip, address, city and
            /// the response. ERROR_GLOBAL.MUST_ENTER_ADDRESS and MUST_ENTER_ZIP, and
            /// ASH_MESSAGE.DECLINE_INVALID_AVS, refer to the same data.
            /// </summary>
            public const string MUST_AVS = "A0";
            public const string ZIP = "A1";
            public const string ADDR = "A2";
            public const string CITY = "A3";
            public const string RESPONSE_AVS = "A4";            
            #endregion avs/zip
            #region paz
            /// <summary>
            /// Nine consecutive tags "A0" to "A8" carrying fuel, vehicle and service details.
            /// CAR_NUMBER and SPEEDOMETER match the ERROR_GLOBAL codes MISSIMG_CAR_NUMBER,
            /// INVALID_CAR_NUMBER and MISSING_SPEEDOMETER by the data they name.
            /// </summary>
            public const string TIDLUK = "A0";
            public const string GASOLIN_TYPE = "A1";
            public const string GASOLIN_LITER = "A2";
            public const string OIL_LITER = "A3";
            public const string OIL_AMOUNT = "A4";
            public const string SPEEDOMETER = "A5";
            public const string CAR_NUMBER = "A6";
            public const string SERVICE_AMOUNT = "A7";
            public const string AUTH_IN_SHVA = "A8";
            #endregion paz
        }
                
        /// <summary>
        /// Message type values. Each request and response pair differs by exactly 10: 100 to 110
        /// for debit, 400 to 410 for credit, and 420 to 430 for reversal, with S members as the
        /// sending side and R members as the reply. The 500, 520 and 540 members have no reply
        /// partner in this class. Every member name ends with its own value.
        /// </summary>
        public class MTI    
        {
            public const int MTI_DEAL_500 = 500;
            public const int MTI_CANCEL_WITH_SOURCE_DEAL_520 = 520;
            public const int MTI_INFORMATIVE_540 = 540;

            public const int MTI_DEBIT_S_100 = 100;
            public const int MTI_DEBIT_R_110 = 110;

            public const int MTI_CREDIT_S_400 = 400;
            public const int MTI_CREDIT_R_410 = 410;
            
            public const int MTI_REVERSAL_S_420 = 420;
            public const int MTI_REVERSAL_R_430 = 430;                        
        }       
        
        /// <summary>
        /// Both strings are verbatim literals, so the backslashes are literal characters.
        /// FOLDER_NAME ends with a backslash, so FOLDER_NAME + SMART_CARD forms a file path inside
        /// that folder without adding a separator. The folder is an absolute Windows path fixed at
        /// compile time; changing it means rebuilding every assembly that uses it.
        /// </summary>
        public class FILE 
        {
            public const string SMART_CARD = @"SmartCard.txt";
            public const string FOLDER_NAME = @"C:\AshEmv\";
        }
        
        /// <summary>
        /// Company codes 0, 1, 2 and 6, with no members for 3 to 5. Zero is a real value here
        /// (TOURIST), as it is for CARD.TOURIST and BRAND.PL, so 0 cannot be read as "not set" on
        /// these scales.
        /// </summary>
        public class COMPANY 
        {
            public const int TOURIST = 0;
            public const int ISRACARD = 1;
            public const int CAAL = 2;
            public const int LEUMICARD = 6;            
        }
        
        /// <summary>
        /// Brand codes run without gaps from 0 to 8, with PL at 0. This numbering is separate from
        /// COMPANY: for example ISRACARD is 5 here but 1 in COMPANY.
        /// </summary>
        public class BRAND 
        {
            public const int PL = 0;
            public const int MASTERCARD = 1;
            public const int VISA = 2;
            public const int DINERS = 3;
            public const int AMEX = 4;
            public const int ISRACARD = 5;
            public const int JCB = 6;
            public const int DISCOVER = 7;
            public const int MAESTRO = 8;
        }
        
        /// <summary>
        /// Card type codes, not listed in value order. The shared names carry the same values as
        /// SP_TYPE (3, 4, 6, 8, 70, 73, 74), DEBIT (1) corresponds to SP_TYPE.IMMEDIATE, and YOUNGE
        /// (198) falls outside the other ranges. TOURIST is 0, so a zeroed field reads as a tourist
        /// card.
        /// </summary>
        public class CARD 
        {
            public const int DEBIT = 1;
            public const int CLUB = 70;
            public const int DELEK = 3;
            public const int DUALY = 4;
            public const int DUALY_CLUB = 74;
            public const int DELEK_CLUB = 73;
            public const int PREPAID = 6;
            public const int DALKAN = 8;
            public const int YOUNGE = 198;
            public const int TOURIST = 0;
        }
        
        /// <summary>
        /// SHEKEL (376) and USD (840) are the ISO 4217 numeric codes of the currencies they name.
        /// The string members are display labels. In ISRAEL_SHEKEL, the \" escape places a literal
        /// double-quote character inside the Hebrew abbreviation. INDEX_LINKED and
        /// FOREIGN_CURRENCY_LINKED share their names with the LINKED_CURRENCY members 1 and 2,
        /// which lets a label be chosen by the same name.
        /// </summary>
        public class CURRENCY 
        {
            public const int SHEKEL = 376;
            public const int USD = 840;
            public const string ISRAEL_SHEKEL = "ש\"ח";            
            public const string TOURIST_SHEKEL = "NIS";
            public const string INDEX_LINKED = "צמוד מדד";
            public const string FOREIGN_CURRENCY_LINKED = "צמוד";
        }
        
        /// <summary>
        /// Two linkage kinds, 1 and 2, whose names match the label strings in CURRENCY. 0 is not a
        /// member, so an unset value is neither kind.
        /// </summary>
        public class LINKED_CURRENCY 
        {
            public const int INDEX_LINKED = 1;
            public const int FOREIGN_CURRENCY_LINKED = 2;
        }
        
        /// <summary>
        /// MADAD_MATAH (3) is the bitwise OR of MADAD_ONLY (1) and MATAH_ONLY (2). A test such as
        /// (v &amp; 1) != 0 is therefore true for both 1 and 3, and (v &amp; 2) != 0 is true for
        /// both 2 and 3. Equality tests only match the exact option.
        /// </summary>
        public class FOREIGN_CURR_PAY 
        {
            public const int MADAD_ONLY = 1;
            public const int MATAH_ONLY = 2;
            public const int MADAD_MATAH = 3;            
        }
        
        /// <summary>
        /// Terminal level values 0, 2, 3, 4, 6 and 8; no members take 1, 5 or 7. DEFAULT is 0, so
        /// an uninitialised field reads as the default level rather than as an unknown one.
        /// </summary>
        public class CAT_LEVEL_PARAM 
        {
            public const int DEFAULT = 0;            
            public const int SELF_SERVICE = 2;
            public const int TOTAL_LIMITED = 3;
            public const int FLY_SERVICE = 4;
            public const int ELECTRONIC_TRAFFIC = 6;
            public const int TWO_FACE_TERMINAL = 8;
        }

        /// <summary>
        /// Each member's value equals the two-digit number in its name (TRAN_TYPE_03 is 3,
        /// TRAN_TYPE_55 is 55). ERROR_GLOBAL names such as ERR_CURRENCY_NOT_ALLOWED_TRAN_TYPE_03,
        /// MUST_HAVE_CASHBACK_AMOUNT_IN_TRAN_TYPE_06 and MISSING_STND_ORDER_NO_IN_TRAN_TYPE_11
        /// refer to these types by those numbers.
        /// </summary>
        public class TRAN_TYPE 
        {
            public const int TRAN_TYPE_00 = 0;
            public const int TRAN_TYPE_01 = 1;
            public const int TRAN_TYPE_02 = 2;
            public const int TRAN_TYPE_03 = 3;
            public const int TRAN_TYPE_06 = 6;
            public const int TRAN_TYPE_07 = 7;
            public const int TRAN_TYPE_11 = 11;
            public const int TRAN_TYPE_30 = 30;
            public const int TRAN_TYPE_53 = 53;
            public const int TRAN_TYPE_55 = 55;
        }
        
        /// <summary>
        /// Credit terms 1, 2, 3, 6 and 8; each member's value equals its suffix.
        /// ERROR_GLOBAL.DEBIT_CARD_ONLY_CREDIT_TERMS_3 (451) refers to value 3. These numbers are
        /// distinct from the TAG.CREDIT_TERMS string, which is a tag code.
        /// </summary>
        public class CREDIT_TERMS 
        {
            public const int CREDIT_TERMS_1 = 1;
            public const int CREDIT_TERMS_2 = 2;
            public const int CREDIT_TERMS_3 = 3;
            public const int CREDIT_TERMS_6 = 6;
            public const int CREDIT_TERMS_8 = 8;
        }
        
        /// <summary>
        /// Each Jn member equals n, from 1 to 10, with no gaps. ERROR_GLOBAL names refer to J5 and
        /// J6 directly, for example ERR_MANPIK_AUTH_PARAMETER_J5 and
        /// ERR_INITIALIZATION_TRAN_TYPE_11_MUST_HAVE_J5.
        /// </summary>
        public class PARAMETER_J 
        {
            public const int J1 = 1;
            public const int J2 = 2;
            public const int J3 = 3;
            public const int J4 = 4;
            public const int J5 = 5;
            public const int J6 = 6;
            public const int J7 = 7;
            public const int J8 = 8;
            public const int J9 = 9;
            public const int J10 = 10;
        }
        
        /// <summary>
        /// Each numbered member's value equals its suffix. The codes come in blocks of eight per
        /// ten: 0 to 7, 10 to 17, and so on up to 60 to 67, which gives 56 numbered codes; values
        /// ending in 8 or 9 have no member. DEFAULT is -1, below every real code, so it cannot
        /// collide with an actual reason, including reason 0.
        /// </summary>
        public class ASH_REASON 
        {
            public const int DEFAULT = -1;
            public const int ASH_REASON_0 = 0;
            public const int ASH_REASON_1 = 1;
            public const int ASH_REASON_2 = 2;
            public const int ASH_REASON_3 = 3;
            public const int ASH_REASON_4 = 4;
            public const int ASH_REASON_5 = 5;
            public const int ASH_REASON_6 = 6;
            public const int ASH_REASON_7 = 7;
            public const int ASH_REASON_10 = 10;
            public const int ASH_REASON_11 = 11;
            public const int ASH_REASON_12 = 12;
            public const int ASH_REASON_13 = 13;
            public const int ASH_REASON_14 = 14;
            public const int ASH_REASON_15 = 15;
            public const int ASH_REASON_16 = 16;
            public const int ASH_REASON_17 = 17;
            public const int ASH_REASON_20 = 20;
            public const int ASH_REASON_21 = 21;
            public const int ASH_REASON_22 = 22;
            public const int ASH_REASON_23 = 23;
            public const int ASH_REASON_24 = 24;
            public const int ASH_REASON_25 = 25;
            public const int ASH_REASON_26 = 26;
            public const int ASH_REASON_27 = 27;
            public const int ASH_REASON_30 = 30;
            public const int ASH_REASON_31 = 31;
            public const int ASH_REASON_32 = 32;
            public const int ASH_REASON_33 = 33;
            public const int ASH_REASON_34 = 34;
            public const int ASH_REASON_35 = 35;
            public const int ASH_REASON_36 = 36;
            public const int ASH_REASON_37 = 37;
            public const int ASH_REASON_40 = 40;
            public const int ASH_REASON_41 = 41;
            public const int ASH_REASON_42 = 42;
            public const int ASH_REASON_43 = 43;
            public const int ASH_REASON_44 = 44;
            public const int ASH_REASON_45 = 45;
            public const int ASH_REASON_46 = 46;
            public const int ASH_REASON_47 = 47;
            public const int ASH_REASON_50 = 50;
            public const int ASH_REASON_51 = 51;
            public const int ASH_REASON_52 = 52;
            public const int ASH_REASON_53 = 53;
            public const int ASH_REASON_54 = 54;
            public const int ASH_REASON_55 = 55;
            public const int ASH_REASON_56 = 56;
            public const int ASH_REASON_57 = 57;
            public const int ASH_REASON_60 = 60;
            public const int ASH_REASON_61 = 61;
            public const int ASH_REASON_62 = 62;
            public const int ASH_REASON_63 = 63;
            public const int ASH_REASON_64 = 64;
            public const int ASH_REASON_65 = 65;
            public const int ASH_REASON_66 = 66;
            public const int ASH_REASON_67 = 67;
        }

        /// <summary>
        /// Hebrew text for each ASH_REASON code, using the same member names, so
        /// ASH_REASON.ASH_REASON_6 (6) pairs with DES_ASH_REASON.ASH_REASON_6. There is no text for
        /// DEFAULT. Several texts repeat: 11 and 35 have identical wording, and 50, 57 and 60 to 67
        /// all hold the same placeholder, so a text cannot be mapped back to a single code.
        /// </summary>
        public class DES_ASH_REASON 
        {
            public const string ASH_REASON_0 = "בקשה יזומה";
            public const string ASH_REASON_1 = "דרישת כרטיס חכם";
            public const string ASH_REASON_2 = "כרטיס חסום";
            public const string ASH_REASON_3 = "קוד שרות";
            public const string ASH_REASON_4 = "dcode קוד ביצוע ";
            public const string ASH_REASON_5 = "מספר סודי";
            public const string ASH_REASON_6 = "תקרה";
            public const string ASH_REASON_7 = "אקראי";
            public const string ASH_REASON_10 = "סוג עסקה";
            public const string ASH_REASON_11 = "סוג אשראי";
            public const string ASH_REASON_12 = "תאריך תוקף";
            public const string ASH_REASON_13 = "ת.ז. שגויה";
            public const string ASH_REASON_14 = "סכום עסקאות מצטבר";
            public const string ASH_REASON_15 = "העברה מגנטית בכרטיס חכם";
            public const string ASH_REASON_16 = "ביטול בקשה לאישור ללא עסקה";
            public const string ASH_REASON_17 = "אימות מספר אישור שהוקלד";
            public const string ASH_REASON_20 = "עסקה סלולרית";
            public const string ASH_REASON_21 = "בקשה לאישור ללא עסקה";
            public const string ASH_REASON_22 = "סוג כרטיס לא בווקטור";
            public const string ASH_REASON_23 = "כרטיס נטען";
            public const string ASH_REASON_24 = "stop activity";
            public const string ASH_REASON_25 = "תשלום תורן בהוראת קבע מעל תקרה";
            public const string ASH_REASON_26 = "אתחול הוראת קבע";
            public const string ASH_REASON_27 = "כרטיס מחוץ לתחום מותר";
            public const string ASH_REASON_30 = "timeout";
            public const string ASH_REASON_31 = "אימות מספר אישור";
            public const string ASH_REASON_32 = "דרישת מנפיק";
            public const string ASH_REASON_33 = "פס מגנטי לא באורך 37 תוים";
            public const string ASH_REASON_34 = "סוג מטבע";
            public const string ASH_REASON_35 = "סוג אשראי";
            public const string ASH_REASON_36 = "rfu";
            public const string ASH_REASON_37 = "קבלת מידע";
            public const string ASH_REASON_40 = "offline-עסקה חכמה שנדחתה ב ";
            public const string ASH_REASON_41 = "זיכוי מיוחד";
            public const string ASH_REASON_42 = "זיכוי עסקת מימון";
            public const string ASH_REASON_43 = "זיכוי העברה מחשבון לחשבון";
            public const string ASH_REASON_44 = "זיכוי עסקת מקור";
            public const string ASH_REASON_45 = "עסקת זכות עם פתקית";
            public const string ASH_REASON_46 = "עדכון אובליגו";
            public const string ASH_REASON_47 = "תנאי תשלום";
            public const string ASH_REASON_50 = "RFU";
            public const string ASH_REASON_51 = "עסקה עם הטבה";
            public const string ASH_REASON_52 = "תקול במהלך העסקה pin-pad";
            public const string ASH_REASON_53 = "הכרטיס דחה את אישור המנפיק";
            public const string ASH_REASON_54 = "הכרטיס החכם הוצא לפני סוף העסקה";
            public const string ASH_REASON_55 = "נתק בתקשורת";
            public const string ASH_REASON_56 = "קידומת לא מזוהה";
            public const string ASH_REASON_57 = "RFU";
            public const string ASH_REASON_60 = "RFU";
            public const string ASH_REASON_61 = "RFU";
            public const string ASH_REASON_62 = "RFU";
            public const string ASH_REASON_63 = "RFU";
            public const string ASH_REASON_64 = "RFU";
            public const string ASH_REASON_65 = "RFU";
            public const string ASH_REASON_66 = "RFU";
            public const string ASH_REASON_67 = "RFU";
        }
        
        /// <summary>
        /// The same numbering as ASH_REASON: each value equals its suffix, in the blocks 0 to 7, 10
        /// to 17, up to 60 to 67. This differs from ASHTSI below, where the values are shifted.
        /// </summary>
        public class ASHTSI_OLD 
        {
            public const int ASHTSI_0 = 0;            
            public const int ASHTSI_1 = 1;
            public const int ASHTSI_2 = 2;
            public const int ASHTSI_3 = 3;
            public const int ASHTSI_4 = 4;
            public const int ASHTSI_5 = 5;
            public const int ASHTSI_6 = 6;
            public const int ASHTSI_7 = 7;
            public const int ASHTSI_10 = 10;
            public const int ASHTSI_11 = 11;
            public const int ASHTSI_12 = 12;
            public const int ASHTSI_13 = 13;
            public const int ASHTSI_14 = 14;
            public const int ASHTSI_15 = 15;
            public const int ASHTSI_16 = 16;
            public const int ASHTSI_17 = 17;
            public const int ASHTSI_20 = 20;
            public const int ASHTSI_21 = 21;
            public const int ASHTSI_22 = 22;
            public const int ASHTSI_23 = 23;
            public const int ASHTSI_24 = 24;
            public const int ASHTSI_25 = 25;
            public const int ASHTSI_26 = 26;
            public const int ASHTSI_27 = 27;
            public const int ASHTSI_30 = 30;
            public const int ASHTSI_31 = 31;
            public const int ASHTSI_32 = 32;
            public const int ASHTSI_33 = 33;
            public const int ASHTSI_34 = 34;
            public const int ASHTSI_35 = 35;
            public const int ASHTSI_36 = 36;
            public const int ASHTSI_37 = 37;
            public const int ASHTSI_40 = 40;
            public const int ASHTSI_41 = 41;
            public const int ASHTSI_42 = 42;
            public const int ASHTSI_43 = 43;
            public const int ASHTSI_44 = 44;
            public const int ASHTSI_45 = 45;
            public const int ASHTSI_46 = 46;
            public const int ASHTSI_47 = 47;
            public const int ASHTSI_50 = 50;
            public const int ASHTSI_51 = 51;
            public const int ASHTSI_52 = 52;
            public const int ASHTSI_53 = 53;
            public const int ASHTSI_54 = 54;
            public const int ASHTSI_55 = 55;
            public const int ASHTSI_56 = 56;

            public const int ASHTSI_57 = 57;
            public const int ASHTSI_60 = 60;
            public const int ASHTSI_61 = 61;
            public const int ASHTSI_62 = 62;
            public const int ASHTSI_63 = 63;
            public const int ASHTSI_64 = 64;
            public const int ASHTSI_65 = 65;
            public const int ASHTSI_66 = 66;
            public const int ASHTSI_67 = 67;
        }
        
        /// <summary>
        /// Zero-based numbering: each value is its suffix minus one, so ASHTSI_1 is 0 and ASHTSI_47
        /// is 46, giving 47 consecutive values with no gaps. A number taken from ASHTSI_OLD cannot
        /// be reused here; for example ASHTSI_OLD.ASHTSI_10 is 10 but ASHTSI.ASHTSI_10 is 9.
        /// </summary>
        public class ASHTSI 
        {
            public const int ASHTSI_1 = 0;
            public const int ASHTSI_2 = 1;
            public const int ASHTSI_3 = 2;
            public const int ASHTSI_4 = 3;
            public const int ASHTSI_5 = 4;
            public const int ASHTSI_6 = 5;
            public const int ASHTSI_7 = 6;
            public const int ASHTSI_8 = 7;
            public const int ASHTSI_9 = 8;
            public const int ASHTSI_10 = 9;
            public const int ASHTSI_11 = 10;
            public const int ASHTSI_12 = 11;
            public const int ASHTSI_13 = 12;
            public const int ASHTSI_14 = 13;
            public const int ASHTSI_15 = 14;
            public const int ASHTSI_16 = 15;
            public const int ASHTSI_17 = 16;
            public const int ASHTSI_18 = 17;
            public const int ASHTSI_19 = 18;
            public const int ASHTSI_20 = 19;
            public const int ASHTSI_21 = 20;
            public const int ASHTSI_22 = 21;
            public const int ASHTSI_23 = 22;
            public const int ASHTSI_24 = 23;
            public const int ASHTSI_25 = 24;
            public const int ASHTSI_26 = 25;
            public const int ASHTSI_27 = 26;
            public const int ASHTSI_28 = 27;
            public const int ASHTSI_29 = 28;
            public const int ASHTSI_30 = 29;
            public const int ASHTSI_31 = 30;
            public const int ASHTSI_32 = 31;
            public const int ASHTSI_33 = 32;
            public const int ASHTSI_34 = 33;
            public const int ASHTSI_35 = 34;
            public const int ASHTSI_36 = 35;
            public const int ASHTSI_37 = 36;
            public const int ASHTSI_38 = 37;
            public const int ASHTSI_39 = 38;
            public const int ASHTSI_40 = 39;
            public const int ASHTSI_41 = 40;
            public const int ASHTSI_42 = 41;
            public const int ASHTSI_43 = 42;
            public const int ASHTSI_44 = 43;
            public const int ASHTSI_45 = 44;
            public const int ASHTSI_46 = 45;
            public const int ASHTSI_47 = 46;                    
        }
        
        /// <summary>
        /// Zero-based and contiguous from 0 to 28, but item 15 takes two slots and item 24 takes
        /// three. So ASHTVR_1 to ASHTVR_14 are 0 to 13, ASHTVR_15_1 and 15_2 are 14 and 15,
        /// ASHTVR_16 to ASHTVR_23 equal their suffix, ASHTVR_24_1 to 24_3 are 24 to 26, and
        /// ASHTVR_25 and ASHTVR_26 are 27 and 28. A value can therefore not be derived from the
        /// item number by a fixed offset.
        /// </summary>
        public class ASHTVR 
        {
            public const int ASHTVR_1 = 0;
            public const int ASHTVR_2 = 1;
            public const int ASHTVR_3 = 2;
            public const int ASHTVR_4 = 3;
            public const int ASHTVR_5 = 4;
            public const int ASHTVR_6 = 5;
            public const int ASHTVR_7 = 6;
            public const int ASHTVR_8 = 7;
            public const int ASHTVR_9 = 8;
            public const int ASHTVR_10 = 9;
            public const int ASHTVR_11 = 10;
            public const int ASHTVR_12 = 11;
            public const int ASHTVR_13 = 12;
            public const int ASHTVR_14 = 13;

            /// <summary>
            /// From this point the shift changes: two slots for item 15 bring the values back in
            /// line with the names, so ASHTVR_16 is 16.
            /// </summary>
            public const int ASHTVR_15_1 = 14;
            public const int ASHTVR_15_2 = 15;
            
            public const int ASHTVR_16 = 16;
            public const int ASHTVR_17 = 17;
            public const int ASHTVR_18 = 18;
            public const int ASHTVR_19 = 19;
            public const int ASHTVR_20 = 20;
            public const int ASHTVR_21 = 21;
            public const int ASHTVR_22 = 22;
            public const int ASHTVR_23 = 23;

            /// <summary>
            /// Three slots for item 24 push the following items two past their names: ASHTVR_25 is
            /// 27 and ASHTVR_26 is 28.
            /// </summary>
            public const int ASHTVR_24_1 = 24;
            public const int ASHTVR_24_2 = 25;
            public const int ASHTVR_24_3 = 26;

            public const int ASHTVR_25 = 27;
            public const int ASHTVR_26 = 28;
        }
        
        /// <summary>
        /// Each value is a distinct power of two (1, 2, 4, 8, 16, 32) and the suffix is that value
        /// written with two digits. Members can therefore be ORed into one mask and tested with
        /// AND. For example 01 | 04 | 16 gives 21, and (21 &amp; 04) != 0 is true while (21 &amp;
        /// 02) == 0. All six together give 63.
        /// </summary>
        public class INFO_REQUEST 
        {
            public const int INFO_REQUEST_01 = 1;
            public const int INFO_REQUEST_02 = 2;            
            public const int INFO_REQUEST_04 = 4;
            public const int INFO_REQUEST_08 = 8;
            public const int INFO_REQUEST_16 = 16;
            public const int INFO_REQUEST_32 = 32;
        }

        /// <summary>
        /// A single prefix string, including its trailing space. It is the same word that begins
        /// the MISSING_ENTRY_ texts in DES_ERROR_GLOBAL, so text can be appended to it directly.
        /// </summary>
        public class ERROR_GLOBAL_DESCRIPTION 
        {
            public const string MISSING_ENTRY_VECTOR_1 = "חסרה ";            
        }
        
        /// <summary>
        /// Each member's value equals its suffix, 0 to 17 and then 26. The texts in
        /// DES_RESPONSE_CODE use the same names, and CODE_00 is the approval text there. No member
        /// takes 18 to 25.
        /// </summary>
        public class RESPONSE_CODE 
        {
            public const int CODE_00 = 0;
            public const int CODE_01 = 1;
            public const int CODE_02 = 2;
            public const int CODE_03 = 3;
            public const int CODE_04 = 4;
            public const int CODE_05 = 5;
            public const int CODE_06 = 6;
            public const int CODE_07 = 7;
            public const int CODE_08 = 8;
            public const int CODE_09 = 9;
            public const int CODE_10 = 10;
            public const int CODE_11 = 11;
            public const int CODE_12 = 12;
            public const int CODE_13 = 13;
            public const int CODE_14 = 14;
            public const int CODE_15 = 15;
            public const int CODE_16 = 16;
            public const int CODE_17 = 17;
            public const int CODE_26 = 26;
        }
        
        /// <summary>
        /// Values run without gaps from 51 to 88 in declaration order. The vector and parameter
        /// numbers in the names are not the values (VECTOR_1 is 51, VECTOR_4 is 52). The range 51
        /// to 67 overlaps ASH_REASON numbers, so these codes must be kept apart from reason codes.
        /// </summary>
        public class MISSING_FILES 
        {
            public const int VECTOR_1 = 51;
            public const int VECTOR_4 = 52;
            public const int VECTOR_6 = 53;
            public const int VECTOR_9 = 54;
            public const int VECTOR_11 = 55;
            public const int VECTOR_12 = 56;
            public const int VECTOR_15 = 57;
            public const int VECTOR_18 = 58;
            public const int VECTOR_31 = 59;
            public const int VECTOR_34 = 60;
            public const int VECTOR_41 = 61;
            public const int VECTOR_44 = 62;
            public const int VECTOR_64 = 63;
            public const int VECTOR_80 = 64;
            public const int VECTOR_81 = 65;
            public const int VECTOR_82 = 66;
            public const int VECTOR_83 = 67;
            public const int VECTOR_90 = 68;
            public const int VECTOR_91 = 69;
            public const int VECTOR_92 = 70;
            public const int VECTOR_93 = 71;
            public const int VECTOR_97 = 72;
            public const int PARAM_3_1 = 73;
            public const int PARAM_3_2 = 74;
            public const int PARAM_3_3 = 75;
            public const int PARAM_3_4 = 76;
            public const int PARAM_361 = 77;
            public const int PARAM_363 = 78;
            public const int PARAM_364 = 79;
            public const int PARAM_61 = 80;
            public const int PARAM_62 = 81;
            public const int PARAM_63 = 82;
            public const int CEIL_41 = 83;
            public const int CEIL_42 = 84;
            public const int CEIL_43 = 85;
            public const int CEIL_44 = 86;
            public const int DATA = 87;
            public const int JENR = 88;
        }
        
        /// <summary>
        /// The main error scale. 0 is success and -99 is the general exception; positive codes are
        /// grouped by hundreds: 101 to 124 for absent vector entries, 141 to 149 for absent
        /// parameter and ceiling entries, 181 to 191 and 221 to 222 for bad values, 300 to 317 and
        /// 341 to 353 for the two permission groups, 401 to 489 for transaction checks, and 700 to
        /// 750 for PIN pad results. DES_ERROR_GLOBAL gives text by member name.
        /// </summary>
        public class ERROR_GLOBAL 
        {
            public const int OK = 0;            

            /// <summary>
            /// Values 101 to 124 follow declaration order one by one. The vector number in the name
            /// is not the value, for example MISSING_ENTRY_VECTOR_2 is 102 and
            /// MISSING_ENTRY_VECTOR_97 is 124.
            /// </summary>
            public const int MISSING_ENTRY_VECTOR_1 = 101;
            public const int MISSING_ENTRY_VECTOR_2 = 102;
            public const int MISSING_ENTRY_VECTOR_4 = 103;
            public const int MISSING_ENTRY_VECTOR_6 = 104;
            public const int MISSING_ENTRY_VECTOR_9 = 105;
            public const int MISSING_ENTRY_VECTOR_11 = 106;
            public const int MISSING_ENTRY_VECTOR_12 = 107;
            public const int MISSING_ENTRY_VECTOR_15 = 108;
            public const int MISSING_ENTRY_VECTOR_17 = 109;
            public const int MISSING_ENTRY_VECTOR_18 = 110;
            public const int MISSING_ENTRY_VECTOR_31 = 111;
            public const int MISSING_ENTRY_VECTOR_34 = 112;
            public const int MISSING_ENTRY_VECTOR_41 = 113;
            public const int MISSING_ENTRY_VECTOR_44 = 114;
            public const int MISSING_ENTRY_VECTOR_59 = 115;
            public const int MISSING_ENTRY_VECTOR_64 = 116;
            public const int MISSING_ENTRY_VECTOR_81 = 117;
            public const int MISSING_ENTRY_VECTOR_82 = 118;
            public const int MISSING_ENTRY_VECTOR_83 = 119;
            public const int MISSING_ENTRY_VECTOR_90 = 120;
            public const int MISSING_ENTRY_VECTOR_91 = 121;
            public const int MISSING_ENTRY_VECTOR_92 = 122;
            public const int MISSING_ENTRY_VECTOR_93 = 123;
            public const int MISSING_ENTRY_VECTOR_97 = 124;
                        
            /// <summary>
            /// Values 141 to 149 for parameter and ceiling files, continuing in declaration order
            /// with no gaps.
            /// </summary>
            public const int MISSING_ENTRY_PARAM_3_2 = 141;
            public const int MISSING_ENTRY_PARAM_3_3 = 142;
            public const int MISSING_ENTRY_PARAM_361 = 143;
            public const int MISSING_ENTRY_PARAM_363 = 144;
            public const int MISSING_ENTRY_PARAM_364 = 145;
            public const int MISSING_ENTRY_CEILING_41 = 146;
            public const int MISSING_ENTRY_CEILING_42 = 147;
            public const int MISSING_ENTRY_CEILING_43 = 148;
            public const int MISSING_ENTRY_CEILING_44 = 149;
                        
            /// <summary>
            /// Values 181 to 191 follow declaration order, not vector order: VECTOR_34 (183) comes
            /// before VECTOR_15 (184).
            /// </summary>
            public const int ERR_VALUE_VECTOR_1 = 181;
            public const int ERR_VALUE_VECTOR_4 = 182;
            public const int ERR_VALUE_VECTOR_34 = 183;
            public const int ERR_VALUE_VECTOR_15 = 184;
            public const int ERR_VALUE_VECTOR_17 = 185;
            public const int ERR_VALUE_VECTOR_18 = 186;
            public const int ERR_VALUE_VECTOR_64 = 187;
            public const int ERR_VALUE_VECTOR_83 = 188;
            public const int ERR_VALUE_VECTOR_90 = 189;
            public const int ERR_VALUE_VECTOR_6_OR_12 = 190;
            public const int ERR_VALUE_AUTH_VECTOR = 191;
            
            /// <summary>
            /// Bad values in two parameter files, 221 and 222.
            /// </summary>
            public const int ERR_VALUE_PARAM_3_2 = 221;
            public const int ERR_VALUE_PARAM_3_4 = 222;
                        
            /// <summary>
            /// Permission failures of the SOLEK_ group from 300 to 317, with
            /// MISSING_AUTH_IN_PARAM_32 (302) placed inside the same run. The matching MANPIK_
            /// codes below do not sit at a fixed distance: TRAN_TYPE goes 300 to 341 and PHONE goes
            /// 303 to 343, so they must be paired by name and not by arithmetic.
            /// </summary>
            public const int ERR_SOLEK_AUTH_TRAN_TYPE = 300;
            public const int ERR_SOLEK_AUTH_CURRENCY = 301;
            public const int MISSING_AUTH_IN_PARAM_32 = 302;            
            public const int ERR_SOLEK_AUTH_PHONE = 303;
            public const int ERR_SOLEK_AUTH_CREDIT = 304;
            public const int ERR_SOLEK_CREDIT_MAX_NO_PAY = 305;
            public const int ERR_SOLEK_AUTH_SPECIAL_PAYMENT = 306;
            public const int ERR_SOLEK_AUTH_SPECIAL_PAYMENT_CREDIT = 307;
            public const int ERR_SOLEK_AUTH_FOREIGN = 308;
            public const int ERR_SOLEK_AUTH_DUE_DATE = 309;
            public const int ERR_SOLEK_AUTH_KEYED_AUTH = 310;
            public const int ERR_SOLEK_AUTH_SERVICE_CODE_587 = 311;
            public const int ERR_SOLEK_AUTH_DEFERRED = 312;
            public const int ERR_SOLEK_AUTH_IPAY = 313;
            public const int ERR_SOLEK_AUTH_OFFER = 314;
            public const int ERR_SOLEK_AUTH_OFFER_CODE = 315;
            public const int ERR_SOLEK_AUTH_TOP_UP = 316;
            public const int ERR_SOLEK_AUTH_TOP_UP_UNITS = 317;

            /// <summary>
            /// MANPIK_ permission failures from 341 to 353; the J5 and J6 members refer to
            /// PARAMETER_J values.
            /// </summary>
            public const int ERR_MANPIK_AUTH_TRAN_TYPE = 341;
            public const int ERR_MANPIK_AUTH_CURRENCY = 342;            
            public const int ERR_MANPIK_AUTH_PHONE = 343;
            public const int ERR_MANPIK_AUTH_CREDIT = 344;
            public const int ERR_MANPIK_AUTH_SPECIAL_PAYMENT = 345;
            public const int ERR_MANPIK_AUTH_SPECIAL_PAYMENT_CREDIT = 346;
            public const int ERR_MANPIK_AUTH_SPECIAL_PAYMENT_DUE_DATE = 347;
            public const int ERR_MANPIK_AUTH_PARAMETER_J6 = 348;
            public const int ERR_MANPIK_AUTH_PARAMETER_J5 = 349;
            public const int ERR_MANPIK_AUTH_IPAY = 350;
            public const int ERR_MANPIK_AUTH_DEFERRED = 351;
            public const int ERR_MANPIK_AUTH_TOP_UP = 352;
            public const int ERR_MANPIK_AUTH_TOP_UP_UNITS = 353;

            /// <summary>
            /// Transaction check codes in the 400s. They are not declared in numeric order:
            /// ERR_CREDIT_MIN_NO_PAY (403) comes before ERR_MIN_AMOUNT (402), 469 and 470 sit among
            /// the 430s, and 453 and 454 come after 477. To choose a new number, search the whole
            /// block rather than the last line; 405, 441 and 447 to 449 are among the values no
            /// member takes.
            /// </summary>
            public const int ERR_CREDIT_MAX_NO_PAY = 401;
            public const int ERR_CREDIT_MIN_NO_PAY = 403;
            public const int ERR_MIN_AMOUNT = 402;
            public const int ERR_NO_PAY_NOT_ENTER = 404;            
            public const int ERR_FIRST_PAYMENT_OR_NOT_FIRST_PAYMENT_MISSING = 406;
            public const int ERR_IN_CALCULATE_SUM = 407;
            public const int ERR_MISSING_PAN = 408;
            public const int ERR_SHORT_TRACK2 = 409;            
            public const int FUTURE_MANPIK = 410;
            public const int ERR_DCODE = 411;
            public const int ERR_SERVICE_CODE = 412;
            public const int ERR_EXPIRATION_CARD = 413;
            public const int CARD_BLOCKED = 414;
            public const int ENTRY_NOT_EXIST = 415;
            public const int ERR_DUE_DATE_LARGE_MORE_ONE_YEAR = 416;
            public const int ERR_INPUT_DATA = 417;
            public const int ERR_EXPIRATION_DATE = 418;
            public const int ERR_RETAILER_NUMBER = 419;
            public const int ERR_FOREIGN_FOR_CREDIT_CODE = 420;
            public const int ERR_NECESSARY_FIELD_MISSING = 421;
            public const int ERR_CARD_TYPE_NOT_SUITABLE = 422;
            public const int ERR_INVALID_CARD_NUMBER = 423;
            public const int ERR_INVALID_DATA = 424;
            public const int ERR_IN_BUILD_ISO_MESER = 425;
            public const int ERR_IN_BUILD_MTI_FIELD = 426;
            public const int ERR_VALUE_NOT_NUMERIC = 427;
            public const int ERR_DUPLICATE_RECORD = 428;
            public const int ERR_IN_PRE_AUTH_NUMBER_IN_BLOCK_CARD = 429;
            public const int ERR_RESPONSE_NOT_SUIT = 430;
            public const int ERR_COMMUNICATION = 431;
            public const int ERR_MISSING_SERVICE_CODE = 432;
            public const int CARD_NOT_VALID_TKEFIM_FILE = 433;
            public const int ERR_INCORRECT_FIELD55 = 434;
            public const int ERR_VALUE = 435;
            public const int ERR_MISSING_AUTH_MAGNET_IN_PP_STATUS = 436;
            public const int ERR_MUST_TRANSFER_IN_PINPAD_PP_STATUS = 437;
            public const int ERR_FORBID_TRANSFER_IN_PINPAD_PP_STATUS = 438;
            public const int ERR_FORBID_TRANSFER_IN_CTL_MAGNET_PP_STATUS = 469;
            public const int ERR_FORBID_TRANSFER_IN_CTL_EMV_PP_STATUS = 470;
            public const int ERR_CURRENCY_NOT_ALLOWED_TRAN_TYPE_03 = 439;
            public const int ERR_CURRENCY_NO_AUTH_TRAN_TYPE_55 = 440;            
            public const int ERR_TRAN_TYPE_AUTH_CREDIT = 442;
            public const int ERR_TOURIST_CARD_AUTH_CREDIT = 443;
            public const int ERR_CARD_EXIST_IN_VECTOR_80 = 444;
            public const int CARD_NOT_ALLOWED_FOR_TRANSACTION = 445;
            public const int ERR_RECORD_NOT_EXIT_IN_TRAN_FILE = 446;
            /// <summary>
            /// 450 relates to field 04, the transaction amount, according to its text in
            /// DES_ERROR_GLOBAL; FIELD_NUMBER.FIELD_04 is that field's number.
            /// </summary>
            public const int ERR_NE_04 = 450;
            public const int DEBIT_CARD_ONLY_CREDIT_TERMS_3 = 451;
            public const int ERR_TAMDEM = 452;
            public const int INVALID_CARD_NUMBER = 455;
            public const int MUST_ENTER_ADDRESS = 456;
            public const int MUST_ENTER_ZIP = 457;
            public const int ERR_OFFER_CODE_OUT_OF_LIMIT = 458;
            public const int ERR_DURING_CREATION_TRAN_RECORD = 459;
            public const int ERR_MISSING_IPAY_CODE_IN_TRAN_TYPE_55_30 = 460;
            public const int ERR_CANT_DELETE_TRAN_TYPE_02 = 461;
            public const int ERR_TRAN_TYPE_03_WITH_AUTH_NUMBER = 462;
            public const int ERR_TRAN_TYPE_03_WITH_ASH_REASON = 463;            
            public const int ERR_PRE_RECORD_WITH_RESPONSE_CODE_BLOCK = 464;
            public const int DEBIT_CARD_ALLOWED_FOR_TRANSACTION = 465;
            public const int DALKAN_CARD_ALLOWED_FOR_TRANSACTION = 466;
            public const int DALKAN_DELEK_CLUB_DELEK_CARD_ALLOWED_IN_DELEK_TERMINAL = 467;
            public const int PREPAID_CARD_ALLOWED_FOR_TRANSACTION = 468;
            /// <summary>
            /// Reply messages that lack a required field. The suffix names the field (18, 25, 37,
            /// 42, 43, 39, and 06/09/51), matching FIELD_NUMBER, while the codes themselves are 471
            /// to 475, 480 and 487, so the field number cannot be computed from the code.
            /// </summary>
            public const int ERR_RESPONSE_NOT_SUIT_MISSING_FIELD18 = 471;
            public const int ERR_RESPONSE_NOT_SUIT_MISSING_FIELD25 = 472;
            public const int ERR_RESPONSE_NOT_SUIT_MISSING_FIELD37 = 473;
            public const int ERR_RESPONSE_NOT_SUIT_MISSING_FIELD42 = 474;
            public const int ERR_RESPONSE_NOT_SUIT_MISSING_FIELD43 = 475;
            public const int ERR_RESPONSE_NOT_SUIT_MISSING_FIELD39 = 480;            
            public const int ERR_RESPONSE_NOT_SUIT_MISSING_FIELD06_09_51 = 487;
            public const int MUST_HAVE_CASHBACK_AMOUNT_IN_TRAN_TYPE_06 = 476;
            public const int CASHBACK_AMOUNT_LARG_THEN_TRANS_AMOUNT_TRAN_TYPE_06 = 477;
            public const int ERR_INITIALIZATION_TRAN_TYPE_11_MUST_HAVE_J5 = 453;
            public const int ERR_MISSING_STND_ORDER_TOTAL_NO_OR_SUM = 454;
            public const int MISSING_STND_ORDER_NO_IN_TRAN_TYPE_11 = 478;
            public const int MISSING_ORIGINAL_UID_IN_TRAN_TYPE_11 = 479;
            public const int MISSING_IPAY_NUMBER_TRAN_TYPE_55_02 = 481;
            public const int MISSIMG_CAR_NUMBER = 482;
            public const int INVALID_CAR_NUMBER = 483;
            public const int LEUMICARD_INVALID_CAR_NUMBER = 485;
            public const int MISSING_SPEEDOMETER = 484;
            /// <summary>
            /// 488 applies to the request side of the conversion fields, while 487 above applies to
            /// the reply side of the same three fields.
            /// </summary>
            public const int CONVERSION_TRANSACTION_MUST_HAVE_FIELDS_06_09_51 = 488;
            public const int ERR_RETAILER_NUMBER_CHANGE = 486;
            public const int MISSING_FALLBACK_AUTH = 489;

            /// <summary>
            /// -99 is negative, so it cannot collide with OK (0) or with any positive error code.
            /// It equals BLOCK_STATUS.ERR_EXCEPTION (-99).
            /// </summary>
            public const int ERR_EXCEPTION = -99;
            public const int DORIT_OPEN_QUESTION = -100;

            #region errors_of_pinpad
            /// <summary>
            /// PIN pad results from 700 to 727 follow declaration order, then ERR_CARD_REJECT is
            /// 731 and PINPAD_APPROVED is 750. 750 is an approval kept on this error scale, so any
            /// test that treats every non-zero value as failure also catches it.
            /// </summary>
            public const int ERR_PINPAD_DECLINE = 700;
            public const int ERR_IN_PINPAD = 701;
            public const int ERR_PIN_PAD_COM = 702;
            public const int ERR_PINPAD_TransactionError = 703;
            public const int ERR_PINPAD_TransactionCancelled = 704;
            public const int ERR_PINPAD_UserCancelled = 705;
            public const int ERR_PINPAD_UserTimeout = 706;
            public const int ERR_PINPAD_UserCardRemoved = 707;
            public const int ERR_PINPAD_UserRetriesExceeded = 708;
            public const int ERR_PINPAD_PINPadTimeout = 709;
            public const int ERR_PINPAD_PINPadCommsError = 710;
            public const int ERR_PINPAD_PINPadMessageError = 711;
            public const int ERR_PINPAD_PINPadNotInitialized = 712;
            public const int ERR_PINPAD_PINPadCardReadError = 713;
            public const int ERR_PINPAD_ReaderTimeout = 714;
            public const int ERR_PINPAD_ReaderCommsError = 715;
            public const int ERR_PINPAD_ReaderMessageError = 716;
            public const int ERR_PINPAD_HostMessageError = 717;
            public const int ERR_PINPAD_HostConfigError = 718;
            public const int ERR_PINPAD_HostKeyError = 719;
            public const int ERR_PINPAD_HostConnectError = 720;
            public const int ERR_PINPAD_HostTransmitError = 721;
            public const int ERR_PINPAD_HostReceiveError = 722;
            public const int ERR_PINPAD_HostTimeout = 723;
            public const int ERR_PINPAD_PINVerificationNotSupportedByCard = 724;
            public const int ERR_PINPAD_PINVerificationFailed = 725;
            public const int ERR_PINPAD_SetConfiguration = 726;
            public const int ERR_PINPAD_WriteToDB = 727;
            
            public const int ERR_CARD_REJECT = 731;

            public const int PINPAD_APPROVED = 750;
#endregion   
        }
        
        /// <summary>
        /// Prompt and result message ids from 1001 to 1062, plus ERR_APPLICATIVE at 2000. No member
        /// takes 1026 or 1058, and 1033 is declared near the end. The Hebrew text for each id is in
        /// DES_ASH_MESSAGE under the same name. CALL, DECLINED, CARD_STOLEN_PICKUP, CARD_BLOCKED
        /// and COUNTERFEIT_CARD_PICKUP are 1000 above the SERVER_OFF_MSG members of the same names.
        /// </summary>
        public class ASH_MESSAGE 
        {
            public const int INSERT_SWIPE_TAP = 1001;
            public const int SWIPE_TAP = 1002;
            public const int SWIPE_INSERT = 1003;
            public const int INSERT_CARD = 1004;
            public const int TAP_INSERT_CARD = 1005;
            public const int TAP = 1006;
            public const int REMOVE_CRAD = 1007;
            public const int SWIPE_CARD_AGAIN = 1008;
            public const int USE_MAGNETIC_READER = 1009;            
            public const int OPTION_NOT_ALLOWED_FOR_MERCHANT = 1010;
            public const int PLEASE_WAIT_DO_NOT_REMOVE_CARD = 1011;
            public const int CARD_ERROR = 1012;
            public const int UNRECOGNIZED_CARD = 1013;
            public const int ACTIVATE_SESSION_TO_SHVA = 1014;
            public const int ACTIVATE_SESSION_TO_SHVA_NEG = 1015;
            public const int INVALID_CREDIT_TERMS_FOR_CARD = 1016;
            public const int NO_AUTH_FOR_CURRENCY = 1017;
            public const int INVALID_CARD_NUMBER = 1018;
            public const int CARD_NOT_ALLOWED_FOR_TERMINAL = 1019;
            public const int CARD_NOT_ALLOWED_FOR_TRANSACTION = 1020;
            public const int OUT_OF_RANGE_CARD_NUMBER = 1021;
            public const int CLUB_CODE_OUT_OF_RANGE = 1022;
            public const int INVALID_ISSUER_CODE = 1023;
            public const int INVALID_BRAND_CODE = 1024;
            public const int INVALID_VEHICLE_NUMBER = 1025;
            public const int ENTER_ADD_ON_PARAM = 1027;  // הקלד נתונים נוספים
            public const int ENTER_LAST_3_DGTS_ON_CARD_BACK = 1028;  // הקש 3 ספרות אחרונות בגב הכרטיס
            public const int ENTER_LAST_4_DGTS_PRNTD_ON_CARD = 1029;  // הקש 4 ספרות מודפסות בכרטיס 
            public const int ENTER_ID_CHECK_DGTS = 1030;  // נא הקש ת.ז. כולל ספרת בקורת 
            public const int INVALID_ID = 1031;  // ת.ז. שגויה  
            public const int INVALID_ID_TRY_AGAIN = 1032;  // ת.ז. שגויה נסה שנית 
            public const int FORCE_OR_GO_ONLINE = 1034;  // לאלץ או להתקשר
            public const int TYPE_F1_FOR_AUTHORIZATION_REQUEST = 1035;                
            public const int CALL = 1036;
            public const int AUTHORIZATION_CODE = 1037;
            public const int DECLINED = 1038;
            public const int NO_COMMUNICATION = 1039;
            public const int DECLINE_INVALID_CVV2_ID = 1040;
            public const int DECLINE_INVALID_CARD_FOR_CHAIN = 1041;
            public const int DECLINE_INVALID_CAVV_UCAF = 1042;
            public const int DECLINE_INVALID_AVS = 1043;
            public const int CARD_STOLEN_PICKUP = 1044;
            public const int CARD_BLOCKED = 1045;
            public const int COUNTERFEIT_CARD_PICKUP = 1046;
            public const int INVALID_BALANCE_CODE = 1047;
            public const int DECLINE_INSUFFICIENT_POINTS_OTHER_BENEFITS = 1048;            
            public const int WAIT_FOR_AUTH = 1049;
            public const int APPROVED_REMOVE_CARD = 1050;
            public const int TYPE_CREDIT_CARD_AUTH_NUMBER = 1051;
            public const int WRONGE_VARSION = 1052;
            public const int INVALID_TRANSACTION_DATA = 1053;
            public const int PLEASE_INITIATE_TERMINAL = 1054;
            public const int CARD_NOT_SUPPORTED_SVC = 1055;
            public const int INVALID_ACQUIRER = 1056;
            public const int INVALID_PARAMETER_SET = 1057;
            public const int DECLINE_TOP_UP_CARD = 1059;
            public const int INVALID_IPAY_TRANSACTION_DATA = 1060;
            public const int NO_AUTH_FOR_TRANS = 1061;
            /// <summary>
            /// 1033 is declared here, out of sequence, and fills the number between
            /// INVALID_ID_TRY_AGAIN (1032) and FORCE_OR_GO_ONLINE (1034).
            /// </summary>
            public const int PLEASE_ENTER_COSTOMERS_ADDRESS = 1033;
            public const int PLEASE_ENTER_COSTOMERS_ZIP_CODE = 1062;
            /// <summary>
            /// 2000 stands apart from the 1000 to 1062 prompt range, so a range check for prompts
            /// does not include it.
            /// </summary>
            public const int ERR_APPLICATIVE = 2000;
        }
        
        /// <summary>
        /// Named booleans that make a size argument readable where a bare true or false would be
        /// unclear. FIX is true and NOT_FIX is false, so they can be passed wherever a bool is
        /// expected.
        /// </summary>
        public class FIX_SIZE 
        {
            public const bool FIX = true;
            public const bool NOT_FIX = false;            
        }               
        
        /// <summary>
        /// Holds a reply-side size for FIELD_00 of 2, which differs from MAX_FIELD_SIZE.FIELD_00
        /// (4). The two classes are separate and must not be used in place of each other.
        /// </summary>
        public class RESPONSE_FIELD_SIZE 
        {
            public const int FIELD_00 = 2;            
        }
        
        /// <summary>
        /// Member suffixes follow FIELD_NUMBER, so FIELD_NUMBER.FIELD_35 (35) and
        /// MAX_FIELD_SIZE.FIELD_35 (37) describe the same field. FIELD_ADDENDUM (300) has no field
        /// number, and only the listed fields have a size here. FIELD_55 (255) is the largest
        /// per-field size.
        /// </summary>
        public class MAX_FIELD_SIZE // with closing zero char
        {
            public const int FIELD_00 = 4;
            public const int FIELD_01 = 16;
            public const int FIELD_02 = 19;
            public const int FIELD_03 = 2;
            public const int FIELD_04 = 12;
            public const int FIELD_06 = 12;
            public const int FIELD_07 = 10;
            public const int FIELD_09 = 8;
            public const int FIELD_11 = 8;
            public const int FIELD_14 = 4;
            public const int FIELD_18 = 4;
            public const int FIELD_22 = 3;
            public const int FIELD_23 = 3;
            public const int FIELD_25 = 2;
            public const int FIELD_35 = 37;
            public const int FIELD_37 = 12;
            public const int FIELD_38 = 7;
            public const int FIELD_39 = 2;
            public const int FIELD_41 = 7;
            public const int FIELD_42 = 10;
            public const int FIELD_43 = 2;
            public const int FIELD_47 = 99;
            public const int FIELD_48 = 99;
            public const int FIELD_49 = 3;
            public const int FIELD_51 = 3;
            public const int FIELD_53 = 99;
            public const int FIELD_54 = 43;
            public const int FIELD_55 = 255;
            public const int FIELD_57 = 99;
            public const int FIELD_58 = 99;
            public const int FIELD_59 = 29;
            public const int FIELD_60 = 7; //DE60, PLACE_CAL
            public const int FIELD_61 = 26;
            public const int FIELD_90 = 98;
            public const int FIELD_111 = 99;
            public const int FIELD_112 = 8;
            public const int FIELD_113 = 99;
            public const int FIELD_114 = 99;
            public const int FIELD_115 = 70;
            public const int FIELD_116 = 96;
            public const int FIELD_117 = 10;
            public const int FIELD_119 = 2;
            public const int FIELD_120 = 63;
            public const int FIELD_124 = 3;
            public const int FIELD_127 = 99;
            public const int FIELD_ADDENDUM = 300;
        }
        
        /// <summary>
        /// Each member's value equals its suffix, from FIELD_00 (0) to FIELD_127 (127). It lists
        /// every field that MAX_FIELD_SIZE sizes and also 104, 118, 122, 123 and 126, which have no
        /// size entry there. TAG groups its tags under the field_61, field_90, field_111 and
        /// field_118 regions, which correspond to these numbers.
        /// </summary>
        public class FIELD_NUMBER 
        {
            public const int FIELD_00 = 0;
            public const int FIELD_01 = 1;
            public const int FIELD_02 = 2;
            public const int FIELD_03 = 3;
            public const int FIELD_04 = 4;
            public const int FIELD_06 = 6;
            public const int FIELD_07 = 7;
            public const int FIELD_09 = 9;
            public const int FIELD_11 = 11;            
            public const int FIELD_14 = 14;            
            public const int FIELD_18 = 18;
            public const int FIELD_22 = 22;
            public const int FIELD_23 = 23;
            public const int FIELD_25 = 25;
            public const int FIELD_35 = 35;
            public const int FIELD_37 = 37;
            public const int FIELD_38 = 38;
            public const int FIELD_39 = 39;
            public const int FIELD_41 = 41;
            public const int FIELD_42 = 42;
            public const int FIELD_43 = 43;
            public const int FIELD_47 = 47;
            public const int FIELD_48 = 48;
            public const int FIELD_49 = 49;
            public const int FIELD_51 = 51;
            public const int FIELD_53 = 53;
            public const int FIELD_54 = 54;
            public const int FIELD_55 = 55;
            public const int FIELD_57 = 57;
            public const int FIELD_58 = 58;
            public const int FIELD_59 = 59;            
            public const int FIELD_60 = 60;
            public const int FIELD_61 = 61;
            public const int FIELD_90 = 90;
            public const int FIELD_104 = 104;
            public const int FIELD_111 = 111;
            public const int FIELD_112 = 112;
            public const int FIELD_113 = 113;
            public const int FIELD_114 = 114;
            public const int FIELD_115 = 115;
            public const int FIELD_116 = 116;
            public const int FIELD_117 = 117;
            public const int FIELD_118 = 118;
            public const int FIELD_119 = 119;
            public const int FIELD_120 = 120;
            public const int FIELD_122 = 122;
            public const int FIELD_123 = 123;
            public const int FIELD_124 = 124;
            public const int FIELD_126 = 126;
            public const int FIELD_127 = 127;
        }
        
        /// <summary>
        /// Several scales share this class and their values overlap: ASHTVR_ERROR (0) equals OK and
        /// ASHTVR_OK (1) equals INTERPELLATION. A result should be compared only with members of
        /// the set that produced it. REJECT is 9 and STOP_EXAMINE is 9999. ERR_EXCEPTION is
        /// positive here (100), unlike ERROR_GLOBAL.ERR_EXCEPTION (-99). DEFAULT_VALUE (-1) and the
        /// negative sub-field codes sit below every success code.
        /// </summary>
        public class CHECK_RESULT 
        {
            public const int REJECT = 9;
            public const int INTERPELLATION = 1;
            public const int OK = 0;
            public const int DEFAULT_VALUE = -1;
            public const int STOP_EXAMINE = 9999;            
            public const int SUB_FIELD_WITH_SAME_INDEX = -2;
            public const int ERR_EXCEPTION = 100;
            public const int NOT_ALL_SUB_FIELD_WITH_SAME_TYPE = -3;
            public const int ASHTVR_OK = 1;
            public const int ASHTVR_ERROR = 0;
            public const int ASHTVR_NOT_RELEVANT = 2;
            public const int ASHTVR_REGULAR = 3;
        } 
        
        /// <summary>
        /// CALL, DECLINED, CARD_STOLEN_PICKUP, CARD_BLOCKED and COUNTERFEIT_CARD_PICKUP equal the
        /// ASH_MESSAGE ids of the same names minus 1000 (for example 1036 - 1000 = 36). 47, 48 and
        /// 49 use different names from ASH_MESSAGE 1047 to 1049, so that correspondence does not
        /// hold for them. 0, 1 and 2 have no ASH_MESSAGE counterpart.
        /// </summary>
        public class SERVER_OFF_MSG 
        {
            public const int CALL_TO_CREDIT_COMPANY = 0;            
            public const int REJECT = 1;
            public const int REJECT_CARD_EXPIRED = 2;
            public const int CARD_STOLEN_PICKUP = 44;
            public const int CARD_BLOCKED = 45;
            public const int CALL = 36;
            public const int DECLINED = 38;
            public const int COUNTERFEIT_CARD_PICKUP = 46;
            public const int MUST_COMMIT_PHONE_AUTH = 47;
            public const int COMMIT_PHONE_AUTH = 48;
            public const int SEND_TRANSACTION_AFTER_COMEBACK_COMMUNICATION = 49;
        }
        
        /// <summary>
        /// Each member's value equals its suffix: 0, 4 to 7, 10 to 13, 40, 50 to 52, 80 and 81.
        /// These are separate from PINPAD_CARD_ENTRY_MODE, whose values stop at 5.
        /// </summary>
        public class PAN_ENTRY_MODE 
        {
            public const int MODE_00 = 0;
            public const int MODE_04 = 4;
            public const int MODE_05 = 5;
            public const int MODE_06 = 6;
            public const int MODE_07 = 7;  // contactless
            public const int MODE_10 = 10;
            public const int MODE_11 = 11;
            public const int MODE_12 = 12;
            public const int MODE_13 = 13;
            public const int MODE_40 = 40;
            public const int MODE_50 = 50;
            public const int MODE_51 = 51;  // support not accessible
            public const int MODE_52 = 52;  // support accessible
            public const int MODE_80 = 80;
            public const int MODE_81 = 81;
        }
        
        /// <summary>
        /// YES is 1 and NO is 0, so a zeroed field reads as NO. CLOSE (99) is a third state outside
        /// the yes/no pair and must be checked separately.
        /// </summary>
        public class AUTH_VALUE 
        {
            public const int YES = 1;
            public const int NO = 0;
            public const int CLOSE = 99;
        }
        
        /// <summary>
        /// The values do not follow the section numbers in the names: EXAMINE_9_1 is 21, just below
        /// EXAMINE_5_4_5_7 (22), and EXAMINE_5_5_6 and 5_5_7 are 97 and 98, just under LAST_EXAMINE
        /// (99). Sorting by value therefore gives a different order than sorting by name. No member
        /// takes 1 or 14 to 20.
        /// </summary>
        public class EXAMINE_NUMBER 
        {
            public const int EXAMINE_5_2_1 = 2;
            public const int EXAMINE_5_2_2 = 3;
            public const int EXAMINE_5_2_3 = 4;
            public const int EXAMINE_5_2_4 = 5;
            public const int EXAMINE_5_2_5 = 6;
            public const int EXAMINE_5_3_1 = 7;
            public const int EXAMINE_5_4 = 8;
            public const int EXAMINE_5_4_5_1 = 9;
            public const int EXAMINE_5_4_5_2 = 10;
            public const int EXAMINE_5_4_5_3 = 11;
            public const int EXAMINE_5_4_5_4 = 12;
            public const int EXAMINE_5_4_5_5 = 13;
            public const int EXAMINE_9_1 = 21;
            public const int EXAMINE_5_4_5_7 = 22;
            public const int EXAMINE_5_5 = 23;
            public const int EXAMINE_5_5_3 = 24;
            public const int EXAMINE_5_5_4 = 25;
            public const int EXAMINE_5_5_6 = 97;
            public const int EXAMINE_5_5_7 = 98;
            public const int EXAMINE_6 = 26;
            public const int EXAMINE_8_2 = 27;
            public const int EXAMINE_8_3 = 28;
            public const int EXAMINE_8_4 = 29;
            public const int EXAMINE_8_5_1 = 30;
            public const int EXAMINE_8_5_2 = 31;
            public const int EXAMINE_8_5_3 = 32;
            public const int EXAMINE_8_6 = 33;
            public const int EXAMINE_8_7 = 34;

            public const int LAST_EXAMINE = 99;
        }

        /// <summary>
        /// Chip read outcome: 0 is readable, 1 is unreadable and 2 is not suitable; only 0 is a
        /// good result.
        /// </summary>
        public class PIN_PAD_STATUS
        {
            public const int CHIP_OK = 0;
            public const int CHIP_NOT_READABLE = 1;
            public const int AID_NOT_SUITABLE = 2;
        }

        /// <summary>
        /// Sign convention: 0 is OK, the negative values -99 and -98 are processing failures, and
        /// the positive values 1 to 5 are block kinds. A value greater than zero therefore means
        /// the card itself was flagged, while a negative value means the check could not finish.
        /// </summary>
        public class BLOCK_STATUS
        {
            public const int OK = 0;
            public const int ERR_EXCEPTION = -99;
            public const int ERROR_IN_NEG_FILE = -98;
            public const int BLOCK     = 1;
            public const int STOLEN = 2;
            public const int CALL_COMPANY = 3;
            public const int NOT_CONFIRM = 4;
            public const int FAKE_CARD = 5;
        }


        /// <summary>
        /// A single reply-quality code; 1 means the card is to be confiscated.
        /// </summary>
        public class QUALITY_RESPONSE
        {
            public const int CONFISCATE_CARD = 1;
        }
        
        /// <summary>
        /// Transaction medium codes from 1 to 5 with no gaps; 0 is not a member. EMV is 1 here but
        /// PINPAD_CARD_ENTRY_MODE uses 4 and 5 for the Emv forms, so values need translating
        /// between the two classes.
        /// </summary>
        public class DEAL_TYPE 
        {
            public const int EMV = 1;
            public const int MAGNET = 2;
            public const int CARD_TYPING = 3;
            public const int MOBILE = 4;            
            public const int RFU = 5;
        }
        
        /// <summary>
        /// Reason codes with chk_Success at 0, grouped loosely by hundreds (100s, 200s for
        /// permissions, 300s for credit terms, 400s for currency and amount, 500s and 600s, 1000s,
        /// 2000s for message format, then 3001 and the 4000s). Numbers inside names are not always
        /// the value: chk_SwitchReject99 is 23, while chk_SystemError is 99. No member takes 11.
        /// </summary>
        public class TANDEM_REASON_CODE 
        {
            public const int chk_Success = 0;
            public const int chk_RetailerNotFound = 1;
            public const int chk_Vec90NotFound = 2;
            public const int chk_RetLocalCardNotFound = 3;
            public const int chk_CompRetNumZeroes = 4;
            public const int chk_5 = 5;
            public const int chk_ManpikNotFound = 6;
            public const int chk_CardNotFound = 7;
            public const int chk_IllegalDigRange = 8;
            public const int chk_RetTouristNotFound = 9;
            public const int chk_SolekNotFound = 10;
            public const int chk_RetailerNotInRethist = 12;
            /// <summary>
            /// Value 13, in sequence between chk_RetailerNotInRethist (12) and chk_CardNotInAv
            /// (14).
            /// </summary>
            public const int chk_IllegalAmount  =13;
            public const int chk_CardNotInAv = 14;
            public const int chk_CardNotAllowedRetl = 15;
            public const int chk_OldCard = 16;
            public const int chk_CalB2BNotCal = 17;
            public const int chk_CalB2BMissing = 18;
            public const int chk_Neg100EndSession = 19;
            public const int chk_SwitchTimeout = 20;
            public const int chk_SwitchResponseLen = 21;
            public const int chk_SwitchIllegalResponse = 22;
            public const int chk_SwitchReject99 = 23;
            /// <summary>
            /// The range jumps here from 23 to 40 and 41, and later to 50 and 53, so these codes
            /// cannot be walked by incrementing.
            /// </summary>
            public const int chk_GetAuthorizationNo = 40;
            public const int chk_GetSesionNo = 41;
            public const int chk_FileError = 50;
            public const int chk_MissingPtrInIso = 53;
            public const int chk_IllegalCardTypeMethod = 61;
            public const int chk_InvalidCardTypeMethod = 62;
            public const int chk_BrandNotFound = 63;
            public const int chk_CardTypeNotInVec1 = 64;
            public const int chk_CardTypeNotInVec31 = 65;
            public const int chk_CardTypeNotInVec15 = 66;
            public const int chk_CardTypeNotInVec41 = 67;
            public const int chk_SwzCCNotFound = 68;
            public const int chk_IsoIllegalValue = 71;
            public const int chk_IllegalSlkParameterVal = 72;
            public const int chk_SystemError = 99;
            public const int chk_UsageLimit = 101;
            public const int chk_BlockedCard = 102;
            public const int chk_CVVFail = 103;
            public const int chk_StipFileError = 104;
            public const int chk_NoStandin = 105;
            public const int chk_110 = 110;
            public const int chk_111 = 111;        
            public const int chk_120 = 120;
            public const int chk_131 = 131;
            public const int chk_132 = 132;
            public const int chk_133 = 133;
            public const int chk_134 = 134;
            public const int chk_135 = 135;
            public const int chk_136 = 136;
            public const int chk_137 = 137;
            public const int chk_138 = 138;
            public const int chk_139 = 139;
            public const int chk_140 = 140;
            public const int chk_141 = 141;
            public const int chk_AuthLoadUnloadUnits = 220;
            public const int chk_LoadUnloadPrepaid = 221;
            public const int chk_AuthCashbackTran = 224;
            public const int chk_AuthCash = 225;
            public const int chk_AuthStndOrder = 226;
            public const int chk_AuthStndOrdr1st = 227;
            public const int chk_AuthRefund = 228;
            public const int chk_CrdtTermImmediatecard = 250;
            public const int chk_AuthCreditRagil = 251;
            public const int chk_AuthCreditSug2 = 252;
            public const int chk_AuthCreditImmediate = 253;
            public const int chk_AuthCredit = 254;
            public const int chk_AuthCreditPayments = 255;
            public const int chk_NotCrdtImmediateCard = 256;
            public const int chk_AuthCrdtTermUnload = 300;
            public const int chk_AuthCrdtTermLoad = 303;
            public const int chk_AuthCrdtTermStndOrdr = 304;
            public const int chk_AuthCrdtTermForignCur = 305;
            public const int chk_350 = 350;
            public const int chk_351 = 351;
            public const int chk_352 = 352;
            public const int chk_353 = 353;            
            public const int chk_354 = 354;
            public const int chk_AuthCurrencyLocal = 400;
            public const int chk_AuthCurrencyForeign = 401;
            public const int chk_AuthCurrencyUnits = 402;
            public const int chk_AmountOverMax = 450;
            public const int chk_451 = 451;
            public const int chk_MissingIpayCodeCharge = 500;
            public const int chk_InvalidCashbackAmt = 501;
            public const int chk_MissinigStndOrdrNo = 502;
            public const int chk_MissingStndOrdrTotal = 503;
            public const int chk_MissingOrigUidStndOrdr = 505;            
            public const int chk_506 = 506;
            public const int chk_507 = 507;
            public const int chk_508 = 508;
            public const int chk_509 = 509;
            public const int chk_510 = 510;
            public const int chk_511 = 511;            
            public const int chk_MissingCreditTerms = 520;
            public const int chk_MissingPosData = 521;
            public const int chk_MissingManufId = 522;
            public const int chk_MissingManufUse = 523;
            public const int chk_MissingTermSerial = 524;
            public const int chk_MissingTrack2 = 530;            
            public const int chk_600 = 600;
            public const int chk_601 = 601;
            public const int chk_602 = 602;
            public const int chk_603 = 603;
            public const int chk_604 = 604;
            public const int chk_605 = 605;
            public const int chk_606 = 606;
            public const int chk_607 = 607;
            public const int chk_608 = 608;
            public const int chk_609 = 609;
            public const int chk_610 = 610;
            public const int chk_611 = 611;
            public const int chk_612 = 612;
            public const int chk_613 = 613;
            public const int chk_614 = 614;
            public const int chk_615 = 615;
            public const int chk_616 = 616;
            public const int chk_617 = 617;
            public const int chk_618 = 618;
            public const int chk_619 = 619;            
            /// <summary>
            /// The 1000s and 2000s deal with amount matching, acknowledgements and message
            /// structure; chk_IllegalIsoValue (2001) is a different code from chk_IsoIllegalValue
            /// (71) despite the similar name.
            /// </summary>
            public const int chk_TransAmountMismatch = 1010;
            public const int chk_IllegalAck = 1020;
            public const int chk_1021 = 1021;
            public const int chk_1022 = 1022;
            public const int chk_1023 = 1023;
            public const int chk_1024 = 1024;
            public const int chk_IllegalIsoValue = 2001;
            public const int chk_ChkBalanceBadMTI = 2002;
            public const int chk_IllegalMTIvalue = 2003;
            public const int chk_IllegalIsoSubValue = 2004;
            public const int chk_IsoIllegalMsg = 2005;
            public const int chk_IsoMissingMandatory = 2006;
            public const int chk_MissingField = 2007;
            public const int chk_IllegalMsgLen = 2008;
            public const int chk_3001 = 3001;
            public const int chk_IllegalParamsCC1 = 4001;
            public const int chk_IllegalParamsCC2 = 4002;            
        }
        
        /// <summary>
        /// Hebrew texts keyed by the same names as RESPONSE_CODE, so RESPONSE_CODE.CODE_04 (4)
        /// pairs with DES_RESPONSE_CODE.CODE_04. Some texts mix Latin terms into Hebrew; editors
        /// may show such mixed strings in a different order than they are stored, so edit them by
        /// character position.
        /// </summary>
        public class DES_RESPONSE_CODE 
        {
            public const string CODE_00 = "מאושר, קוד אישור";
            public const string CODE_01 = "כרטיס חסום";
            public const string CODE_02 = "גנוב החרם כרטיס";
            public const string CODE_03 = "התקשר לחברת האשראי";
            public const string CODE_04 = "העסקה לא אושרה";
            public const string CODE_05 = "כרטיס מזוייף החרם";
            public const string CODE_06 = "דחה עסקה : cvc2/id שגוי";
            public const string CODE_07 = "דחה עסקה : cavv/ucaf שגוי";
            public const string CODE_08 = "דחה עסקה avs שגוי";
            public const string CODE_09 = "דחה עסקה : הכרטיס אינו בתוקף ";
            public const string CODE_10 = "אישור חלקי";
            public const string CODE_11 = "דחה עסקה : חוסר בנקודות/כוכבים/מיילים/הטבה אחרת";
            public const string CODE_12 = "בכרטיס לא מורשה במסוף";
            public const string CODE_13 = "דחה בקשה. קוד יתרה שגוי";
            public const string CODE_14 = "דחייה. כרטיס לא משוייך לרשת";
            public const string CODE_15 = "דחייה - נתק בתקשורת";
            public const string CODE_16 = "דחייה - אין הרשאה לסוג מטבע";
            public const string CODE_17 = "דחייה - אין הרשאה לסוג אשראי בעסקה";
            public const string CODE_26 = "דחה עסקה - id שגוי";
        }
        
        /// <summary>
        /// Texts keyed by the same names as MISSING_FILES, so MISSING_FILES.VECTOR_1 (51) pairs
        /// with DES_MISSING_FILES.VECTOR_1. The names, not the order of lines, link each text to
        /// its code.
        /// </summary>
        public class DES_MISSING_FILES 
        {
            public const string VECTOR_1 = "קובץ לא קיים - וקטור 1";
            public const string VECTOR_4 = "קובץ לא קיים - וקטור 4";
            public const string VECTOR_6 = "קובץ לא קיים - וקטור 6";
            public const string VECTOR_9 = "קובץ לא קיים - וקטור 9";
            public const string VECTOR_11 = "קובץ לא קיים - וקטור 11";
            public const string VECTOR_12 = "קובץ לא קיים - וקטור 12";
            public const string VECTOR_15 = "קובץ לא קיים - וקטור 15";
            public const string VECTOR_18 = "קובץ לא קיים - וקטור 18";
            public const string VECTOR_31 = "3קובץ לא קיים - וקטור 1";
            public const string VECTOR_34 = "קובץ לא קיים - וקטור 34";
            public const string VECTOR_41 = "4קובץ לא קיים - וקטור 1";
            public const string VECTOR_44 = "קובץ לא קיים - וקטור 44";
            public const string VECTOR_64 = "קובץ לא קיים - וקטור 64";
            public const string VECTOR_80 = "קובץ לא קיים - וקטור 80";
            public const string VECTOR_81 = "קובץ לא קיים - וקטור 81";
            public const string VECTOR_82 = "קובץ לא קיים - וקטור 82";
            public const string VECTOR_83 = "קובץ לא קיים - וקטור 83";
            public const string VECTOR_90 = "קובץ לא קיים - וקטור 90";
            public const string VECTOR_91 = "9קובץ לא קיים - וקטור 1";
            public const string VECTOR_92 = "קובץ לא קיים - וקטור 92";
            public const string VECTOR_93 = "קובץ לא קיים - וקטור 93";
            public const string VECTOR_97 = "קובץ לא קיים - וקטור 97";
            public const string PARAM_3_1 = "קובץ לא קיים - פרמטרים 3.1";
            public const string PARAM_3_2 = "קובץ לא קיים - פרמטרים 3.2";
            public const string PARAM_3_3 = "קובץ לא קיים - פרמטרים 3.3";
            public const string PARAM_3_4 = "קובץ לא קיים - פרמטרים 3.4";
            public const string PARAM_361 = "קובץ לא קיים - תחומי מועדון לכרטיסים בהנפקת ישראכרט 3.6.1";
            public const string PARAM_363 = "קובץ לא קיים - תחומי מועדון לכרטיסים בהנפקת לאומי קארד 3.6.3";
            public const string PARAM_364 = "קובץ לא קיים - תחומי מועדון לכרטיסים בהנפקת כאל 3.6.4";
            public const string PARAM_61 = "קובץ לא קיים - כרטיסים תקפים בהנפקת ישראכרט 6.1";
            public const string PARAM_62 = "קובץ לא קיים - כרטיסים תקפים בהנפקת כאל 6.2";
            public const string PARAM_63 = "קובץ לא קיים - כרטיסים תקפים בהנפקת עתידי 6.3";
            public const string CEIL_41 = "קובץ לא קיים - תקרות לכרטיסי pl 4.1";
            public const string CEIL_42 = "קובץ לא קיים - תקרות קבועות לשיטה 0 לכרטיסים שאינם pl 4.2";
            public const string CEIL_43 = "קובץ לא קיים - תקרות לשיטה 1 לכרטיסים ישראלים שאינם pl 4.3";
            public const string CEIL_44 = "קובץ לא קיים - תקרות לכרטיסי תייר 4.1";
            public const string DATA = "קובץ לא קיים - data";
        }
        
        /// <summary>
        /// Hebrew prompt texts keyed by the same names as ASH_MESSAGE; the trailing comments on
        /// some lines repeat the same text that is in the string. Mixed strings such as the F1
        /// prompt contain Latin pieces whose displayed position can differ from their stored
        /// position because of right-to-left rendering.
        /// </summary>
        public class DES_ASH_MESSAGE 
        {
            public const string INSERT_SWIPE_TAP = "העבר/הכנס/הצג כרטיס";
            public const string SWIPE_TAP = "העבר/הצג כרטיס";
            public const string SWIPE_INSERT = "העבר/הכנס כרטיס";
            public const string INSERT_CARD = "הכנס כרטיס לקורא חכם";
            public const string TAP_INSERT_CARD = "הכנס/הצג כרטיס";
            public const string TAP = "הצג כרטיס";
            public const string REMOVE_CRAD = "נא הוצא כרטיס";
            public const string SWIPE_CARD_AGAIN = "העבר שנית";
            public const string USE_MAGNETIC_READER = "השתמש בקורא פס מגנטי";
            public const string OPTION_NOT_ALLOWED_FOR_MERCHANT = "המסוף לא רשאי לבצע עיסקאות בכרטיס";
            public const string PLEASE_WAIT_DO_NOT_REMOVE_CARD = "אנא המתן השאר כרטיס";
            public const string CARD_ERROR = "כרטיס לא תקין";
            public const string UNRECOGNIZED_CARD = "כרטיס לא נתמך";
            public const string ACTIVATE_SESSION_TO_SHVA = "קיימות עסקאות ישנות .בצע שידור";
            public const string ACTIVATE_SESSION_TO_SHVA_NEG = "קובץ חסומים לא מעודכן .בצע שידור";
            public const string INVALID_CREDIT_TERMS_FOR_CARD = "כרטיס לא מורשה לסוג אשראי";
            public const string NO_AUTH_FOR_CURRENCY = "אין הרשאה לסוג מטבע";
            public const string INVALID_CARD_NUMBER = "מספר כרטיס שגוי";
            public const string CARD_NOT_ALLOWED_FOR_TERMINAL = "הכרטיס לא מורשה במסוף";
            public const string CARD_NOT_ALLOWED_FOR_TRANSACTION = "כרטיס לא מורשה לסוג העסקה";
            public const string OUT_OF_RANGE_CARD_NUMBER = "הכרטיס מחוץ לתחום";
            public const string CLUB_CODE_OUT_OF_RANGE = "קוד מועדון לא בתחום";
            public const string INVALID_ISSUER_CODE = "מנפיק לא קיים ";
            public const string INVALID_BRAND_CODE = "מותג לא קיים";
            public const string INVALID_VEHICLE_NUMBER = "מספר רכב לא תקין";
            public const string ENTER_ADD_ON_PARAM = "נא הקלד נתונים נוספים";  // הקלד נתונים נוספים
            public const string ENTER_LAST_3_DGTS_ON_CARD_BACK = "הקש 3 ספרות אחרונות בגב הכרטיס";  // הקש 3 ספרות אחרונות בגב הכרטיס
            public const string ENTER_LAST_4_DGTS_PRNTD_ON_CARD = "הקש 4 ספרות מודפסות בכרטיס ";  // הקש 4 ספרות מודפסות בכרטיס 
            public const string ENTER_ID_CHECK_DGTS = "נא הקש ת.ז. כולל ספרת בקורת";  // נא הקש ת.ז. כולל ספרת בקורת 
            public const string INVALID_ID = "ת.ז. שגויה";  // ת.ז. שגויה  
            public const string INVALID_ID_TRY_AGAIN = "ת.ז. שגויה נסה שנית";  // ת.ז. שגויה נסה שנית 
            public const string FORCE_OR_GO_ONLINE = "לאלץ או להתקשר"; // לאלץ או להתקשר
            public const string TYPE_F1_FOR_AUTHORIZATION_REQUEST = "לבקשת אישור F1 הקש ";
            public const string CALL = "התקשר לחברת אשראי";
            public const string AUTHORIZATION_CODE = "מאושר ,הוצא כרטיס";
            public const string DECLINED = "העסקה לא אושרה";
            public const string NO_COMMUNICATION = "דחייה. תקלה בתקשורת";
            public const string DECLINE_INVALID_CVV2_ID = "או ת.ז. שגוי cvv2 דחה עסקה ";
            public const string DECLINE_INVALID_CARD_FOR_CHAIN = "דחייה .כרטיס לא משוייך לרשת";
            public const string DECLINE_INVALID_CAVV_UCAF = "שגוי cavv/ucaf דחה עסקה ";
            public const string DECLINE_INVALID_AVS = "דחה עסקה כתובת שגויה";
            public const string CARD_STOLEN_PICKUP = "כרטיס גנוב החרם";
            public const string CARD_BLOCKED = "כרטיס חסום";
            public const string COUNTERFEIT_CARD_PICKUP = "כרטיס מזויף החרם";
            public const string INVALID_BALANCE_CODE = "דחה בקשה. קוד יתרה שגוי";
            public const string DECLINE_INSUFFICIENT_POINTS_OTHER_BENEFITS = "דחה עסקה חוסק בנק/כוכבים/מיילים/הטבה אחרת";
            public const string WAIT_FOR_AUTH = "ממתין לאישור.השאר כרטיס";
            public const string APPROVED_REMOVE_CARD = "העסקה אושרה. הוצא כרטיס";
            public const string TYPE_CREDIT_CARD_AUTH_NUMBER = "נא הקלד מס' אישור קולי שהתקבל מחברת האשראי";
            public const string WRONGE_VARSION = "מהדורת תוכנה שגויה";
            public const string INVALID_TRANSACTION_DATA = "נתוני עסקה שגויים";
            public const string PLEASE_INITIATE_TERMINAL = "מסוף לא ביצע הקמה";
            public const string CARD_NOT_SUPPORTED_SVC = "כרטיס לא ניתמך, קוד שרות";
            public const string INVALID_ACQUIRER = "סולק לא קיים";
            public const string INVALID_PARAMETER_SET = "סט פרמטרים שגוי";
            public const string DECLINE_TOP_UP_CARD = "דחייה ,כרטיס נטען";
            public const string INVALID_IPAY_TRANSACTION_DATA = "נתוני עסקת הטבה שגויים";
            public const string NO_AUTH_FOR_TRANS = "אין הרשאה לביצוע עסקה";
            public const string PLEASE_ENTER_COSTOMERS_ADDRESS = "נא הקש כתובת הלקוח";
            public const string PLEASE_ENTER_COSTOMERS_ZIP_CODE = "נא הקש מיקוד הלקוח";
            public const string ERR_APPLICATIVE = "שגיאה אפליקטיבית";
        }
        
        /// <summary>
        /// Texts keyed by the same names as ERROR_GLOBAL. In these strings, two single quotes ('')
        /// are two literal apostrophe characters standing in for the Hebrew abbreviation mark,
        /// whereas CURRENCY.ISRAEL_SHEKEL uses an escaped double quote for the same purpose. OK has
        /// no text here.
        /// </summary>
        public class DES_ERROR_GLOBAL 
        {
            public const string MISSING_ENTRY_VECTOR_1 = "חסרה כניסה בוקטור 1";
            public const string MISSING_ENTRY_VECTOR_2 = "חסרה כניסה בוקטור 2";
            public const string MISSING_ENTRY_VECTOR_4 = "חסרה כניסה בוקטור 4";
            public const string MISSING_ENTRY_VECTOR_6 = "חסרה כניסה בוקטור 6";
            public const string MISSING_ENTRY_VECTOR_9 = "חסרה כניסה בוקטור 9";
            public const string MISSING_ENTRY_VECTOR_11 = "חסרה כניסה בוקטור 11";
            public const string MISSING_ENTRY_VECTOR_12 = "חסרה כניסה בוקטור 12";
            public const string MISSING_ENTRY_VECTOR_15 = "חסרה כניסה בוקטור 15";
            public const string MISSING_ENTRY_VECTOR_17 = "חסרה כניסה בוקטור 17";
            public const string MISSING_ENTRY_VECTOR_18 = "חסרה כניסה בוקטור 18";
            public const string MISSING_ENTRY_VECTOR_31 = "חסרה כניסה בוקטור 31";
            public const string MISSING_ENTRY_VECTOR_34 = "חסרה כניסה בוקטור 34";
            public const string MISSING_ENTRY_VECTOR_41 = "חסרה כניסה בוקטור 41";
            public const string MISSING_ENTRY_VECTOR_44 = "חסרה כניסה בוקטור 44";
            public const string MISSING_ENTRY_VECTOR_59 = "חסרה כניסה בוקטור 59";
            public const string MISSING_ENTRY_VECTOR_64 = "חסרה כניסה בוקטור 64";
            public const string MISSING_ENTRY_VECTOR_81 = "חסרה כניסה בוקטור 81";
            public const string MISSING_ENTRY_VECTOR_82 = "חסרה כניסה בוקטור 82";
            public const string MISSING_ENTRY_VECTOR_83 = "חסרה כניסה בוקטור 83";
            public const string MISSING_ENTRY_VECTOR_90 = "חסרה כניסה בוקטור 90";
            public const string MISSING_ENTRY_VECTOR_91 = "חסרה כניסה בוקטור 91";
            public const string MISSING_ENTRY_VECTOR_92 = "חסרה כניסה בוקטור 92";
            public const string MISSING_ENTRY_VECTOR_93 = "חסרה כניסה בוקטור 93";
            public const string MISSING_ENTRY_VECTOR_97 = "חסרה כניסה בוקטור 97";
            public const string MISSING_ENTRY_PARAM_3_2 = "חסרה כניסה מתאימה בקובץ פרמטרים 3.2 - סולק סגור";
            public const string MISSING_ENTRY_PARAM_3_3 = "חסרה כניסה מתאימה בקובץ פרמטרים 3.3 - סולק סגור";
            public const string MISSING_ENTRY_PARAM_361 = "חסרה כניסה בקובץ תחומי מועדון 3.6.1";
            public const string MISSING_ENTRY_PARAM_363 = "חסרה כניסה בקובץ תחומי מועדון 3.6.3";
            public const string MISSING_ENTRY_PARAM_364 = "חסרה כניסה בקובץ תחומי מועדון 3.6.4";
            public const string MISSING_ENTRY_CEILING_41 = "4.1 - PL חסרה כניסה בקובץ תקרות לכרטיסי ";
            public const string MISSING_ENTRY_CEILING_42 = "4.2 -  PL חסרה כניסה בקובץ תקרות לכרטיסים ישראלים שאינם   - שיטה 0";
            public const string MISSING_ENTRY_CEILING_43 = "4.3 -  PL חסרה כניסה בקובץ תקרות לכרטיסים ישראלים שאינם  - שיטה 1";
            public const string MISSING_ENTRY_CEILING_44 = "חסרה כניסה בקובץ תקרות לכרטיסי תייר 4.4";
            public const string ERR_VALUE_VECTOR_1 = "שגיאה בערכי וקטור 1";
            public const string ERR_VALUE_VECTOR_4 = "שגיאה בערכי וקטור 4";
            public const string ERR_VALUE_VECTOR_34 = "שגיאה בערכי וקטור 34";
            public const string ERR_VALUE_VECTOR_15 = "שגיאה בערכי וקטור 15";
            public const string ERR_VALUE_VECTOR_17 = "שגיאה בערכי וקטור 17";
            public const string ERR_VALUE_VECTOR_18 = "שגיאה בערכי וקטור 18";
            public const string ERR_VALUE_VECTOR_64 = "שגיאה בערכי וקטור 64";
            public const string ERR_VALUE_VECTOR_83 = "שגיאה בערכי וקטור 83";
            public const string ERR_VALUE_VECTOR_90 = "שגיאה בערכי וקטור 90";
            public const string ERR_VALUE_VECTOR_6_OR_12 = "שגיאה בערכי וקטור 6/12";
            public const string ERR_VALUE_AUTH_VECTOR = "נתונים לא תקינים בוקטור הרשאות מנפיק";
            public const string ERR_VALUE_PARAM_3_2 = "שגיאה בערכי קובץ 3.2";
            public const string ERR_VALUE_PARAM_3_4 = "שגיאה בערכי קובץ 3.4";
            public const string ERR_SOLEK_AUTH_TRAN_TYPE = "אין הרשאה לסוג עסקה - הרשאת סולק";
            public const string ERR_SOLEK_AUTH_CURRENCY = "אין הרשאה למטבע - הרשאת סולק";
            public const string MISSING_AUTH_IN_PARAM_32 = "אין הרשאה בקובץ פרמטרים סולק/מנפיק לכרטיסים ישראלים 3.2";
            public const string ERR_SOLEK_AUTH_PHONE = "(אין הרשאת סולק לביצוע עסקה כאשר הכרטיס לא נוכח (טלפונית";
            public const string ERR_SOLEK_AUTH_CREDIT = "אין הרשאת לאשראי - הרשאת סולק";
            public const string ERR_SOLEK_CREDIT_MAX_NO_PAY = "מספר התשלומים גדול מערך שדה מספר תשלומים מקסימלי - הרשאת סולק";
            public const string ERR_SOLEK_AUTH_SPECIAL_PAYMENT = "אין הרשאה להטבה - הרשאת סולק";
            public const string ERR_SOLEK_AUTH_SPECIAL_PAYMENT_CREDIT = "אין הרשאה להטבה עם סוג אשראי זה - הרשאת סולק";
            public const string ERR_SOLEK_AUTH_FOREIGN = "אין הרשאה להצמדה - הרשאת סולק";
            public const string ERR_SOLEK_AUTH_DUE_DATE = "אין הרשאת סולק לאשראי במועד קבוע";
            public const string ERR_SOLEK_AUTH_KEYED_AUTH = "אין הרשאה להקלדת מספר אישור מראש";
            public const string ERR_SOLEK_AUTH_SERVICE_CODE_587 = "אין הרשאה לבצע עסקאות לקוד שרות 587";
            public const string ERR_SOLEK_AUTH_DEFERRED = "אין הרשאת סולק לאשראי דחוי";
            public const string ERR_SOLEK_AUTH_IPAY = "אין הרשאת סולק להטבות";
            public const string ERR_SOLEK_AUTH_OFFER = "אין הרשאת סולק למבצעים";
            public const string ERR_SOLEK_AUTH_OFFER_CODE = "אין הרשאת סולק לקוד מבצע ספציפי";
            public const string ERR_SOLEK_AUTH_TOP_UP = "אין הרשאת סולק לעסקת טעינה";
            public const string ERR_SOLEK_AUTH_TOP_UP_UNITS = "אין הרשאת סולק לטעינה ביחידות שונות";
            public const string ERR_MANPIK_AUTH_TRAN_TYPE = "אין הרשאה לעסקה - הרשאת מנפיק";
            public const string ERR_MANPIK_AUTH_CURRENCY = "אין הרשאה למטבע - הרשאת מנפיק";
            public const string ERR_MANPIK_AUTH_PHONE = "(אין הרשאת מנפיק לביצוע עסקה כאשר הכרטיס לא נוכח (טלפונית";
            public const string ERR_MANPIK_AUTH_CREDIT = "אין הרשאת לאשראי - הרשאת מנפיק";
            public const string ERR_MANPIK_AUTH_SPECIAL_PAYMENT = "אין הרשאה להטבה - הרשאת מנפיק";
            public const string ERR_MANPIK_AUTH_SPECIAL_PAYMENT_CREDIT = "אין הרשאה להטבה עם סוג אשראי זה - הרשאת מנפיק";
            public const string ERR_MANPIK_AUTH_SPECIAL_PAYMENT_DUE_DATE = "אין הרשאה להטבה - עסקת חיוב בתאריך קבוע, הרשאת מנפיק";
            public const string ERR_MANPIK_AUTH_PARAMETER_J6 = "אין הרשאה לביצוע אישור בקשה יזומה ע''י קמעונאי";
            public const string ERR_MANPIK_AUTH_PARAMETER_J5 = "J5 אין הרשאה מתאימה לביצוע בקשה לאישור ללא עסקה";
            public const string ERR_MANPIK_AUTH_DEFERRED = "אין הרשאת מנפיק לאשראי דחוי";
            public const string ERR_MANPIK_AUTH_IPAY = "אין הרשאת מנפיק להטבות ";
            public const string ERR_MANPIK_AUTH_TOP_UP = "אין הרשאת מנפיק לעסקת טעינה";
            public const string ERR_MANPIK_AUTH_TOP_UP_UNITS = "אין הרשאת מנפיק לטעינה ביחידות שונות";
            public const string ERR_CREDIT_MAX_NO_PAY = "מספר התשלומים גדול מערך שדה מספר תשלומים מקסימלי";
            public const string ERR_CREDIT_MIN_NO_PAY = "מספר התשלומים קטן מערך שדה מספר תשלומים מינימלי";
            public const string ERR_MIN_AMOUNT = "סכום העסקה קטן מערך שדה סכום מינמלי לתשלום !!!";
            public const string ERR_NO_PAY_NOT_ENTER = "לא הוזן שדה מספר תשלומים";
            public const string ERR_FIRST_PAYMENT_OR_NOT_FIRST_PAYMENT_MISSING = "חסר נתון סכום תשלום ראשון /קבוע";
            public const string ERR_IN_CALCULATE_SUM = "סה''כ סכום העסקה שונה מסכום תשלום ראשון + סכום תשלום קבוע * מספר תשלומים";
            public const string ERR_MISSING_PAN = "חסר ערוץ 2";
            public const string ERR_SHORT_TRACK2 = "ערוץ 2 קצר מ-37 תווים";
            public const string FUTURE_MANPIK = "כרטיס של מנפיק עתידי";
            public const string ERR_DCODE = "dcode דחיה מסיבת ";
            public const string ERR_SERVICE_CODE = "service code דחיה מסיבת";
            public const string ERR_EXPIRATION_CARD = "כרטיס לא בתוקף";
            public const string CARD_BLOCKED = "כרטיס חסום";
            public const string ENTRY_NOT_EXIST = "כניסה לא קיימת";
            public const string ERR_DUE_DATE_LARGE_MORE_ONE_YEAR = "בעסקה עם חיוב בתאריך קבוע הוכנס תאריך מאוחר משנה מבצוע העיסקה";
            public const string ERR_INPUT_DATA = "הוזנו נתונים לא תקינים";
            public const string ERR_EXPIRATION_DATE = "תאריך תוקף לא במבנה תקין";
            public const string ERR_RETAILER_NUMBER = "מספר מסוף לא תקין";
            public const string ERR_FOREIGN_FOR_CREDIT_CODE = "לא ניתן להצמיד אשראי השונה מאשראי קרדיט/תשלומים";
            public const string ERR_NECESSARY_FIELD_MISSING = "חסרים נתונים חיוניים";
            public const string ERR_CARD_TYPE_NOT_SUITABLE = "סוג כרטיס לא מתאים";
            public const string ERR_INVALID_CARD_NUMBER = "מספר כרטיס לא ולידי - במצב של הזנת ערוץ 2 בעסקה ללא כרטיס נוכח";
            public const string ERR_INVALID_DATA = "שגיאה כללי- נתונים לא ולידים";
            public const string ERR_IN_BUILD_ISO_MESER = "שגיאה בבנית מסר ISO";
            public const string ERR_IN_BUILD_MTI_FIELD = "mti שגיאה בבנית שדה";
            public const string ERR_VALUE_NOT_NUMERIC = "שדה לא נומרי";
            public const string ERR_DUPLICATE_RECORD = "רשומה כפולה";
            public const string ERR_IN_PRE_AUTH_NUMBER_IN_BLOCK_CARD = "כרטיס חסום והוקלד מספר אישור מראש";
            public const string ERR_RESPONSE_NOT_SUIT = "מסר תשובה אינו מתאים למסר הבקשה";
            public const string ERR_COMMUNICATION = "תקלת תיקשורת";
            public const string ERR_MISSING_SERVICE_CODE = "חסר קוד שרות בכרטיס";
            public const string CARD_NOT_VALID_TKEFIM_FILE = "כרטיס אינו תקף לפי קובץ כרטיסים תקפים";
            public const string ERR_INCORRECT_FIELD55 = "שגיאה בשדה 55";
            public const string ERR_VALUE = "שגיאה כללית";
            public const string ERR_MISSING_AUTH_MAGNET_IN_PP_STATUS = "אין הראשה להעברת כרטיס דרך קורא מגנטי";
            public const string ERR_MUST_TRANSFER_IN_PINPAD_PP_STATUS = "PinPad חובה להעביר ב";
            public const string ERR_FORBID_TRANSFER_IN_PINPAD_PP_STATUS = "PinPad אסור להעביר כרטיס במכשיר ה";
            public const string ERR_FORBID_TRANSFER_IN_CTL_MAGNET_PP_STATUS = "CTL אסור להעביר כרטיס במכשיר מגנטי";
            public const string ERR_FORBID_TRANSFER_IN_CTL_EMV_PP_STATUS = "CTL EMV אסור להעביר כרטיס במכשיר";
            public const string ERR_CURRENCY_NOT_ALLOWED_TRAN_TYPE_03 = "אין אישור לבצע עיסקה מאולצת במט''ח";
            public const string ERR_CURRENCY_NO_AUTH_TRAN_TYPE_55 = "אין הרשאה לעיסקת טעינה במט''ח";
            public const string ERR_TRAN_TYPE_AUTH_CREDIT = "אין הרשאה לסוג אשראי לפי סוג עסקה";
            public const string ERR_TOURIST_CARD_AUTH_CREDIT = "כרטיס תייר אינו מורשה לסוג אשראי זה";
            public const string ERR_CARD_EXIST_IN_VECTOR_80 = "אין הרשאה לביצוע סוג עסקה - כרטיס קיים בוקטור 80";
            public const string CARD_NOT_ALLOWED_FOR_TRANSACTION = "כרטיס לא מורשה לסוג העסקה";
            public const string ERR_RECORD_NOT_EXIT_IN_TRAN_FILE = "לא ניתן לבצע עסקת ביטול - נתוני עסקת מקור לא נימצאים בקובץ תנועות הקיים במסוף";
            public const string ERR_INITIALIZATION_TRAN_TYPE_11_MUST_HAVE_J5 = "J5 עסקת איתחול בהוראת קבע מחייבת פרמטר ";
            public const string ERR_MISSING_STND_ORDER_TOTAL_NO_OR_SUM = "עסקת הו''ק מחייבת אחד מהשדות :מספר תשלומים או סכום כולל";
            public const string ERR_NE_04 = "שגיאה בבדיקת שדה 04 - tran-amount";
            public const string DEBIT_CARD_ONLY_CREDIT_TERMS_3 = "בכרטיס חיוב מיידי ניתן לבצע אשראי חיוב מיידי בלבד";
            public const string ERR_TAMDEM = "התקבלה שגיאה מהטנדם";
            public const string INVALID_CARD_NUMBER = "מספר כרטיס שגוי";
            public const string MUST_ENTER_ADDRESS = "(חובה להקליד כתובת לקוח (מיקוד ,מספר בית ועיר";
            public const string MUST_ENTER_ZIP = "חובה להקליד מיקוד";
            public const string ERR_OFFER_CODE_OUT_OF_LIMIT = "קוד מצע מחוץ לתחום ,צ''ל  בתחום 1-12";
            public const string ERR_DURING_CREATION_TRAN_RECORD = "שגיאה במהלך בנית רשומת עסקה";
            public const string ERR_MISSING_IPAY_CODE_IN_TRAN_TYPE_55_30 = "בעסקת טעינה /בירור יתרה חובה להזין שדה קוד אמצעי תשלום";
            public const string ERR_CANT_DELETE_TRAN_TYPE_02 = "אין אפשרות לבטל עסקת פריקה 7.9.3";
            public const string ERR_TRAN_TYPE_03_WITH_AUTH_NUMBER = "אין אפשרות להקלדת מספר אישור בעסקת חיוב מאולצת";
            public const string ERR_TRAN_TYPE_03_WITH_ASH_REASON = "(לא ניתן לבצע עסקת חיוב מאולצת כאשר נדרשת בקשה לאישור(למעט תקרות";
            public const string ERR_PRE_RECORD_WITH_RESPONSE_CODE_BLOCK = "'כרטיס נימצא בקובץ תנועות עם קוד תשובה 'החרם כרטיס";
            public const string DEBIT_CARD_ALLOWED_FOR_TRANSACTION = "בכרטיס חיוב מיידי מותרת עסקת חיוב רגילה/זיכוי/ביטול";
            public const string DALKAN_CARD_ALLOWED_FOR_TRANSACTION = " (בכרטיס דלקן מותרת עסקת חיוב רגילה בלבד (עסקת ביטול אסורה";
            public const string DALKAN_DELEK_CLUB_DELEK_CARD_ALLOWED_IN_DELEK_TERMINAL = "בכרטיסי דלק/דלקן/דלק מועדון ניתן לבצע עסקאות רק במסופי דלק";
            public const string PREPAID_CARD_ALLOWED_FOR_TRANSACTION = "בכרטיס נטען מותרת עסקת חיוב רגילה/זיכוי/ביטול/פריקה/טעינה/בירור יתרה";
            public const string ERR_RESPONSE_NOT_SUIT_MISSING_FIELD18 = "במסר התשובה חסר שדה mcc_18";
            public const string ERR_RESPONSE_NOT_SUIT_MISSING_FIELD25 = "במסר התשובה חסר שדה response_code_25";
            public const string ERR_RESPONSE_NOT_SUIT_MISSING_FIELD37 = "במסר התשובה חסר שדה rrn_37";
            public const string ERR_RESPONSE_NOT_SUIT_MISSING_FIELD42 = "במסר התשובה חסר שדה comp_retailer_num_42";
            public const string ERR_RESPONSE_NOT_SUIT_MISSING_FIELD43 = "במסר התשובה חסר שדה auth_code_43";
            public const string ERR_RESPONSE_NOT_SUIT_MISSING_FIELD39 = "במסר התשובה חסר שדה f39_response_39";
            public const string MUST_HAVE_CASHBACK_AMOUNT_IN_TRAN_TYPE_06 = "בעסקת חיוב עם מזומן חובה להזין סכום במזומן";
            public const string CASHBACK_AMOUNT_LARG_THEN_TRANS_AMOUNT_TRAN_TYPE_06 = "בעסקת חיוב עם מזומן סכום המזומן צריך להיות קטן מסכום העסקה";
            public const string MISSING_STND_ORDER_NO_IN_TRAN_TYPE_11 = "עסקת תורן בהוראת קבע מחייבת שדה מספר תשלום";
            public const string MISSING_ORIGINAL_UID_IN_TRAN_TYPE_11 = "עסקת תורן בהוראת קבע מחייבת מספר מזהה של עסקת מקור";
            public const string MISSING_IPAY_NUMBER_TRAN_TYPE_55_02 = "חסר שדה מספר יחידות כאשר העסקה מתבצעת בקוד אמצעי תשלום השונה ממטבע";
            public const string MISSIMG_CAR_NUMBER = "עסקה עם כרטיס דלק במסוף דלק חובה להזין מספר רכב";
            public const string MISSING_SPEEDOMETER = "ישנה חובת הקלדת קריאת מונה (פוזיציה 30 בערוץ 2) - כרטיס מאפיין דלק של לאומי קארד";
            public const string LEUMICARD_INVALID_CAR_NUMBER = "מספר רכב קצר מ- 6 ספרות /שונה ממספר הרכב המופיע ע''ג ערוץ 2 (פוזיציה 34 בערוץ 2) - כרטיס מאפיין דלק של לאומי קארד";
            public const string ERR_RETAILER_NUMBER_CHANGE = "מספר מסוף שונה ,יש לבצע שידור להמשך עבודה";
            public const string ERR_RESPONSE_NOT_SUIT_MISSING_FIELD06_09_51 = "במסר התשובה חסר אחד מהשדות conversion_amount_06,conversion_rate_09,conversion_currency_51";
            public const string CONVERSION_TRANSACTION_MUST_HAVE_FIELDS_06_09_51 = "עסקה הכוללת המרה חייבת להכיל את כל השדות conversion_amount_06,conversion_rate_09,conversion_currency_51";
            public const string MISSING_FALLBACK_AUTH = "אין הרשאת fallbak";

            /// <summary>
            /// From ERR_PINPAD_TransactionError onward, most texts are the member name without its
            /// ERR_ prefix, so those entries read in English. The two PINVerification texts also
            /// drop the PINPAD_ part.
            /// </summary>
            public const string ERR_PINPAD_DECLINE = "PinPad עסקה נדחתה ע''י מכשיר";
            public const string ERR_IN_PINPAD = "pinpad -שגיאה במכשיר ה ";
            public const string ERR_PIN_PAD_COM = "לא תקינה com pinPad יציאת";
            public const string ERR_PINPAD_TransactionError = "PINPAD_TransactionError";
            public const string ERR_PINPAD_TransactionCancelled = "PINPAD_TransactionCancelled";
            public const string ERR_PINPAD_UserCancelled = "PINPAD_UserCancelled";
            public const string ERR_PINPAD_UserTimeout = "PINPAD_UserTimeout";
            public const string ERR_PINPAD_UserCardRemoved = "PINPAD_UserCardRemoved";
            public const string ERR_PINPAD_UserRetriesExceeded = "PINPAD_UserRetriesExceeded";
            public const string ERR_PINPAD_PINPadTimeout = "PINPAD_PINPadTimeout";
            public const string ERR_PINPAD_PINPadCommsError = "PINPAD_PINPadCommsError";
            public const string ERR_PINPAD_PINPadMessageError = "PINPAD_PINPadMessageError";
            public const string ERR_PINPAD_PINPadNotInitialized = "PINPAD_PINPadNotInitialized";
            public const string ERR_PINPAD_PINPadCardReadError = "PINPAD_PINPadCardReadError";
            public const string ERR_PINPAD_ReaderTimeout = "PINPAD_ReaderTimeout";
            public const string ERR_PINPAD_ReaderCommsError = "PINPAD_ReaderCommsError";
            public const string ERR_PINPAD_ReaderMessageError = "PINPAD_ReaderMessageError";
            public const string ERR_PINPAD_HostMessageError = "PINPAD_HostMessageError";
            public const string ERR_PINPAD_HostConfigError = "PINPAD_HostConfigError";
            public const string ERR_PINPAD_HostKeyError = "PINPAD_HostKeyError";
            public const string ERR_PINPAD_HostConnectError = "PINPAD_HostConnectError";
            public const string ERR_PINPAD_HostTransmitError = "PINPAD_HostTransmitError";
            public const string ERR_PINPAD_HostReceiveError = "PINPAD_HostReceiveError";
            public const string ERR_PINPAD_HostTimeout = "PINPAD_HostTimeout";
            public const string ERR_PINPAD_PINVerificationNotSupportedByCard = "PINVerificationNotSupportedByCard";
            public const string ERR_PINPAD_PINVerificationFailed = "PINVerificationFailed";
            public const string PINPAD_APPROVED = "PinPad עסקה אושרה ע''י מכשיר ";
            public const string ERR_PINPAD_SetConfiguration = "שגיאה בקליטת קובץ config.xml";
            public const string ERR_PINPAD_WriteToDB = "שגיאה בכתיבה למס''ד נתונים של גראם";
            /// <summary>
            /// Its text is identical to ERR_VALUE's, so these two error codes cannot be told apart
            /// from their displayed text.
            /// </summary>
            public const string ERR_EXCEPTION = "שגיאה כללית";

            public const string DORIT_OPEN_QUESTION = "שאלה פתוחה אצל נועה";
        } 
    }
}
