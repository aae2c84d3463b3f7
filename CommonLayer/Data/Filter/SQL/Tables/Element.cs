namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter ElementDB.Search takes; Search applies none
    /// </summary>
    public class Element
    {
    }
}
