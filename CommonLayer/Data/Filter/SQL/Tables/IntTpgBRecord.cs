namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter IntTpgBRecordDB.Search takes; Search applies none
    /// </summary>
    public class IntTpgBRecord
    {
    }
}
