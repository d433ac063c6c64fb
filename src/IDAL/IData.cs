using ModelInsideData;

namespace IDAL
{
    public interface IData
    {
        /// <summary>
        /// Err must be assigned on every return path, as out requires; FP defaults to null.
        /// </summary>
        DataInfo GetDataInfo(out string Err, string FP = null);
        bool WriteChangesToDataInfo(DataInfo d, out string Err, string FP = null);
        //Read data and insert to  struct.
        DataInfo GetObject(string DATA);
        //Get data from struct and create string to reacord.
        string GetDataFromObject(DataInfo d);
    }
}
