namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter IntTpgPRecordDB.Search takes; Search applies none
    /// </summary>
    public class IntTpgPRecord
    {
    }
}
