namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter ReturnLogDB.Search takes; Search applies none
    /// </summary>
    public class ReturnLog
    {
    }
}
