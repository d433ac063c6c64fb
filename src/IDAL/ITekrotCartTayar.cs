/*
 * Reads and writes a TekrotCartTayarInfo_4_4 with an optional FP; GetObject builds one from a
 * string and GetDataFromObject turns it back.
 */
using Model;

namespace IDAL
{
    public interface ITekrotCartTayar
    {
        TekrotCartTayarInfo_4_4 GetTekrotCartTayar(out string Err, string FP = null);
        bool WriteToTekrotCartTayar(TekrotCartTayarInfo_4_4 T_TAYAR, string FP = null);


        TekrotCartTayarInfo_4_4 GetObject(string DATA, bool IS_TANDEM = false);

        string GetDataFromObject(TekrotCartTayarInfo_4_4 d);
    }
}
