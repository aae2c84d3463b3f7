namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter SessionDB.Search takes; Search applies none
    /// </summary>
    public class Session
    {
    }
}
