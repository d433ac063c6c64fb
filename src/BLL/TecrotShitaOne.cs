/*
 * Forwards TecrotShitaOneInfo_4_3 reads, writes and string/object conversions to a shared
 * data-access object, stopping null or blank input itself.
 */
using System;
using DALFactory;
using Model;
namespace BLL
{
    public class TecrotShitaOne
    {
        /// <summary>
        /// One factory-made instance per type. An exception from the factory would surface as
        /// TypeInitializationException when the class is first used.
        /// </summary>
        private static readonly IDAL.ITecrotShitaOne dal = DataAccess.CreateTecrotShitaOne();
        public TecrotShitaOneInfo_4_3 GetTecrotShitaOne(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetTecrotShitaOne(out Err, FP);
        }
        public bool WriteToTecrotShitaOne(TecrotShitaOneInfo_4_3 T_ONE, string FP = null)
        {
            // A null T_ONE returns false.
            if (T_ONE == null) return false;
            return dal.WriteToTecrotShitaOne(T_ONE, FP);
        }
        public TecrotShitaOneInfo_4_3 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (String.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(Model.TecrotShitaOneInfo_4_3 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
