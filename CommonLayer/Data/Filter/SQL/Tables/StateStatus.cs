namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter StateStatusDB.Search takes; Search applies none
    /// </summary>
    public class StateStatus
    {
    }
}
