namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter IntMetabankFRecordDB.Search takes; Search applies none
    /// </summary>
    public class IntMetabankFRecord
    {
    }
}
