/*
 * Reads and writes a TecrotShitaZeroInfo_4_2 with an optional FP; GetObject builds one from a
 * string and GetDataFromObject turns it back.
 */
using Model;

namespace IDAL
{
    public interface ITecrotShitaZero
    {
        TecrotShitaZeroInfo_4_2 GetTecrotShitaZero(out string Err, string FP = null);
        bool WriteToTecrotShitaZero(TecrotShitaZeroInfo_4_2 t_zero, string FP = null);


        TecrotShitaZeroInfo_4_2 GetObject(string DATA, bool IS_TANDEM = false);

        string GetDataFromObject(TecrotShitaZeroInfo_4_2 d);
    }
}
