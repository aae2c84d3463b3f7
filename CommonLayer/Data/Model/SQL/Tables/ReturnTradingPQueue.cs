/*
 * Maps one queue entry per return and trading partner. It carries the return type, transmission
 * and submission IDs, an integer Status, and separate counters for acknowledgement and submission
 * attempts.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [ReturnTradingPQueue] table
    /// </summary>
    public class ReturnTradingPQueue : BaseTableModel
    {
        public int ReturnID { get; set; }
        public int TradingPID { get; set; }
        public int ReturnTypeID { get; set; }
        public long SentTransmissionID { get; set; }
        [Column("RecdTransmissionID")]
        public long RecordedTransmissionID { get; set; }
        public string SubmissionID { get; set; }
        public int Status { get; set; }
        /// <summary>
        /// GetAckAttempts and SendSubmissionAttempts are counted separately, so each step keeps its
        /// own attempt total.
        /// </summary>
        public int GetAckAttempts { get; set; }
        public int SendSubmissionAttempts { get; set; }
        public DateTime Timestamp { get; set; }
        public DateTime CreatedTimestamp { get; set; }
    }
}
