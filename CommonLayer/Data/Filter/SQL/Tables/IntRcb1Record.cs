namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter IntRcb1RecordDB.Search takes; Search applies none
    /// </summary>
    public class IntRcb1Record
    {
    }
}
