/*
 * Reads a header from a file path or raw text and appends one to a StringBuilder.
 */
using Model;
using System.Text;

namespace IDAL
{
    public interface IHeader
    {
        HeaderInfo GetHeader(string FILE_PATH, out string Err);
        void GetWriteHeaderData(HeaderInfo H_INFO, ref StringBuilder S_B);
        HeaderInfo GetHeaderFromData(string DATA);
    }
}
