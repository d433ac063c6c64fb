/*
 * Holds terminal configuration and state records. StartInfo keeps the retailer number, printing
 * switches and the main and backup connection settings. DataInfo tracks a file number that cycles
 * from 1 to 99, with transmit timestamps and one-character flags. JENRInfo holds a retailer number
 * with many DateTime, string and integer fields. DataInfo and JENRInfo mark every field with a
 * StructSerializer.StructElement attribute and a Size. All three CompareTo methods only test
 * equality: they return 0 when every listed field matches and 1 otherwise, never a negative value.
 */
using System;

namespace ModelInsideData
{
	public class StartInfo : IComparable<StartInfo>
	{
		#region Start1

		public long RetailerNumber;
        /// <summary>
        /// Fixed-width text form of RetailerNumber: 12345 becomes "0000012345". PadLeft never
        /// truncates, so a number with more than ten digits comes back at full length.
        /// </summary>
        public string RetailerNumber_s
        {
            get
            {
                return RetailerNumber.ToString().PadLeft(10, '0');
            }
        }
		public int BackUpTran;
		public bool PrintOnScreen;
		public bool PrintOnPrinter;
		public bool PrintNote;
		public bool DynamicPrint;
		public bool  BackupLine;
		public bool ExistsPin;
		public bool SaveTransmit;
		public SizeOfNegBlock	SizeOfNegBlock;
		public bool ShowError;
		public bool DuplicateDeal;
		public string PrintDescription;

		#endregion

		#region Connections Settings

		public ConnectType ConnectByType;
		public string Address;
		public int TcpipPort;
		
		public ConnectType ConnectByTypeBackUp;
		public string AddressBackUp;
		public int TcpipPortBackUp;

		#endregion

		public bool AutoSetDateTime;
        /// <summary>
        /// Every field, including the backup connection trio and AutoSetDateTime, must match for a
        /// 0 result; the &amp;&amp; chain stops at the first mismatch and falls through to return
        /// 1. A null other throws inside the try, which is swallowed, also giving 1. string.Compare
        /// treats two nulls as equal and compares by the current culture.
        /// </summary>
        public int CompareTo(StartInfo other)
        {
            try
            {
                if (RetailerNumber.CompareTo(other.RetailerNumber) == 0
                    && BackUpTran.CompareTo(other.BackUpTran) == 0
                    && PrintOnScreen.CompareTo(other.PrintOnScreen) == 0
                    && PrintOnPrinter.CompareTo(other.PrintOnPrinter) == 0
                    && PrintNote.CompareTo(other.PrintNote) == 0
                    && DynamicPrint.CompareTo(other.DynamicPrint) == 0
                    && BackupLine.CompareTo(other.BackupLine) == 0
                    && ExistsPin.CompareTo(other.ExistsPin) == 0
                    && SaveTransmit.CompareTo(other.SaveTransmit) == 0
                    && SizeOfNegBlock.CompareTo(other.SizeOfNegBlock) == 0
                    && ShowError.CompareTo(other.ShowError) == 0
                    && DuplicateDeal.CompareTo(other.DuplicateDeal) == 0
                    && string.Compare(PrintDescription, other.PrintDescription) == 0
                    && ConnectByType.CompareTo(other.ConnectByType) == 0
                    && string.Compare(Address, other.Address) == 0
                    && TcpipPort.CompareTo(other.TcpipPort) == 0
                    && ConnectByTypeBackUp.CompareTo(other.ConnectByTypeBackUp) == 0
                    && string.Compare(AddressBackUp, other.AddressBackUp) == 0
                    && TcpipPortBackUp.CompareTo(other.TcpipPortBackUp) == 0
                    && AutoSetDateTime.CompareTo(other.AutoSetDateTime) == 0)
                    return 0;
            }
            catch
            { 
            }
            return 1;
        }

		/// <summary>
		/// Maps the SizeOfNegBlock setting to a count: Block50 gives 50 and Block800 gives 800. Any
		/// value outside the five cases gives 0, so a caller can read 0 as no matching size.
		/// </summary>
		public int GetNegBlockValue()
		{
			switch (SizeOfNegBlock)
			{
				case SizeOfNegBlock.Block50:
					return 50;
				case SizeOfNegBlock.Block100 :
					return 100;
				case SizeOfNegBlock.Block200 :
					return 200;
				case SizeOfNegBlock.Block400 :
					return 400;
				case SizeOfNegBlock.Block800 :
					return 800;
			}
			return 0;
		}
	}

	/// <summary>
	/// Has no members; DataInfo is the class here that derives from it.
	/// </summary>
	public abstract class BaseClass 
	{
	}

	/// <summary>
	/// The Size values declared on DataInfo's fields total 46. Several int fields, such as
	/// TransmitContinue, carry Size 1.
	/// </summary>
	[StructSerializer.StructElement()]
	public class DataInfo : BaseClass, IComparable<DataInfo>
	{
		[StructSerializer.StructElement(Size = 8)]
		public DateTime	FileOpenDate;
		[StructSerializer.StructElement(Size = 2)]
		public int	FileNumber = 1;
		[StructSerializer.StructElement(Size = 8)]
		public DateTime	LastTransmitTransaction;
		[StructSerializer.StructElement(Size = 1)]
		public string	PrevTran = "";
		[StructSerializer.StructElement(Size = 4)]
		public int	DiffJenr = 0;
		/// <summary>
		/// This attribute belongs to CanTransmit below; the blank line does not detach it.
		/// </summary>
		[StructSerializer.StructElement(Size = 1)]

