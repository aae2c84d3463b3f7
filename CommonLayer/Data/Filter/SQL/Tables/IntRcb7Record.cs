namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter IntRcb7RecordDB.Search takes; Search applies none
    /// </summary>
    public class IntRcb7Record
    {
    }
}
