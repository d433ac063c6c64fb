/*
 * Wraps the JENRInfo record's read, write and string conversion, each forwarding to one shared
 * data-access object after rejecting null or blank input.
 */
using System;
using ModelInsideData;
namespace BLL
{
    /// <summary>
    /// בלוק יישומי נתוני הרכב
    /// </summary>
    public class JENR
    {
        private static readonly IDAL.IJENR dal = DALFactory.DataAccess.CreateJENRInfo();
        public JENRInfo GetJENRInfo(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetJENRInfo(out Err, FP);
        }
        public bool WriteChangesToJENRInfo(ModelInsideData.JENRInfo JNI, out string Err, string FP = null)
        {
            // Err is set to null rather than "", so a null JNI returns false with Err null.
            Err = null;
            if (JNI == null) return false;
            return dal.WriteChangesToJENRInfo(JNI, out Err, FP);
        }
        /// <summary>
        /// Blank DATA gives null. IS_TANDEM is passed through unchanged.
        /// </summary>
        public JENRInfo GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (String.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(JENRInfo d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
