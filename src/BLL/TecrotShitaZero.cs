/*
 * Forwards TecrotShitaZeroInfo_4_2 reading, writing and string conversion to a shared data-access
 * object. Null records and blank strings return false or null here.
 */
using System;
using DALFactory;
using Model;
namespace BLL
{
    public class TecrotShitaZero
    {
        private static readonly IDAL.ITecrotShitaZero dal = DataAccess.CreateTecrotShitaZero();
        public TecrotShitaZeroInfo_4_2 GetTecrotShitaZero(out string Err, string FP = null)
        {
            // Err is not preset; the data layer's out argument supplies it.
            return dal.GetTecrotShitaZero(out Err, FP);
        }
        public bool WriteToTecrotShitaZero(TecrotShitaZeroInfo_4_2 t_zero, string FP = null)
        {
            if (t_zero == null) return false;
            return dal.WriteToTecrotShitaZero(t_zero, FP);
        }
        public TecrotShitaZeroInfo_4_2 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (String.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        /// <summary>
        /// A null object returns null without calling the data layer.
        /// </summary>
        public string GetDataFromObject(Model.TecrotShitaZeroInfo_4_2 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
