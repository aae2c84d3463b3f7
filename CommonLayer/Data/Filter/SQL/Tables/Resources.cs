namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter ResourcesDB.Search takes; Search applies none
    /// </summary>
    public class Resources
    {
    }
}
