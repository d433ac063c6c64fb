/*
 * Forwards read, write and string/object conversion of ParammClalimInfo to a shared data-access
 * object. It returns false or null itself for null records and blank strings.
 */
using System;
namespace BLL
{
    /// <summary>
    /// Parammamms פרמטרים יישומי - כלאיים
    /// </summary>
    public class ParammClalim
    {
        /// <summary>
        /// Built once by the factory and shared by all instances.
        /// </summary>
        private static readonly IDAL.IParammClalim dal = DALFactory.DataAccess.CreateParammClalimInstance();
        public Model.ParammClalimInfo GetParammClalim(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetParammClalim(out Err, FP);
        }
        public bool WriteParammClalim(Model.ParammClalimInfo param, string FP = null)
        {
            if (param == null) return false;
            return dal.WriteParammClalim(param, FP);
        }
        /// <summary>
        /// For example, DATA of " " returns null without reaching the data layer. IS_TANDEM is
        /// forwarded as given.
        /// </summary>
        public Model.ParammClalimInfo GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (String.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(Model.ParammClalimInfo d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
