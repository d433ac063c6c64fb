using Model;

namespace IDAL
{
    public interface IDynamicMishudarMasof
    {
        DynamicMishudarMasofInfo GetDynamicMishudarMasof(out string Err, string FP = null);
        /// <summary>
        /// Unlike the getter, no Err out parameter; the bool is the only returned status.
        /// </summary>
        bool WriteChangesToMishudarMasof(DynamicMishudarMasofInfo D_MASOF, string FP = null);
        //Read data and insert to  struct.
        DynamicMishudarMasofInfo GetObject(string DATA, bool IS_TANDEM = false);
        //Get data from struct and create string to reacord.       
        string GetDataFromObject(DynamicMishudarMasofInfo d);

    }
}
