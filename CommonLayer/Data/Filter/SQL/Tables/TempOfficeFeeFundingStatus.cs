namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter TempOfficeFeeFundingStatusDB.Search takes; Search applies none
    /// </summary>
    public class TempOfficeFeeFundingStatus
    {
    }
}
