namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter RoleOfficeDB.Search takes; Search applies none
    /// </summary>
    public class RoleOffice
    {
    }
}
