namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter AtlasReturnGuidDB.Search takes; Search applies none
    /// </summary>
    public class AtlasReturnGuid
    {
    }
}
