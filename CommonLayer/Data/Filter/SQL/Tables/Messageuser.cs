namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter MessageuserDB.Search takes; Search applies none
    /// </summary>
    public class Messageuser
    {
    }
}
