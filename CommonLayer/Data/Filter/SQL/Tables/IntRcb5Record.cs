namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter IntRcb5RecordDB.Search takes; Search applies none
    /// </summary>
    public class IntRcb5Record
    {
    }
}
