namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter IntTpgGRecordDB.Search takes; Search applies none
    /// </summary>
    public class IntTpgGRecord
    {
    }
}
