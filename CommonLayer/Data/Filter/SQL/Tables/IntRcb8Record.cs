namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter IntRcb8RecordDB.Search takes; Search applies none
    /// </summary>
    public class IntRcb8Record
    {
    }
}
