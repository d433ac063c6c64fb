/*
 * Reads and writes a VectorInfo_5_6 with an optional FP; GetObject and GetDataFromObject convert
 * it from and to a string.
 */
using Model;

namespace IDAL
{
    public interface IVector_5_6
    {
        VectorInfo_5_6 GetVector_5_6(out string Err, string FP = null);
        bool WriteToVectorInfo_5_6(VectorInfo_5_6 V6, string FP = null);


        VectorInfo_5_6 GetObject(string DATA, bool IS_TANDEM = false);


        string GetDataFromObject(VectorInfo_5_6 d);
    }
}
