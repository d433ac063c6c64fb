/*
 * Forwards VectorInfo_5_18 reading, writing and string conversion to one shared data-access
 * object. Each method returns false or null itself when given a null record or a blank string.
 */
using System;
namespace BLL
{
    /// <summary>
    /// Arvan_Datavector_5_18 ארנק/נתונים הדפסת שובר משלוח
    /// </summary>
    public class Vector_5_18
    {
        /// <summary>
        /// Created by CreateVector18 once per type and shared by all instances.
        /// </summary>
        private static readonly IDAL.IVector_5_18 dal = DALFactory.DataAccess.CreateVector18();
        public Model.VectorInfo_5_18 GetVector_5_18(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetVector_5_18(out Err, FP);
        }
        public bool WriteToVectorInfo_5_18(Model.VectorInfo_5_18 V18, string FP = null)
        {
            if (V18 == null) return false;
            return dal.WriteToVectorInfo_5_18(V18, FP);
        }
        public Model.VectorInfo_5_18 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (String.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        /// <summary>
        /// A null input returns null.
        /// </summary>
        public string GetDataFromObject(Model.VectorInfo_5_18 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
