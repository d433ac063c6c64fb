/*
 * Supplies IGenericData<T> by constructing GenericConverterData<T> directly through a compile-time
 * reference, with no reflection lookup.
 */
using System;
using IDAL;
using FileReadWriterDAL;

namespace DALFactoryGeneric
{
    public sealed class DataAccessGeneric
    {
        public DataAccessGeneric() { }

        private static readonly string path = System.Configuration.ConfigurationManager.AppSettings["AppDAL"];
        private static readonly string pathData = System.Configuration.ConfigurationManager.AppSettings["AppDALData"];

        private static readonly string pathDAL =
            System.Configuration.ConfigurationManager.AppSettings["AssDAL"];

        public static IGenericData<T> CreateGenericData<T>()
        {
            // T needs a public parameterless constructor. The instance is used only for its type
            // name, and an empty name returns null.
            object d = Activator.CreateInstance<T>();
            string clsName = d.GetType().Name;
            if (string.IsNullOrWhiteSpace(clsName))
                return null;
            return new GenericConverterData<T>();
        }
    }
}
