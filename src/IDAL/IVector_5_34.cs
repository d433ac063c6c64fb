/*
 * Reads and writes a VectorInfo_5_34 with an optional FP; GetObject and GetDataFromObject convert
 * it from and to a string.
 */
using Model;

namespace IDAL
{
    public interface IVector_5_34
    {
        VectorInfo_5_34 GetVector_5_34(out string Err, string FP = null);
        bool WriteToVectorInfo_5_34(VectorInfo_5_34 V34, string FP = null);


        VectorInfo_5_34 GetObject(string DATA, bool IS_TANDEM = false);


        string GetDataFromObject(VectorInfo_5_34 d);
    }
}
