/*
 * Reads and writes a VectorInfo1 chosen by an int vector; GetObject and GetDataFromObject convert
 * it from and to a string.
 */
using Model;

namespace IDAL
{
    public interface IVector1
    {
        VectorInfo1 GetVector1(int vector, out string Err, string FP = null);
        bool WriteToVector1(VectorInfo1 V1, int vector, string FP = null);


        VectorInfo1 GetObject(string DATA, bool IS_TANDEM = false);

        string GetDataFromObject(VectorInfo1 d);
    }
}
