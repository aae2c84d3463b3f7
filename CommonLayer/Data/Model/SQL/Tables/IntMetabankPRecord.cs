/*
 * Maps one row of the INT_METABANK_P_RECORD table onto a flat object with one property per column.
 * Each property is tied to its column either by a [Column] attribute or, where none is given, by
 * its own name. Ids are int, dates are DateTime, amounts and fees are float, and everything else
 * is string. The class holds no logic, so code that reads or writes rows fills and consumes these
 * properties directly. Its process-status, add, update and notes properties recur in every other
 * interface record class here.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [INT_METABANK_P_RECORD] table
    /// </summary>
    public class IntMetabankPRecord : BaseTableModel
    {
        /// <summary>
        /// Column names are abbreviated or upper-snake forms of the property names, so hand-written
        /// SQL must use the attribute text, not the property name.
        /// </summary>
        [Column("INT_METABANK_P_RECORDID")]
        public int IntMetabankPRecordID { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
        /// <summary>
        /// DateTime is a value type, so a new instance holds 0001-01-01 00:00:00 here until it is
        /// set. The same holds for every DateTime property below.
        /// </summary>
        [Column("PROCDTE")]
        public DateTime ProcessDate { get; set; }
        /// <summary>
        /// These four have no attribute, so the property names are the column names as written.
        /// Renaming one changes the column it maps to.
        /// </summary>
        public int OfficeID { get; set; }
        public int ReturnID { get; set; }
        public string Type { get; set; }
        public string SubType { get; set; }
        [Column("EPS_PROGRAM")]
        public string EpsProgram { get; set; }
        [Column("ORIGINAL_DISBURSEMENT_TYPE")]
        public string OriginalDisbursementType { get; set; }
        [Column("DISBURSEMENT_DATE")]
        public DateTime DisbursementDate { get; set; }
        [Column("DISBURSEMENT_DEPOSIT_AMOUNT")]
        public float DisbursementDepositAmount { get; set; }
        [Column("EFFECTIVE_DATE")]
        public DateTime EffectiveDate { get; set; }
        [Column("CUSTOMER_ID")]
        public int CustomerId { get; set; }
        [Column("SOCIAL_SECURITY_NUMBER")]
        public string SocialSecurityNumber { get; set; }
        /// <summary>
        /// AuthorizationNumber and PriorAuthorizationNumber are non-nullable int, so an unset value
        /// reads as 0 and looks the same as a stored 0.
        /// </summary>
        [Column("AUTHORIZATION_NUMBER")]
        public int AuthorizationNumber { get; set; }
        [Column("PRIOR_AUTHORIZATION_NUMBER")]
        public int PriorAuthorizationNumber { get; set; }
        [Column("CHECK_AMOUNT")]
        public float CheckAmount { get; set; }
        [Column("BAR_CODE_DATA")]
        public string BarCodeData { get; set; }
        [Column("EFILE_FEE")]
        public float EfileFee { get; set; }
        [Column("ERO3_FEE")]
        public float Ero3Fee { get; set; }
        [Column("ERO4_FEE")]
        public float Ero4Fee { get; set; }
        [Column("IVR_PHONE")]
        public string IvrPhone { get; set; }
        [Column("OFFICE_EFIN")]
        public string OfficeEfin { get; set; }
        [Column("PARENT_OFFICE_EFIN")]
        public string ParentOfficeEfin { get; set; }
        [Column("TAX_PREPARATION_FEE_AMOUNT")]
        public float TaxPreparationFeeAmount { get; set; }
        [Column("PARENT_OFFICE_FEE_AMOUNT")]
        public float ParentOfficeFeeAmount { get; set; }
        [Column("TRANSMITTER_FEE_AMOUNT")]
        public float TransmitterFeeAmount { get; set; }
        [Column("EPS_FEE_AMOUNT")]
        public float EpsFeeAmount { get; set; }
        [Column("ADVANCE_ICARE_PAYMENT_AMOUNT")]
        public float AdvanceICarePaymentAmount { get; set; }
        [Column("PAYMENT_SOURCE")]
        public string PaymentSource { get; set; }
        [Column("AUDIT_PROTECTION_PROGRAM_FEE")]
        public float AuditProtectionProgramFee { get; set; }
        /// <summary>
        /// Correction maps by its own name, as do XMLResponse, AddInt and Notes below.
        /// </summary>
        public string Correction { get; set; }
        [Column("PAYEE_NAME")]
        public string PayeeName { get; set; }
        [Column("PAYEE_ADDRESS_LINE1")]
        public string PayeeAddressLine1 { get; set; }
        [Column("PAYEE_ADDRESS_LINE2")]
        public string PayeeAddressLine2 { get; set; }
        [Column("PAYEE_CITY")]
        public string PayeeCity { get; set; }
        [Column("PAYEE_STATE")]
        public string PayeeState { get; set; }
        [Column("PAYEE_ZIP")]
        public string PayeeZip { get; set; }
        [Column("PAYEE_PHONE_NUMBER")]
        public string PayeePhoneNumber { get; set; }
        [Column("ANCILLARY_PRODUCT_2_FEE_AMOUNT")]
        public float AncillaryProduct2FeeAmount { get; set; }
        [Column("ANCILLARY_PRODUCT_3_FEE_AMOUNT")]
        public float AncillaryProduct3FeeAmount { get; set; }
        [Column("ALTERNATE_TAXPAYER_ID")]
        public string AlternateTaxpayerId { get; set; }
        [Column("TOTAL_FEES_PAID_TO_ERO")]
        public float TotalFeesPaidToEro { get; set; }
        [Column("CHECK_PRINTING_PLATFORM")]
        public string CheckPrintingPlatform { get; set; }
        public string XMLResponse { get; set; }
        public string AddInt { get; set; }
        /// <summary>
        /// ADDDTE and UPDDTE are DateTime, while AddInt and UpdateInt are plain strings. These
        /// properties and Notes close every class in this set.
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
