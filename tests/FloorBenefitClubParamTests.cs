/*
 * Round-trips one sample line per floor, benefit, club, parameter and masof block through its BLL
 * class with Block.RoundTrip, then checks fields parsed from known positions. The sample entries
 * differ, so the index 1 assertions really read the second entry. Where a block has a write
 * without FP, the DALFactory object is cast to its FileReadWriterDAL class to reach that method
 * and check that it creates the settings' file.
 */
using System;
using DALFactory;
using Model;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The floor (4.x), benefit (6.x), club (3.6.x), parameter and masof blocks through their BLL classes
    /// </summary>
    public class FloorBenefitClubParamTests
    {
        [Fact]
        public void TecrotCartPL_4_1()
        {
            // date, floor_method, no_entries; each entry: manpik, brand, filler, cnp_percent, 5 floors, 40 floor pairs, filler2
            string entry1 = "01" + "02" + "A" + "15" + "000100000200000300000400000500" + Block.Repeat("001000002000", 40) + "FILLER2FILLER";
            // Entry two differs in every number, so the assertions on floor_defs[1] can only pass
            // if the second entry was parsed.
            string entry2 = "03" + "04" + "B" + "20" + "000600000700000800000900001000" + Block.Repeat("003000004000", 40) + "FILLER2FILLER";
            var bll = new BLL.TecrotCartPL();
            var v = Block.RoundTrip("20261210" + "1" + "002" + entry1 + entry2, bll.GetObject, bll.GetDataFromObject, bll.WriteToTecrotCartPL, bll.GetTecrotCartPL);
            // The first eight characters of the line parse as a yyyyMMdd date.
            Assert.Equal(new DateTime(2026, 12, 10), v.floor_PL_date);
            // Each repeated pair is two six-digit fields. The 40th pair of entry two,
            // 003000004000, gives refund_floor 4000 from its second half.
            Assert.Equal(4000, v.floor_defs[1].shekel_floor[39].refund_floor);
            // The cast reaches WriteToTecrotCartPL1, which takes no FP, to check that it creates
            // the file named by the TekrotCartPL setting.
            Block.LegacyWriteCreatesTheFile("TekrotCartPL", () => ((FileReadWriterDAL.TecrotCartPL)DataAccess.CreateTecrotCartPL()).WriteToTecrotCartPL1(v));
        }

        [Fact]
        public void TecrotShitaZero_4_2()
        {
            // date, no_entries, filler; each entry: manpik, brand, 9 floors, filler
            var bll = new BLL.TecrotShitaZero();
            // 002 is the entry count and F the filler; each entry has nine six-digit floors.
            var v = Block.RoundTrip("20261211" + "002" + "F" + "0102" + Block.Repeat("000100", 9) + "FILLER" + "0304" + Block.Repeat("000200", 9) + "FILLER",
                bll.GetObject, bll.GetDataFromObject, bll.WriteToTecrotShitaZero, bll.GetTecrotShitaZero);
            // Entry two repeats 000200, so its debit_imm_offline_floor reads 200.
            Assert.Equal(200, v.local_floors[1].debit_imm_offline_floor);
            Block.LegacyWriteCreatesTheFile("TecrotShitaZero", () => ((FileReadWriterDAL.TecrotShitaZero)DataAccess.CreateTecrotShitaZero()).WriteToTecrotShitaZero1(v));
        }

        [Fact]
        public void TecrotShitaOne_4_3()
        {
            // each entry: manpik, brand, cnp_percent, 5 floors, 10 floor pairs
            var bll = new BLL.TecrotShitaOne();
            // In 030420 the last two digits are cnp_percent, which gives 20 for entry two.
            var v = Block.RoundTrip("20261212" + "002" + "F" + "010215" + Block.Repeat("000100", 5) + Block.Repeat("001000002000", 10) + "030420" + Block.Repeat("000300", 5) + Block.Repeat("003000004000", 10),
                bll.GetObject, bll.GetDataFromObject, bll.WriteToTecrotShitaOne, bll.GetTecrotShitaOne);
            Assert.Equal(20, v.local_floorsTSO[1].cnp_percent);
            // The tenth pair of entry two is 003000004000, and floor takes its first half, 3000.
            Assert.Equal(3000, v.local_floorsTSO[1].shekel_floorTSO[9].floor);
            Block.LegacyWriteCreatesTheFile("TecrotShitaOne", () => ((FileReadWriterDAL.TecrotShitaOne)DataAccess.CreateTecrotShitaOne()).WriteToTecrotShitaOne1(v));
        }

        [Fact]
        public void TekrotCartTayar_4_4()
        {
            // each entry: brand, 9 floors, filler 24
            var bll = new BLL.TekrotCartTayar();
            // Six repeats of FILL make the 24-character filler that closes each entry.
            var v = Block.RoundTrip("20261213" + "002" + "F" + "01" + Block.Repeat("000100", 9) + Block.Repeat("FILL", 6) + "02" + Block.Repeat("000200", 9) + Block.Repeat("FILL", 6),
                bll.GetObject, bll.GetDataFromObject, bll.WriteToTekrotCartTayar, bll.GetTekrotCartTayar);
            Assert.Equal(new DateTime(2026, 12, 13), v.floor_tourist_date);
            // delek_floor comes from the 000200 floors of entry two.
            Assert.Equal(200, v.tourist_floors[1].delek_floor);
            Block.LegacyWriteCreatesTheFile("TekrotCartTayar", () => ((FileReadWriterDAL.TekrotCartTayar)DataAccess.CreateTekrotCartTayar()).WriteToTekrotCartTayar1(v));
        }

        [Fact]
        public void TkefimIsra_6_1()
        {
            var bll = new BLL.TkefimIsra_6_1();
            // Each entry is nine characters; the test checks card_type of entry two and
            // mragil_auth of entry one.
            var v = Block.RoundTrip("20270101" + "002" + "F" + "001101ABC" + "002010XYZ", bll.GetObject, bll.GetDataFromObject, bll.WriteTkefimIsra, bll.GetTkefimIsra);
            Assert.Equal(2, v.repetition[1].card_type);
            Assert.Equal(1, v.repetition[0].mragil_auth);
        }

        [Fact]
        public void TkefimCal_6_2()
        {
            var bll = new BLL.TkefimCal_6_2();
            // Each entry here is six characters: 0011AB and 0020XY.
            var v = Block.RoundTrip("20270102" + "002" + "F" + "0011AB" + "0020XY", bll.GetObject, bll.GetDataFromObject, bll.WriteTkefimCal, bll.GetTkefimCal);
            Assert.Equal(1, v.repetition[0].not_open_for_trans);
        }

        [Fact]
        public void TkefimFuture_6_3()
        {
            // no_manpik; each manpik: manpik, num_card_types, filler, then its card types
            var bll = new BLL.TkefimFuture_6_3();
            // The counts are nested: 02 manpik groups, where 03002A declares two card types that
            // follow and 04001B declares one.
            var v = Block.RoundTrip("20270103" + "02" + "03002A" + "0011" + "0020" + "04001B" + "0031",
                bll.GetObject, bll.GetDataFromObject, bll.WriteTkefimFuture, bll.GetTkefimFuture);
            // The 002 in 03002A sets the length of the first group's repetition array.
            Assert.Equal(2, v.details[0].repetition.Length);
            // 0031 is the only card type of group two; card_type reads its first three digits as
            // 3.
            Assert.Equal(3, v.details[1].repetition[0].card_type);
        }

        [Fact]
        public void MuadonSellelix_3_6_1()
        {
            var bll = new BLL.MuadonSellelix();
            // Each range is two four-digit fields, so 20002999 ends at 2999.
            var v = Block.RoundTrip("20270104" + "002" + "F" + "10001999" + "20002999", bll.GetObject, bll.GetDataFromObject, bll.WriteChangesToMuadonSellelix, bll.GetMuadonSellelix);
            Assert.Equal(2999, v.ARR_M_SELLELIX[1].club_group_end);
            Block.LegacyWriteCreatesTheFile("MuadonSellelix", () => ((FileReadWriterDAL.MuadonSellelix)DataAccess.CreateMuadonSellelixInstance()).WriteMuadonSellelix1(v));
        }

        [Fact]
        public void MoadonBrarotecCard_3_6_3()
        {
            var bll = new BLL.MoadonBrarotecCard();
            // Here each bound is six digits, so 200000299999 starts at 200000.
            var v = Block.RoundTrip("20270105" + "002" + "F" + "100000199999" + "200000299999", bll.GetObject, bll.GetDataFromObject, bll.WriteMoadonBrarotecCard, bll.GetMoadonBrarotecCard);
            Assert.Equal(200000, v.ARR_M_BRAROTEC[1].club_group_start);
            Block.LegacyWriteCreatesTheFile("MuadonBrarotecCard", () => ((FileReadWriterDAL.MoadonBrarotecCard)DataAccess.CreateMoadonBrarotecCard()).WriteMoadonBrarotecCard1(v));
        }

        [Fact]
        public void MesparMoadonCal_3_6_4()
        {
            var bll = new BLL.MesparMoadonCal();
            var v = Block.RoundTrip("20270106" + "002" + "F" + "300000399999" + "400000499999", bll.GetObject, bll.GetDataFromObject, bll.WriteToMesparMoadonCal, bll.GetMesparMoadonCal);
            Assert.Equal(499999, v.ARR_M_CAL[1].club_group_end);
        }

        [Fact]
        public void ParamSolekManpik()
        {
            // manpik, brand, solek ... gift_list_def 5 x 7 ... ipay_defs 10 x 4 ... filler4
            string entry = "01" + "02" + "03" + "1" + "0" + "1234567" + "BEZEQ     " + "1" + "0500" + "1" + "0" + "1" + "1" + "0" + "1" + "F1"
                + "1" + "0" + "1" + "0" + "1" + "CODES0000012" + "1" + "F" + "1" + "1" + "F" + "2"
                + "GIFT001GIFT002GIFT003GIFT004GIFT005" + "1" + "0" + "1" + "0" + "1" + "03" + "12" + "000000010000" + "1" + "0" + "036" + "1" + "1" + "0" + "1" + "1" + "0100" + "0" + "01" + "F3F"
                + Block.Repeat("0110", 10) + "1" + "0" + "0300" + "FILLER4FF";
            // The second entry is the first with the telephone company replaced, so only that
            // field tells them apart.
            var bll = new BLL.ParamSolekManpik();
            var v = Block.RoundTrip("20270107" + "002" + "F" + entry + entry.Replace("BEZEQ     ", "PARTNER   "),
                bll.GetObject, bll.GetDataFromObject, bll.WriteChangesToParamSolekManpik, bll.GetParamSolekManpik);
            Assert.Equal("PARTNER   ", v.parmData[1].telephon_company);
            Assert.Equal("GIFT005", v.parmData[0].gift_list_def[4]);
            // 000000010000 is a twelve-digit min_amount of 10000, and 0300 near the end gives
            // contactless_min_receipt_sum 300.
            Assert.Equal(10000, v.parmData[0].min_amount);
            Assert.Equal(300, v.parmData[1].contactless_min_receipt_sum);

            // a change in small_amount_inq alone is a change to write
            string file = System.IO.Path.Combine(TempFolder.Create(), "params.txt");
            // Writing first to a fresh file leaves an existing file with the old value for the
            // second write to meet.
            Assert.True(bll.WriteChangesToParamSolekManpik(v, file));
            v.parmData[0].small_amount_inq = 1;
            Assert.True(bll.WriteChangesToParamSolekManpik(v, file));
            string Err;
            // Reading the file back proves the change reached it, not merely that the write
            // returned true.
            Assert.Equal(1, bll.GetParamSolekManpik(out Err, file).parmData[0].small_amount_inq);
        }

        [Fact]
        public void ParammSolekCartTayar()
        {
            string entry = "02" + "03" + "1" + "0" + "1234567" + "BEZEQ     " + "1" + "0500" + "1" + "0" + "1" + "1" + "0" + "1" + "F1"
                + "1" + "0" + "1" + "0" + "F" + "1" + "F" + "2" + "1" + "0" + "1" + "03" + "12" + "000000010000" + "1" + "0" + "036" + "1" + "1" + "0" + "1" + "0100" + "0" + "01" + "0300" + "FILLER4FF";
            var bll = new BLL.ParammSolekCartTayar();
            // Replacing 0500 gives the second entry a floor_limit of 700.
            var v = Block.RoundTrip("20270108" + "002" + "F" + entry + entry.Replace("0500", "0700"),
                bll.GetObject, bll.GetDataFromObject, bll.WriteChangesToParamSolekManpikTayar, bll.GetParamSolekManpikTayar);
            Assert.Equal(700, v.touristParams[1].floor_limit);
            // 036 is max_no_pay for entry one.
            Assert.Equal(36, v.touristParams[0].max_no_pay);
            Block.LegacyWriteCreatesTheFile("EVMTayar", () => ((FileReadWriterDAL.ParammSolekCartTayar)DataAccess.CreateParammSolekCartTayarInstance()).WriteParammSolekCartTayar1(v));
        }

        [Fact]
        public void ParammClalim()
        {
            // date, filler, pp_status, transmit time, attempts, wait, two telephone numbers, neg records ... terminal name ... filler2
            string line = "20270109" + "FILL" + "0000000001" + "23" + "30" + "3" + "05" + "003" + "1234567" + "004" + "7654321" + "001000" + "1" + "2" + "3" + "F1" + "1" + "2" + "0"
                + "TERMINAL ONE   " + "1" + "300" + "100" + "1" + "02" + "1" + "0" + Block.Repeat("F", 42);
            // A single fixed record with no entry count or filler flag, ending in 42 F characters.
            var bll = new BLL.ParammClalim();
            var v = Block.RoundTrip(line, bll.GetObject, bll.GetDataFromObject, bll.WriteParammClalim, bll.GetParammClalim);
            Assert.Equal("7654321", v.telephon_number_2);
            // 001000 after the second telephone number parses to 1000.
            Assert.Equal(1000, v.num_of_neg_records);
            Block.LegacyWriteCreatesTheFile("EVMParamClal", () => ((FileReadWriterDAL.ParammClalim)DataAccess.CreateParammClalimInstance()).WriteParammClalim1(v));
        }

        [Fact]
        public void DynamicMishudarMasof_WithDateAndTime()
        {
            // date, time, BlackListGen, start_work, USD_rate, Filler
            var bll = new BLL.DynamicMishudarMasof();
            // After the yyyyMMdd date comes the HHmmss time 134501, which GetDT joins into one
            // DateTime, and USD_rate 0365 is read as 365.
            var v = Block.RoundTrip("20261210" + "134501" + "0042" + "1" + "0365" + "FILLER     ", bll.GetObject, bll.GetDataFromObject, bll.WriteChangesToMishudarMasof, bll.GetDynamicMishudarMasof);
            Assert.Equal(new DateTime(2026, 12, 10, 13, 45, 1), v.GetDT());
            Assert.Equal(365, v.USD_rate);
        }
    }
}
