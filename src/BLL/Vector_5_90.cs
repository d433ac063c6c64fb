/*
 * Forwards VectorInfo_5_90 reading, writing and string conversion to a shared data-access object.
 * It returns false or null for null records and blank strings.
 */
using System;
namespace BLL
{
    /// <summary>
    /// בלוק 6
    /// </summary> 
    public class Vector_5_90
    {
        /// <summary>
        /// Made once by CreateVector90 and shared by all instances.
        /// </summary>
        private static readonly IDAL.IVector_5_90 dal = DALFactory.DataAccess.CreateVector90();
        public Model.VectorInfo_5_90 GetVector_5_90(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetVector_5_90(out Err, FP);
        }
        public bool WriteToVectorInfo_5_90(Model.VectorInfo_5_90 V90, string FP = null)
        {
            if (V90 == null) return false;
            return dal.WriteToVectorInfo_5_90(V90, FP);
        }
        public Model.VectorInfo_5_90 GetObject(string DATA, bool IS_TANDEM = false)
        {
            // Blank DATA gives null. IS_TANDEM is forwarded.
            if (String.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(Model.VectorInfo_5_90 d)
        {
            // A null object returns null.
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
