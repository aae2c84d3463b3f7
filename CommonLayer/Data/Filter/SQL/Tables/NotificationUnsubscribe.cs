namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter NotificationUnsubscribeDB.Search takes; Search applies none
    /// </summary>
    public class NotificationUnsubscribe
    {
    }
}
