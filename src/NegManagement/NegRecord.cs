/*
 * Holds one card-number record parsed from a buffer: the first 19 characters are the card number
 * and the last element is m_Neg, and ToString joins them back.
 */
namespace NegManagement
{
	public class NegRecord
	{
		public string m_CardNumber;
		public int m_Neg;
		public bool m_bWriteToFile;
        public char[] FileBuffer;
		public NegRecord()
		{
		}

		public NegRecord(byte[] buffer)
		{
			m_CardNumber = System.Text.Encoding.UTF8.GetString(buffer).Substring(0, 19);
			m_Neg = buffer[buffer.Length - 1];
			m_bWriteToFile = false;
		}

		public NegRecord(char[] buffer)
		{
            FileBuffer = buffer;
			m_CardNumber = new string(buffer, 0, 19);
            // The digit character '3' is code 51, so 51 - 48 gives 3. The byte constructor keeps
            // the raw byte instead.
            m_Neg = buffer[buffer.Length - 1] - 48;
			m_bWriteToFile = false;
		}

		public string CardNumber
		{
			get { return m_CardNumber; }
		}

		public bool IsWriteToFile
		{
			get { return m_bWriteToFile; }
			set { m_bWriteToFile = value; }
		}

		public override string ToString()
		{
			return (m_CardNumber + m_Neg.ToString());
		}
	}
}
