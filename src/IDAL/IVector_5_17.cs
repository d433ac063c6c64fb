/*
 * Contract for the Vector 5.17 block: file read and write with an optional path FP, and
 * record-string conversion.
 */
using Model;

namespace IDAL
{
    public interface IVector_5_17
    {
        VectorInfo_5_17 GetVector_5_17(out string Err, string FP = null);
        bool WriteToVectorInfo_5_17(VectorInfo_5_17 V17, string FP = null);


        VectorInfo_5_17 GetObject(string DATA, bool IS_TANDEM = false);


        string GetDataFromObject(VectorInfo_5_17 d);
    }
}
