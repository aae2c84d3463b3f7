/*
 * Holds one row of the TradingPTransmission table: a long transmission key, integer type and
 * status codes, message and machine details, a job manager id, and start and end times.
 */
namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [TradingPTransmission] table
    /// </summary>
    public class TradingPTransmission : BaseTableModel
    {
        public long TransmissionID { get; set; }
        public int TransmissionType { get; set; }
        public int TransmissionStatus { get; set; }
        public string MessageID { get; set; }
        public string MachineName { get; set; }
        public int JobManagerID { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string Details { get; set; }
        public string ExtraData1 { get; set; }
    }
}
