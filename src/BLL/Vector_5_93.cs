/*
 * Forwards VectorInfo_5_93 reads, writes and string conversion to a shared data-access object,
 * returning false or null for null or blank input.
 */
using System;
namespace BLL
{
    public class Vector_5_93
    {
        /// <summary>
        /// One instance from CreateVector93, shared by all.
        /// </summary>
        private static readonly IDAL.IVector_5_93 dal = DALFactory.DataAccess.CreateVector93();
        public Model.VectorInfo_5_93 GetVector_5_93(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetVector_5_93(out Err, FP);
        }
        public bool WriteToVectorInfo_5_93(Model.VectorInfo_5_93 V93, string FP = null)
        {
            if (V93 == null) return false;
            return dal.WriteToVectorInfo_5_93(V93, FP);
        }
        public Model.VectorInfo_5_93 GetObject(string DATA, bool IS_TANDEM = false)
        {
            // Null, "" or whitespace DATA returns null.
            if (String.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(Model.VectorInfo_5_93 d)
        {
            // A null object returns null.
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
