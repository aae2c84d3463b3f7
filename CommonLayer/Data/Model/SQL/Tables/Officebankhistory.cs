/*
 * Maps one row of the OfficeBankHistory table. Attributes bind the longer property names to
 * abbreviated Recd and Cnt columns.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [OfficeBankHistory] table
    /// </summary>
    public class Officebankhistory : BaseTableModel
    {
        public int OfficeBankHistoryID { get; set; }
        public int UpdatedSessionID { get; set; }
        public string SentXML { get; set; }
        /// <summary>
        /// The attribute is what connects RecordedXML to the RecdXML column.
        /// </summary>
        [Column("RecdXML")]
        public string RecordedXML { get; set; }
        /// <summary>
        /// TradingPID and TradingPStatus are strings here but ints in Officebank.
        /// </summary>
        public string TradingPID { get; set; }
        public string TradingPStatus { get; set; }
        public long SentTransmissionID { get; set; }
        [Column("RecdTransmissionID")]
        public long RecordedTransmissionID { get; set; }
        public DateTime Timestamp { get; set; }
        public DateTime CreatedTimestamp { get; set; }
        /// <summary>
        /// Both invoice counts are longs. The first property spells out Count, while the second
        /// keeps Cnt.
        /// </summary>
        [Column("SendInvoiceCnt")]
        public long SendInvoiceCount { get; set; }
        [Column("RecdInvoiceCnt")]
        public long RecordedInvoiceCnt { get; set; }
        public string RecordType { get; set; }
        /// <summary>
        /// OfficeBankID has the same name and int type as the identifier in Officebank.
        /// </summary>
        public int OfficeBankID { get; set; }
    }
}
