namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter IntTpgZRecordDB.Search takes; Search applies none
    /// </summary>
    public class IntTpgZRecord
    {
    }
}
