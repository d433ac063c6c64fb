/*
 * Reads and writes a VectorInfo_5_18 with an optional FP; GetObject and GetDataFromObject convert
 * it from and to a string.
 */
using Model;

namespace IDAL
{
    public interface IVector_5_18
    {
        VectorInfo_5_18 GetVector_5_18(out string Err, string FP = null);
        bool WriteToVectorInfo_5_18(VectorInfo_5_18 V18, string FP = null);


        VectorInfo_5_18 GetObject(string DATA, bool IS_TANDEM = false);


        string GetDataFromObject(VectorInfo_5_18 d);
    }
}
