namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter AllowResubmitDB.Search takes; Search applies none
    /// </summary>
    public class AllowResubmit
    {
    }
}
