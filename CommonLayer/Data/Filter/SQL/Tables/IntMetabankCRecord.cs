namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter IntMetabankCRecordDB.Search takes; Search applies none
    /// </summary>
    public class IntMetabankCRecord
    {
    }
}
