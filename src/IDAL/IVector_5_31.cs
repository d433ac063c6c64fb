/*
 * Reads and writes a VectorInfo_5_31 with an optional FP; GetObject and GetDataFromObject convert
 * it from and to a string.
 */
using Model;

namespace IDAL
{
    public interface IVector_5_31
    {
        VectorInfo_5_31 GetVector_5_31(out string Err, string FP = null);
        bool WriteToVectorInfo_5_31(VectorInfo_5_31 V31, string FP = null);


        VectorInfo_5_31 GetObject(string DATA, bool IS_TANDEM = false);


        string GetDataFromObject(VectorInfo_5_31 d);
    }
}
