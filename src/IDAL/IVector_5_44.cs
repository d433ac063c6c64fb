/*
 * Reads and writes a VectorInfo_5_44 with an optional FP; GetObject and GetDataFromObject convert
 * it from and to a string.
 */
using Model;

namespace IDAL
{
    public interface IVector_5_44
    {
        VectorInfo_5_44 GetVector_5_44(out string Err, string FP = null);
        bool WriteToVectorInfo_5_44(VectorInfo_5_44 V44, string FP = null);


        VectorInfo_5_44 GetObject(string DATA, bool IS_TANDEM = false);


        string GetDataFromObject(VectorInfo_5_44 d);
    }
}
