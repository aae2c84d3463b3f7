/*
 * Maps one row of INT_REFUNDO_3_RECORD in the same column-bound way as the other refundo rows, but
 * with no SSN or name columns. Besides the EFINs it holds status, product and SPA fields, all as
 * strings, and only the key, OfficeID and the three timestamps are typed.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [INT_REFUNDO_3_RECORD] table
    /// </summary>
    public class IntRefundo3Record : BaseTableModel
    {
        [Column("INT_REFUNDO_3_RECORDID")]
        public int IntRefundo3RecordID { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
        [Column("PROCDTE")]
        public DateTime ProcessDate { get; set; }
        /// <summary>
        /// OfficeID, Type and SubType have no attribute and bind under their own names.
        /// </summary>
        public int OfficeID { get; set; }
        public string Type { get; set; }
        public string SubType { get; set; }
        [Column("MASTER_EFIN")]
        public string MasterEfin { get; set; }
        [Column("TAX_OFFICE_EFIN")]
        public string TaxOfficeEfin { get; set; }
        public string Filler0 { get; set; }
        [Column("TRANSMITTER_TRACKING_ID")]
        public string TransmitterTrackingID { get; set; }
        [Column("PRE_AUTHORIZED_DEBIT")]
        public string PreAuthorizedDebit { get; set; }
        [Column("ERO_OFFICE_STATUS")]
        public string EroOfficeStatus { get; set; }
        [Column("ERO_PRODUCT_STATUS")]
        public string EroProductStatus { get; set; }
        [Column("ERO_CARD_PROCESSING_STATUS")]
        public string EroCardProcessingStatus { get; set; }
        [Column("PRODUCT_AP")]
        public string ProductAp { get; set; }
        [Column("PRODUCT_BP")]
        public string ProductBp { get; set; }
        [Column("PRODUCT_PP")]
        public string ProductPp { get; set; }
        [Column("SPA_INDICATOR")]
        public string SpaIndicator { get; set; }
        /// <summary>
        /// Requested and approved SPA amounts are separate text columns; parse both before
        /// comparing them, since as strings "1000" is less than "500".
        /// </summary>
        [Column("SPA_AMOUNT_REQUESTED")]
        public string SpaAmountRequested { get; set; }
        /// <summary>
        /// SPA timestamps are text, unlike ProcessDate, so their format is whatever was stored and
        /// they must be parsed before any date comparison.
        /// </summary>
        [Column("SPA_AGREEMENT_DATE_TIME_STAMP")]
        public string SpaAgreementDateTimeStamp { get; set; }
        [Column("APPROVED_SPA_AMOUNT")]
        public string ApprovedSpaAmount { get; set; }
        [Column("SPA_STATUS")]
        public string SpaStatus { get; set; }
        [Column("SPA_APPROVAL_DATE_TIME_STAMP")]
        public string SpaApprovalDateTimeStamp { get; set; }
        [Column("PRODUCT_ERO_ADV")]
        public string ProductEroAdv { get; set; }
        [Column("RECORD_DATA")]
        public string RecordData { get; set; }
        public string AddInt { get; set; }
        /// <summary>
        /// AddDate and UpdateDate are non-nullable; unset they hold DateTime.MinValue rather than
        /// null, while AddInt binds by name and UpdateInt maps to UPDINT.
        /// </summary>
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        public string Notes { get; set; }
    }
}
