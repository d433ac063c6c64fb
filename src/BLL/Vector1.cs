/*
 * Forwards VectorInfo1 reads and writes, keyed by an int vector, and string conversion to a shared
 * data-access object. Null or blank input is stopped first.
 */
using System;
namespace BLL
{
    /// <summary>
    /// בלוקים 1-1' 
    /// </summary>
    public class Vector1
    {
        private static readonly IDAL.IVector1 dal = DALFactory.DataAccess.CreateVector1();
        /// <summary>
        /// vector is passed unchanged to the data layer; its range is not checked here.
        /// </summary>
        public Model.VectorInfo1 GetVector1(int vector, out string Err, string FP = null)
        {
            Err = "";
            return dal.GetVector1(vector, out Err, FP);
        }
        public bool WriteToVector1(Model.VectorInfo1 V1, int vector, string FP = null)
        {
            // A null V1 returns false before vector is used.
            if (V1 == null) return false;
            return dal.WriteToVector1(V1, vector, FP);
        }
        public Model.VectorInfo1 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (String.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(Model.VectorInfo1 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
