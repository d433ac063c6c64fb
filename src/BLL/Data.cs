/*
 * Forwards reading, writing and string conversion of a DataInfo record to one data-access object.
 * When given null or blank input it returns false or null itself, so the data layer never receives
 * that input.
 */
using DALFactory;
using ModelInsideData;
namespace BLL
{
    /// <summary>
    /// בלוק קשר
    /// </summary>
    public class Data
    {
        /// <summary>
        /// Built once by the factory when the type initializes and shared by all instances of Data.
        /// </summary>
        private static readonly IDAL.IData dal = DataAccess.CreateDataInfo();
        public DataInfo GetDataInfo(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetDataInfo(out Err, FP);
        }
        public bool WriteChangesToDataInfo(DataInfo d, out string Err, string FP = null)
        {
            Err = "";
            // On a null record the method returns false and Err stays "", so Err carries no
            // message for this case.
            if (d == null) return false;
            return dal.WriteChangesToDataInfo(d, out Err, FP);
        }
        public DataInfo GetObject(string DATA = null)
        {
            // Null, "" and whitespace-only DATA all return null without calling the data layer.
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA);
        }
        public string GetDataFromObject(DataInfo d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
