namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter OrggroupDB.Search takes; Search applies none
    /// </summary>
    public class Orggroup
    {
    }
}
