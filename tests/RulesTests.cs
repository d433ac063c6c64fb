/*
 * Exercises the shared parsing and formatting rules in GenericData and Serializer, both through
 * small attributed classes and through the 5.91 vector. A 5.91 record is a 4-digit count, 4 blanks
 * of filler, then repetitions of a 2-digit solek and a 12-character name. The facts cover Hebrew
 * order under the tandem flag, code page 1255 on disk, null text, decimal and array fields, nested
 * dates in a requested format, and malformed records that must parse to null.
 */
using System;
using System.IO;
using System.Reflection;
using FileReadWriterDAL;
using StructSerializer;
using System.Text;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules that every block rests on (GenericData, Serializer), through BLL.Vector_5_91: solek 2, solek_name 12
    /// </summary>
    public class RulesTests
    {
        // the name as the terminal stores it, in visual order
        const string VisualName = "םולש 12     ";

        [Fact]
        public void IsTandem_HebrewTextComesBackInLogicalOrder()
        {
            var bll = new BLL.Vector_5_91();
            // The name starts at offset 10, after 4 digits of count, 4 of filler and 2 of solek.
            string line = "0001    " + "01" + VisualName;
            // Hebrew letters reversed, the run of digits and spaces kept in its own order
            Assert.Equal(" 12     שלום", bll.GetObject(line, true).repeat[0].solek_name);
            // Without the flag the name is returned exactly as stored.
            Assert.Equal(VisualName, bll.GetObject(line).repeat[0].solek_name);
        }

        [Fact]
        public void HebrewText_IsStoredInCodePage1255()
        {
            var bll = new BLL.Vector_5_91();
            string line = "0001    " + "01" + VisualName;
            string file = Path.Combine(TempFolder.Create(), "v91.txt");
            // Written through the BLL, the file holds the same 22 characters followed by a line
            // end.
            Assert.True(bll.WriteToVectorInfo_5_91(bll.GetObject(line), file));

            // Byte 10 is the first letter of the name, since one byte per character keeps byte
            // offsets equal to character offsets.
            byte[] bytes = File.ReadAllBytes(file);
            Assert.Equal(0xED, bytes[10]); // final mem in 1255
            Assert.Equal(line, File.ReadAllText(file, Encoding.GetEncoding(1255)).TrimEnd('\r', '\n'));
            string Err;
            // Reading the file back decodes it as 1255 again, so the name returns unchanged in
            // visual order.
            Assert.Equal(VisualName, bll.GetVector_5_91(out Err, file).repeat[0].solek_name);
        }

        [Fact]
        public void NullTextField_IsFormattedAsBlanks()
        {
            var bll = new BLL.Vector_5_91();
            var v = bll.GetObject("0001    " + "01" + VisualName);
            v.repeat[0].solek_name = null;
            // A null name comes out as 12 spaces, which keeps the record at its fixed 22
            // characters.
            Assert.Equal("0001    01" + new string(' ', 12), bll.GetDataFromObject(v));
        }

        public class Amount
        {
            [StructElement(Size = 5)]
            public decimal sum;
        }

        [Fact]
        public void DecimalField_IsSetByEachSerializerCall_AndAtPositionZero()
        {
            char[] data = "12345".ToCharArray();
            FieldInfo f = typeof(Amount).GetField("sum");
            var attr = (StructElementAttribute)f.GetCustomAttributes(typeof(StructElementAttribute), false)[0];

            var a = new Amount();
            // The same five characters go through each overload, with and without the format
            // letter and by position 0, and every one must set 12345.
            Serializer.SetObjectData(data, typeof(decimal), a, attr, "N", ref f);
            Assert.Equal(12345m, a.sum);
            a = new Amount();
            Serializer.SetObjectData(data, typeof(decimal), a, attr, ref f);
            Assert.Equal(12345m, a.sum);
            a = new Amount();
            // The ref overload of SetObjectDataByPosition returns null when parsing succeeds.
            Assert.Null(Serializer.SetObjectDataByPosition(data, typeof(decimal), a, attr, ref f, 0));
            Assert.Equal(12345m, a.sum);
            a = new Amount();
            Serializer.SetObjectDataByPosition(data, typeof(decimal), a, attr, f, 0);
            Assert.Equal(12345m, a.sum);
        }

        public class Counts
        {
            [StructElement(Size = 2, Occurs = 3)]
            public int[] values;
        }

        [Fact]
        public void NumericArray_ElementsAreParsed()
        {
            var GD = new GenericData();
            // Occurs 3 with Size 2 splits 010203 into three two-character slices, 01, 02 and 03,
            // giving 1, 2 and 3.
            Counts c = GD.GET_OBJECT_DATA<Counts>(typeof(Counts), "010203".ToCharArray());
            Assert.Equal(new[] { 1, 2, 3 }, c.values);
            // Formatting zero-pads each element back to two digits.
            Assert.Equal("010203", GD.GetFromoGenericObject(c, typeof(Counts)));

            string file = Path.Combine(TempFolder.Create(), "counts.txt");
            File.WriteAllText(file, "010203\r\n");
            // Both file readers must parse the same record from a file that ends in CRLF.
            Assert.Equal(new[] { 1, 2, 3 }, GD.GET_STRUCT_DATA<Counts>(typeof(Counts), file).values);
            Assert.Equal(new[] { 1, 2, 3 }, GD.GET_VECTOR<Counts>(typeof(Counts), file).values);
        }

        public class Dated
        {
            [StructElement(Size = 8)]
            public DateTime day;
        }

        public class Outer
        {
            [StructElement(Size = 8)]
            public Dated first = new Dated { day = new DateTime(2026, 12, 10) };
            [StructElement(Size = 8, Occurs = 1)]
            public Dated[] more = { new Dated { day = new DateTime(2026, 12, 11) } };
        }

        [Fact]
        public void NestedDates_KeepTheRequestedFormat()
        {
            // The F format reaches into the nested object and into each array element, so both
            // dates come out day-month-year.
            Assert.Equal("10122026" + "11122026", new GenericData().GetFromoGenericObject(new Outer(), typeof(Outer), "F"));
        }

        [Theory]
        [InlineData("")]
        [InlineData("0001    01SOLEK ONE   X")]
        [InlineData("0001    0XSOLEK ONE   ")]
        [InlineData("000A    01SOLEK ONE   ")]
        public void BadRecord_GivesNull(string line)
        {
            // Each line breaks one rule: empty input, one character too many (23 for 22), a
            // non-digit in solek, or a non-digit in the count; GetObject returns null for each
            // instead of throwing.
            Assert.Null(new BLL.Vector_5_91().GetObject(line));
        }
    }
}
