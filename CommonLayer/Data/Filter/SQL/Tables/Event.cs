namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter EventDB.Search takes; Search applies none
    /// </summary>
    public class Event
    {
    }
}