		public string	CanTransmit = "";
		[StructSerializer.StructElement(Size = 1)]
		public string	FinishTransac = "";
		[StructSerializer.StructElement(Size = 1)]
		public string	Parm = "";
		[StructSerializer.StructElement(Size = 1)]
		public string	Transaction = "";
		[StructSerializer.StructElement(Size = 1)]
		public string	Negativ = "";
		[StructSerializer.StructElement(Size = 1)]
		public int	TransmitContinue = 0;
		[StructSerializer.StructElement(Size = 3)]
		public string	VerPin = "";
		[StructSerializer.StructElement(Size = 8)]
		public DateTime	LastTransmitBlock;
		[StructSerializer.StructElement(Size = 1)]
		public string	CiunDateGersa = "";
		[StructSerializer.StructElement(Size = 5)]
		public string	Filler = "";

		/// <summary>
		/// Constructor
		/// </summary>
		public DataInfo(){
			// DateTime.MinValue is already the default for a DateTime field, so these lines make
			// the start value explicit without changing it. Two freshly built DataInfo objects
			// therefore compare equal.
			FileOpenDate			= DateTime.MinValue;
			LastTransmitTransaction = DateTime.MinValue;
			LastTransmitBlock		= DateTime.MinValue;
		}

		/// <summary>
		/// Steps FileNumber through 1 to 99 and back: 98 becomes 99, and 99 becomes 1. Only the
		/// exact value 99 wraps, so a FileNumber set to 100 or more from outside keeps increasing.
		/// </summary>
		public void IncrementFileNumber()
		{
			if (FileNumber == 99)
				FileNumber = 1;
			else
				FileNumber++;
		}
        /// <summary>
        /// Same all-fields equality test as StartInfo, but strings use instance CompareTo. A null
        /// string field on this object throws and is caught, returning 1 even when both sides hold
        /// null.
        /// </summary>
        public int CompareTo(DataInfo other)
        {
            try
            {
                if (FileOpenDate.CompareTo(other.FileOpenDate) == 0
                    && LastTransmitTransaction.CompareTo(other.LastTransmitTransaction) == 0
                    && this.LastTransmitBlock.CompareTo(other.LastTransmitBlock) == 0
                    && FileNumber.CompareTo(other.FileNumber) == 0
                    && this.PrevTran.CompareTo(other.PrevTran) == 0
                    && DiffJenr.CompareTo(other.DiffJenr) == 0
                    && CanTransmit.CompareTo(other.CanTransmit) == 0
                    && FinishTransac.CompareTo(other.FinishTransac) == 0
                    && Parm.CompareTo(other.Parm) == 0
                    && Transaction.CompareTo(other.Transaction) == 0
                    && Negativ.CompareTo(other.Negativ) == 0
                    && TransmitContinue.CompareTo(other.TransmitContinue) == 0
                    && VerPin.CompareTo(other.VerPin) == 0
                    && CiunDateGersa.CompareTo(other.CiunDateGersa) == 0
                    && Filler.CompareTo(other.Filler) == 0)
                    return 0;
            }
            catch
            { 
            }
            return 1;
        }
	}

	[StructSerializer.StructElement(Description = "ניהול דורות במסוף")]
    [Serializable]
	public class JENRInfo  : IComparable<JENRInfo>
	{
		/// <summary>
		/// Sets Retailer and the twelve DateTime fields to their default values. BlackListGen and
		/// the other ints start at 0, and the string fields start at "" through their initializers.
		/// </summary>
		public JENRInfo()
		{
			Retailer		= 0;
			ParmTerm		= DateTime.MinValue;
			ParmUpd			= DateTime.MinValue;
			ParmTourist		= DateTime.MinValue;
			TkefimIsra		= DateTime.MinValue;
			TkefimCal		= DateTime.MinValue;
			MoadonIsra		= DateTime.MinValue;
			MoadonBrarotec		= DateTime.MinValue;
			MoadonCal		= DateTime.MinValue;
			FloorPl			= DateTime.MinValue;
			FloorNonPl0		= DateTime.MinValue;
			FloorNonPl1		= DateTime.MinValue;
			FloorTourist	= DateTime.MinValue;
		}

