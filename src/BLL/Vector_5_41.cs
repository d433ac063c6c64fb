/*
 * Forwards VectorInfo_5_41 reading, writing and string conversion to a shared data-access object.
 * Null records and blank strings are answered here.
 */
using System;
namespace BLL
{
    public class Vector_5_41
    {
        /// <summary>
        /// One factory-made instance per type, shared.
        /// </summary>
        private static readonly IDAL.IVector_5_41 dal = DALFactory.DataAccess.CreateVector41();
        public Model.VectorInfo_5_41 GetVector_5_41(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetVector_5_41(out Err, FP);
        }
        public bool WriteToVectorInfo_5_41(Model.VectorInfo_5_41 V41, string FP = null)
        {
            // A null V41 returns false without a data-layer call.
            if (V41 == null) return false;
            return dal.WriteToVectorInfo_5_41(V41, FP);
        }
        public Model.VectorInfo_5_41 GetObject(string DATA, bool IS_TANDEM = false)
        {
            // Whitespace-only DATA gives null.
            if (String.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(Model.VectorInfo_5_41 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
