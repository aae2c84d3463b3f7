/*
 * Carries one row of INT_TPG_F_RECORD, mostly fee amounts split into transmitter, master EFIN and
 * site shares, as settable properties. Column attributes map most properties to upper-case column
 * names. OfficeID, Type, SubType, EFIN, Filler0 to Filler3, AddInt and Notes match by property
 * name. Every fee, total, indicator and date in the record body is a string. The class does no
 * arithmetic, so it never checks totals against their parts.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [INT_TPG_F_RECORD] table
    /// </summary>
    public class IntTpgFRecord : BaseTableModel
    {
        /// <summary>
        /// Key of the row; 0 on a new instance until assigned.
        /// </summary>
        [Column("INT_TPG_F_RECORDID")]
        public int IntTpgFRecordID { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
        /// <summary>
        /// A value type: an unset instance holds DateTime.MinValue, and a NULL PROCDTE has nowhere
        /// to go.
        /// </summary>
        [Column("PROCDTE")]
        public DateTime ProcessDate { get; set; }
        /// <summary>
        /// OfficeID has no Column attribute, so it matches by name; as an int it is 0 when unset.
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
        /// The disbursement date is text, not DateTime, so ordering by it is only correct if every
        /// stored value shares one fixed-width format.
        /// </summary>
        [Column("FEES_DISB_DATE")]
        public string FeesDisbDate { get; set; }
        [Column("TRANSMITTER_FEE_DISBURSED")]
        public string TransmitterFeeDisbursed { get; set; }
        [Column("MASTER_EFIN_FEE_DISBURSED")]
        public string MasterEfinFeeDisbursed { get; set; }
        [Column("SITE_FEE_DISBURSED")]
        public string SiteFeeDisbursed { get; set; }
        /// <summary>
        /// The three DISB_TOTAL strings are stored apart from the per-share disbursed amounts
        /// above, and nothing here keeps them consistent. A caller comparing, say, "50.00" with
        /// "150.00" must parse both first.
        /// </summary>
        [Column("TRANSMITTER_FEE_DISB_TOTAL")]
        public string TransmitterFeeDisbTotal { get; set; }
        [Column("MASTER_EFIN_FEE_DISB_TOTAL")]
        public string MasterEfinFeeDisbTotal { get; set; }
        [Column("SITE_FEE_DISB_TOTAL")]
        public string SiteFeeDisbTotal { get; set; }
        [Column("TRANSMITTER_INCT_FEE")]
        public string TransmitterInctFee { get; set; }
        [Column("MASTER_EFIN_INCT_FEE")]
        public string MasterEfinInctFee { get; set; }
        [Column("SITE_INCT_FEE")]
        public string SiteInctFee { get; set; }
        [Column("TRANSMITTER_EF_FEE")]
        public string TransmitterEfFee { get; set; }
        [Column("MASTER_EFIN_EF_FEE")]
        public string MasterEfinEfFee { get; set; }
        [Column("SITE_EF_FEE")]
        public string SiteEfFee { get; set; }
        [Column("SITE_PREP_FEE")]
        public string SitePrepFee { get; set; }
        [Column("SITE_RT_FEE_PRO")]
        public string SiteRtFeePro { get; set; }
        [Column("BANK_FEE")]
        public string BankFee { get; set; }
        [Column("STATE_BANK_FEE")]
        public string StateBankFee { get; set; }
        /// <summary>
        /// Indicator flags are strings, and no allowed values are enforced.
        /// </summary>
        [Column("FEES_CHANGED_INDICATOR")]
        public string FeesChangedIndicator { get; set; }
        [Column("STATE_FUNDING_INDICATOR")]
        public string StateFundingIndicator { get; set; }
        [Column("FEDERAL_FUNDING_INDICATOR")]
        public string FederalFundingIndicator { get; set; }
        /// <summary>
        /// The three POS fee slots share the suffixes 1 to 3 with PosProductCode1 to
        /// PosProductCode3 and EroPosFee1 to EroPosFee3 below.
        /// </summary>
        [Column("POS_FEES_1")]
        public string PosFees1 { get; set; }
        [Column("POS_FEES_2")]
        public string PosFees2 { get; set; }
        [Column("POS_FEES_3")]
        public string PosFees3 { get; set; }
        public string Filler0 { get; set; }
        [Column("PRODUCT_INDICATOR")]
        public string ProductIndicator { get; set; }
        [Column("POS_PRODUCT_CODE_1")]
        public string PosProductCode1 { get; set; }
        [Column("POS_PRODUCT_CODE_2")]
        public string PosProductCode2 { get; set; }
        [Column("POS_PRODUCT_CODE_3")]
        public string PosProductCode3 { get; set; }
        public string Filler1 { get; set; }
        [Column("STATE_TAX_ON_PRODUCT")]
        public string StateTaxOnProduct { get; set; }
        [Column("STATE_TAX_ON_POS_SALES")]
        public string StateTaxOnPosSales { get; set; }
        [Column("PRIMARY_LAST_NAME")]
        public string PrimaryLastName { get; set; }
        [Column("ACCOUNT_HANDLING_FEE")]
        public string AccountHandlingFee { get; set; }
        [Column("DISBURSEMENT_FEE_PRO")]
        public string DisbursementFeePro { get; set; }
        [Column("TRANSMITTER_GUID")]
        public string TransmitterGuid { get; set; }
        [Column("SERVICE_BUREAU_FEES_ON_HOLD")]
        public string ServiceBureauFeesOnHold { get; set; }
        [Column("SITE_FEES_ON_HOLD")]
        public string SiteFeesOnHold { get; set; }
        [Column("ERO_POS_FEE_1")]
        public string EroPosFee1 { get; set; }
        [Column("ERO_POS_FEE_2")]
        public string EroPosFee2 { get; set; }
        [Column("ERO_POS_FEE_3")]
        public string EroPosFee3 { get; set; }
        /// <summary>
        /// Internal-use properties drop the underscores of their columns, so TPG_INTERNAL_USE_E_1
        /// maps to TpgInternalUseE1.
        /// </summary>
        [Column("TPG_INTERNAL_USE_E_1")]
        public string TpgInternalUseE1 { get; set; }
        [Column("TPG_INTERNAL_USE_D")]
        public string TpgInternalUseD { get; set; }
        [Column("TPG_INTERNAL_USE_E_2")]
        public string TpgInternalUseE2 { get; set; }
        [Column("TPG_INTERNAL_USE_E_3")]
        public string TpgInternalUseE3 { get; set; }
        [Column("PROCESSING_FEE_PRO_ONLY")]
        public string ProcessingFeeProOnly { get; set; }
        public string Filler2 { get; set; }
        [Column("TPG_INTERNAL_USE_E_4")]
        public string TpgInternalUseE4 { get; set; }
        /// <summary>
        /// SettlementDate is a string, unlike the DateTime audit stamps, so parsing it is up to
        /// callers.
        /// </summary>
        [Column("SETTLEMENT_DATE")]
        public string SettlementDate { get; set; }
        [Column("ADVANCE_FEE")]
        public string AdvanceFee { get; set; }
        public string Filler3 { get; set; }
        /// <summary>
        /// RECORD_DATA is an independent string; setting the individual fee properties does not
        /// rebuild it.
        /// </summary>
        [Column("RECORD_DATA")]
        public string RecordData { get; set; }
        /// <summary>
        /// AddInt has no Column attribute, unlike UpdateInt, so this binds to a column spelled
        /// AddInt.
        /// </summary>
        public string AddInt { get; set; }
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
        /// <summary>
        /// Holds DateTime.MinValue when the row was never loaded.
        /// </summary>
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        public string Notes { get; set; }
    }
}
