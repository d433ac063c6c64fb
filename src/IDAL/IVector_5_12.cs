/*
 * Reads and writes a VectorInfo_5_12 with an optional FP; GetObject and GetDataFromObject convert
 * it from and to a string.
 */
using Model;

namespace IDAL
{
    public interface IVector_5_12
    {
        VectorInfo_5_12 GetVector_5_12(out string Err, string FP = null);
        bool WriteToVectorInfo_5_12(VectorInfo_5_12 V12, string FP = null);


        VectorInfo_5_12 GetObject(string DATA, bool IS_TANDEM = false);


        string GetDataFromObject(VectorInfo_5_12 d);
    }
}
