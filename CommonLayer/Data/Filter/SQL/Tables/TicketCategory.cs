namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter TicketCategoryDB.Search takes; Search applies none
    /// </summary>
    public class TicketCategory
    {
    }
}
