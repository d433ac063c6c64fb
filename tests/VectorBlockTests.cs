/*
 * Checks each vector block's BLL class by handing its parse, format, write and read methods to
 * Block.RoundTrip on a literal record. A field or two of the returned object is then asserted,
 * mostly in the last repetition, where an offset slip would show. Most records open with the
 * 4-digit entry count 0002, followed by a 4-digit generation or 4 blanks, then two repetitions.
 * Some facts also call older DAL write methods through Block.LegacyWriteCreatesTheFile, casting
 * the DALFactory object to its concrete class to reach them.
 */
using System;
using System.IO;
using DALFactory;
using Model;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each block's job through its BLL class: parse, format, write to a given path, read back
    /// </summary>
    public class VectorBlockTests
    {
        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        public void Vector1_ChosenByVector(int vector)
        {
            // no_entries, isra_vec1_gen, two entries of 26
            string line = "0002" + "0007" + "00102030405101010101010ABC" + "00203040506010101010101XYZ";
            var bll = new BLL.Vector1();
            // One BLL class serves both vectors 1 and 2; the vector number goes to both the write
            // and the read, and the Theory runs the round trip once for each.
            VectorInfo1 v = Block.RoundTrip(line, bll.GetObject, bll.GetDataFromObject,
                (x, fp) => bll.WriteToVector1(x, vector, fp), (out string Err, string fp) => bll.GetVector1(vector, out Err, fp));
            Assert.Equal(7, v.isra_vec1_gen);
            // name_entry of the second 26-character entry is 6, read from that entry's own digits
            // rather than the first entry's.
            Assert.Equal(6, v.repeat[1].name_entry);
            // The legacy writer takes the vector number too, and the file it must create is named
            // Vector plus that number.
            Block.LegacyWriteCreatesTheFile("Vector" + vector, () => ((FileReadWriterDAL.Vector1)DataAccess.CreateVector1()).WriteToVector2(v, vector));
        }

        [Fact]
        public void Vector4()
        {
            var bll = new BLL.Vector4();
            // The 5.4 record is the count 0002, four blanks, then two 16-character names kept with
            // their trailing spaces.
            var v = Block.RoundTrip("0002    VISA CARD       MASTERCARD      ", bll.GetObject, bll.GetDataFromObject, bll.WriteToVector_5_4, bll.GetVector_5_4);
            Assert.Equal("MASTERCARD      ", v.card_name[1]);
            Block.LegacyWriteCreatesTheFile("Vector4", () => ((FileReadWriterDAL.Vector_5_4)DataAccess.CreateVector4()).WriteToVector_5_4x(v));
        }

        [Fact]
        public void Vector6()
        {
            var bll = new BLL.Vector6();
            // Each repetition is a 2-digit brand then 15 two-digit code and operation pairs, 32
            // characters in all; the second repetition's leading 02 gives brand 2.
            var v = Block.RoundTrip("0002" + "0003" + "01" + Block.Repeat("10", 15) + "02" + Block.Repeat("01", 15),
                bll.GetObject, bll.GetDataFromObject, bll.WriteToVectorInfo_5_6, bll.GetVector_5_6);
            Assert.Equal(2, v.repeat[1].brand);
            Assert.Equal(1, v.repeat[0].code_and_operation[0].operation);
            var dal = (FileReadWriterDAL.Vector_5_6)DataAccess.CreateVector6();
            // Both legacy writers must create the file named Vector6.
            Block.LegacyWriteCreatesTheFile("Vector6", () => dal.WriteToVectorInfo_5_6x(v));
            Block.LegacyWriteCreatesTheFile("Vector6", () => dal.WriteToVectorInfo_5_61x(v));
        }

        [Fact]
        public void Vector_5_11()
        {
            var bll = new BLL.Vector_5_11();
            // Each 4-character repetition holds a 3-digit service code and one letter, so 201B
            // gives service code 201.
            var v = Block.RoundTrip("0002" + "0005" + "101A" + "201B", bll.GetObject, bll.GetDataFromObject, bll.WriteToVectorInfo_5_11, bll.GetVector_5_11);
            Assert.Equal(201, v.repetitions[1].service_code);

            // a file that is no 5.11 record is replaced, not thrown over
            string file = Path.Combine(TempFolder.Create(), "v11.txt");
            File.WriteAllText(file, "NOT A 5.11 RECORD AT ALL\r\n");
            // The write succeeds, and the file then holds only the new record, with the old line
            // gone.
            Assert.True(bll.WriteToVectorInfo_5_11(v, file));
            Assert.Equal("0002" + "0005" + "101A" + "201B", File.ReadAllText(file).TrimEnd('\r', '\n'));
        }

        [Fact]
        public void Vector_5_12()
        {
            var bll = new BLL.Vector_5_12();
            // Four blanks stand where Vector6 has its generation; after them each repetition again
            // has a 2-digit manpik and 15 pairs.
            var v = Block.RoundTrip("0002" + "    " + "03" + Block.Repeat("12", 15) + "04" + Block.Repeat("21", 15),
                bll.GetObject, bll.GetDataFromObject, bll.WriteToVectorInfo_5_12, bll.GetVector_5_12);
            // manpik of the second repetition comes from its leading 04.
            Assert.Equal(4, v.repeat[1].manpik);
            Assert.Equal(2, v.repeat[0].code_and_operation[1].operation);
        }

        [Fact]
        public void Vector_5_15()
        {
            // no_entries, filler, two repetitions of 28
            var bll = new BLL.Vector_5_15();
            // Two 28-character repetitions follow the count and blanks; card_type 2 comes from the
            // second one and m_num_payment_auth 12 from the first.
            var v = Block.RoundTrip("0002    " + "0010203040510121010101010100" + "0020304050600030101010101011",
                bll.GetObject, bll.GetDataFromObject, bll.WriteToVectorInfo_5_15, bll.GetVector_5_15);
            Assert.Equal(2, v.repeat[1].card_type);
            Assert.Equal(12, v.repeat[0].m_num_payment_auth);
        }

        [Fact]
        public void Vector_5_17()
        {
            // no_entries 3, filler 1, two ranges of 20
            string line = "002" + "0" + "45800000458099990741" + "53000000530199991262";
            var bll = new BLL.Vector_5_17();
            string Err;
            // The write and read that take no path use data/Vector17.txt relative to the working
            // directory, so that folder must exist first.
            Directory.CreateDirectory("data");
            // Without a path the write must produce data/Vector17.txt holding the line, and the
            // read without a path must give back the same line.
            Assert.True(bll.WriteToVectorInfo_5_17(bll.GetObject(line)));
            Assert.Equal(line, File.ReadAllText(Path.Combine("data", "Vector17.txt")).TrimEnd('\r', '\n'));
            Assert.Equal(line, bll.GetDataFromObject(bll.GetVector_5_17(out Err)));

            // The overloads that take a path are checked as well, through RoundTrip.
            var v = Block.RoundTrip(line, bll.GetObject, bll.GetDataFromObject, bll.WriteToVectorInfo_5_17, bll.GetVector_5_17);
            // Each 20-character range is an 8-digit from_prefix8 and an 8-digit to_prefix8
            // followed by two 2-digit fields; moadon_start 7 comes from the 07 in the first range.
            Assert.Equal("53019999", v.repeat[1].to_prefix8);
            Assert.Equal(7, v.repeat[0].moadon_start);
        }

        [Fact]
        public void Vector_5_18()
        {
            var bll = new BLL.Vector_5_18();
            // 5.18, like 5.4, 5.34 and 5.64, is a count, four blanks and 16-character names
            // returned with their padding.
            var v = Block.RoundTrip("0002    ISRACARD        DINERS          ", bll.GetObject, bll.GetDataFromObject, bll.WriteToVectorInfo_5_18, bll.GetVector_5_18);
            Assert.Equal("DINERS          ", v.repetitions[1]);
        }

        [Fact]
        public void Vector_5_31()
        {
            var bll = new BLL.Vector_5_31();
            var v = Block.RoundTrip("0002" + "0009" + "0010203040510121010101010100" + "0020304050600030101010101011",
                bll.GetObject, bll.GetDataFromObject, bll.WriteToVectorInfo_5_31, bll.GetVector_5_31);
            // Here the 4-digit generation 0009 gives brarotec_vec_gen 9, where 5.15 has blanks in
            // front of similar 28-character repetitions.
            Assert.Equal(9, v.brarotec_vec_gen);
            Assert.Equal(6, v.repeat[1].floor_no);
        }

        [Fact]
        public void Vector_5_34()
        {
            var bll = new BLL.Vector_5_34();
            var v = Block.RoundTrip("0002    FUEL CARD       GIFT CARD       ", bll.GetObject, bll.GetDataFromObject, bll.WriteToVectorInfo_5_34, bll.GetVector_5_34);
            Assert.Equal("GIFT CARD       ", v.repetitions[1]);
        }

        [Fact]
        public void Vector_5_41()
        {
            // manpik 2, then 50 card type definitions of 28
            var bll = new BLL.Vector_5_41();
            // Each repetition is a 2-digit manpik and 50 definitions of 28, 1402 characters, so
            // the record is 8 + 2 × 1402 = 2812 characters; the last definition, index 49, must
            // still give dcode 3.
            var v = Block.RoundTrip("0002" + "0004" + "01" + Block.Repeat("0010203040510121010101010ABC", 50) + "02" + Block.Repeat("0020304050600030101010101XYZ", 50),
                bll.GetObject, bll.GetDataFromObject, bll.WriteToVectorInfo_5_41, bll.GetVector_5_41);
            Assert.Equal(2, v.repeat[1].manpik);
            Assert.Equal(3, v.repeat[1].card_type_defs[49].dcode);
        }

        [Fact]
        public void Vector_5_44()
        {
            // manpik 2, then 38 card names of 16
            var bll = new BLL.Vector_5_44();
            // Each repetition is a 2-digit manpik and 38 names of 16, 610 characters; index 37 is
            // the last name.
            var v = Block.RoundTrip("0002    " + "01" + Block.Repeat("VISA GOLD       ", 38) + "02" + Block.Repeat("AMEX PLATINUM   ", 38),
                bll.GetObject, bll.GetDataFromObject, bll.WriteToVectorInfo_5_44, bll.GetVector_5_44);
            Assert.Equal(2, v.manpik_defs[1].manpik);
            Assert.Equal("AMEX PLATINUM   ", v.manpik_defs[1].card_name[37]);
        }

        [Fact]
        public void Vector_5_64()
        {
            var bll = new BLL.Vector_5_64();
            var v = Block.RoundTrip("0002    LEUMI CARD      CAL             ", bll.GetObject, bll.GetDataFromObject, bll.WriteToVectorInfo_5_64, bll.GetVector_5_64);
            Assert.Equal("CAL             ", v.repetitions[1]);
        }

        [Fact]
        public void Vector_5_80()
        {
            var bll = new BLL.Vector_5_80();
            // Each repetition is 8 characters; tran_type 5 comes from the second pair, 05, of the
            // second repetition.
            var v = Block.RoundTrip("0002    " + "01020300" + "04050600", bll.GetObject, bll.GetDataFromObject, bll.WriteToVectorInfo_5_80, bll.GetVector_5_80);
            Assert.Equal(5, v.repeat[1].tran_type);
        }

        [Fact]
        public void Vector_5_81()
        {
            var bll = new BLL.Vector_5_81();
            var v = Block.RoundTrip("0002    " + "01IPAY ONE        " + "02IPAY TWO        ", bll.GetObject, bll.GetDataFromObject, bll.WriteToVectorInfo_5_81, bll.GetVector_5_81);
            // Each 18-character repetition is a 2-digit code and 16 characters, of which ipay_name
            // takes only the first 10, so the name keeps two trailing spaces.
            Assert.Equal("IPAY TWO  ", v.repeat[1].ipay_name);
        }

        [Fact]
        public void Vector_5_82()
        {
            // manpik 2, then 3 version definitions of 28
            var bll = new BLL.Vector_5_82();
            // Each repetition holds three version definitions of 28; version is the leading 3
            // digits, 200, and iss_prop_3_len the 23 just before the final letter.
            var v = Block.RoundTrip("0002    " + "01" + Block.Repeat("100010203040506070809101112A", 3) + "02" + Block.Repeat("200121314151617181920212223B", 3),
                bll.GetObject, bll.GetDataFromObject, bll.WriteToVectorInfo_5_82, bll.GetVector_5_82);
            Assert.Equal(200, v.repetitions[1].version_defs[2].version);
            Assert.Equal(23, v.repetitions[1].version_defs[2].iss_prop_3_len);
        }

        [Fact]
        public void Vector_5_83()
        {
            var bll = new BLL.Vector_5_83();
            var v = Block.RoundTrip("0002    " + "01020708" + "03040912", bll.GetObject, bll.GetDataFromObject, bll.WriteToVectorInfo_5_83, bll.GetVector_5_83);
            // Each repetition has four 2-digit fields; From_pos is the third, 09 in the second
            // repetition.
            Assert.Equal(9, v.repetitions[1].From_pos);
        }

        [Fact]
        public void Vector_5_90()
        {
            // prefix from 6, to 6, digits 2, manpik 2, brand 2, method 1, method fields 5, filler 2
            var bll = new BLL.Vector_5_90();
            // The widths sum to 26 per repetition, so in the second one 530199 is the to-prefix
            // and 67890 the five method characters.
            var v = Block.RoundTrip("0002" + "0003" + "458000458099160102112345  " + "530000530199160203267890  ",
                bll.GetObject, bll.GetDataFromObject, bll.WriteToVectorInfo_5_90, bll.GetVector_5_90);
            Assert.Equal(530199, v.repetitions[1].card_prefix_to);
            Assert.Equal("67890", v.repetitions[1].method1_or_method2);
        }

        [Fact]
        public void Vector_5_91()
        {
            var bll = new BLL.Vector_5_91();
            var v = Block.RoundTrip("0002    " + "01SOLEK ONE   " + "02SOLEK TWO   ", bll.GetObject, bll.GetDataFromObject, bll.WriteToVectorInfo_5_91, bll.GetVector_5_91);
            // With Latin names the 12-character solek_name passes through untouched, unlike the
            // Hebrew cases in RulesTests.
            Assert.Equal("SOLEK TWO   ", v.repeat[1].solek_name);
        }

        [Fact]
        public void Vector_5_92()
        {
            var bll = new BLL.Vector_5_92();
            var v = Block.RoundTrip("0002    " + "01BRAND ONE             " + "02BRAND TWO             ", bll.GetObject, bll.GetDataFromObject, bll.WriteToVectorInfo_5_92, bll.GetVector_5_92);
            Assert.Equal(2, v.repeat[1].brand);
        }

        [Fact]
        public void Vector_5_93()
        {
            var bll = new BLL.Vector_5_93();
            var v = Block.RoundTrip("0002    " + "01MANPIK ONE  1   " + "02MANPIK TWO  0   ", bll.GetObject, bll.GetDataFromObject, bll.WriteToVectorInfo_5_93, bll.GetVector_5_93);
            // use_tkefim is the 1 after the name in the first repetition; the second repetition
            // has 0 in that place.
            Assert.Equal(1, v.repeat[0].use_tkefim);
        }

        [Fact]
        public void Vector_5_97()
        {
            var bll = new BLL.Vector_5_97();
            var v = Block.RoundTrip("0002    " + "01RECEIPT HEADER ONE  " + "02RECEIPT HEADER TWO  ", bll.GetObject, bll.GetDataFromObject, bll.WriteToVectorInfo_5_97, bll.GetVector_5_97);
            // r_header keeps its trailing spaces as stored.
            Assert.Equal("RECEIPT HEADER TWO  ", v.repeat[1].r_header);
        }
    }
}
