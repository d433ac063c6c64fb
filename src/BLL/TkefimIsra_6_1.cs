/*
 * Business-layer pass-through for the 6.1 benefit block. Null objects and blank strings are turned
 * into false or null here; everything else goes to a data-access object from DALFactory.
 */
namespace BLL
{
    public class TkefimIsra_6_1
    {
        private static readonly IDAL.ITkefimIsra_6_1 dal = DALFactory.DataAccess.CreateTkefimIsra_6_1();
        public Model.TkefimIsraInfo_6_1 GetTkefimIsra(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetTkefimIsra(out Err, FP);
        }

        public bool WriteTkefimIsra(Model.TkefimIsraInfo_6_1 TII, string FP = null)
        {
            if (TII == null)
                return false;
            return dal.WriteTkefimIsra(TII, FP);
        }
        /// <summary>
        /// Blank or whitespace DATA returns null without reaching the data-access object.
        /// </summary>
        public Model.TkefimIsraInfo_6_1 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA))
                return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(Model.TkefimIsraInfo_6_1 d)
        {
            if (d == null)
                return null;
            return dal.GetDataFromObject(d);
        }

    }
}
