namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter IntMetabankPRecordDB.Search takes; Search applies none
    /// </summary>
    public class IntMetabankPRecord
    {
    }
}
