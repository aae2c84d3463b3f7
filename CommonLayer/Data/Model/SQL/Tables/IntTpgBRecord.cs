/*
 * Maps one row of INT_TPG_B_RECORD for one SSN pair. It holds up to ten error codes with text for
 * the first, batch and product identifiers, enrollment and compliance statuses, advance opt-ins
 * and owed amounts, and transmitter and SSB EFIN fields. All columns except the key, OfficeID and
 * the three timestamps are strings. EFIN, ALLOW_CARDS and the filler properties have no attribute
 * and bind under their own names.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [INT_TPG_B_RECORD] table
    /// </summary>
    public class IntTpgBRecord : BaseTableModel
    {
        [Column("INT_TPG_B_RECORDID")]
        public int IntTpgBRecordID { get; set; }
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
        /// <summary>
        /// EFIN binds by name to an EFIN column, separate from MASTER_EFIN.
        /// </summary>
        public string EFIN { get; set; }
        [Column("OFFICE_IDENT")]
        public string OfficeIdent { get; set; }
        /// <summary>
        /// Error codes occupy ten fixed columns rather than a collection; code that gathers them
        /// reads ErrorCode1 to ErrorCode10 one by one, and an eleventh code has no place in this
        /// row.
        /// </summary>
        [Column("ERROR_CODE_1")]
        public string ErrorCode1 { get; set; }
        [Column("ERROR_CODE_2")]
        public string ErrorCode2 { get; set; }
        [Column("ERROR_CODE_3")]
        public string ErrorCode3 { get; set; }
        [Column("ERROR_CODE_4")]
        public string ErrorCode4 { get; set; }
        [Column("ERROR_CODE_5")]
        public string ErrorCode5 { get; set; }
        [Column("ERROR_CODE_6")]
        public string ErrorCode6 { get; set; }
        [Column("ERROR_CODE_7")]
        public string ErrorCode7 { get; set; }
        [Column("ERROR_CODE_8")]
        public string ErrorCode8 { get; set; }
        [Column("ERROR_CODE_9")]
        public string ErrorCode9 { get; set; }
        [Column("ERROR_CODE_10")]
        public string ErrorCode10 { get; set; }
        [Column("DISB_NUMBER")]
        public string DisbNumber { get; set; }
        [Column("BATCH_IDENT")]
        public string BatchIdent { get; set; }
        [Column("TOTAL_DEBT_AMOUNT")]
        public string TotalDebtAmount { get; set; }
        [Column("ORIGINAL_PRODUCT_CODE")]
        public string OriginalProductCode { get; set; }
        [Column("Z_RECORD_NOT_SET_UP_INDICATOR")]
        public string ZRecordNotSetUpIndicator { get; set; }
        [Column("PRIMARY_LAST_NAME")]
        public string PrimaryLastName { get; set; }
        [Column("TRANSMITTER_USE")]
        public string TransmitterUse { get; set; }
        [Column("TRANSMITTER_GUID")]
        public string TransmitterGuid { get; set; }
        public string Filler0 { get; set; }
        /// <summary>
        /// FilingYear is text, so comparing years as strings only works while every value has the
        /// same digit count: "999" sorts after "2024".
        /// </summary>
        [Column("FILING_YEAR")]
        public string FilingYear { get; set; }
        [Column("ERO_FCA_STATUS")]
        public string EroFcaStatus { get; set; }
        [Column("ENROLLMENT_SUB_STATUS")]
        public string EnrollmentSubStatus { get; set; }
        [Column("ENROLLMENT_STATUS")]
        public string EnrollmentStatus { get; set; }
        [Column("COMPLIANCE_FLAG")]
        public string ComplianceFlag { get; set; }
        /// <summary>
        /// The property keeps the column's upper-case name and has no attribute; renaming it to
        /// Pascal case would need a Column("ALLOW_CARDS") attribute to keep the binding.
        /// </summary>
        public string ALLOW_CARDS { get; set; }
        [Column("Z_RECORD_UNLOCKED")]
        public string ZRecordUnlocked { get; set; }
        [Column("DUPE_P_RECORD_2014_SUB_CODE")]
        public string DupePRecord2014SubCode { get; set; }
        public string Filler1 { get; set; }
        [Column("TRANSMITTER_ID")]
        public string TransmitterID { get; set; }
        [Column("FEE_PAY_FLAG")]
        public string FeePayFlag { get; set; }
        [Column("INSTANT_CARD_OPT_IN")]
        public string InstantCardOptIn { get; set; }
        [Column("FEE_ADVANCE_OPT_IN")]
        public string FeeAdvanceOptIn { get; set; }
        [Column("SPC_SEQ_NUMBER")]
        public string SpcSeqNumber { get; set; }
        [Column("FEE_INTERCEPT_COLLECTED_AMOUNT")]
        public string FeeInterceptCollectedAmount { get; set; }
        [Column("FEE_INTERCEPT_TO_COLLECT_AMOUNT")]
        public string FeeInterceptToCollectAmount { get; set; }
        /// <summary>
        /// Only the TPG_INTERNAL_USE columns G, I_1, I_5, I_6, I_8 and I_9 are mapped, each to its
        /// exact name; a column not in this list is not read into this type.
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
        [Column("FAST_CASH_ADVANCE_ENROLLMENT_SUB_STATUS")]
        public string FastCashAdvanceEnrollmentSubStatus { get; set; }
        /// <summary>
        /// Owed amounts here and below are text; total them only after parsing, as "+" on strings
        /// concatenates: "100" + "50" gives "10050".
        /// </summary>
        [Column("PRESEASON_ADVANCE_OWED")]
        public string PreseasonAdvanceOwed { get; set; }
        [Column("ADVANCE_PLUS_OPT_IN")]
        public string AdvancePlusOptIn { get; set; }
        [Column("TAXPAYER_PRE_ACK_ADVANCE_STATUS")]
        public string TaxpayerPreAckAdvanceStatus { get; set; }
        [Column("TAXPAYER_FAST_CASH_ADVANCE_STATUS")]
        public string TaxpayerFastCashAdvanceStatus { get; set; }
        [Column("TAXPAYER_ADVANCE_PLUS_STATUS")]
        public string TaxpayerAdvancePlusStatus { get; set; }
        [Column("OTHER_DEBT_OWED")]
        public string OtherDebtOwed { get; set; }
        [Column("INSEASON_ADVANCE_OWED")]
        public string InseasonAdvanceOwed { get; set; }
        [Column("SOFTWARE_PURCHASE_ASSISTANCE_OWED")]
        public string SoftwarePurchaseAssistanceOwed { get; set; }
        [Column("ERO_TP_ADVANCE_PROGRAM")]
        public string EroTpAdvanceProgram { get; set; }
        [Column("PRE_ACK_ADVANCE_ELIGIBLE")]
        public string PreAckAdvanceEligible { get; set; }
        [Column("SPA_STATUS_INDICATOR")]
        public string SpaStatusIndicator { get; set; }
        [Column("PRODUCT_NAME_DESIGNATION")]
        public string ProductNameDesignation { get; set; }
        /// <summary>
        /// Error text exists only for the first code; ErrorCode2 to ErrorCode10 have no matching
        /// text column in this row.
        /// </summary>
        [Column("ERROR_TEXT_FOR_ERROR_CODE_1")]
        public string ErrorTextForErrorCode1 { get; set; }
        [Column("CURRENT_PRODUCT_INDICATOR")]
        public string CurrentProductIndicator { get; set; }
        [Column("TRANSMITTER_ENTITY_CUSTOMER_ID")]
        public string TransmitterEntityCustomerId { get; set; }
        [Column("TRANSMITTER_TRANSACTION_ID")]
        public string TransmitterTransactionID { get; set; }
        /// <summary>
        /// SSB and sub-SSB EFINs are text columns separate from MasterEfin and EFIN above.
        /// </summary>
        [Column("SSB_EFIN")]
        public string SsbEfin { get; set; }
        [Column("SUB_SSB_EFIN")]
        public string SubSsbEfin { get; set; }
        /// <summary>
        /// Filler0, Filler1 and Filler2 all bind by property name.
        /// </summary>
        public string Filler2 { get; set; }
        [Column("RECORD_DATA")]
        public string RecordData { get; set; }
        /// <summary>
        /// AddInt binds by name while UpdateInt maps to UPDINT; both dates read DateTime.MinValue
        /// when unset.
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
