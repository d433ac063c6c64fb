/*
 * Reads and writes a VectorInfo_5_83 with an optional FP; GetObject and GetDataFromObject convert
 * it from and to a string.
 */
using Model;

namespace IDAL
{
    public interface IVector_5_83
    {
        VectorInfo_5_83 GetVector_5_83(out string Err, string FP = null);
        bool WriteToVectorInfo_5_83(VectorInfo_5_83 V83, string FP = null);


        VectorInfo_5_83 GetObject(string DATA, bool IS_TANDEM = false);
        string GetDataFromObject(VectorInfo_5_83 d);
    }
}
