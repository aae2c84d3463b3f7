namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter IntTpgDRecordDB.Search takes; Search applies none
    /// </summary>
    public class IntTpgDRecord
    {
    }
}
