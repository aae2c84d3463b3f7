namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter NotificationDB.Search takes; Search applies none
    /// </summary>
    public class Notification
    {
    }
}
