namespace IDAL
{
    public interface IGenericData
    {
        //Read data and insert to  struct.
        object GetGenericObject(string DATA);
        //Get data from struct and create string to reacord.
        string GetDataFromGenericObject(object val);

    }
    /// <summary>
    /// Implementing both interfaces needs explicit implementation, since both GetGenericObject
    /// forms take just a string.
    /// </summary>
    public interface IGenericData<T>
    {
        //Read data and insert to  struct.
        T GetGenericObject(string DATA);
        //Get data from struct and create string to reacord.
        string GetDataFromGenericObject(T val);

    }
}
