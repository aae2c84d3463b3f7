namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter ClientIntakeFormDB.Search takes; Search applies none
    /// </summary>
    public class ClientIntakeForm
    {
    }
}
