/*
 * Reads and writes a ParamSolekManpikInfo with an optional FP; GetObject builds one from a string
 * and GetDataFromObject turns it back.
 */
using Model;

namespace IDAL
{
    public interface IParamSolekManpik
    {
        ParamSolekManpikInfo GetParamSolekManpik(out string Err, string FP = null);
        bool WriteChangesToParamSolekManpik(ParamSolekManpikInfo paramSolekManpik, string FP = null);


        ParamSolekManpikInfo GetObject(string DATA, bool IS_TANDEM = false);

        string GetDataFromObject(ParamSolekManpikInfo d);
    }
}
