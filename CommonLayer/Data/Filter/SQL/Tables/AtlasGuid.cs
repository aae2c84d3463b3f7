namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter AtlasGuidDB.Search takes; Search applies none
    /// </summary>
    public class AtlasGuid
    {
    }
}
