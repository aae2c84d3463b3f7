namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter ReturnStatusLogDB.Search takes; Search applies none
    /// </summary>
    public class ReturnStatusLog
    {
    }
}
