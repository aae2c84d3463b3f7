/*
 * Maps one row of the INT_RCB_ENROLLMENT_RESPONSE table. It holds office and EFIN identifiers,
 * processing year, enrollment and program status, rejection details and a bank fee. Most values
 * are strings, including ProcessingYear and TransactionDate, while BankFee is a float.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [INT_RCB_ENROLLMENT_RESPONSE] table
    /// </summary>
    public class IntRcbEnrollmentResponse : BaseTableModel
    {
        [Column("INT_RCB_ENROLLMENT_RESPONSEID")]
        public int IntRcbEnrollmentResponseID { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
        [Column("PROCDTE")]
        public DateTime ProcessDate { get; set; }
        public int OfficeID { get; set; }
        public string MasterEFIN { get; set; }
        public string EFIN { get; set; }
        [Column("PROCESSING_YEAR")]
        public string ProcessingYear { get; set; }
        [Column("ENROLLMENT_STATUS")]
        public string EnrollmentStatus { get; set; }
        /// <summary>
        /// RejectionCode maps to REJECTCODE while RejectDescription maps to REJECT_DESCRIPTION.
        /// Because the two column names are spelled differently, each attribute must be kept
        /// exactly as written.
        /// </summary>
        [Column("REJECTCODE")]
        public string RejectionCode { get; set; }
        [Column("REJECT_DESCRIPTION")]
        public string RejectDescription { get; set; }
        [Column("TRANSACTION_DATE")]
        public string TransactionDate { get; set; }
        public string SWCOOfficeID { get; set; }
        [Column("TRANSMITTER_USE")]
        public string TransmitterUse { get; set; }
        [Column("RCB_PROGRAM_NAME")]
        public string RcbProgramName { get; set; }
        [Column("RCB_PROGRAM_APPROVED_STATUS")]
        public string RcbProgramApprovedStatus { get; set; }
        [Column("COMPLIANCE_INDICATOR")]
        public string ComplianceIndicator { get; set; }
        /// <summary>
        /// BankFee has no attribute and maps to a column named BankFee.
        /// </summary>
        public float BankFee { get; set; }
        /// <summary>
        /// This class maps XmlResponse to XML_RESPONSE, whereas the Metabank record classes map
        /// XMLResponse by its own name. Code handling both must not assume one column name.
        /// </summary>
        [Column("XML_RESPONSE")]
        public string XmlResponse { get; set; }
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
