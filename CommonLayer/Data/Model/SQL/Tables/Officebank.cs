/*
 * Maps one row of the OfficeBank table. No property has a Column attribute, so for any
 * attribute-aware mapper each property binds by its own name, and a rename changes its column.
 */
namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [OfficeBank] table
    /// </summary>
    public class Officebank : BaseTableModel
    {
        public int OfficeBankID { get; set; }
        /// <summary>
        /// TradingPID is an int here, while Officebankhistory stores a TradingPID as a string, so
        /// matching the two needs a conversion.
        /// </summary>
        public int TradingPID { get; set; }
        public int LastTradingPStatus { get; set; }
        public string LastSentDetails { get; set; }
        public string LastRecdDetails { get; set; }
        public int BankEnrollmentStatus { get; set; }
        public int UpdatedSessionID { get; set; }
        public DateTime ModifiedTimestamp { get; set; }
        public DateTime CreatedTimestamp { get; set; }
        public string CurrentUIDetails { get; set; }
        /// <summary>
        /// Transmission ids are longs, which allows values beyond the int range used by the other
        /// ids in this class.
        /// </summary>
        public long LastSentTransmissionId { get; set; }
        public long LastRecdTransmissionId { get; set; }
        public string EFIN { get; set; }
        /// <summary>
        /// Incomplete is a non-nullable bool and defaults to false on a new instance.
        /// </summary>
        public bool Incomplete { get; set; }
        public string InvoiceNumber { get; set; }
        public int CustomerNumber { get; set; }
        public string InvoiceStatusCode { get; set; }
        public string InvoiceStatusDesc { get; set; }
        public string MailBox { get; set; }
        public string AdminUserName { get; set; }
        public string AdminPassword { get; set; }
        public int OfficeID { get; set; }
        public string BankCode { get; set; }
        public string BankAppStatus { get; set; }
    }
}
