namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter IntRcb2RecordDB.Search takes; Search applies none
    /// </summary>
    public class IntRcb2Record
    {
    }
}
