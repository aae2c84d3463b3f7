/*
 * Maps one row of INT_METABANK_F_RECORD: status and id columns, deposit dates, per-party deposit
 * amounts and a long run of fee amounts each paired with a _YTD column. DepositDate and
 * EffectiveDate are typed as DateTime, unlike the string dates in the C record. Amounts are
 * floats, and the program, source and indicator fields are strings. The class holds values only;
 * it computes none of the amounts or year-to-date figures.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [INT_METABANK_F_RECORD] table
    /// </summary>
    public class IntMetabankFRecord : BaseTableModel
    {
        [Column("INT_METABANK_F_RECORDID")]
        public int IntMetabankFRecordID { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
        [Column("PROCDTE")]
        public DateTime ProcessDate { get; set; }
        public int OfficeID { get; set; }
        public int ReturnID { get; set; }
        public string Type { get; set; }
        public string SubType { get; set; }
        /// <summary>
        /// EPS_PROGRAM is a free string; this class applies no check to the values it holds.
        /// </summary>
        [Column("EPS_PROGRAM")]
        public string EpsProgram { get; set; }
        [Column("CUSTOMER_ID")]
        public int CustomerId { get; set; }
        [Column("SOCIAL_SECURITY_NUMBER")]
        public string SocialSecurityNumber { get; set; }
        [Column("OFFICE_EFIN")]
        public string OfficeEfin { get; set; }
        [Column("PARENT_OFFICE_EFIN")]
        public string ParentOfficeEfin { get; set; }
        /// <summary>
        /// FundingId and CustomerId are non-nullable ints, so an unset value reads 0 and cannot be
        /// told apart from a stored 0.
        /// </summary>
        [Column("FUNDING_ID")]
        public int FundingId { get; set; }
        /// <summary>
        /// Both dates are non-nullable DateTime, so a row built in code without them carries
        /// DateTime.MinValue.
        /// </summary>
        [Column("DEPOSIT_DATE")]
        public DateTime DepositDate { get; set; }
        [Column("EFFECTIVE_DATE")]
        public DateTime EffectiveDate { get; set; }
        /// <summary>
        /// The full deposit amount and the per-party deposit amounts are separate columns. This
        /// class does not derive one from the others, so any sum check belongs to the code that
        /// fills or reads the row.
        /// </summary>
        [Column("FULL_DEPOSIT_AMOUNT")]
        public float FullDepositAmount { get; set; }
        [Column("CUSTOMER_DEPOSIT_AMOUNT")]
        public float CustomerDepositAmount { get; set; }
        [Column("OFFICE_DEPOSIT_AMOUNT")]
        public float OfficeDepositAmount { get; set; }
        [Column("PARENT_OFFICE_DEPOSIT_AMOUNT")]
        public float ParentOfficeDepositAmount { get; set; }
        [Column("TRANSMITTER_DEPOSIT_AMOUNT")]
        public float TransmitterDepositAmount { get; set; }
        [Column("EPS_DEPOSIT_AMOUNT")]
        public float EpsDepositAmount { get; set; }
        [Column("PAYMENT_SOURCE")]
        public string PaymentSource { get; set; }
        public string Jurisdiction { get; set; }
        /// <summary>
        /// Each per-item fee below has a matching _YTD column, such as EFILE_FEE with
        /// EFILE_FEE_YTD_AMOUNT. Both are plain stored floats, and updating one does not change the
        /// other.
        /// </summary>
        [Column("CUSTOMER_YTD_AMOUNT")]
        public float CustomerYtdAmount { get; set; }
        [Column("EPS_FEE_YTD_AMOUNT")]
        public float EpsFeeYtdAmount { get; set; }
        [Column("TRANSMITTER_FEE_YTD_AMOUNT")]
        public float TransmitterFeeYtdAmount { get; set; }
        [Column("SERVICE_BUREAU_FEE_YTD_AMOUNT")]
        public float ServiceBureauFeeYtdAmount { get; set; }
        [Column("PREPARATION_FEES_YTD_AMOUNT")]
        public float PreparationFeesYtdAmount { get; set; }
        [Column("TOTAL_FEES_PAID_YTD")]
        public float TotalFeesPaidYtd { get; set; }
        [Column("ADVANCE_ICARE_PAYMENT_AMOUNT")]
        public float AdvanceICarePaymentAmount { get; set; }
        [Column("ADVANCE_ICARE_PAYMENT_AMOUNT_YTD")]
        public float AdvanceICarePaymentAmountYTD { get; set; }
        /// <summary>
        /// ZERO_TAXPAYER_DISBURSEMENT is a string, not a number or bool, so it is compared as text.
        /// </summary>
        [Column("ZERO_TAXPAYER_DISBURSEMENT")]
        public string ZeroTaxpayerDisbursement { get; set; }
        [Column("AUDIT_PROTECTION_PROGRAM_FEE")]
        public float AuditProtectionProgramFee { get; set; }
        [Column("AUDIT_PROTECTION_PROGRAM_FEE_YTD")]
        public float AuditProtectionProgramFeeYtd { get; set; }
        [Column("AUDIT_PROTECTION_PROGRAM_ERO_ADD_ON_FEE")]
        public float AuditProtectionProgramEroAddOnFee { get; set; }
        [Column("AUDIT_PROTECTION_PROGRAM_ERO_ADD_ON_FEE_YTD")]
        public float AuditProtectionProgramEroAddOnFeeYtd { get; set; }
        /// <summary>
        /// REBATE_EARNED_STATUS is also a string; this class checks none of its values.
        /// </summary>
        [Column("REBATE_EARNED_STATUS")]
        public string RebateEarnedStatus { get; set; }
        [Column("EFILE_FEE")]
        public float EfileFee { get; set; }
        [Column("EFILE_FEE_YTD_AMOUNT")]
        public float EfileFeeYtdAmount { get; set; }
        [Column("ERO3_FEE_AMOUNT")]
        public float Ero3FeeAmount { get; set; }
        [Column("ERO3_FEE_YTD_AMOUNT")]
        public float Ero3FeeYtdAmount { get; set; }
        [Column("ERO4_FEE_AMOUNT")]
        public float Ero4FeeAmount { get; set; }
        [Column("ERO4_FEE_YTD_AMOUNT")]
        public float Ero4FeeYtdAmount { get; set; }
        [Column("TOTAL_FEES_PAID_TO_ERO")]
        public float TotalFeesPaidToEro { get; set; }
        [Column("TOTAL_FEES_PAID_TO_ERO_YTD_AMOUNT")]
        public float TotalFeesPaidToEroYtdAmount { get; set; }
        [Column("ANCILLARY_PRODUCT2_FEE_AMOUNT")]
        public float AncillaryProduct2FeeAmount { get; set; }
        [Column("ANCILLARY_PRODUCT2_FEE_YTD_AMOUNT")]
        public float AncillaryProduct2FeeYtdAmount { get; set; }
        [Column("ANCILLARY_PRODUCT3_FEE_AMOUNT")]
        public float AncillaryProduct3FeeAmount { get; set; }
        [Column("ANCILLARY_PRODUCT3_FEE_YTD_AMOUNT")]
        public float AncillaryProduct3FeeYtdAmount { get; set; }
        [Column("ALTERNATE_TAXPAYER_ID")]
        public string AlternateTaxpayerId { get; set; }
        /// <summary>
        /// XMLResponse, AddInt and Notes bind by their property names because they carry no
        /// attribute.
        /// </summary>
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
