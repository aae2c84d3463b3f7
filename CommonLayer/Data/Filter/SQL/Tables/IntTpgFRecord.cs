namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter IntTpgFRecordDB.Search takes; Search applies none
    /// </summary>
    public class IntTpgFRecord
    {
    }
}
