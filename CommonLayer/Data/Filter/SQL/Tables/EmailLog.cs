namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter EmailLogDB.Search takes; Search applies none
    /// </summary>
    public class EmailLog
    {
    }
}
