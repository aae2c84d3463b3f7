namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter TicketPriorityDB.Search takes; Search applies none
    /// </summary>
    public class TicketPriority
    {
    }
}
