namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter IntRefundo9RecordDB.Search takes; Search applies none
    /// </summary>
    public class IntRefundo9Record
    {
    }
}
