/*
 * Reads and writes a StartInfo; GetObject takes only a string, with no IS_TANDEM flag, unlike its
 * siblings.
 */
using ModelInsideData;

namespace IDAL
{
    public interface IStart
    {
        StartInfo GetStartInfo(out string Err, string FP = null);
        bool WriteToStartInfo(StartInfo StI, string FP = null);

        
        StartInfo GetObject(string DATA);

        string GetDataFromObject(StartInfo d);
    }
}
