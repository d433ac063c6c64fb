/*
 * Loads, saves and converts JENRInfo to and from a string; unlike the sibling interfaces here, its
 * write also returns Err.
 */
using ModelInsideData;
namespace IDAL
{
    public interface IJENR
    {
        JENRInfo GetJENRInfo(out string Err, string FP = null);
        bool WriteChangesToJENRInfo(JENRInfo JNI, out string Err, string FP = null);
        JENRInfo GetObject(string DATA, bool IS_TANDEM = false);
        string GetDataFromObject(JENRInfo d);
    }
}
