/*
 * Reads and writes a VectorInfo_5_15 with an optional FP; GetObject and GetDataFromObject convert
 * it from and to a string.
 */
using Model;

namespace IDAL
{
    public interface IVector_5_15
    {
        VectorInfo_5_15 GetVector_5_15(out string Err, string FP = null);
        bool WriteToVectorInfo_5_15(VectorInfo_5_15 V15, string FP = null);


        VectorInfo_5_15 GetObject(string DATA, bool IS_TANDEM = false);


        string GetDataFromObject(VectorInfo_5_15 d);
    }
}
