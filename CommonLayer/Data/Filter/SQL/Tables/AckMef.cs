namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter AckMefDB.Search takes; Search applies none
    /// </summary>
    public class AckMef
    {
    }
}
