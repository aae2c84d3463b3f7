namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter PrintsetDB.Search takes; Search applies none
    /// </summary>
    public class Printset
    {
    }
}
