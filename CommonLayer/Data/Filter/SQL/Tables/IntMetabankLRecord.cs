namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter IntMetabankLRecordDB.Search takes; Search applies none
    /// </summary>
    public class IntMetabankLRecord
    {
    }
}
