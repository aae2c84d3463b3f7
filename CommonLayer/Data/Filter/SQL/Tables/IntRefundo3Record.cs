namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter IntRefundo3RecordDB.Search takes; Search applies none
    /// </summary>
    public class IntRefundo3Record
    {
    }
}
