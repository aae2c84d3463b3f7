namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter CheckDB.Search takes; Search applies none
    /// </summary>
    public class Check
    {
    }
}
