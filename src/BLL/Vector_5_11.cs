/*
 * Business-layer front for the Vector 5.11 block. Null objects and blank strings are refused here;
 * every other call goes to the object that DALFactory.DataAccess.CreateVector11 returns.
 */
namespace BLL
{
    public class Vector_5_11
    {
        private static readonly IDAL.IVector_5_11 dal = DALFactory.DataAccess.CreateVector11();
        public Model.VectorInfo_5_11 GetVector_5_11(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetVector_5_11(out Err, FP);
        }
        /// <summary>
        /// A null block gives false with no call below, so no file is touched.
        /// </summary>
        public bool WriteToVectorInfo_5_11(Model.VectorInfo_5_11 V11, string FP = null)
        {
            if (V11 == null)
                return false;
            return dal.WriteToVectorInfo_5_11(V11, FP);
        }
        public Model.VectorInfo_5_11 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA))
                return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(Model.VectorInfo_5_11 d)
        {
            if (d == null)
                return null;
            return dal.GetDataFromObject(d);
        }
    }
}
