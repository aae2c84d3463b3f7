namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter TicketDB.Search takes; Search applies none
    /// </summary>
    public class Ticket
    {
    }
}
