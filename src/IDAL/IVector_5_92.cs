/*
 * Reads and writes a VectorInfo_5_92 with an optional FP; GetObject and GetDataFromObject convert
 * it from and to a string.
 */
using Model;

namespace IDAL
{
    public interface IVector_5_92
    {
        VectorInfo_5_92 GetVector_5_92(out string Err, string FP = null);
        bool WriteToVectorInfo_5_92(VectorInfo_5_92 V92, string FP = null);


        VectorInfo_5_92 GetObject(string DATA, bool IS_TANDEM = false);

        string GetDataFromObject(VectorInfo_5_92 d);
    }
}
