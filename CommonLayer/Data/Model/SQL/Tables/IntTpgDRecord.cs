/*
 * Represents one row of INT_TPG_D_RECORD, the widest of these record models, as plain settable
 * properties derived from BaseTableModel. Column attributes give the database spelling for most
 * properties. OfficeID, Type, SubType, EFIN, Filler0 to Filler4, AddInt and Notes carry none and
 * are matched by property name. Statuses, flags, amounts and the filing year are all strings, so
 * nothing here validates or converts them.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [INT_TPG_D_RECORD] table
    /// </summary>
    public class IntTpgDRecord : BaseTableModel
    {
        /// <summary>
        /// Key of the row; a new instance holds 0 until the value is assigned or loaded.
        /// </summary>
        [Column("INT_TPG_D_RECORDID")]
        public int IntTpgDRecordID { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
        /// <summary>
        /// DateTime is a value type, so an unset instance carries DateTime.MinValue, and a NULL
        /// PROCDTE cannot be stored here.
        /// </summary>
        [Column("PROCDTE")]
        public DateTime ProcessDate { get; set; }
        /// <summary>
        /// Without a Column attribute this binds to a column named OfficeID; as an int it reads 0
        /// when never set.
        /// </summary>
        public int OfficeID { get; set; }
        public string Type { get; set; }
        public string SubType { get; set; }
        [Column("PRIMARY_SSN")]
        public string PrimarySSN { get; set; }
        [Column("SECONDARY_SSN")]
        public string SecondarySSN { get; set; }
        [Column("MASTER_EFIN")]
        public string MasterEfin { get; set; }
        public string EFIN { get; set; }
        [Column("OFFICE_IDENT")]
        public string OfficeIdent { get; set; }
        public string Filler0 { get; set; }
        [Column("ORIGINAL_PRODUCT_CODE")]
        public string OriginalProductCode { get; set; }
        [Column("TAXPAYER_UNDER_REVIEW_INDICATOR")]
        public string TaxpayerUnderReviewIndicator { get; set; }
        [Column("Z_RECORD_NOT_SET_UP_INDICATOR")]
        public string ZRecordNotSetUpIndicator { get; set; }
        [Column("PRIMARY_LAST_NAME")]
        public string PrimaryLastName { get; set; }
        [Column("TRANSMITTER_USE")]
        public string TransmitterUse { get; set; }
        [Column("ENROLLMENT_SUB_STATUS")]
        public string EnrollmentSubStatus { get; set; }
        /// <summary>
        /// Enrollment status and the sub-status above are free text, and no set of allowed codes is
        /// enforced in this class.
        /// </summary>
        [Column("ENROLLMENT_STATUS")]
        public string EnrollmentStatus { get; set; }
        [Column("COMPLIANCE_FLAG")]
        public string ComplianceFlag { get; set; }
        public string Filler1 { get; set; }
        [Column("TRANSMITTER_GUID")]
        public string TransmitterGuid { get; set; }
        [Column("ERO_FCA_STATUS")]
        public string EroFcaStatus { get; set; }
        [Column("DISB_NUMBER")]
        public string DisbNumber { get; set; }
        /// <summary>
        /// DisbAmount is text, so sums or comparisons need a parse first; compared as strings, "95"
        /// sorts after "120".
        /// </summary>
        [Column("DISB_AMOUNT")]
        public string DisbAmount { get; set; }
        [Column("FAST_CASH_ADVANCE_ENROLLMENT_SUB_STATUS")]
        public string FastCashAdvanceEnrollmentSubStatus { get; set; }
        [Column("PRESEASON_ADVANCE_OWED")]
        public string PreseasonAdvanceOwed { get; set; }
        /// <summary>
        /// FilingYear is a string rather than a number, so any range check on it needs conversion
        /// by the caller.
        /// </summary>
        [Column("FILING_YEAR")]
        public string FilingYear { get; set; }
        [Column("ADVANCE_PLUS_OPT_IN")]
        public string AdvancePlusOptIn { get; set; }
        public string Filler2 { get; set; }
        [Column("TRANSMITTER_ID")]
        public string TransmitterID { get; set; }
        [Column("SPC_SEQ_NUMBER")]
        public string SpcSeqNumber { get; set; }
        [Column("FEE_PAY_FLAG")]
        public string FeePayFlag { get; set; }
        [Column("INSTANT_CARD_OPT_IN")]
        public string InstantCardOptIn { get; set; }
        [Column("FEE_ADVANCE_OPT_IN")]
        public string FeeAdvanceOptIn { get; set; }
        /// <summary>
        /// Both fee intercept amounts are strings, so finding what is left to collect means parsing
        /// each before subtracting.
        /// </summary>
        [Column("FEE_INTERCEPT_COLLECTED_AMOUNT")]
        public string FeeInterceptCollectedAmount { get; set; }
        [Column("FEE_INTERCEPT_TO_COLLECT_AMOUNT")]
        public string FeeInterceptToCollectAmount { get; set; }
        /// <summary>
        /// The TpgInternalUse properties keep their column suffixes (G, I_1, I_5, I_6, I_8, I_9,
        /// E_1 to E_3) with the underscores dropped.
        /// </summary>
        [Column("TPG_INTERNAL_USE_G")]
        public string TpgInternalUseG { get; set; }
        [Column("TPG_INTERNAL_USE_I_1")]
        public string TpgInternalUseI1 { get; set; }
        [Column("TPG_INTERNAL_USE_I_5")]
        public string TpgInternalUseI5 { get; set; }
        [Column("TPG_INTERNAL_USE_I_6")]
        public string TpgInternalUseI6 { get; set; }
        [Column("ACK_ORIGINATION")]
        public string AckOrigination { get; set; }
        [Column("TPG_INTERNAL_USE_I_8")]
        public string TpgInternalUseI8 { get; set; }
        [Column("TPG_INTERNAL_USE_I_9")]
        public string TpgInternalUseI9 { get; set; }
        [Column("TPG_INTERNAL_USE_E_1")]
        public string TpgInternalUseE1 { get; set; }
        [Column("TPG_INTERNAL_USE_E_2")]
        public string TpgInternalUseE2 { get; set; }
        [Column("TPG_INTERNAL_USE_E_3")]
        public string TpgInternalUseE3 { get; set; }
        [Column("REMOTE_CHECK_PRINTING")]
        public string RemoteCheckPrinting { get; set; }
        [Column("TAXPAYER_PRE_ACK_ADVANCE_STATUS")]
        public string TaxpayerPreAckAdvanceStatus { get; set; }
        [Column("TAXPAYER_FAST_CASH_ADVANCE_STATUS")]
        public string TaxpayerFastCashAdvanceStatus { get; set; }
        [Column("TAXPAYER_ADVANCE_PLUS_STATUS")]
        public string TaxpayerAdvancePlusStatus { get; set; }
        /// <summary>
        /// Owed amounts in this group, like PreseasonAdvanceOwed, are text, so totalling them
        /// requires parsing each one.
        /// </summary>
        [Column("OTHER_DEBT_OWED")]
        public string OtherDebtOwed { get; set; }
        [Column("INSEASON_ADVANCE_OWED")]
        public string InseasonAdvanceOwed { get; set; }
        [Column("SOFTWARE_PURCHASE_ASSISTANCE_OWED")]
        public string SoftwarePurchaseAssistanceOwed { get; set; }
        public string Filler3 { get; set; }
        [Column("PRE_ACK_ADVANCE_ELIGIBLE")]
        public string PreAckAdvanceEligible { get; set; }
        [Column("SPA_STATUS_INDICATOR")]
        public string SpaStatusIndicator { get; set; }
        [Column("PRODUCT_NAME_DESIGNATION")]
        public string ProductNameDesignation { get; set; }
        [Column("CURRENT_PRODUCT_INDICATOR")]
        public string CurrentProductIndicator { get; set; }
        [Column("TRANSMITTER_ENTITY_CUSTOMER_ID")]
        public string TransmitterEntityCustomerId { get; set; }
        [Column("TRANSMITTER_TRANSACTION_ID")]
        public string TransmitterTransactionID { get; set; }
        [Column("SSB_EFIN")]
        public string SsbEfin { get; set; }
        [Column("SUB_SSB_EFIN")]
        public string SubSsbEfin { get; set; }
        public string Filler4 { get; set; }
        /// <summary>
        /// RECORD_DATA is held as one string with no link in code to the fields above; setting one
        /// does not change the other.
        /// </summary>
        [Column("RECORD_DATA")]
        public string RecordData { get; set; }
        /// <summary>
        /// AddInt has no Column attribute and binds by its own name, while UpdateInt maps to
        /// UPDINT.
        /// </summary>
        public string AddInt { get; set; }
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
        /// <summary>
        /// Like AddDate, this DateTime holds DateTime.MinValue on an object that was never loaded.
        /// </summary>
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        public string Notes { get; set; }
    }
}
