namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter TicketStatusCodeDB.Search takes; Search applies none
    /// </summary>
    public class TicketStatusCode
    {
    }
}
