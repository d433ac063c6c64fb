/*
 * Reads and writes a TkefimFutureInfo_6_3 with an optional FP; GetObject parses a string, and
 * GetDataFromObject reverses it.
 */
using Model;

namespace IDAL
{
    public interface ITkefimFuture_6_3
    {
        TkefimFutureInfo_6_3 GetTkefimFuture(out string Err, string FP = null);
        bool WriteTkefimFuture(TkefimFutureInfo_6_3 TFI, string FP = null);


        TkefimFutureInfo_6_3 GetObject(string DATA, bool IS_TANDEM = false);

        string GetDataFromObject(TkefimFutureInfo_6_3 d);
    }
}
