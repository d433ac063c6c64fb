/*
 * Forwards reading, writing and string conversion of ParammSolekCartTayarInfo to a shared
 * data-access object. The public method names say ParamSolekManpikTayar, but they call the data
 * layer's ParammSolekCartTayar methods.
 */
using System;
namespace BLL
{
    /// <summary>
    /// Parammamms יישומי פרמטרים  ארנק תייר
    /// </summary>
    public class ParammSolekCartTayar
    {
        /// <summary>
        /// Created once per type by the factory, so all instances share it.
        /// </summary>
        private static readonly IDAL.IParammSolekCartTayar dal = DALFactory.DataAccess.CreateParammSolekCartTayarInstance();

        public Model.ParammSolekCartTayarInfo GetParamSolekManpikTayar(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetParammSolekCartTayar(out Err, FP);
        }

        public bool WriteChangesToParamSolekManpikTayar(Model.ParammSolekCartTayarInfo paramTayar, string FP = null)
        {
            // A null record returns false without calling the data layer.
            if (paramTayar == null) return false;
            return dal.WriteParammSolekCartTayar(paramTayar, FP);
        }
        public Model.ParammSolekCartTayarInfo GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (String.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(Model.ParammSolekCartTayarInfo d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
