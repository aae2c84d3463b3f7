namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter OfficebankDB.Search takes; Search applies none
    /// </summary>
    public class Officebank
    {
    }
}
