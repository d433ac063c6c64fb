/*
 * Reads and writes a TkefimIsraInfo_6_1 with an optional FP; GetObject parses a string and
 * GetDataFromObject reverses it.
 */
using Model;

namespace IDAL
{
    public interface ITkefimIsra_6_1
    {
        TkefimIsraInfo_6_1 GetTkefimIsra(out string Err, string FP = null);
        bool WriteTkefimIsra(TkefimIsraInfo_6_1 TII, string FP = null);


        TkefimIsraInfo_6_1 GetObject(string DATA, bool IS_TANDEM = false);

        string GetDataFromObject(TkefimIsraInfo_6_1 d);
    }
}
