/*
 * Reads and writes a MoadonBrarotecCardInfo_3_6_3 with an optional FP; GetObject builds one from a
 * string, and GetDataFromObject turns it back.
 */
using Model;

namespace IDAL
{
    public interface IMoadonBrarotecCard
    {
        MoadonBrarotecCardInfo_3_6_3 GetMoadonBrarotecCard(out string Err, string FP = null);
        bool WriteMoadonBrarotecCard(MoadonBrarotecCardInfo_3_6_3 m_brarotec, string FP = null);


        MoadonBrarotecCardInfo_3_6_3 GetObject(string DATA, bool IS_TANDEM = false);

        string GetDataFromObject(MoadonBrarotecCardInfo_3_6_3 d);
    }
}
