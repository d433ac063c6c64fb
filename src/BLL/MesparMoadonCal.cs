/*
 * Forwards get, write and string/object conversion of MesparMoadonCalInfo_3_6_4 to a shared
 * data-access object. Null objects and blank strings are handled here and yield false or null.
 */
using System;
namespace BLL
{
    public class MesparMoadonCal
    {
        /// <summary>
        /// One instance per type, made by the factory at type initialization and shared by every
        /// caller.
        /// </summary>
        private static readonly IDAL.IMesparMoadonCal dal = DALFactory.DataAccess.CreateMesparMoadonCal();
        public Model.MesparMoadonCalInfo_3_6_4 GetMesparMoadonCal(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetMesparMoadonCal(out Err, FP);
        }
        public bool WriteToMesparMoadonCal(Model.MesparMoadonCalInfo_3_6_4 m_cal, string FP = null)
        {
            if (m_cal == null) return false;
            return dal.WriteToMesparMoadonCal(m_cal, FP);
        }
        public Model.MesparMoadonCalInfo_3_6_4 GetObject(string DATA, bool IS_TANDEM = false)
        {
            // Null, "" or whitespace DATA returns null.
            if (String.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(Model.MesparMoadonCalInfo_3_6_4 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
