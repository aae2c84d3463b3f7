namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter IntTpgARecordDB.Search takes; Search applies none
    /// </summary>
    public class IntTpgARecord
    {
    }
}
