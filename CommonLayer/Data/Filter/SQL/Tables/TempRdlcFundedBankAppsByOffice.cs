namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter TempRdlcFundedBankAppsByOfficeDB.Search takes; Search applies none
    /// </summary>
    public class TempRdlcFundedBankAppsByOffice
    {
    }
}
