namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter IntTpgSRecordDB.Search takes; Search applies none
    /// </summary>
    public class IntTpgSRecord
    {
    }
}
