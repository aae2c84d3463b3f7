namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter SbtConfigDB.Search takes; Search applies none
    /// </summary>
    public class SbtConfig
    {
    }
}
