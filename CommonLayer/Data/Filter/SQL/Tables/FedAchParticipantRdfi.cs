namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter FedAchParticipantRdfiDB.Search takes; Search applies none
    /// </summary>
    public class FedAchParticipantRdfi
    {
    }
}
