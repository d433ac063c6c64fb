/*
 * Forwards VectorInfo_5_15 reads, writes and string/object conversion to a shared data-access
 * object. Null objects and null, empty or whitespace strings are screened out before each call.
 */
using System;
namespace BLL
{
    /// <summary>
    /// #######   בלוק 5/15   #######
    /// </summary>
    public class Vector_5_15
    {
        /// <summary>
        /// Built once by CreateVector15 and shared by all instances.
        /// </summary>
        private static readonly IDAL.IVector_5_15 dal = DALFactory.DataAccess.CreateVector15();
        public Model.VectorInfo_5_15 GetVector_5_15(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetVector_5_15(out Err, FP);
        }
        public bool WriteToVectorInfo_5_15(Model.VectorInfo_5_15 V15, string FP = null)
        {
            // A null V15 returns false.
            if (V15 == null) return false;
            return dal.WriteToVectorInfo_5_15(V15, FP);
        }
        public Model.VectorInfo_5_15 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (String.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(Model.VectorInfo_5_15 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
