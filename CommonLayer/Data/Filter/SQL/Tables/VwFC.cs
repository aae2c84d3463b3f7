namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter VwFCDB.Search takes; Search applies none
    /// </summary>
    public class VwFC
    {
    }
}
