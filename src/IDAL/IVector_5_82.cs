/*
 * Reads and writes a VectorInfo_5_82 with an optional FP; GetObject and GetDataFromObject convert
 * it from and to a string.
 */
using Model;

namespace IDAL
{
    public interface IVector_5_82
    {
        VectorInfo_5_82 GetVector_5_82(out string Err, string FP = null);
        bool WriteToVectorInfo_5_82(VectorInfo_5_82 V82, string FP = null);


        VectorInfo_5_82 GetObject(string DATA, bool IS_TANDEM = false);

        string GetDataFromObject(VectorInfo_5_82 d);
    }
}
