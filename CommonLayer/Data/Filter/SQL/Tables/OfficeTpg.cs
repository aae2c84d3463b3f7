namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter OfficeTpgDB.Search takes; Search applies none
    /// </summary>
    public class OfficeTpg
    {
    }
}
