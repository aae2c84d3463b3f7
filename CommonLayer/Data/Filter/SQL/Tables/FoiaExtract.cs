namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter FoiaExtractDB.Search takes; Search applies none
    /// </summary>
    public class FoiaExtract
    {
    }
}
