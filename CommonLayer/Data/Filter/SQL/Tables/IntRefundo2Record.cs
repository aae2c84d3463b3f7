namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter IntRefundo2RecordDB.Search takes; Search applies none
    /// </summary>
    public class IntRefundo2Record
    {
    }
}
