/*
 * Reads and writes a VectorInfo_5_90 with an optional FP; GetObject and GetDataFromObject convert
 * it from and to a string.
 */
using Model;

namespace IDAL
{
    public interface IVector_5_90
    {
        VectorInfo_5_90 GetVector_5_90(out string Err, string FP = null);
        bool WriteToVectorInfo_5_90(VectorInfo_5_90 V90, string FP = null);


        VectorInfo_5_90 GetObject(string DATA, bool IS_TANDEM = false);


        string GetDataFromObject(VectorInfo_5_90 d);
    }
}
