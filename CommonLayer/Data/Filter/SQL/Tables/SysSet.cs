namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter SysSetDB.Search takes; Search applies none
    /// </summary>
    public class SysSet
    {
    }
}
