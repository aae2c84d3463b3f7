namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter IntTpgVRecordDB.Search takes; Search applies none
    /// </summary>
    public class IntTpgVRecord
    {
    }
}
