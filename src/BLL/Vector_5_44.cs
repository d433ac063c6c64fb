/*
 * Business-layer front for the Vector 5.44 block. Null or blank input stops here with false or
 * null; other calls go to the object from DALFactory.DataAccess.CreateVector44.
 */
namespace BLL
{
    public class Vector_5_44
    {
        private static readonly IDAL.IVector_5_44 dal = DALFactory.DataAccess.CreateVector44();
        public Model.VectorInfo_5_44 GetVector_5_44(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetVector_5_44(out Err, FP);
        }
        public bool WriteToVectorInfo_5_44(Model.VectorInfo_5_44 V44, string FP = null)
        {
            if (V44 == null)
                return false;
            return dal.WriteToVectorInfo_5_44(V44, FP);
        }
        public Model.VectorInfo_5_44 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA))
                return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        /// <summary>
        /// A null block gives null instead of a record string, with no call below.
        /// </summary>
        public string GetDataFromObject(Model.VectorInfo_5_44 d)
        {
            if (d == null)
                return null;
            return dal.GetDataFromObject(d);
        }
    }
}
