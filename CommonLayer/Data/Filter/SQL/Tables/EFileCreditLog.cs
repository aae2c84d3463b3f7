namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter EFileCreditLogDB.Search takes; Search applies none
    /// </summary>
    public class EFileCreditLog
    {
    }
}
