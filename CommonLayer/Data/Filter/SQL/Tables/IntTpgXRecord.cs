namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter IntTpgXRecordDB.Search takes; Search applies none
    /// </summary>
    public class IntTpgXRecord
    {
    }
}
