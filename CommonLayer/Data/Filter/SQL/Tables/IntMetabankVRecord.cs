namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter IntMetabankVRecordDB.Search takes; Search applies none
    /// </summary>
    public class IntMetabankVRecord
    {
    }
}
