namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter IntMetabankRRecordDB.Search takes; Search applies none
    /// </summary>
    public class IntMetabankRRecord
    {
    }
}
