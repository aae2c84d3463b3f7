namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter IntTpgURecordDB.Search takes; Search applies none
    /// </summary>
    public class IntTpgURecord
    {
    }
}
