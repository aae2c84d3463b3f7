namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter AtlasRalQikCodeDB.Search takes; Search applies none
    /// </summary>
    public class AtlasRalQikCode
    {
    }
}
