namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter AckMefErrorsDB.Search takes; Search applies none
    /// </summary>
    public class AckMefErrors
    {
    }
}
