namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter UserServiceBureauDB.Search takes; Search applies none
    /// </summary>
    public class UserServiceBureau
    {
    }
}
