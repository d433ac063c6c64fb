/*
 * Forwards reading and writing of MoadonBrarotecCardInfo_3_6_3, and its conversion to and from a
 * string, to a shared data-access object. Input that is null or only whitespace stops here with
 * false or null.
 */
using System;
namespace BLL
{
    public class MoadonBrarotecCard
    {
        /// <summary>
        /// Created once per type by the factory and shared.
        /// </summary>
        private static readonly IDAL.IMoadonBrarotecCard dal = DALFactory.DataAccess.CreateMoadonBrarotecCard();
        public Model.MoadonBrarotecCardInfo_3_6_3 GetMoadonBrarotecCard(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetMoadonBrarotecCard(out Err, FP);
        }
        public bool WriteMoadonBrarotecCard(Model.MoadonBrarotecCardInfo_3_6_3 m_brarotec, string FP = null)
        {
            // The write result is whatever the data layer returns, except false for a null record.
            if (m_brarotec == null) return false;
            return dal.WriteMoadonBrarotecCard(m_brarotec, FP);
        }
        public Model.MoadonBrarotecCardInfo_3_6_3 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (String.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(Model.MoadonBrarotecCardInfo_3_6_3 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
