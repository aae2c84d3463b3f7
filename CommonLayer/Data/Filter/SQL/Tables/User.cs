namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter UserDB.Search takes; Search applies none
    /// </summary>
    public class User
    {
    }
}
