namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter IntMetabankGRecordDB.Search takes; Search applies none
    /// </summary>
    public class IntMetabankGRecord
    {
    }
}
