namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter EINDB.Search takes; Search applies none
    /// </summary>
    public class EIN
    {
    }
}
