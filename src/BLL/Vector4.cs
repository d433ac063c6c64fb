/*
 * Forwards VectorInfo_5_4 reading, writing and string conversion to a shared data-access object;
 * the class is Vector4 but works on VectorInfo_5_4 and IVector_5_4. Null or blank input yields
 * false or null here.
 */
using System;
namespace BLL
{
    /// <summary>
    /// בלוק 2'
    /// </summary>
    public class Vector4
    {
        /// <summary>
        /// Created by CreateVector4 once per type and shared.
        /// </summary>
        private static readonly IDAL.IVector_5_4 dal = DALFactory.DataAccess.CreateVector4();
        public Model.VectorInfo_5_4 GetVector_5_4(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetVector_5_4(out Err, FP);
        }
        public bool WriteToVector_5_4(Model.VectorInfo_5_4 V4, string FP = null)
        {
            if (V4 == null) return false;
            return dal.WriteToVector_5_4(V4, FP);
        }
        public Model.VectorInfo_5_4 GetObject(string DATA, bool IS_TANDEM = false)
        {
            // Blank DATA gives null.
            if (String.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(Model.VectorInfo_5_4 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
