namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter TicketActionDB.Search takes; Search applies none
    /// </summary>
    public class TicketAction
    {
    }
}
