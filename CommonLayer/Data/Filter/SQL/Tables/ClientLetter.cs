namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter ClientLetterDB.Search takes; Search applies none
    /// </summary>
    public class ClientLetter
    {
    }
}
