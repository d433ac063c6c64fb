/*
 * Reads and writes a ParammSolekCartTayarInfo with an optional FP; GetObject builds one from a
 * string, and GetDataFromObject turns it back.
 */
using Model;

namespace IDAL
{
    public interface IParammSolekCartTayar
    {
        ParammSolekCartTayarInfo GetParammSolekCartTayar(out string Err, string FP = null);
        bool WriteParammSolekCartTayar(ParammSolekCartTayarInfo tayar, string FP = null);


        ParammSolekCartTayarInfo GetObject(string DATA, bool IS_TANDEM = false);

        string GetDataFromObject(ParammSolekCartTayarInfo d);
    }
}
