namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter MetabankBatchDB.Search takes; Search applies none
    /// </summary>
    public class MetabankBatch
    {
    }
}
