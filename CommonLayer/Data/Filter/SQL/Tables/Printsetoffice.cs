namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter PrintsetofficeDB.Search takes; Search applies none
    /// </summary>
    public class Printsetoffice
    {
    }
}
