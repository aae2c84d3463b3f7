namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter IntRcb3RecordDB.Search takes; Search applies none
    /// </summary>
    public class IntRcb3Record
    {
    }
}
