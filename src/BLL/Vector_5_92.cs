/*
 * Forwards VectorInfo_5_92 reads, writes and string conversion to a shared data-access object,
 * returning false or null for null or blank input.
 */
using System;
namespace BLL
{
    public class Vector_5_92
    {
        /// <summary>
        /// One instance from CreateVector92, shared by all.
        /// </summary>
        private static readonly IDAL.IVector_5_92 dal = DALFactory.DataAccess.CreateVector92();
        public Model.VectorInfo_5_92 GetVector_5_92(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetVector_5_92(out Err, FP);
        }
        public bool WriteToVectorInfo_5_92(Model.VectorInfo_5_92 V92, string FP = null)
        {
            if (V92 == null) return false;
            return dal.WriteToVectorInfo_5_92(V92, FP);
        }
        public Model.VectorInfo_5_92 GetObject(string DATA, bool IS_TANDEM = false)
        {
            // Whitespace-only DATA returns null.
            if (String.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(Model.VectorInfo_5_92 d)
        {
            // A null object returns null.
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
