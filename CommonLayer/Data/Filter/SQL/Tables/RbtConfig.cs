namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter RbtConfigDB.Search takes; Search applies none
    /// </summary>
    public class RbtConfig
    {
    }
}
