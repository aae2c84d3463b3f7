/*
 * Maps one row of INT_TPG_A_RECORD, a wide record that groups disbursement data into blocks for
 * bank-printed checks, site-printed checks, direct deposit, bank transfer and cash card. Each
 * block has its own amount and date columns and, for some, sequence, stop or return-date columns,
 * and the blocks are followed by fee, debt and funding totals. Every column other than the key,
 * OfficeID and the three timestamps is a string, so amounts, dates and indicators stay in stored
 * text form. EFIN, APR and the filler properties have no attribute and bind under their own names.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [INT_TPG_A_RECORD] table
    /// </summary>
    public class IntTpgARecord : BaseTableModel
    {
        [Column("INT_TPG_A_RECORDID")]
        public int IntTpgARecordID { get; set; }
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
        /// EFIN has no Column attribute and binds to a column named EFIN, next to MASTER_EFIN
        /// above.
        /// </summary>
        public string EFIN { get; set; }
        [Column("OFFICE_IDENT")]
        public string OfficeIdent { get; set; }
        [Column("ACK_REFUND_AMOUNT")]
        public string AckRefundAmount { get; set; }
        [Column("DISB_NUMBER")]
        public string DisbNumber { get; set; }
        /// <summary>
        /// Each disbursement block opens with its own indicator column followed by amount and date
        /// columns; the type does not tie them together, so reading one method means using the
        /// columns of its own block.
        /// </summary>
        [Column("BANK_PRINTED_CHECK_BPC")]
        public string BankPrintedCheckBpc { get; set; }
        [Column("BPC_DISB_AMOUNT")]
        public string BpcDisbAmount { get; set; }
        [Column("BPC_SEQ_NUMBER")]
        public string BpcSeqNumber { get; set; }
        /// <summary>
        /// Disbursement, stop, return and cancel dates are text rather than DateTime, so no format
        /// is enforced on load; parse them before comparing with ProcessDate.
        /// </summary>
        [Column("BPC_DISB_DATE")]
        public string BpcDisbDate { get; set; }
        [Column("BPC_STOP_DATE")]
        public string BpcStopDate { get; set; }
        [Column("SITE_PRINTED_CHECK_SPC")]
        public string SitePrintedCheckSpc { get; set; }
        [Column("SPC_DISB_AMOUNT")]
        public string SpcDisbAmount { get; set; }
        [Column("SPC_SEQ_NUMBER")]
        public string SpcSeqNumber { get; set; }
        [Column("SPC_DISB_DATE")]
        public string SpcDisbDate { get; set; }
        [Column("SPC_STOP_DATE")]
        public string SpcStopDate { get; set; }
        [Column("DIRECT_DEPOSIT_DD")]
        public string DirectDepositDd { get; set; }
        [Column("DD_DISB_AMOUNT")]
        public string DDDisbAmount { get; set; }
        [Column("DD_DISB_DATE")]
        public string DDDisbDate { get; set; }
        [Column("DD_RET_DATE")]
        public string DDRetDate { get; set; }
        /// <summary>
        /// DDRtn, DDDan and CCNumber are strings, which keeps any leading zeros a numeric type
        /// would drop: 0123 stored as an int reads back as 123.
        /// </summary>
        [Column("DD_RTN")]
        public string DDRtn { get; set; }
        [Column("DD_DAN")]
        public string DDDan { get; set; }
        [Column("DD_ACCOUNT_TYPE")]
        public string DDAccountType { get; set; }
        [Column("BANK_INDICATOR")]
        public string BankIndicator { get; set; }
        /// <summary>
        /// Amount columns like these are text; as strings "9.50" sorts above "10.00", so convert to
        /// decimal before comparing or totalling.
        /// </summary>
        [Column("FEE_INTERCEPT_COLLECTED_AMOUNT")]
        public string FeeInterceptCollectedAmount { get; set; }
        [Column("FEE_INTERCEPT_TO_COLLECT_AMOUNT")]
        public string FeeInterceptToCollectAmount { get; set; }
        [Column("MASTER_ADVANCE_PAID")]
        public string MasterAdvancePaid { get; set; }
        [Column("ADVANCE_PLUS_INTEREST")]
        public string AdvancePlusInterest { get; set; }
        [Column("BANK_TRANSFER_BT")]
        public string BankTransferBt { get; set; }
        [Column("BT_DISB_AMOUNT")]
        public string BTDisbAmount { get; set; }
        [Column("BT_DISB_DATE")]
        public string BTDisbDate { get; set; }
        [Column("BT_RET_DATE")]
        public string BTRetDate { get; set; }
        [Column("CASH_CARD_CC")]
        public string CashCardCc { get; set; }
        [Column("CC_DISB_AMOUNT")]
        public string CCDisbAmount { get; set; }
        [Column("CC_DISB_DATE")]
        public string CCDisbDate { get; set; }
        [Column("CC_RET_DATE")]
        public string CCRetDate { get; set; }
        [Column("CC_NUMBER")]
        public string CCNumber { get; set; }
        [Column("DISBURSEMENT_FEE_PRO_ONLY")]
        public string DisbursementFeeProOnly { get; set; }
        [Column("BAL_DUE_MINUS_BASE_BANK_FEE")]
        public string BalDueMinusBaseBankFee { get; set; }
        [Column("TOTAL_XCOL_DEBT_DISB_AMOUNT")]
        public string TotalXcolDebtDisbAmount { get; set; }
        [Column("DEBT_DISBURSEMENT_INDICATOR")]
        public string DebtDisbursementIndicator { get; set; }
        [Column("BALANCE_DUE_TO_TAXPAYER")]
        public string BalanceDueToTaxpayer { get; set; }
        [Column("PRODUCT_INDICATOR")]
        public string ProductIndicator { get; set; }
        [Column("TOTAL_PREPARER_DEBT_DISB_AMOUNT")]
        public string TotalPreparerDebtDisbAmount { get; set; }
        /// <summary>
        /// TpgInternalUse columns are mapped by exact name like any other and hold whatever the
        /// stored row has; the type gives them no meaning.
        /// </summary>
        [Column("TPG_INTERNAL_USE_E")]
        public string TpgInternalUseE { get; set; }
        [Column("TOTAL_OTHER_DEBT_DISB_AMOUNT")]
        public string TotalOtherDebtDisbAmount { get; set; }
        [Column("HELD_DISBURSEMENT")]
        public string HeldDisbursement { get; set; }
        [Column("CANCEL_DATE")]
        public string CancelDate { get; set; }
        [Column("IRS_FUNDED_AMOUNT")]
        public string IrsFundedAmount { get; set; }
        [Column("STATE_FUNDED_AMOUNT")]
        public string StateFundedAmount { get; set; }
        [Column("ADJUSTMENT_INDICATOR")]
        public string AdjustmentIndicator { get; set; }
        [Column("TRANSMITTER_FEE_DISB_TOTAL")]
        public string TransmitterFeeDisbTotal { get; set; }
        [Column("MASTER_EFIN_FEE_DISB_TOTAL")]
        public string MasterEfinFeeDisbTotal { get; set; }
        [Column("SITE_FEE_DISB_TOTAL")]
        public string SiteFeeDisbTotal { get; set; }
        [Column("STATE_OF_ADJUSTMENT")]
        public string StateOfAdjustment { get; set; }
        [Column("TPG_INTERNAL_USE_E_1")]
        public string TpgInternalUseE1 { get; set; }
        [Column("TPG_INTERNAL_USE_E_2")]
        public string TpgInternalUseE2 { get; set; }
        [Column("DISBURSEMENT_TIME")]
        public string DisbursementTime { get; set; }
        /// <summary>
        /// Filler0 sits mid-record here, with Filler1 and Filler2 later; all bind by property name,
        /// so the numbering must stay in step with the table's column names.
        /// </summary>
        public string Filler0 { get; set; }
        /// <summary>
        /// APR binds to a column named APR and, like the fee columns around it, is text.
        /// </summary>
        public string APR { get; set; }
        [Column("BANK_FEE")]
        public string BankFee { get; set; }
        [Column("PRIMARY_LAST_NAME")]
        public string PrimaryLastName { get; set; }
        [Column("ACCOUNT_HANDLING_FEE")]
        public string AccountHandlingFee { get; set; }
        [Column("AMOUNT_PREVIOUSLY_PAID")]
        public string AmountPreviouslyPaid { get; set; }
        [Column("DECEASED_INDICATOR")]
        public string DeceasedIndicator { get; set; }
        /// <summary>
        /// The GUID is held as a string, not System.Guid, so no format check happens when the row
        /// is loaded.
        /// </summary>
        [Column("TRANSMITTER_GUID")]
        public string TransmitterGuid { get; set; }
        [Column("STATE_BANK_FEE")]
        public string StateBankFee { get; set; }
        [Column("FEE_ADVANCE_INDICATOR_PRO_ONLY")]
        public string FeeAdvanceIndicatorProOnly { get; set; }
        [Column("TOTAL_POS_FEES")]
        public string TotalPosFees { get; set; }
        [Column("PROCESSING_FEE_PRO_ONLY")]
        public string ProcessingFeeProOnly { get; set; }
        public string Filler1 { get; set; }
        public string Filler2 { get; set; }
        [Column("RECORD_DATA")]
        public string RecordData { get; set; }
        /// <summary>
        /// AddInt binds by name while UpdateInt maps to UPDINT; the DateTime stamps read
        /// DateTime.MinValue if never set.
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
