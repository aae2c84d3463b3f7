/*
 * Maps one row of INT_REFUNDO_7_RECORD, which sets per-record deposit and fee amounts beside
 * year-to-date counterparts, each in its own column. All of them, like every other value except
 * the key, OfficeID and the three timestamps, are strings. Any sum, or any check that a YTD figure
 * covers the row's own figure, must therefore parse both sides first.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [INT_REFUNDO_7_RECORD] table
    /// </summary>
    public class IntRefundo7Record : BaseTableModel
    {
        [Column("INT_REFUNDO_7_RECORDID")]
        public int IntRefundo7RecordID { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
        [Column("PROCDTE")]
        public DateTime ProcessDate { get; set; }
        public int OfficeID { get; set; }
        public string Type { get; set; }
        public string SubType { get; set; }
        [Column("PRIMARY_SSN")]
        public string PrimarySSN { get; set; }
        [Column("SECONDARY_SSN")]
        public string SecondarySSN { get; set; }
        [Column("MASTER_EFIN")]
        public string MasterEfin { get; set; }
        [Column("TAX_OFFICE_EFIN")]
        public string TaxOfficeEfin { get; set; }
        public string Filler0 { get; set; }
        /// <summary>
        /// PROCESSING_DATE is a separate text column from PROCDTE (ProcessDate above); only the
        /// latter is a DateTime, so keep them apart when filtering by date.
        /// </summary>
        [Column("PROCESSING_DATE")]
        public string ProcessingDate { get; set; }
        /// <summary>
        /// DepositAmount and the fees below are text: compared as strings, "1200" comes before
        /// "950", so convert to decimal before ordering or totalling.
        /// </summary>
        [Column("DEPOSIT_AMOUNT")]
        public string DepositAmount { get; set; }
        [Column("TAX_PREPARER_FEE")]
        public string TaxPreparerFee { get; set; }
        [Column("TRANSMITTER_FEE")]
        public string TransmitterFee { get; set; }
        [Column("SERVICE_BUREAU_FEE")]
        public string ServiceBureauFee { get; set; }
        [Column("AUDIT_PRO_FEE")]
        public string AuditProFee { get; set; }
        [Column("REFUND_TRANSFER_FEE")]
        public string RefundTransferFee { get; set; }
        /// <summary>
        /// PPFee here and YtdPpFee below are separate text columns, as with each per-record fee and
        /// its YTD partner.
        /// </summary>
        [Column("PP_FEE")]
        public string PPFee { get; set; }
        [Column("AUDIT_MAINTENANCE_PRO")]
        public string AuditMaintenancePro { get; set; }
        [Column("SECURELY_ID")]
        public string SecurelyId { get; set; }
        [Column("PREAUTHORIZED_DEBIT_AMOUNT")]
        public string PreauthorizedDebitAmount { get; set; }
        /// <summary>
        /// Each YTD column is mapped on its own; the type does not link a YTD figure to its
        /// per-record fee, so any code pairing them does so through these property names.
        /// </summary>
        [Column("YTD_DEPOSIT_AMOUNT")]
        public string YtdDepositAmount { get; set; }
        [Column("YTD_TAX_PREPARER_FEES")]
        public string YtdTaxPreparerFees { get; set; }
        [Column("YTD_AUDIT_PROTECTION_FEE")]
        public string YtdAuditProtectionFee { get; set; }
        [Column("YTD_SERVICE_BUREAU_FEE")]
        public string YtdServiceBureauFee { get; set; }
        [Column("YTD_PP_FEE")]
        public string YtdPpFee { get; set; }
        [Column("YTD_TRANSMITTER_FEE")]
        public string YtdTransmitterFee { get; set; }
        [Column("YTD_OTHER_FEES")]
        public string YtdOtherFees { get; set; }
        [Column("YTD_AUDIT_MAINTENANCE_PRO")]
        public string YtdAuditMaintenancePro { get; set; }
        [Column("YTD_SECURELY_ID")]
        public string YtdSecurelyId { get; set; }
        [Column("YTD_REFUND_TRANSFER_FEE")]
        public string YtdRefundTransferFee { get; set; }
        [Column("YTD_PREAUTHORIZED_AMOUNT")]
        public string YtdPreauthorizedAmount { get; set; }
        [Column("TAXPAYER_ID")]
        public string TaxpayerID { get; set; }
        /// <summary>
        /// The fee adjustment is spread over two text columns, FEE_ADJUSTMENT_CREDIT_DEBIT and
        /// FEE_ADJUSTMENT, which the type keeps as independent strings.
        /// </summary>
        [Column("FEE_ADJUSTMENT_CREDIT_DEBIT")]
        public string FeeAdjustmentCreditDebit { get; set; }
        [Column("FEE_ADJUSTMENT")]
        public string FeeAdjustment { get; set; }
        [Column("DOCUMENT_PREPARATION_FEE")]
        public string DocumentPreparationFee { get; set; }
        [Column("YTD_DOCUMENT_PREPARATION_FEE")]
        public string YtdDocumentPreparationFee { get; set; }
        [Column("IDTHEFT_PROTECTION_FEE")]
        public string IdtheftProtectionFee { get; set; }
        [Column("YTD_IDTHEFT_PROTECTION_FEE")]
        public string YtdIdtheftProtectionFee { get; set; }
        [Column("ERO_ADD_ON_FEE")]
        public string EroAddOnFee { get; set; }
        [Column("YTD_ERO_ADD_ON_FEE")]
        public string YtdEroAddOnFee { get; set; }
        [Column("SOFTWARE_FEE")]
        public string SoftwareFee { get; set; }
        [Column("YTD_SOFTWARE_FEE")]
        public string YtdSoftwareFee { get; set; }
        [Column("AUDIT_PRODUCT_FEE")]
        public string AuditProductFee { get; set; }
        [Column("YTD_AUDIT_PRODUCT_FEE")]
        public string YtdAuditProductFee { get; set; }
        [Column("RECORD_DATA")]
        public string RecordData { get; set; }
        /// <summary>
        /// AddInt binds by name while UpdateInt is mapped to UPDINT; AddDate and UpdateDate are
        /// non-nullable and read DateTime.MinValue when unset.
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
