/*
 * Forwards VectorInfo_5_81 reads, writes and string/object conversions to a shared data-access
 * object. It returns false or null itself for null records and blank strings.
 */
using System;
namespace BLL
{
    /// <summary>
    /// גרסאות תקשורת בלוק 10 
    /// </summary>
    public class Vector_5_81
    {
        /// <summary>
        /// Factory-built once per type and shared.
        /// </summary>
        private static readonly IDAL.IVector_5_81 dal = DALFactory.DataAccess.CreateVector81();
        public Model.VectorInfo_5_81 GetVector_5_81(out string Err, string FP = null)
        {
            // Err begins as "" and is then set by the data layer.
            Err = "";
            return dal.GetVector_5_81(out Err, FP);
        }
        public bool WriteToVectorInfo_5_81(Model.VectorInfo_5_81 V81, string FP = null)
        {
            if (V81 == null) return false;
            return dal.WriteToVectorInfo_5_81(V81, FP);
        }
        public Model.VectorInfo_5_81 GetObject(string DATA, bool IS_TANDEM = false)
        {
            // IS_TANDEM is passed through. Blank DATA returns null.
            if (String.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(Model.VectorInfo_5_81 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
