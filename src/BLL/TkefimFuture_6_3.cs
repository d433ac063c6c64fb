/*
 * Forwards TkefimFutureInfo_6_3 reading, writing and string conversion to a shared data-access
 * object. Null and blank input is answered here as false or null.
 */
using System;
namespace BLL
{
    public class TkefimFuture_6_3
    {
        /// <summary>
        /// Made once by the factory when the type initializes; every instance uses it.
        /// </summary>
        private static readonly IDAL.ITkefimFuture_6_3 dal = DALFactory.DataAccess.CreateTkefimFuture_6_3();
        public Model.TkefimFutureInfo_6_3 GetTkefimFuture(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetTkefimFuture(out Err, FP);
        }
        public bool WriteTkefimFuture(Model.TkefimFutureInfo_6_3 TFI, string FP = null)
        {
            if (TFI == null) return false;
            return dal.WriteTkefimFuture(TFI, FP);
        }
        /// <summary>
        /// IS_TANDEM defaults to false. Blank DATA returns null.
        /// </summary>
        public Model.TkefimFutureInfo_6_3 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (String.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(Model.TkefimFutureInfo_6_3 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
