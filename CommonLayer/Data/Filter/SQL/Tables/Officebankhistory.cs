namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter OfficebankhistoryDB.Search takes; Search applies none
    /// </summary>
    public class Officebankhistory
    {
    }
}
