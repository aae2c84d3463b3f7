namespace jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables
{
    /// <summary>
    /// The filter JobqueueDB.Search takes; Search applies none
    /// </summary>
    public class Jobqueue
    {
    }
}
