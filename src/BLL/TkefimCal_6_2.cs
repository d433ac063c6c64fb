/*
 * Forwards read, write and string conversion of TkefimCalInfo_6_2 to one shared data-access
 * object. It returns false or null for null records and for null, empty or whitespace strings.
 */
using System;
namespace BLL
{
    /// <summary>
    /// בלוק 6'2
    /// </summary>
    public class TkefimCal_6_2
    {
        /// <summary>
        /// Shared by all instances.
        /// </summary>
        private static readonly IDAL.ITkefimCal_6_2 dal = DALFactory.DataAccess.CreateTkefimCal_6_2();
        public Model.TkefimCalInfo_6_2 GetTkefimCal(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetTkefimCal(out Err, FP);
        }
        /// <summary>
        /// The write result comes from the data layer, or is false when TCI is null.
        /// </summary>
        public bool WriteTkefimCal(Model.TkefimCalInfo_6_2 TCI, string FP = null)
        {
            if (TCI == null) return false;
            return dal.WriteTkefimCal(TCI, FP);
        }
        public Model.TkefimCalInfo_6_2 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (String.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(Model.TkefimCalInfo_6_2 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
