namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter ReturnDB.Search takes; Search applies none
    /// </summary>
    public class Return
    {
    }
}
