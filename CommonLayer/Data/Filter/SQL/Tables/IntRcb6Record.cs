namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter IntRcb6RecordDB.Search takes; Search applies none
    /// </summary>
    public class IntRcb6Record
    {
    }
}
