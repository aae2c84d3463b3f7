namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter TempTpgRejectDataDB.Search takes; Search applies none
    /// </summary>
    public class TempTpgRejectData
    {
    }
}
