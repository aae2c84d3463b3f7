namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter TempFundingStatusDB.Search takes; Search applies none
    /// </summary>
    public class TempFundingStatus
    {
    }
}
