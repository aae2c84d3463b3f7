namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter VersionDB.Search takes; Search applies none
    /// </summary>
    public class Version
    {
    }
}
