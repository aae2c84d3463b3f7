/*
 * Represents one row of INT_TPG_U_RECORD, which carries refund, deposit, fee, debt and loan
 * figures alongside the identity and audit fields shared by the other record models. Column
 * attributes supply the column spelling. OfficeID, Type, SubType, EFIN, Filler0 to Filler3, AddInt
 * and Notes have none and bind by name. All the figures are strings, so the class neither parses
 * nor reconciles them, and any calculation must convert each value first.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [INT_TPG_U_RECORD] table
    /// </summary>
    public class IntTpgURecord : BaseTableModel
    {
        /// <summary>
        /// Row key; 0 until assigned.
        /// </summary>
        [Column("INT_TPG_U_RECORDID")]
        public int IntTpgURecordID { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
        /// <summary>
        /// DateTime value type: unset instances hold DateTime.MinValue and cannot take a NULL
        /// PROCDTE.
        /// </summary>
        [Column("PROCDTE")]
        public DateTime ProcessDate { get; set; }
        /// <summary>
        /// Has no Column attribute, so it is matched by name; it reads 0 if unset.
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
        /// <summary>
        /// The refund amount is text. Working out how it splits among the paid-to fields below
        /// needs each value parsed, and nothing here checks that they agree.
        /// </summary>
        [Column("ACK_REFUND_AMOUNT")]
        public string AckRefundAmount { get; set; }
        [Column("AMOUNT_PAID_DIRECTLY_TO_YOU")]
        public string AmountPaidDirectlyToYou { get; set; }
        [Column("FEES_PAID_TO_ERO")]
        public string FeesPaidToEro { get; set; }
        [Column("TPG_INTERNAL_USE_E_1")]
        public string TpgInternalUseE1 { get; set; }
        [Column("TPG_INTERNAL_USE_E_2")]
        public string TpgInternalUseE2 { get; set; }
        [Column("AMOUNT_PAID_TO_TPG")]
        public string AmountPaidToTpg { get; set; }
        [Column("AMOUNT_PREVIOUSLY_PAID")]
        public string AmountPreviouslyPaid { get; set; }
        [Column("TOTAL_LOAN_AMOUNT")]
        public string TotalLoanAmount { get; set; }
        /// <summary>
        /// The rate is a string, so no percentage range is enforced; a caller must parse it before
        /// any arithmetic.
        /// </summary>
        [Column("ESTIMATED_ANNUAL_PERCENTAGE_RATE")]
        public string EstimatedAnnualPercentageRate { get; set; }
        [Column("DISB_NUMBER")]
        public string DisbNumber { get; set; }
        [Column("DEBT_PAID_TO_CROSS_COLLECTION")]
        public string DebtPaidToCrossCollection { get; set; }
        /// <summary>
        /// Federal and state deposit totals are separate strings, and no combined total is computed
        /// here.
        /// </summary>
        [Column("TOTAL_FEDERAL_DEPOSIT")]
        public string TotalFederalDeposit { get; set; }
        [Column("TOTAL_STATE_DEPOSIT")]
        public string TotalStateDeposit { get; set; }
        /// <summary>
        /// The reissue flag is free text; nothing restricts it to particular values.
        /// </summary>
        [Column("CHECK_REISSUE_FLAG")]
        public string CheckReissueFlag { get; set; }
        [Column("TOTAL_PREPARER_DEBT_DISB_AMOUNT")]
        public string TotalPreparerDebtDisbAmount { get; set; }
        [Column("SITE_RT_FEE")]
        public string SiteRtFee { get; set; }
        [Column("TOTAL_OTHER_DEBT_DISB_AMOUNT")]
        public string TotalOtherDebtDisbAmount { get; set; }
        public string Filler0 { get; set; }
        /// <summary>
        /// The original product code is text, and no list of codes is checked.
        /// </summary>
        [Column("ORIGINAL_PRODUCT_CODE")]
        public string OriginalProductCode { get; set; }
        [Column("STATE_TAX_ON_PRODUCT")]
        public string StateTaxOnProduct { get; set; }
        [Column("STATE_TAX_ON_POS_SALES")]
        public string StateTaxOnPosSales { get; set; }
        [Column("FEES_PAID_TO_TRANSMITTER")]
        public string FeesPaidToTransmitter { get; set; }
        [Column("DEBT_PAID_TO_DEBTOR_BANK_NAME")]
        public string DebtPaidToDebtorBankName { get; set; }
        /// <summary>
        /// The column is ZRECORD_NOT_SET_UP_INDICATOR_PRO, without the underscore after Z that the
        /// D record's column has.
        /// </summary>
        [Column("ZRECORD_NOT_SET_UP_INDICATOR_PRO")]
        public string ZrecordNotSetUpIndicatorPro { get; set; }
        [Column("ADJUSTMENT_INDICATOR")]
        public string AdjustmentIndicator { get; set; }
        [Column("STATE_OF_ADJUSTMENT")]
        public string StateOfAdjustment { get; set; }
        [Column("PRIMARY_LAST_NAME")]
        public string PrimaryLastName { get; set; }
        [Column("ACCOUNT_HANDLING_FEE")]
        public string AccountHandlingFee { get; set; }
        [Column("DISBURSEMENT_FEE_PRO")]
        public string DisbursementFeePro { get; set; }
        [Column("DECEASED_INDICATOR")]
        public string DeceasedIndicator { get; set; }
        [Column("STATE_BANK_FEE_PRO")]
        public string StateBankFeePro { get; set; }
        /// <summary>
        /// Special fees come in three type/amount pairs kept as parallel properties, each pair
        /// sharing its digit. Nothing enforces that an amount has a matching type.
        /// </summary>
        [Column("SPECIAL_FEE_1_TYPE")]
        public string SpecialFee1Type { get; set; }
        [Column("SPECIAL_FEE_1_AMOUNT")]
        public string SpecialFee1Amount { get; set; }
        [Column("SPECIAL_FEE_2_TYPE")]
        public string SpecialFee2Type { get; set; }
        [Column("SPECIAL_FEE_2_AMOUNT")]
        public string SpecialFee2Amount { get; set; }
        [Column("SPECIAL_FEE_3_TYPE")]
        public string SpecialFee3Type { get; set; }
        [Column("SPECIAL_FEE_3_AMOUNT")]
        public string SpecialFee3Amount { get; set; }
        public string Filler1 { get; set; }
        [Column("TRANSMITTER_GUID")]
        public string TransmitterGuid { get; set; }
        [Column("FEES_PAID_TO_SERVICE_BUREAU")]
        public string FeesPaidToServiceBureau { get; set; }
        [Column("POS_AMOUNT")]
        public string PosAmount { get; set; }
        /// <summary>
        /// BankIndicator is a string, and this class places no limit on its values.
        /// </summary>
        [Column("BANK_INDICATOR")]
        public string BankIndicator { get; set; }
        [Column("TPG_INTERNAL_USE_E_3")]
        public string TpgInternalUseE3 { get; set; }
        [Column("TPG_INTERNAL_USE_E_4")]
        public string TpgInternalUseE4 { get; set; }
        [Column("TPG_INTERNAL_USE_E_5")]
        public string TpgInternalUseE5 { get; set; }
        [Column("TPG_INTERNAL_USE_E_6")]
        public string TpgInternalUseE6 { get; set; }
        /// <summary>
        /// The TpgInternalUse properties drop their columns' underscores, so TPG_INTERNAL_USE_H_9
        /// maps to TpgInternalUseH9.
        /// </summary>
        [Column("TPG_INTERNAL_USE_H_1")]
        public string TpgInternalUseH1 { get; set; }
        [Column("TPG_INTERNAL_USE_H_2")]
        public string TpgInternalUseH2 { get; set; }
        [Column("TPG_INTERNAL_USE_H_3")]
        public string TpgInternalUseH3 { get; set; }
        [Column("TPG_INTERNAL_USE_H_4")]
        public string TpgInternalUseH4 { get; set; }
        [Column("TPG_INTERNAL_USE_H_5")]
        public string TpgInternalUseH5 { get; set; }
        [Column("TPG_INTERNAL_USE_H_6")]
        public string TpgInternalUseH6 { get; set; }
        [Column("TPG_INTERNAL_USE_H_7")]
        public string TpgInternalUseH7 { get; set; }
        [Column("TPG_INTERNAL_USE_H_8")]
        public string TpgInternalUseH8 { get; set; }
        [Column("TPG_INTERNAL_USE_H_9")]
        public string TpgInternalUseH9 { get; set; }
        [Column("PROCESSING_FEE_PRO_ONLY")]
        public string ProcessingFeeProOnly { get; set; }
        public string Filler2 { get; set; }
        [Column("TPG_INTERNAL_USE_E_7")]
        public string TpgInternalUseE7 { get; set; }
        /// <summary>
        /// Interest is stored as text like the other money values, so comparing "7.5" and "12" as
        /// strings puts "7.5" last.
        /// </summary>
        [Column("ADVANCE_PLUS_INTEREST")]
        public string AdvancePlusInterest { get; set; }
        [Column("MASTER_ADVANCE_PAID")]
        public string MasterAdvancePaid { get; set; }
        public string Filler3 { get; set; }
        /// <summary>
        /// RECORD_DATA is a separate string; changing the properties above does not update it, nor
        /// the reverse.
        /// </summary>
        [Column("RECORD_DATA")]
        public string RecordData { get; set; }
        /// <summary>
        /// AddInt carries no Column attribute, unlike UpdateInt, so it binds to a column spelled
        /// AddInt.
        /// </summary>
        public string AddInt { get; set; }
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
        /// <summary>
        /// Holds DateTime.MinValue when never set.
        /// </summary>
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        public string Notes { get; set; }
    }
}
