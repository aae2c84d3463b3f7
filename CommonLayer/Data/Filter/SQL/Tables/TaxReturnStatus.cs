namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter TaxReturnStatusDB.Search takes; Search applies none
    /// </summary>
    public class TaxReturnStatus
    {
    }
}
