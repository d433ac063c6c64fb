/*
 * Reads and writes a TecrotShitaOneInfo_4_3 with an optional FP; GetObject builds one from a
 * string and GetDataFromObject turns it back.
 */
using Model;

namespace IDAL
{
    public interface ITecrotShitaOne
    {
        TecrotShitaOneInfo_4_3 GetTecrotShitaOne(out string Err, string FP = null);
        bool WriteToTecrotShitaOne(TecrotShitaOneInfo_4_3 T_ONE, string FP = null);


        TecrotShitaOneInfo_4_3 GetObject(string DATA, bool IS_TANDEM = false);

        string GetDataFromObject(TecrotShitaOneInfo_4_3 d);
    }
}
