/*
 * Forwards VectorInfo_5_83 reads, writes and string conversion to one shared data-access object,
 * handling null or blank input here.
 */
using System;
namespace BLL
{
    /// <summary>
    /// בלוק 11 מקבל דרגות יישום פרטיות של גרסאות עסקיות אחרות
    /// </summary>
    public class Vector_5_83
    {
        /// <summary>
        /// Created once per type by CreateVector83; all instances share it.
        /// </summary>
        private static readonly IDAL.IVector_5_83 dal = DALFactory.DataAccess.CreateVector83();
        public Model.VectorInfo_5_83 GetVector_5_83(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetVector_5_83(out Err, FP);
        }
        public bool WriteToVectorInfo_5_83(Model.VectorInfo_5_83 V83, string FP = null)
        {
            // A null V83 returns false.
            if (V83 == null) return false;
            return dal.WriteToVectorInfo_5_83(V83, FP);
        }
        public Model.VectorInfo_5_83 GetObject(string DATA, bool IS_TANDEM = false)
        {
            // Null, "" or whitespace DATA returns null.
            if (String.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(Model.VectorInfo_5_83 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
