namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter FoiaExtractContactDB.Search takes; Search applies none
    /// </summary>
    public class FoiaExtractContact
    {
    }
}
