/*
 * Forwards the ParamSolekManpikInfo record's read, write and string conversions to one shared
 * data-access object created by the factory. Each method first screens out null objects or null,
 * empty and whitespace strings.
 */
using System;
namespace BLL
{
    /// <summary>
    /// Parammamms יישומי פרמטרים  ארנק מנפיק
    /// </summary>
    public class ParamSolekManpik
    {
        private static readonly IDAL.IParamSolekManpik dal = DALFactory.DataAccess.CreateParamSolekManpikInstance();
        /// <summary>
        /// Err starts as "" and is then set through the data layer's out argument. FP defaults to
        /// null and is passed through unchanged.
        /// </summary>
        public Model.ParamSolekManpikInfo GetParamSolekManpik(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetParamSolekManpik(out Err, FP);
        }

        public bool WriteChangesToParamSolekManpik(Model.ParamSolekManpikInfo paramSolekManpik, string FP = null)
        {
            if (paramSolekManpik == null) return false;
            return dal.WriteChangesToParamSolekManpik(paramSolekManpik, FP);
        }
        public Model.ParamSolekManpikInfo GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (String.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(Model.ParamSolekManpikInfo d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
