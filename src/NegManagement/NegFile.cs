/*
 * Opens FileName as a stream with a reader or writer, then moves NegRecord data through it:
 * ReadNextRecord reads 20-character blocks, WriteRecord writes a record's FileBuffer, and
 * CloseFile closes whatever was opened. OpenFile must come first.
 */
using System;
using System.IO;

namespace NegManagement
{
	public class NegFile 
	{
		public string FileName;

		public FileStream negFile;
		public StreamReader fReader;
		public StreamWriter fWriter;

		public NegFile()
		{
		}

		public NegFile(string fileName)
		{
			FileName = fileName;
		}

		public bool OpenFile(bool bCreate, FileAccess FA)
		{
			try
			{
				FileMode fm = FileMode.Open;
				if (bCreate) fm = FileMode.OpenOrCreate;
				else fm = FileMode.Open;

				negFile = new FileStream(FileName, fm);
				// ReadWrite matches neither check, so neither reader nor writer is attached.
				if (FA == FileAccess.Read)
					fReader = new StreamReader(negFile);
				if (FA == FileAccess.Write)
					fWriter = new StreamWriter(negFile);
			}
			catch
			{
				return false;
			}
			return true;
		}

		public NegRecord ReadNextRecord()
		{
			if (fReader == null) return null;
			char [] NRec = new char[20];
			// A short last read fills fewer than 20 chars; the rest stay '\0'.
			int iCount = fReader.Read(NRec, 0, 20);
			// Zero means end of stream.
			if (iCount == 0) return null;

			NegRecord neg = new NegRecord(NRec);

			return neg;
		}

		public bool WriteRecord(NegRecord neg)
		{
			fWriter.Write(neg.FileBuffer);
			return true;
		}

		public bool CloseFile()
		{
			try
			{
				if (fReader != null)fReader.Close();
				if (fWriter != null) fWriter.Close();
				negFile.Close();
			}
			catch (Exception)
			{
			}
			return true;
		}

		static public  string FinalFileName = "NEG";
		static public string SmallFileName = "NEGMIN";

	}
}
