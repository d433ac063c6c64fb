/*
 * Business-layer front for the Vector 5.12 block. Null and blank input is answered with false or
 * null here; other calls go to the object from DALFactory.DataAccess.CreateVector12.
 */
namespace BLL
{
    public class Vector_5_12
    {
        /// <summary>
        /// Static, so all instances share one data-access object created when the class is first
        /// used.
        /// </summary>
        private static readonly IDAL.IVector_5_12 dal = DALFactory.DataAccess.CreateVector12();
        public Model.VectorInfo_5_12 GetVector_5_12(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetVector_5_12(out Err, FP);
        }
        public bool WriteToVectorInfo_5_12(Model.VectorInfo_5_12 V12, string FP = null)
        {
            if (V12 == null)
                return false;
            return dal.WriteToVectorInfo_5_12(V12, FP);
        }
        public Model.VectorInfo_5_12 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA))
                return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(Model.VectorInfo_5_12 d)
        {
            if (d == null)
                return null;
            return dal.GetDataFromObject(d);
        }

    }
}
