/*
 * Forwards VectorInfo_5_82 reading, writing and string conversion to a shared data-access object.
 * Null records get false or null in reply, and blank strings get null.
 */
using System;
namespace BLL
{
    /// <summary>
    /// בלוק 8 דרגות התאמות פרטיות של גרסאות עסקיות אחרות
    /// </summary>
    public class Vector_5_82
    {
        /// <summary>
        /// Created once by CreateVector82 and shared by every instance.
        /// </summary>
        private static readonly IDAL.IVector_5_82 dal = DALFactory.DataAccess.CreateVector82();
        public Model.VectorInfo_5_82 GetVector_5_82(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetVector_5_82(out Err, FP);
        }
        public bool WriteToVectorInfo_5_82(Model.VectorInfo_5_82 V82, string FP = null)
        {
            // A null V82 never reaches the data layer.
            if (V82 == null) return false;
            return dal.WriteToVectorInfo_5_82(V82, FP);
        }
        public Model.VectorInfo_5_82 GetObject(string DATA, bool IS_TANDEM = false)
        {
            // Whitespace-only DATA returns null.
            if (String.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(Model.VectorInfo_5_82 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
