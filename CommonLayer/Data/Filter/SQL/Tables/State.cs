namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter StateDB.Search takes; Search applies none
    /// </summary>
    public class State
    {
    }
}
