namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter ApplicationDB.Search takes; Search applies none
    /// </summary>
    public class Application
    {
    }
}
