namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter PreparerTypeDB.Search takes; Search applies none
    /// </summary>
    public class PreparerType
    {
    }
}
