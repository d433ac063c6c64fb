/*
 * Reads and writes a VectorInfo_5_81 with an optional FP; GetObject and GetDataFromObject convert
 * it from and to a string.
 */
using Model;

namespace IDAL
{
    public interface IVector_5_81
    {
        VectorInfo_5_81 GetVector_5_81(out string Err, string FP = null);
        bool WriteToVectorInfo_5_81(VectorInfo_5_81 V81, string FP = null);


        VectorInfo_5_81 GetObject(string DATA, bool IS_TANDEM = false);


        string GetDataFromObject(VectorInfo_5_81 d);
    }
}
