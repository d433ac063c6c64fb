/*
 * Reads and writes a MuadonSellelixInfo_3_6_1 with an optional FP; GetObject parses one from a
 * string and GetDataFromObject reverses it.
 */
using Model;

namespace IDAL
{
    public interface IMuadonSellelix_3_6_1
    {
        MuadonSellelixInfo_3_6_1 GetMuadonSellelix(out string Err, string FP = null);
        bool WriteMuadonSellelix(MuadonSellelixInfo_3_6_1 m_sellelix, string FP = null);


        MuadonSellelixInfo_3_6_1 GetObject(string DATA, bool IS_TANDEM = false);

        string GetDataFromObject(MuadonSellelixInfo_3_6_1 d);
    }
}
