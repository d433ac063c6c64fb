/*
 * Passes MuadonSellelixInfo_3_6_1 between callers and the data layer: reading it with an error
 * message, writing it, and converting it to and from a string. Null and blank input is answered
 * locally.
 */
using System;
using DALFactory;
using Model;
namespace BLL
{
    /// <summary>
    /// מועדון ישראכרט
    /// </summary>
    public class MuadonSellelix
    {
        /// <summary>
        /// Created once by the factory and shared by all instances.
        /// </summary>
        private static readonly IDAL.IMuadonSellelix_3_6_1 dal = DataAccess.CreateMuadonSellelixInstance();

        public MuadonSellelixInfo_3_6_1 GetMuadonSellelix(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetMuadonSellelix(out Err, FP);
        }

        /// <summary>
        /// Forwards to the data layer's WriteMuadonSellelix. A null record returns false without
        /// that call.
        /// </summary>
        public bool WriteChangesToMuadonSellelix(MuadonSellelixInfo_3_6_1 data, string FP = null)
        {
            if (data == null) return false;
            return dal.WriteMuadonSellelix(data, FP);
        }

        public MuadonSellelixInfo_3_6_1 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (String.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(MuadonSellelixInfo_3_6_1 d)
        {
            if (d == null) return null;
            return dal.GetDataFromObject(d);
        }
    }
}
