namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter IntRefundo7RecordDB.Search takes; Search applies none
    /// </summary>
    public class IntRefundo7Record
    {
    }
}
