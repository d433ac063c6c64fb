/*
 * Reads and writes a VectorInfo_5_64 with an optional FP; GetObject and GetDataFromObject convert
 * it from and to a string.
 */
using Model;

namespace IDAL
{
    public interface IVector_5_64
    {
        VectorInfo_5_64 GetVector_5_64(out string Err, string FP = null);
        bool WriteToVectorInfo_5_64(VectorInfo_5_64 V64, string FP = null);


        VectorInfo_5_64 GetObject(string DATA, bool IS_TANDEM = false);


        string GetDataFromObject(VectorInfo_5_64 d);
    }
}
