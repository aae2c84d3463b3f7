namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter IntMetabankXRecordDB.Search takes; Search applies none
    /// </summary>
    public class IntMetabankXRecord
    {
    }
}
