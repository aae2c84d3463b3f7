namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter AtlasTestDB.Search takes; Search applies none
    /// </summary>
    public class AtlasTest
    {
    }
}
