/*
 * Holds one bank's settings record: contact details, routing values, on/off flags, file-transfer
 * and JSON connection settings, date windows, batch counters and a fee cap. Flags such as Active
 * and CashCard are strings rather than bools, and FtpPort is also a string, so callers compare and
 * parse the stored text themselves. The date-window properties are non-nullable DateTime, so an
 * unset window reads DateTime.MinValue at both ends.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [BANKS] table
    /// </summary>
    public class Banks : BaseTableModel
    {
        public int BanksID { get; set; }
        [Column("BANK_CODE")]
        public string BankCode { get; set; }
        [Column("BANK_NAME")]
        public string BankName { get; set; }
        [Column("CONTACT_FIRST_NAME")]
        public string ContactFirstName { get; set; }
        [Column("CONTACT_LAST_NAME")]
        public string ContactLastName { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        [Column("ZIP")]
        public string ZipCode { get; set; }
        [Column("PHONE")]
        public string PhoneNumber { get; set; }
        [Column("EMAIL_ADDRESS")]
        public string EmailAddress { get; set; }
        [Column("TRADING_PARTNER_ID")]
        public int TradingPartnerID { get; set; }
        public string RTN { get; set; }
        [Column("CASH_CARD_RTN")]
        public string CashCardRtn { get; set; }
        public string DAN { get; set; }
        public string Active { get; set; }
        [Column("ERO_ENROLLMENT_ACTIVE")]
        public string EroEnrollmentActive { get; set; }
        [Column("BANK_APPLICATION_ACTIVE")]
        public string BankApplicationActive { get; set; }
        [Column("PAPER_CHECK")]
        public string PaperCheck { get; set; }
        [Column("DIRECT_DEPOSIT")]
        public string DirectDeposit { get; set; }
        [Column("CASH_CARD")]
        public string CashCard { get; set; }
        [Column("CASH_CARD_PREFIX")]
        public string CashCardPrefix { get; set; }
        /// <summary>
        /// MinAdvanceAge is an int with no range check in this class, and an unset value reads 0.
        /// </summary>
        [Column("MIN_ADVANCE_AGE")]
        public int MinAdvanceAge { get; set; }
        [Column("FTP_ADDRESS")]
        public string FtpAddress { get; set; }
        [Column("FTP_USERNAME")]
        public string FtpUsername { get; set; }
        [Column("FTP_PASSWORD")]
        public string FtpPassword { get; set; }
        [Column("FTP_PORT")]
        public string FtpPort { get; set; }
        [Column("JSON_TRANSMITTER_CODE")]
        public string JsonTransmitterCode { get; set; }
        [Column("JSON_REGION")]
        public string JsonRegion { get; set; }
        [Column("JSON_BASE_URL")]
        public string JsonBaseUrl { get; set; }
        /// <summary>
        /// Each Begin/End pair forms a window. Nothing here keeps Begin before End, so the code
        /// that tests a date against a window decides how to treat a reversed or unset pair.
        /// </summary>
        [Column("ENROLLMENT_BEGIN_DATE")]
        public DateTime EnrollmentBeginDate { get; set; }
        [Column("ENROLLMENT_END_DATE")]
        public DateTime EnrollmentEndDate { get; set; }
        [Column("PRE_ACK_ADVANCE_BEGIN_DATE")]
        public DateTime PreAckAdvanceBeginDate { get; set; }
        [Column("PRE_ACK_ADVANCE_END_DATE")]
        public DateTime PreAckAdvanceEndDate { get; set; }
        [Column("ADVANCE_BEGIN_DATE")]
        public DateTime AdvanceBeginDate { get; set; }
        [Column("ADVANCE_END_DATE")]
        public DateTime AdvanceEndDate { get; set; }
        /// <summary>
        /// The two batch counters are plain ints, and this class never increments them. Any
        /// increase, and any overflow past 2147483647, is handled by the code that writes the
        /// record.
        /// </summary>
        [Column("ENROLLMENT_BATCH_COUNTER")]
        public int EnrollmentBatchCounter { get; set; }
        [Column("BANKAPP_BATCH_COUNTER")]
        public int BankappBatchCounter { get; set; }
        public string AddInt { get; set; }
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        public string Comments { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// MaxServiceBureauFee is the only float here and comes after Notes. A cap of 25.5 is exact
        /// in float, but 25.1 is held as about 25.1000004.
        /// </summary>
        [Column("MAX_SERVICE_BUREAU_FEE")]
        public float MaxServiceBureauFee { get; set; }
    }
}
