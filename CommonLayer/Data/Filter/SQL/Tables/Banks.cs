namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter BanksDB.Search takes; Search applies none
    /// </summary>
    public class Banks
    {
    }
}
