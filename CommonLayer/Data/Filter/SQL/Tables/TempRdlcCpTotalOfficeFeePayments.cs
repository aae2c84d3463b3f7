namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter TempRdlcCpTotalOfficeFeePaymentsDB.Search takes; Search applies none
    /// </summary>
    public class TempRdlcCpTotalOfficeFeePayments
    {
    }
}
