/*
 * Business-layer pass-through for the 4.4 tourist-card floor block. Each method refuses null or
 * blank input, then hands the call to one data-access object from DALFactory.
 */
namespace BLL
{
    public class TekrotCartTayar
    {
        /// <summary>
        /// Static, so it is created once when the class is first used, and every instance shares it
        /// along with any state it keeps.
        /// </summary>
        private static readonly IDAL.ITekrotCartTayar dal = DALFactory.DataAccess.CreateTekrotCartTayar();
        public Model.TekrotCartTayarInfo_4_4 GetTekrotCartTayar(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetTekrotCartTayar(out Err, FP);
        }
        public bool WriteToTekrotCartTayar(Model.TekrotCartTayarInfo_4_4 T_TAYAR, string FP = null)
        {
            if (T_TAYAR == null)
                return false;
            return dal.WriteToTekrotCartTayar(T_TAYAR, FP);
        }
        public Model.TekrotCartTayarInfo_4_4 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA))
                return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(Model.TekrotCartTayarInfo_4_4 d)
        {
            if (d == null)
                return null;
            return dal.GetDataFromObject(d);
        }
    }
}
