namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter RolePrivilegeDB.Search takes; Search applies none
    /// </summary>
    public class RolePrivilege
    {
    }
}
