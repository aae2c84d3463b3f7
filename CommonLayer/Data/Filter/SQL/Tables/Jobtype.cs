namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter JobtypeDB.Search takes; Search applies none
    /// </summary>
    public class Jobtype
    {
    }
}
