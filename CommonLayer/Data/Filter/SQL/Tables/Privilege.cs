namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter PrivilegeDB.Search takes; Search applies none
    /// </summary>
    public class Privilege
    {
    }
}
