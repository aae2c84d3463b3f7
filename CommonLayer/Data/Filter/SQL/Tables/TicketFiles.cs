namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter TicketFilesDB.Search takes; Search applies none
    /// </summary>
    public class TicketFiles
    {
    }
}
