namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter IntTpgCRecordDB.Search takes; Search applies none
    /// </summary>
    public class IntTpgCRecord
    {
    }
}
