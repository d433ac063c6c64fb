/*
 * Checks the fixed-width and XML records outside the vector blocks. Each fact parses known input,
 * asserts a few fields, formats the object back and compares, and where a file is involved writes
 * it to a fresh TempFolder and reads it again. Records count as equal when CompareTo returns zero,
 * not field by field. The Data and JENR facts hand their parse, format, write and read methods to
 * Block.RoundTrip and check the object it returns. The signature, NEG file, date types and Helper
 * are exercised directly on small literal inputs.
 */
using System;
using System.IO;
using System.Text;
using FileReadWriterDAL;
using Model;
using ModelInsideData;
using NegManagement;
using PelbeRo;
using StructSerializer;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The terminal records (Start, Data, JENR), the generic converter, the header records, the file signature, the NEG file and the dates
    /// </summary>
    public class RecordTests
    {
        /// <summary>
        /// StartInfo in XML form; SizeOfNegBlock holds the enum name Block200, which
        /// GetNegBlockValue turns into the number 200.
        /// </summary>
        public const string StartXml = "<StartInfo><RetailerNumber>1234567</RetailerNumber><BackUpTran>3</BackUpTran><PrintOnScreen>true</PrintOnScreen>"
            + "<PrintOnPrinter>false</PrintOnPrinter><PrintNote>true</PrintNote><DynamicPrint>false</DynamicPrint><BackupLine>true</BackupLine>"
            + "<ExistsPin>false</ExistsPin><SaveTransmit>true</SaveTransmit><SizeOfNegBlock>Block200</SizeOfNegBlock><ShowError>true</ShowError>"
            + "<DuplicateDeal>false</DuplicateDeal><PrintDescription>receipt</PrintDescription><ConnectByType>Modem</ConnectByType>"
            + "<Address>localhost</Address><TcpipPort>7000</TcpipPort><ConnectByTypeBackUp>Tcpip</ConnectByTypeBackUp>"
            + "<AddressBackUp>localhost</AddressBackUp><TcpipPortBackUp>7001</TcpipPortBackUp><AutoSetDateTime>true</AutoSetDateTime></StartInfo>";

        // FileOpenDate, FileNumber, LastTransmitTransaction, PrevTran, DiffJenr, 6 flags, VerPin, LastTransmitBlock, CiunDateGersa, Filler
        const string DataLine = "20261210" + "07" + "20261209" + "P" + "0012" + "101011" + "123" + "20261208" + "0" + "FILLR";

        [Fact]
        public void Start_KeptAsXml()
        {
            var bll = new BLL.Start();
            StartInfo s = bll.GetObject(StartXml);
            Assert.Equal(1234567, s.RetailerNumber);
            Assert.Equal(200, s.GetNegBlockValue());
            // Formatting the parsed object back to XML and parsing that again must give an object
            // CompareTo treats as equal, so GetDataFromObject keeps everything CompareTo looks at.
            Assert.Equal(0, bll.GetObject(bll.GetDataFromObject(s)).CompareTo(s));

            // Each fact takes its own new temp folder, so no fact can read back a file left by
            // another fact or an earlier run.
            string file = Path.Combine(TempFolder.Create(), "START.XML");
            // WriteToStartInfo reports success as a bool; GetStartInfo then reads the same path,
            // returning the object and passing a string back through Err.
            Assert.True(bll.WriteToStartInfo(s, file));
            string Err;
            Assert.Equal(0, bll.GetStartInfo(out Err, file).CompareTo(s));

            // Hebrew text comes back from the file in code page 1255
            s.PrintDescription = "קבלה";
            // Writing again to the same path replaces what the first write left, so the second
            // read sees the Hebrew description.
            Assert.True(bll.WriteToStartInfo(s, file));
            Assert.Equal("קבלה", bll.GetStartInfo(out Err, file).PrintDescription);
        }

        [Fact]
        public void Data()
        {
            var bll = new BLL.Data();
            string Err;
            // RoundTrip's parse delegate takes a line and a tandem flag; Data's GetObject has no
            // flag, so the lambda drops it. The writer lambda discards Err.
            var d = Block.RoundTrip(DataLine, (line, tandem) => bll.GetObject(line), bll.GetDataFromObject,
                (x, fp) => bll.WriteChangesToDataInfo(x, out Err, fp), bll.GetDataInfo);
            // LastTransmitTransaction is the second 8-digit date, characters 10 to 17 of DataLine
            // after the 8-digit FileOpenDate and 2-digit FileNumber, so 20261209 reads as 9
            // December 2026.
            Assert.Equal(new DateTime(2026, 12, 9), d.LastTransmitTransaction);
            Assert.Equal("123", d.VerPin);
        }

        [Fact]
        public void JENR()
        {
            // Retailer, BlackListGen, 5 dates, 8 future manpik strings, 3 dates, DelekUPpd, 4 floor dates, 5 generations, NegRestartCode
            string line = "0001234567" + "0042" + Block.Repeat("20261201", 5) + Block.Repeat("MANPIK01", 8) + Block.Repeat("20261202", 3) + "DELEK001"
                + "20261203" + "20261204" + "20261205" + "20261206" + "0001" + "0002" + "0003" + "0004" + "0005" + "1";
            var bll = new BLL.JENR();
            string Err;
            // JENR's GetObject already matches the two-argument parse delegate, so it is passed
            // without a lambda.
            var j = Block.RoundTrip(line, bll.GetObject, bll.GetDataFromObject, (x, fp) => bll.WriteChangesToJENRInfo(x, out Err, fp), bll.GetJENRInfo);
            // The ten-digit retailer 0001234567 parses as the integer 1234567, with its leading
            // zeros dropped.
            Assert.Equal(1234567, j.Retailer);
            // FloorTourist is the last of the four floor dates and Vec90Updt the last generation,
            // 0005, so any width slip earlier in the 203-character line would change these two
            // values.
            Assert.Equal(new DateTime(2026, 12, 6), j.FloorTourist);
            Assert.Equal(5, j.Vec90Updt);
        }

        [Fact]
        public void GenericConverter_FormatsAndParsesBack()
        {
            var bll = new BLL.GenericConverterData<DataInfo>();
            // The generic converter reads DataInfo from its field attributes alone; FileOpenDate
            // coming from the first eight characters shows its offsets start at zero.
            DataInfo d = bll.GetGenericObject(DataLine);
            Assert.Equal(new DateTime(2026, 12, 10), d.FileOpenDate);
            // The output of GetDataFromGenericObjectB is checked only by parsing it back, not
            // against DataLine itself.
            string formatted = bll.GetDataFromGenericObjectB(d);
            Assert.Equal(0, bll.GetGenericObject(formatted).CompareTo(d));
            // The DAL object from DALFactory must parse DataLine to the same DataInfo as the BLL
            // converter.
            Assert.Equal(0, DALFactory.DataAccess.CreateGenericData<DataInfo>().GetGenericObject(DataLine).CompareTo(d));
        }

        [Fact]
        public void Header_FromRecordAndFile()
        {
            // messageID 4, compressed 1, reason 4, MoreData 1, MsgSeq 2
            const string line = "0101" + "1" + "0002" + "1" + "03";
            var header = DALFactory.DataAccess.CreateHeader();
            HeaderInfo h = header.GetHeaderFromData(line);
            Assert.Equal(101, h.messageID);
            Assert.Equal(3, h.MsgSeq);
            var sb = new StringBuilder();
            // GetWriteHeaderData appends to the StringBuilder passed by ref; getting the input
            // line back shows each numeric field is zero-padded to its width, MsgSeq 3 becoming
            // 03.
            header.GetWriteHeaderData(h, ref sb);
            Assert.Equal(line, sb.ToString());

            string file = Path.Combine(TempFolder.Create(), "header.txt");
            // The header file is the record followed by CRLF; GetHeader and GetHeader1 must both
            // read it to the same HeaderInfo.
            File.WriteAllText(file, line + "\r\n");
            string Err;
            Assert.Equal(0, header.GetHeader(file, out Err).CompareTo(h));
            // GetHeader1 is reached through a cast to the concrete Header class.
            Assert.Equal(0, ((Header)header).GetHeader1(file).CompareTo(h));
        }

        [Fact]
        public void HeaderClubs_FromRecordAndBack()
        {
            // The same four-digit messageID, compressed digit, four-digit reason and more-data
            // digit as the plain header, without MsgSeq; reason 0005 becomes 5.
            const string line = "0202" + "0" + "0005" + "1";
            var clubs = DALFactory.DataAccess.CreateHeaderClubsInstance();
            HeaderClubsInfo h = clubs.GetHeaderClubFromData(line);
            Assert.Equal(5, h.reason);
            var sb = new StringBuilder();
            clubs.GetWriteHeaderClubData(h, ref sb);
            Assert.Equal(line, sb.ToString());
        }

        [Fact]
        public void Signature_AcceptsTheFileAndRefusesItChanged()
        {
            string file = Path.Combine(TempFolder.Create(), "EMV.txt");
            File.WriteAllText(file, "0002    ISRACARD        DINERS          ");
            string Err;
            // EncryptAshEMVFile writes EMVs.txt beside the file, and CheckAshEMVFile then accepts
            // the unchanged file.
            Assert.True(SecurityUtility.EncryptAshEMVFile(file, out Err));
            Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(file), "EMVs.txt")));
            Assert.True(SecurityUtility.CheckAshEMVFile(file, out Err));

            // Replacing D with X changes three letters, the last of ISRACARD and both of DINERS,
            // but keeps the length, so the refusal rests on content and not on size.
            File.WriteAllText(file, "0002    ISRACARD        DINERS          ".Replace('D', 'X'));
            Assert.False(SecurityUtility.CheckAshEMVFile(file, out Err));
            File.Delete(file);
            // With the file gone the check returns false rather than throwing.
            Assert.False(SecurityUtility.CheckAshEMVFile(file, out Err));
        }

        [Fact]
        public void NegFile_ReadsRecordsAndWritesOne()
        {
            string dir = TempFolder.Create();
            string file = Path.Combine(dir, "NEG");
            // Two 20-character NEG records with no line break between them, each a 19-digit card
            // number followed by a one-digit m_Neg value.
            File.WriteAllText(file, "4580123456789012345" + "1" + "5326000000000000001" + "7");

            var neg = new NegFile(file);
            neg.OpenFile(false, FileAccess.Read);
            NegRecord first = neg.ReadNextRecord();
            NegRecord second = neg.ReadNextRecord();
            // A read past the last record returns null.
            Assert.Null(neg.ReadNextRecord());
            neg.CloseFile();
            Assert.Equal("4580123456789012345", first.CardNumber);
            Assert.Equal(7, second.m_Neg);

            // SmallFileName gives the name of a second NEG file in the same folder.
            var copy = new NegFile(Path.Combine(dir, NegFile.SmallFileName));
            copy.OpenFile(true, FileAccess.Write);
            copy.WriteRecord(second);
            copy.CloseFile();
            // The record is written back as its bare 20 characters, with no separator or line end.
            Assert.Equal("53260000000000000017", File.ReadAllText(copy.FileName));

            // OpenFile reports a missing file by returning false instead of throwing.
            Assert.False(new NegFile(Path.Combine(dir, "missing")).OpenFile(false, FileAccess.Read));
        }

        [Fact]
        public void Dates_ShortYearAndLongDates()
        {
            var dt = new DateTime(2026, 12, 10, 13, 45, 1);
            var shortDate = new CDateAndTimeShort(dt);
            // Year keeps only two digits, 26 for 2026, yet the cast back restores 2026 together
            // with the time down to the second.
            Assert.Equal(26, shortDate.Year);
            Assert.Equal(dt, (DateTime)shortDate);
            Assert.Equal(dt, (DateTime)new CDateAndTimeShort(shortDate));
            // 1995 also comes back whole, so the two-digit year expands into the 1900s as well as
            // the 2000s.
            Assert.Equal(new DateTime(1995, 3, 4, 5, 6, 7), (DateTime)new CDateAndTimeShort(new DateTime(1995, 3, 4, 5, 6, 7)));

            Assert.Equal(dt.Date, new CDateOnlyLong(dt).Date());
            Assert.Equal(dt, new CDateAndTimeLong(dt).Time());
            // A CDateOnlyLong made with no date gives DBNull.Value from Date(), not
            // DateTime.MinValue.
            Assert.Equal(DBNull.Value, new CDateOnlyLong().Date());
        }

        [Fact]
        public void Helper_DateStringsAndHebrewVisualOrder()
        {
            var d = new DateTime(2026, 12, 10);
            // The second argument picks the order: N is year-month-day, F day-month-year and L
            // month-day-year, each with a four-digit year.
            Assert.Equal(d, Helper.GetShortDate("20261210", "N"));
            Assert.Equal(d, Helper.GetShortDate("10122026", "F"));
            Assert.Equal(d, Helper.GetShortDate("12102026", "L"));
            // A six-digit N string is read as two-digit year, month and day, 26 becoming 2026.
            Assert.Equal(d, Helper.GetShortDate("261210", "N"));
            // A string too short for any layout gives DateTime.MinValue instead of an exception.
            Assert.Equal(DateTime.MinValue, Helper.GetShortDate("2026", "N"));
            Assert.Equal("10122026", Helper.GetStringFromShortDate(d, "F"));
            Assert.Equal("12102026", Helper.GetStringFromShortDate(d, "L"));

            // Hebrew letters stored in visual order are reversed into logical order while the
            // digits keep theirs, so 123 still reads 123.
            Assert.Equal("שלום 123", Helper.IsContainDigitsHebReversConverter("םולש 123"));
            // With true, true the value is zero-filled on the left to the width of four; with
            // false, false it is space-filled on the right.
            Assert.Equal("0012", Helper.GetFormatData("12", 4, true, true));
            Assert.Equal("AB  ", Helper.GetFormatData("AB", 4, false, false));
            // A null string counts as 0.
            Assert.Equal(0, Helper.GetEnurableNullData((string)null));
        }
    }
}
