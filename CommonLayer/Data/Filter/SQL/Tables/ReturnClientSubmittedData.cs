namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter ReturnClientSubmittedDataDB.Search takes; Search applies none
    /// </summary>
    public class ReturnClientSubmittedData
    {
    }
}
