/*
 * Business-layer front for the Vector 5.34 block. Null or blank input stops here with false or
 * null; other calls go to the object from DALFactory.DataAccess.CreateVector34.
 */
namespace BLL
{
    public class Vector_5_34
    {
        private static readonly IDAL.IVector_5_34 dal = DALFactory.DataAccess.CreateVector34();
        public Model.VectorInfo_5_34 GetVector_5_34(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetVector_5_34(out Err, FP);
        }
        public bool WriteToVectorInfo_5_34(Model.VectorInfo_5_34 V34, string FP = null)
        {
            if (V34 == null)
                return false;
            return dal.WriteToVectorInfo_5_34(V34, FP);
        }
        /// <summary>
        /// A whitespace-only string counts as blank and gives null without parsing.
        /// </summary>
        public Model.VectorInfo_5_34 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA))
                return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(Model.VectorInfo_5_34 d)
        {
            if (d == null)
                return null;
            return dal.GetDataFromObject(d);
        }
    }
}
