/*
 * Forwards VectorInfo_5_64 reading, writing and string conversion to one shared data-access
 * object, answering null or blank input with false or null.
 */
using System;
namespace BLL
{
    public class Vector_5_64
    {
        /// <summary>
        /// Created by CreateVector64 at type initialization and shared.
        /// </summary>
        private static readonly IDAL.IVector_5_64 dal = DALFactory.DataAccess.CreateVector64();
        public Model.VectorInfo_5_64 GetVector_5_64(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetVector_5_64(out Err, FP);
        }
        public bool WriteToVectorInfo_5_64(Model.VectorInfo_5_64 V64, string FP = null)
        {
            if (V64 == null) return false;
            return dal.WriteToVectorInfo_5_64(V64, FP);
        }
        public Model.VectorInfo_5_64 GetObject(string DATA, bool IS_TANDEM = false)
        {
            // Null, "" or whitespace DATA returns null.
            if (String.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(Model.VectorInfo_5_64 d)
        {
            // A null object returns null.
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
