/*
 * Converts between a flat data string and an object of type T. Both directions use the layout type
 * from DataAccess.GetGenericType<T> and GenericData, and failures are logged and returned as
 * default or null instead of thrown.
 */
using System;
using IDAL;
using ModelInsideData;
using PelbeRo;
using DALFactory;

namespace FileReadWriterDAL
{
    public class GenericConverterData<T> : IGenericData<T>
    {
        /// <summary>
        /// Converts the data string to a generic object.
        /// </summary>
        public T GetGenericObject(string DATA)
        {
            // Blank input, a missing layout type or a parse exception each yield default(T), which
            // is null for reference types.
            if (string.IsNullOrWhiteSpace(DATA)) return default(T);
            
            GenericData gData = new GenericData();
            T tParameter = default(T);
            Type mType = DataAccess.GetGenericType<T>( );

            if (mType == null)
                return default(T);
           
            try
            {       

                tParameter = gData.GET_OBJECT_DATA<T>(mType, DATA.ToCharArray(), false);               
            }
            catch(Exception ex)
            {
                Helper.WriteLog(ex.Message);
            }

            return tParameter;
        }

        public string GetDataFromGenericObject(T val)
        {
            try
            {
                Type mType = null; 
                mType = DataAccess.GetGenericType<T>( );
                GenericData gData = new GenericData();

                if (mType != null)
                {
                    // Passes "N" as the extra argument, unlike the other classes here, which call
                    // GetFromoGenericObject without it.
                    return gData.GetFromoGenericObject<T>(val, mType,"N");
                }
                else
                    return null;

            }
            catch (Exception ex)
            {

                Helper.WriteLog(ex.Message);
                return null;
            }

        }
    }

}
