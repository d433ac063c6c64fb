/*
 * Reads and writes a VectorInfo_5_93 with an optional FP; GetObject and GetDataFromObject convert
 * it from and to a string.
 */
using Model;

namespace IDAL
{
    public interface IVector_5_93
    {
        VectorInfo_5_93 GetVector_5_93(out string Err, string FP = null);
        bool WriteToVectorInfo_5_93(VectorInfo_5_93 V93, string FP = null);


        VectorInfo_5_93 GetObject(string DATA, bool IS_TANDEM = false);

        string GetDataFromObject(VectorInfo_5_93 d);
    }
}
