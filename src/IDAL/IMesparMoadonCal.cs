/*
 * Reads and writes a MesparMoadonCalInfo_3_6_4 with an optional FP; GetObject parses one from a
 * string and GetDataFromObject reverses it.
 */
using Model;

namespace IDAL
{
    public interface IMesparMoadonCal
    {
        MesparMoadonCalInfo_3_6_4 GetMesparMoadonCal(out string Err, string FP = null);
        bool WriteToMesparMoadonCal(MesparMoadonCalInfo_3_6_4 m_cal, string FP = null);


        MesparMoadonCalInfo_3_6_4 GetObject(string DATA, bool IS_TANDEM = false);

        string GetDataFromObject(MesparMoadonCalInfo_3_6_4 d);
    }
}
