namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter ReturnTypeDB.Search takes; Search applies none
    /// </summary>
    public class ReturnType
    {
    }
}
