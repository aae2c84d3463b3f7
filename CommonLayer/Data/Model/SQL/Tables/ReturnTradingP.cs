/*
 * Maps one row per return and trading partner. It tracks the submission ID, partner status, sent
 * and Recd transmission IDs, the raw acknowledgement, submission and package responses, a retry
 * count, and timestamps.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [ReturnTradingP] table
    /// </summary>
    public class ReturnTradingP : BaseTableModel
    {
        public int ReturnID { get; set; }
        public int TradingPID { get; set; }
        public string SubmissionID { get; set; }
        public int TradingPStatus { get; set; }
        public long SentTransmissionID { get; set; }
        /// <summary>
        /// The column RecdTransmissionID is bound to a property named RecordedTransmissionID; only
        /// the attribute keeps the two linked.
        /// </summary>
        [Column("RecdTransmissionID")]
        public long RecordedTransmissionID { get; set; }
        public string AckResponse { get; set; }
        public string SubResponse { get; set; }
        public string PackResponse { get; set; }
        public int RetryCount { get; set; }
        public DateTime Timestamp { get; set; }
        public DateTime CreatedTimestamp { get; set; }
        public string UpdateSource { get; set; }
    }
}