		[StructSerializer.StructElement(Size = 10)]
		public long	Retailer;
		[StructSerializer.StructElement(Size = 4)]
		public int BlackListGen;
		[StructSerializer.StructElement(Size = 8)]
		public DateTime	ParmTerm;
		[StructSerializer.StructElement(Size = 8)]
		public DateTime	ParmUpd;
		[StructSerializer.StructElement(Size = 8)]
		public DateTime	ParmTourist;
		[StructSerializer.StructElement(Size = 8)]
		public DateTime	TkefimIsra;
		[StructSerializer.StructElement(Size = 8)]
		public DateTime	TkefimCal;
		/// <summary>
		/// These string fields share Size 8 with the neighbouring DateTime fields; they start as ""
		/// and are compared as text.
		/// </summary>
		[StructSerializer.StructElement(Size = 8)]
		public string	TkefimFutureManpik3 = "";
		[StructSerializer.StructElement(Size = 8)]
		public string	TkefimFutureManpik4 = "";
		[StructSerializer.StructElement(Size = 8)]
		public string	TkefimFutureManpik5 = "";
		[StructSerializer.StructElement(Size = 8)]
		public string	TkefimFutureManpik7 = "";
		[StructSerializer.StructElement(Size = 8)]
		public string	TkefimFutureManpik8 = "";
		[StructSerializer.StructElement(Size = 8)]
		public string	TkefimFutureManpik9 = "";
		[StructSerializer.StructElement(Size = 8)]
		public string	TkefimFutureManpik10 = "";
		[StructSerializer.StructElement(Size = 8)]
		public string	TkefimFutureManpik11 = "";
		[StructSerializer.StructElement(Size = 8)]
		public DateTime	MoadonIsra;
		[StructSerializer.StructElement(Size = 8)]
		public DateTime	MoadonBrarotec;
		[StructSerializer.StructElement(Size = 8)]
		public DateTime	MoadonCal;
		[StructSerializer.StructElement(Size = 8)]
		public string	DelekUPpd = "";
		[StructSerializer.StructElement(Size = 8)]
		public DateTime	FloorPl;
		[StructSerializer.StructElement(Size = 8)]
		public DateTime	FloorNonPl0;
		[StructSerializer.StructElement(Size = 8)]
		public DateTime	FloorNonPl1;
		[StructSerializer.StructElement(Size = 8)]
		public DateTime	FloorTourist;
		[StructSerializer.StructElement(Size = 4)]
		public int IsraVecGen = 0;
		[StructSerializer.StructElement(Size = 4)]
		public int CaalVecGen = 0;
		[StructSerializer.StructElement(Size = 4)]
		public int BrarotecVecGen = 0;
		[StructSerializer.StructElement(Size = 4)]
		public int GeneralVecGen = 0;
		[StructSerializer.StructElement(Size = 4)]
		public int Vec90Updt = 0;
		[StructSerializer.StructElement(Size = 1)]
		public int NegRestartCode = 0;

        /// <summary>
        /// Checks each of the 29 fields in declaration order. A null other, or a null string field
        /// on this object, throws inside the try and yields 1.
        /// </summary>
        public int CompareTo(JENRInfo other)
        {
            try
            {
                if (Retailer.CompareTo(other.Retailer) == 0
                    && BlackListGen.CompareTo(other.BlackListGen) == 0
                    && ParmTerm.CompareTo(other.ParmTerm) == 0
                    && ParmUpd.CompareTo(other.ParmUpd) == 0
                    && ParmTourist.CompareTo(other.ParmTourist) == 0
                    && TkefimIsra.CompareTo(other.TkefimIsra) == 0
                    && TkefimCal.CompareTo(other.TkefimCal) == 0
                    && TkefimFutureManpik3.CompareTo(other.TkefimFutureManpik3) == 0
                    && TkefimFutureManpik4.CompareTo(other.TkefimFutureManpik4) == 0
                    && TkefimFutureManpik5.CompareTo(other.TkefimFutureManpik5) == 0
                    && TkefimFutureManpik7.CompareTo(other.TkefimFutureManpik7) == 0
                    && TkefimFutureManpik8.CompareTo(other.TkefimFutureManpik8) == 0
                    && TkefimFutureManpik9.CompareTo(other.TkefimFutureManpik9) == 0
                    && TkefimFutureManpik10.CompareTo(other.TkefimFutureManpik10) == 0
                    && TkefimFutureManpik11.CompareTo(other.TkefimFutureManpik11) == 0
                    && MoadonIsra.CompareTo(other.MoadonIsra) == 0
                    && MoadonBrarotec.CompareTo(other.MoadonBrarotec) == 0
                    && MoadonCal.CompareTo(other.MoadonCal) == 0
                    && DelekUPpd.CompareTo(other.DelekUPpd) == 0
                    && FloorPl.CompareTo(other.FloorPl) == 0
                    && FloorNonPl0.CompareTo(other.FloorNonPl0) == 0
                    && FloorNonPl1.CompareTo(other.FloorNonPl1) == 0
                    && FloorTourist.CompareTo(other.FloorTourist) == 0
                    && IsraVecGen.CompareTo(other.IsraVecGen) == 0
                    && CaalVecGen.CompareTo(other.CaalVecGen) == 0
                    && BrarotecVecGen.CompareTo(other.BrarotecVecGen) == 0
                    && GeneralVecGen.CompareTo(other.GeneralVecGen) == 0
                    && Vec90Updt.CompareTo(other.Vec90Updt) == 0
                    && NegRestartCode.CompareTo(other.NegRestartCode) == 0)
                    return 0;
            }
            catch
            { 
            }
            return 1;
        }
	}
}
