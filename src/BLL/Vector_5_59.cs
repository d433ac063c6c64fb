using Model;

namespace BLL
{
    /// <summary>
    /// block_5_59    בלוק 5/59
    /// </summary>
    public class Vector_5_59
    {
    }
}
