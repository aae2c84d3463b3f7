/*
 * Maps one row of the INT_REFUNDO_2_RECORD table onto flat properties and adds no methods of its
 * own beyond what it inherits from BaseTableModel. Each Column attribute names the table column
 * where it differs from the property, and every other property binds under its own name. Apart
 * from the int key, the int OfficeID and the three DateTime stamps, every value is a string, so
 * amounts, codes and dates arrive exactly as stored and must be parsed before any numeric or date
 * work.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [INT_REFUNDO_2_RECORD] table
    /// </summary>
    public class IntRefundo2Record : BaseTableModel
    {
        /// <summary>
        /// Key column; int defaults to 0, so an instance built in code reads 0 here until a value
        /// is assigned or loaded.
        /// </summary>
        [Column("INT_REFUNDO_2_RECORDID")]
        public int IntRefundo2RecordID { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
        /// <summary>
        /// Non-nullable DateTime: left unset it holds DateTime.MinValue (0001-01-01 00:00) rather
        /// than null, so an unset processing date cannot be told apart from that value.
        /// </summary>
        [Column("PROCDTE")]
        public DateTime ProcessDate { get; set; }
        /// <summary>
        /// No Column attribute, so this and the next two properties bind to columns named OfficeID,
        /// Type and SubType.
        /// </summary>
        public int OfficeID { get; set; }
        public string Type { get; set; }
        public string SubType { get; set; }
        [Column("PRIMARY_SSN")]
        public string PrimarySSN { get; set; }
        [Column("SECONDARY_SSN")]
        public string SecondarySSN { get; set; }
        [Column("PRIMARY_TAXPAYER_FIRST_NAME")]
        public string PrimaryTaxpayerFirstName { get; set; }
        [Column("PRIMARY_TAXPAYER_LAST_NAME")]
        public string PrimaryTaxpayerLastName { get; set; }
        [Column("SECONDARY_TAXPAYER_FIRST_NAME")]
        public string SecondaryTaxpayerFirstName { get; set; }
        [Column("SECONDARY_TAXPAYER_LAST_NAME")]
        public string SecondaryTaxpayerLastName { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        [Column("ZIP")]
        public string ZipCode { get; set; }
        [Column("MASTER_EFIN")]
        public string MasterEfin { get; set; }
        [Column("TAX_OFFICE_EFIN")]
        public string TaxOfficeEfin { get; set; }
        /// <summary>
        /// Filler columns bind by property name; the numbering here runs Filler0, Filler1, Filler3,
        /// so renaming one to close the gap would point it at a different column.
        /// </summary>
        public string Filler0 { get; set; }
        [Column("DISBURSEMENT_METHOD")]
        public string DisbursementMethod { get; set; }
        /// <summary>
        /// This amount and the fee columns below are text: compared as strings "100" sorts before
        /// "99", and "+" joins rather than adds, so parse to decimal first.
        /// </summary>
        [Column("CUSTOMER_DISBURSEMENT_AMOUNT")]
        public string CustomerDisbursementAmount { get; set; }
        [Column("CHECK_AUTHORIZATION_NUMBER")]
        public string CheckAuthorizationNumber { get; set; }
        [Column("SEQUENCE_NUMBER")]
        public string SequenceNumber { get; set; }
        public string Filler1 { get; set; }
        [Column("TRANSMITTER_FEE")]
        public string TransmitterFee { get; set; }
        [Column("TAX_PREPARER_FEE")]
        public string TaxPreparerFee { get; set; }
        [Column("SERVICE_BUREAU_FEE")]
        public string ServiceBureauFee { get; set; }
        [Column("AUDIT_PRO_FEE")]
        public string AuditProFee { get; set; }
        [Column("PAD_AMOUNT")]
        public string PadAmount { get; set; }
        [Column("PP_AMOUNT")]
        public string PPAmount { get; set; }
        [Column("AUDIT_MAINTENANCE_PRO")]
        public string AuditMaintenancePro { get; set; }
        [Column("SECURELY_ID")]
        public string SecurelyId { get; set; }
        [Column("IDTHEFT_PROTECTION_FEE")]
        public string IdtheftProtectionFee { get; set; }
        [Column("REFUND_TRANSFER_FEE")]
        public string RefundTransferFee { get; set; }
        [Column("DOCUMENT_PREPARATION_FEE")]
        public string DocumentPreparationFee { get; set; }
        [Column("STATE_PAYMENT_AMOUNT")]
        public string StatePaymentAmount { get; set; }
        [Column("IRS_PAYMENT_AMOUNT")]
        public string IrsPaymentAmount { get; set; }
        [Column("TAXPAYER_ID")]
        public string TaxpayerID { get; set; }
        [Column("ERO_ADD_ON_FEE")]
        public string EroAddOnFee { get; set; }
        public string Filler3 { get; set; }
        public string Filler4 { get; set; }
        public string Filler5 { get; set; }
        [Column("SOFTWARE_FEE")]
        public string SoftwareFee { get; set; }
        [Column("AUDIT_PRODUCT_FEE")]
        public string AuditProductFee { get; set; }
        [Column("RECORD_DATA")]
        public string RecordData { get; set; }
        /// <summary>
        /// Binds by its own name AddInt, whereas UpdateInt is mapped explicitly to UPDINT; keep
        /// both spellings as they are when editing the table.
        /// </summary>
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
