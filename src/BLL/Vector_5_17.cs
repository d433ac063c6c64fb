/*
 * Forwards VectorInfo_5_17 reading, writing and string conversion to a shared data-access object,
 * answering null or blank input locally with false or null.
 */
using DALFactory;
using Model;
namespace BLL
{
    /// <summary>
    /// #######   בלוק 5/17   #######
    /// </summary>
    public class Vector_5_17
    {
        /// <summary>
        /// A shared, factory-built instance created when the type initializes.
        /// </summary>
        private static readonly IDAL.IVector_5_17 dal = DataAccess.CreateVector17();
        public VectorInfo_5_17 GetVector_5_17(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetVector_5_17(out Err, FP);
        }
        public bool WriteToVectorInfo_5_17(VectorInfo_5_17 V17, string FP = null)
        {
            if (V17 == null) return false;
            return dal.WriteToVectorInfo_5_17(V17, FP);
        }
        public VectorInfo_5_17 GetObject(string DATA, bool IS_TANDEM = false)
        {
            // DATA that is "", null or only spaces returns null. IS_TANDEM is passed on.
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(VectorInfo_5_17 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
