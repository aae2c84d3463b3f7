namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter FormsinprintsetDB.Search takes; Search applies none
    /// </summary>
    public class Formsinprintset
    {
    }
}
