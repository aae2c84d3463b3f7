namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter TaxSeasonCheckListDB.Search takes; Search applies none
    /// </summary>
    public class TaxSeasonCheckList
    {
    }
}
