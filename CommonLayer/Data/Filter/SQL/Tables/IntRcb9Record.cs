namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter IntRcb9RecordDB.Search takes; Search applies none
    /// </summary>
    public class IntRcb9Record
    {
    }
}
