/*
 * Forwards TecrotCartPLInfo_4_1 reading, writing and string conversion to one shared data-access
 * object. Null records get false or null in reply, and blank strings get null.
 */
using System;
using DALFactory;
using Model;
namespace BLL
{
    public class TecrotCartPL
    {
        /// <summary>
        /// Built by the factory at type initialization and shared by all instances.
        /// </summary>
        private static readonly IDAL.ITecrotCartPL dal = DataAccess.CreateTecrotCartPL();
        public TecrotCartPLInfo_4_1 GetTecrotCartPL(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetTecrotCartPL(out Err, FP);
        }
        public bool WriteToTecrotCartPL(TecrotCartPLInfo_4_1 t_cart, string FP = null)
        {
            if (t_cart == null) return false;
            return dal.WriteToTecrotCartPL(t_cart, FP);
        }
        /// <summary>
        /// Null, "" and whitespace-only DATA all give null. IS_TANDEM is forwarded unchanged.
        /// </summary>
        public TecrotCartPLInfo_4_1 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (String.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(Model.TecrotCartPLInfo_4_1 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
