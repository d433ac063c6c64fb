/*
 * Forwards read, write and string conversion of StartInfo to a shared data-access object, checking
 * for null or blank input first.
 */
using DALFactory;
namespace BLL
{
    /// <summary>
    /// START בלוק
    /// </summary>
    public class Start
    {
        private static readonly IDAL.IStart dal = DataAccess.CreateStartInfo();
        public ModelInsideData.StartInfo GetStartInfo(out string Err, string FP = null)
        {
            // Err is not preset here; its value comes only from the data layer's out argument.
            return dal.GetStartInfo(out Err, FP);
        }

        public bool WriteToStartInfo(ModelInsideData.StartInfo str, string FP = null)
        {
            if (str == null) return false;
            return dal.WriteToStartInfo(str, FP);
        }
        /// <summary>
        /// This method has no IS_TANDEM parameter. Blank DATA returns null.
        /// </summary>
        public ModelInsideData.StartInfo GetObject(string DATA)
        {
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA);
        }
        public string GetDataFromObject(ModelInsideData.StartInfo d)
        {
            // A null object returns null.
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
