namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter RejectCodesDB.Search takes; Search applies none
    /// </summary>
    public class RejectCodes
    {
    }
}
