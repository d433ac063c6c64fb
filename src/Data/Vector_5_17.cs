using BLL.DALFactory;
using Model;
namespace BLL
{
    public class Vector_5_17
    {
    }
}
