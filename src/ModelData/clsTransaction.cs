/*
 * Carries the settings and flags of one transaction as a mutable object: each private field is
 * reached through a get/set property, except dateTime, which is read-only and fixed when the
 * object is built. The constructor gives several fields non-zero starting values, so a reader can
 * tell a value it never set from one it set to 0. mustSwitchRequest is the only logic. It reads
 * the private byte array _ashreason and reports whether any of its first seven bytes is non-zero.
 */
using System;

namespace ModelData
{
    public class clsTransaction
    {
        private int _solek;
        private String _solekName;
        private int _endPoint;
        private String _manpikName;
        private String _brandName;
        private bool _checkCeiling;
        private int _serverOffDemand;
        private int _transationReason;
        private int _endReason;
        private int _dcode;
        private int _checkScode;
        private bool _bSmartCard;
        /// <summary>
        /// Only mustSwitchRequest reads this array. It needs at least seven elements; with fewer,
        /// or with null, the resulting exception is caught and the method returns false.
        /// </summary>
        private byte[] _ashreason;
        private bool _emvDeal;
        private int _infoRequest;
        private int _nameEntry;
        private string _cardName;
        private int _noPauseOverFloor;
        private int _stndOrdr;
        private int _topUpAuth;
        private int _phoneAuth;
        private int _sug2Auth;
        private int _immAuth;
        private int _creditAuth;
        private int _numPaymentAuth;
        private int _ragilAuth;
        private int _foreignCurr;
        private int _floorNo;
        private int _panEntryMode;
        private int _checkLastDigits;
        private int _mustTz;
        private int _mustCvv2;
        private int _mustAvs;
        private int _deferredAuth;
        private string _exception;
        private String _uid;
        /// <summary>
        /// Stamped once in the constructor from local time; with no setter, it records when the
        /// object was created, not when any later step ran.
        /// </summary>
        private String _dateTime;
        private int _responseID;
        private String _currencyName;

        public String currencyName
        {
            get { return _currencyName; }
            set { _currencyName = value; }
        }
        public int responseID
        {
            get { return _responseID; }
            set { _responseID = value; }
        }
        public String dateTime
        {
            get { return _dateTime; }
        }
        public String uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        public String exception
        {
            get { return _exception; }
            set { _exception = value; }
        }
        public int deferredAuth
        {
            get { return _deferredAuth; }
            set { _deferredAuth = value; }
        }
        public int mustAvs
        {
            get { return _mustAvs; }
            set { _mustAvs = value; }
        }
        public int mustCvv2
        {
            get { return _mustCvv2; }
            set { _mustCvv2 = value; }
        }
        public int mustTz
        {
            get { return _mustTz; }
            set { _mustTz = value; }
        }
        public int checkLastDigits
        {
            get { return _checkLastDigits; }
            set { _checkLastDigits = value; }
        }
        public int panEntryMode
        {
            get { return _panEntryMode; }
            set { _panEntryMode = value; }
        }
        public int floorNo
        {
            get { return _floorNo; }
            set { _floorNo = value; }
        }
        public int foreignCurr
        {
            get { return _foreignCurr; }
            set { _foreignCurr = value; }
        }
        public int ragilAuth
        {
            get { return _ragilAuth; }
            set { _ragilAuth = value; }
        }
        public int numPaymentAuth
        {
            get { return _numPaymentAuth; }
            set { _numPaymentAuth = value; }
        }
        public int creditAuth
        {
            get { return _creditAuth; }
            set { _creditAuth = value; }
        }
        public int immAuth
        {
            get { return _immAuth; }
            set { _immAuth = value; }
        }
        public int sug2Auth
        {
            get { return _sug2Auth; }
            set { _sug2Auth = value; }
        }
        public int phoneAuth
        {
            get { return _phoneAuth; }
            set { _phoneAuth = value; }
        }
        public int topUpAuth
        {
            get { return _topUpAuth; }
            set { _topUpAuth = value; }
        }
        public int stndOrdr
        {
            get { return _stndOrdr; }
            set { _stndOrdr = value; }
        }
        public int noPauseOverFloor
        {
            get { return _noPauseOverFloor; }
            set { _noPauseOverFloor = value; }
        }
        public String cardName
        {
            get { return _cardName; }
            set { _cardName = value; }
        }
        public int nameEntry
        {
            get { return _nameEntry; }
            set { _nameEntry = value; }
        }
        public int infoRequest
        {
            get { return _infoRequest; }
            set { _infoRequest = value; }
        }
        public bool emvDeal
        {
            get { return _emvDeal; }
            set { _emvDeal = value; }
        }
        public bool bSmartCard
        {
            get { return _bSmartCard; }
            set { _bSmartCard = value; }
        }
        public int checkScode
        {
            get { return _checkScode; }
            set { _checkScode = value; }
        }
        public int dcode
        {
            get { return _dcode; }
            set { _dcode = value; }
        }
        public int endReason
        {
            get { return _endReason; }
            set { _endReason = value; }
        }
        public int transationReason
        {
            get { return _transationReason; }
            set { _transationReason = value; }
        }
        public int serverOffDemand
        {
            get { return _serverOffDemand; }
            set { _serverOffDemand = value; }
        }
        public bool checkCeiling
        {
            get { return _checkCeiling; }
            set { _checkCeiling = value; }
        }

