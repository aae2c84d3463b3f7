/*
 * Logs one error seen for a return, pointing by id to its location, error type and message, with a
 * timestamp and an active flag.
 */
namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [ErrorAnalysisErrorLog] table
    /// </summary>
    public class ErrorAnalysisErrorLog : BaseTableModel
    {
        public int ErrorLogID { get; set; }
        public string ReturnID { get; set; }
        public int LocationID { get; set; }
        public int ErrorTypeID { get; set; }
        public int ErrorMessageID { get; set; }
        public DateTime TimeStamp { get; set; }
        public bool IsActive { get; set; }
    }
}
