/*
 * Forwards VectorInfo_5_91 reading, writing and string/object conversion to one shared data-access
 * object. Null or blank input is answered locally as false or null.
 */
using System;
namespace BLL
{
    /// <summary>
    /// בלוק 9  תכולת אבטחה של גרסאות עסקיות אחרות
    /// </summary>
    public class Vector_5_91
    {
        /// <summary>
        /// Created by CreateVector91 at type initialization and shared.
        /// </summary>
        private static readonly IDAL.IVector_5_91 dal = DALFactory.DataAccess.CreateVector91();
        public Model.VectorInfo_5_91 GetVector_5_91(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetVector_5_91(out Err, FP);
        }
        public bool WriteToVectorInfo_5_91(Model.VectorInfo_5_91 V91, string FP = null)
        {
            // A null V91 returns false without a data-layer call.
            if (V91 == null) return false;
            return dal.WriteToVectorInfo_5_91(V91, FP);
        }
        public Model.VectorInfo_5_91 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (String.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(Model.VectorInfo_5_91 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
