namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter FoiaActiveEADB.Search takes; Search applies none
    /// </summary>
    public class FoiaActiveEA
    {
    }
}
