namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter IntRefundo6RecordDB.Search takes; Search applies none
    /// </summary>
    public class IntRefundo6Record
    {
    }
}
