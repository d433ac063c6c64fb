/*
 * Passes the DynamicMishudarMasofInfo record between callers and a shared data-access object. It
 * reads the record with an error message, writes it back, and parses or produces its string form.
 * Null records and blank strings are answered here without a data-layer call.
 */
using System;
using DALFactory;
using Model;
namespace BLL
{
    public class DynamicMishudarMasof
    {
        /// <summary>
        /// Created once per type by the factory and shared by every instance.
        /// </summary>
        private static readonly IDAL.IDynamicMishudarMasof dal = DataAccess.CreateDynamicMishudarMasofInstance();

        public DynamicMishudarMasofInfo GetDynamicMishudarMasof(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetDynamicMishudarMasof(out Err, FP);
        }

        public bool WriteChangesToMishudarMasof(DynamicMishudarMasofInfo D_MASOF, string FP = null)
        {
            if (D_MASOF == null) return false;
            return dal.WriteChangesToMishudarMasof(D_MASOF, FP);
        }
        /// <summary>
        /// DATA of "" or "  " returns null, just as null does. IS_TANDEM defaults to false and is
        /// passed on unchanged.
        /// </summary>
        public DynamicMishudarMasofInfo GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (String.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(DynamicMishudarMasofInfo d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
