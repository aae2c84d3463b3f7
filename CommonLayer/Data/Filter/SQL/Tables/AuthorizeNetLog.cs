namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter AuthorizeNetLogDB.Search takes; Search applies none
    /// </summary>
    public class AuthorizeNetLog
    {
    }
}
