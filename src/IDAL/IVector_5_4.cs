/*
 * Reads and writes a VectorInfo_5_4 with an optional FP; GetObject and GetDataFromObject convert
 * it from and to a string.
 */
using Model;

namespace IDAL
{
    public interface IVector_5_4
    {
        VectorInfo_5_4 GetVector_5_4(out string Err, string FP = null);
        bool WriteToVector_5_4(VectorInfo_5_4 V4, string FP = null);


        VectorInfo_5_4 GetObject(string DATA, bool IS_TANDEM = false);


        string GetDataFromObject(VectorInfo_5_4 d);
    }
}
