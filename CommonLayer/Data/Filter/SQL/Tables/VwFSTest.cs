namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter VwFSTestDB.Search takes; Search applies none
    /// </summary>
    public class VwFSTest
    {
    }
}
