/*
 * Forwards VectorInfo_5_31 reads, writes and string conversions to a shared data-access object,
 * returning false or null for null or blank input.
 */
using System;
namespace BLL
{
    public class Vector_5_31
    {
        /// <summary>
        /// Factory-built once and shared across instances.
        /// </summary>
        private static readonly IDAL.IVector_5_31 dal = DALFactory.DataAccess.CreateVector31();
        /// <summary>
        /// Err starts as "" and is then set by the data layer.
        /// </summary>
        public Model.VectorInfo_5_31 GetVector_5_31(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetVector_5_31(out Err, FP);
        }
        public bool WriteToVectorInfo_5_31(Model.VectorInfo_5_31 V31, string FP = null)
        {
            if (V31 == null) return false;
            return dal.WriteToVectorInfo_5_31(V31, FP);
        }
        /// <summary>
        /// Blank DATA returns null. IS_TANDEM defaults to false.
        /// </summary>
        public Model.VectorInfo_5_31 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (String.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(Model.VectorInfo_5_31 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
