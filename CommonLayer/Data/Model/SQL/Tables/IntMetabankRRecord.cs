/*
 * Maps one row of the INT_METABANK_R_RECORD table, following the same pattern as the other
 * Metabank record classes. Typed properties are tied to columns by [Column] or by their own names,
 * and the class has no behavior of its own. Approval and loan flags are kept as strings and fees
 * as float, so the code that uses this class decides what those values mean.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [INT_METABANK_R_RECORD] table
    /// </summary>
    public class IntMetabankRRecord : BaseTableModel
    {
        [Column("INT_METABANK_R_RECORDID")]
        public int IntMetabankRRecordID { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
        [Column("PROCDTE")]
        public DateTime ProcessDate { get; set; }
        public int OfficeID { get; set; }
        public string Type { get; set; }
        public string SubType { get; set; }
        [Column("EPS_PROGRAM")]
        public string EpsProgram { get; set; }
        [Column("PARENT_OFFICE_EFIN")]
        public string ParentOfficeEfin { get; set; }
        [Column("OFFICE_EFIN")]
        public string OfficeEfin { get; set; }
        [Column("OFFICE_NUMBER")]
        public string OfficeNumber { get; set; }
        [Column("PARENT_OFFICE_NUMBER")]
        public string ParentOfficeNumber { get; set; }
        /// <summary>
        /// EnrollmentResponseId and the three response codes are non-nullable int. An unset value
        /// therefore reads as 0 and cannot be told apart from a stored 0.
        /// </summary>
        [Column("ENROLLMENT_RESPONSE_ID")]
        public int EnrollmentResponseId { get; set; }
        /// <summary>
        /// Status has no attribute and maps to a column named Status.
        /// </summary>
        public string Status { get; set; }
        [Column("RESPONSE_CODE_1")]
        public int ResponseCode1 { get; set; }
        [Column("RESPONSE_CODE_2")]
        public int ResponseCode2 { get; set; }
        [Column("RESPONSE_CODE_3")]
        public int ResponseCode3 { get; set; }
        [Column("FUNDING_BANK")]
        public string FundingBank { get; set; }
        /// <summary>
        /// Each approval column from here on is a string, not a bool, so checks against it must
        /// compare the exact stored text.
        /// </summary>
        [Column("SOFTWARE_PURCHASE_APPROVED")]
        public string SoftwarePurchaseApproved { get; set; }
        [Column("APPROVED_FOR_LOANS")]
        public string ApprovedForLoans { get; set; }
        [Column("PRESEASON_LOAN_STATUS")]
        public string PreseasonLoanStatus { get; set; }
        [Column("PRE_ACK_LOANS_APPROVED")]
        public string PreAckLoansApproved { get; set; }
        [Column("DIRECT_DEPOSIT_APPROVED")]
        public string DirectDepositApproved { get; set; }
        [Column("CHECKS_APPROVED")]
        public string ChecksApproved { get; set; }
        [Column("CARDS_APPROVED")]
        public string CardsApproved { get; set; }
        [Column("KYCK_CASH_APPROVED")]
        public string KyckCashApproved { get; set; }
        [Column("CUSTOMER_ACCOUNT_NUMBER")]
        public string CustomerAccountNumber { get; set; }
        /// <summary>
        /// ServiceBureauFee and TransmitterFee are float, with no rounding done here.
        /// </summary>
        [Column("SERVICE_BUREAU_FEE")]
        public float ServiceBureauFee { get; set; }
        [Column("TRANSMITTER_FEE")]
        public float TransmitterFee { get; set; }
        public string XMLResponse { get; set; }
        public string AddInt { get; set; }
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        public string Notes { get; set; }
    }
}
