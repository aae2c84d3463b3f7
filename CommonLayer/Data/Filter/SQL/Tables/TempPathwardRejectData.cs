namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter TempPathwardRejectDataDB.Search takes; Search applies none
    /// </summary>
    public class TempPathwardRejectData
    {
    }
}
