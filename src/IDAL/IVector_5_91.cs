/*
 * Reads and writes a VectorInfo_5_91 with an optional FP; GetObject and GetDataFromObject convert
 * it from and to a string.
 */
using Model;

namespace IDAL
{
    public interface IVector_5_91
    {
        VectorInfo_5_91 GetVector_5_91(out string Err, string FP = null);
        bool WriteToVectorInfo_5_91(VectorInfo_5_91 V91, string FP = null);


        VectorInfo_5_91 GetObject(string DATA, bool IS_TANDEM = false);

        string GetDataFromObject(VectorInfo_5_91 d);
    }
}
