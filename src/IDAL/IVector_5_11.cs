/*
 * Reads and writes a VectorInfo_5_11 with an optional FP; GetObject and GetDataFromObject convert
 * it from and to a string.
 */
using Model;

namespace IDAL
{
    public interface IVector_5_11
    {
        VectorInfo_5_11 GetVector_5_11(out string Err, string FP = null);
        bool WriteToVectorInfo_5_11(VectorInfo_5_11 V11, string FP = null);


        VectorInfo_5_11 GetObject(string DATA, bool IS_TANDEM = false);

        string GetDataFromObject(VectorInfo_5_11 d);
    }
}
