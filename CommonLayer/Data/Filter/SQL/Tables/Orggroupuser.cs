namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter OrggroupuserDB.Search takes; Search applies none
    /// </summary>
    public class Orggroupuser
    {
    }
}
