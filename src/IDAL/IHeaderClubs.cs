/*
 * Same contract for a club header: load from a file path, parse raw text, append to a
 * StringBuilder.
 */
using Model;
using System.Text;

namespace IDAL
{
    public interface IHeaderClubs
    {
        HeaderClubsInfo GetHeaderClub(string FILE_PATH, out string Err);
        void GetWriteHeaderClubData(HeaderClubsInfo H_INFO, ref StringBuilder S_B);
        HeaderClubsInfo GetHeaderClubFromData(string DATA);
    }
}
