namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter RoleDB.Search takes; Search applies none
    /// </summary>
    public class Role
    {
    }
}
