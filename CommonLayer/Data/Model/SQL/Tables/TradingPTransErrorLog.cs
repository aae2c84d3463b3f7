/*
 * Holds one row of the TradingPTransErrorLog table, which records machine, time, type, data and
 * error text for a TradingPID. Its key is a long.
 */
namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [TradingPTransErrorLog] table
    /// </summary>
    public class TradingPTransErrorLog : BaseTableModel
    {
        public long TradingPTransErrorLogID { get; set; }
        public int TradingPID { get; set; }
        public string MachineName { get; set; }
        public DateTime TimeStamp { get; set; }
        public string Type { get; set; }
        public string Data { get; set; }
        public string Error { get; set; }
    }
}
