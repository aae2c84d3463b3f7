namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter IntRefundo8RecordDB.Search takes; Search applies none
    /// </summary>
    public class IntRefundo8Record
    {
    }
}
