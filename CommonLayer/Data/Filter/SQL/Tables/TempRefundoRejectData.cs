namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter TempRefundoRejectDataDB.Search takes; Search applies none
    /// </summary>
    public class TempRefundoRejectData
    {
    }
}
