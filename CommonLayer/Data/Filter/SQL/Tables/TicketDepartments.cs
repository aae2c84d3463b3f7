namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter TicketDepartmentsDB.Search takes; Search applies none
    /// </summary>
    public class TicketDepartments
    {
    }
}
