/*
 * Forwards VectorInfo_5_80 reading, writing and string conversion to one shared data-access
 * object. Each method screens out a null record or a null, empty or whitespace string before the
 * call.
 */
using System;
namespace BLL
{
    /// <summary>
    /// מזהה בלוק 7:
    /// מספר עסקה ויישום לענף, סוג האופרציה וגרסת SAM משובש
    /// </summary>
    public class Vector_5_80
    {
        /// <summary>
        /// Built once by CreateVector80 and shared by all instances.
        /// </summary>
        private static readonly IDAL.IVector_5_80 dal = DALFactory.DataAccess.CreateVector80();
        public Model.VectorInfo_5_80 GetVector_5_80(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetVector_5_80(out Err, FP);
        }
        public bool WriteToVectorInfo_5_80(Model.VectorInfo_5_80 V80, string FP = null)
        {
            // A null V80 returns false.
            if (V80 == null) return false;
            return dal.WriteToVectorInfo_5_80(V80, FP);
        }
        public Model.VectorInfo_5_80 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (String.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(Model.VectorInfo_5_80 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
