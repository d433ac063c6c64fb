/*
 * Reads and writes a VectorInfo_5_41 with an optional FP; GetObject and GetDataFromObject convert
 * it from and to a string.
 */
using Model;

namespace IDAL
{
    public interface IVector_5_41
    {
        VectorInfo_5_41 GetVector_5_41(out string Err, string FP = null);
        bool WriteToVectorInfo_5_41(VectorInfo_5_41 V41, string FP = null);


        VectorInfo_5_41 GetObject(string DATA, bool IS_TANDEM = false);


        string GetDataFromObject(VectorInfo_5_41 d);
    }
}
