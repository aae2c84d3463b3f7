namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter ChaseConfigDB.Search takes; Search applies none
    /// </summary>
    public class ChaseConfig
    {
    }
}
