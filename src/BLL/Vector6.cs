/*
 * Forwards VectorInfo_5_6 reading, writing and string conversion to a shared data-access object.
 * Null records and blank strings are answered as false or null.
 */
using System;
using DALFactory;
using Model;
//בלוק 3'
namespace BLL
{
    public class Vector6
    {
        /// <summary>
        /// One factory-made instance shared by all Vector6 objects.
        /// </summary>
        private static readonly IDAL.IVector_5_6 dal = DataAccess.CreateVector6();
        public VectorInfo_5_6 GetVector_5_6(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetVector_5_6(out Err, FP);
        }
        public bool WriteToVectorInfo_5_6(VectorInfo_5_6 V6, string FP = null)
        {
            if (V6 == null) return false;
            return dal.WriteToVectorInfo_5_6(V6, FP);
        }
        public VectorInfo_5_6 GetObject(string DATA, bool IS_TANDEM = false)
        {
            // Whitespace-only DATA returns null as well.
            if (String.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(VectorInfo_5_6 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
