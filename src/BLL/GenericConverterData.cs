/*
 * Converts between strings and objects of any reference type T through a generic data-access
 * object, returning null for blank strings or null objects.
 */
using DALFactoryGeneric;
using IDAL;
namespace BLL
{
    /// <summary>
    /// מחלקה כללית/גנרית להמרת קלטים/פלטים ממחלקות בנתוני כניסה/יציאה (גנרית זה מצד הסוגים)
    /// </summary>
    public class GenericConverterData<T> where T : class
    {
        /// <summary>
        /// Static fields of a generic class are separate for each closed type, so each T gets its
        /// own factory-built instance, also reachable through Dal.
        /// </summary>
        private static readonly IGenericData<T> dal = DataAccessGeneric.CreateGenericData<T>();
        public static IGenericData<T> Dal { get { return dal; } }

        public T GetGenericObject(string DATA=null)
        {
            if (string.IsNullOrWhiteSpace(DATA)) return null;
            return dal.GetGenericObject(DATA);
        }
        public string GetDataFromGenericObjectB(T val)
        {
            if (val == null) return null;
            return dal.GetDataFromGenericObject(val);
        }
    }
}
