namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter SmsLogDB.Search takes; Search applies none
    /// </summary>
    public class SmsLog
    {
    }
}
