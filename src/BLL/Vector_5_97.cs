/*
 * Forwards VectorInfo_5_97 reading, writing and string conversion to a shared data-access object,
 * returning false or null for null or blank input.
 */
using System;
namespace BLL
{
    public class Vector_5_97
    {
        /// <summary>
        /// Built once by CreateVector97 and shared by all instances.
        /// </summary>
        private static readonly IDAL.IVector_5_97 dal = DALFactory.DataAccess.CreateVector97();
        public Model.VectorInfo_5_97 GetVector_5_97(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetVector_5_97(out Err, FP);
        }
        public bool WriteToVectorInfo_5_97(Model.VectorInfo_5_97 V97, string FP = null)
        {
            // A null V97 returns false.
            if (V97 == null) return false;
            return dal.WriteToVectorInfo_5_97(V97, FP);
        }
        public Model.VectorInfo_5_97 GetObject(string DATA, bool IS_TANDEM = false)
        {
            // Blank DATA returns null. IS_TANDEM is forwarded.
            if (String.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(Model.VectorInfo_5_97 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
