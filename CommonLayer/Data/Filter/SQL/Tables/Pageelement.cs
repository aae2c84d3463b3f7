namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter PageelementDB.Search takes; Search applies none
    /// </summary>
    public class Pageelement
    {
    }
}