        /// <summary>
        /// Fields not set here keep the CLR defaults: 0 for ints, false for bools, and null for
        /// strings and for _ashreason. The -1 given to _solek, _dcode, _checkScode, _nameEntry and
        /// _noPauseOverFloor, the 1 for _ragilAuth and the true for _checkCeiling all differ from
        /// those defaults.
        /// </summary>
        public clsTransaction()
        {
            _solek = -1;
            _checkCeiling = true;
            _dcode = -1;
            _checkScode = -1;
            _emvDeal = false;
            _nameEntry = -1;
            _noPauseOverFloor = -1;
            _ragilAuth = 1;
            _endPoint = 0;
            _uid = "";
            // In a custom .NET format, '/' and ':' stand for the current culture's date and time
            // separators, so the text can vary by culture. dd and MM are two digits, yyyy is four,
            // and HH runs 00–23.
            _dateTime = System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
        }
        public String solekName
        {
            get { return _solekName; }
            set { _solekName = value; }
        }
        public int solek
        {
            get { return _solek; }
            set { _solek = value; }
        }
        public String brandName
        {
            get { return _brandName; }
            set { _brandName = value; }
        }
        public String manpikName
        {
            get { return _manpikName; }
            set { _manpikName = value; }
        }
        public int endPoint
        {
            get { return _endPoint; }
            set { _endPoint = value; }
        }

        /// <summary>
        /// Returns true only when iEntry is -1 and at least one of _ashreason[0] to _ashreason[6]
        /// is non-zero; any other iEntry returns false without touching the array. Example: with
        /// iEntry -1 and bytes {0,0,0,5,0,0,0}, the flag is set at index 3 and the result is true.
        /// With all seven bytes zero, the result stays false.
        /// </summary>
        public bool mustSwitchRequest(int iEntry)
        {
            bool bIsIndicated = false;
            try
            {
                if (iEntry.Equals(-1))
                {
                    // The loop does not stop at the first non-zero byte; it visits all seven
                    // indexes and ignores anything beyond index 6. If the array is shorter than
                    // seven, the out-of-range exception is raised even after a hit, and the catch
                    // then makes the result false.
                    for (int i = 0; i < 7; i++)
                    {
                        if (_ashreason[i].Equals((byte)0) == false)
                            bIsIndicated = true;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                // A null _ashreason also ends here through NullReferenceException, so a missing
                // array reads as not indicated instead of surfacing an error.
                return false;
            }
            return bIsIndicated;
        }
    }
}
