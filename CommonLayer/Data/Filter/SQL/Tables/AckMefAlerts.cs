namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter AckMefAlertsDB.Search takes; Search applies none
    /// </summary>
    public class AckMefAlerts
    {
    }
}
