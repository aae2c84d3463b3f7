namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter JobstatusDB.Search takes; Search applies none
    /// </summary>
    public class Jobstatus
    {
    }
}
