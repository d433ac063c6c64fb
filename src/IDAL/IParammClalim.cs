/*
 * Reads and writes a ParammClalimInfo with an optional FP; GetObject parses a string and
 * GetDataFromObject reverses it.
 */
using Model;

namespace IDAL
{
    public interface IParammClalim
    {
        ParammClalimInfo GetParammClalim(out string Err, string FP = null);
        bool WriteParammClalim(ParammClalimInfo param, string FP = null);


        ParammClalimInfo GetObject(string DATA, bool IS_TANDEM = false);
        string GetDataFromObject(ParammClalimInfo d);
    }
}
