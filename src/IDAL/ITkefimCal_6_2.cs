/*
 * Reads and writes a TkefimCalInfo_6_2 with an optional FP; GetObject parses a string and
 * GetDataFromObject reverses it.
 */
using Model;

namespace IDAL
{
    public interface ITkefimCal_6_2
    {
        TkefimCalInfo_6_2 GetTkefimCal(out string Err, string FP = null);
        bool WriteTkefimCal(TkefimCalInfo_6_2 TCI, string FP = null);


        TkefimCalInfo_6_2 GetObject(string DATA, bool IS_TANDEM = false);

        string GetDataFromObject(TkefimCalInfo_6_2 d);
    }
}
