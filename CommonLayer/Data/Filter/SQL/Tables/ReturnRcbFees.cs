namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter ReturnRcbFeesDB.Search takes; Search applies none
    /// </summary>
    public class ReturnRcbFees
    {
    }
}
