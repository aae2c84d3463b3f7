namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter OfficercbDB.Search takes; Search applies none
    /// </summary>
    public class Officercb
    {
    }
}
