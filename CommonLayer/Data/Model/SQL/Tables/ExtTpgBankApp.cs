/*
 * Maps one row of the EXT_TPG_BANKAPP table to a flat object. The Column attributes from
 * System.ComponentModel.DataAnnotations.Schema bind each property to its column. ReturnID, AddInt
 * and Notes carry no attribute, so under the usual attribute-based mapping they bind by their own
 * property names. Between the status columns at the start and the bookkeeping columns at the end,
 * the fields fall into groups by prefix: H_, R_, R2_, O_ and T_. Each group opens with its own
 * RECORD_TYPE and RECORD_SUBTYPE pair, so one row holds every group side by side. Every group
 * field is a string, including amounts, counts and dates, so any arithmetic or date handling must
 * parse the text first.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [EXT_TPG_BANKAPP] table
    /// </summary>
    public class ExtTpgBankApp : BaseTableModel
    {
        /// <summary>
        /// The attribute string fixes the database name, so the C# property can be renamed without
        /// touching the table, while editing the string points the property at another column. The
        /// id is a non-nullable int, so a newly built object carries 0 until a value is assigned.
        /// </summary>
        [Column("EXT_TPG_BANKAPPID")]
        public int ExtTpgBankAppID { get; set; }
        /// <summary>
        /// PROCSTAT is a string that stays null until set. PROCDTE, just below, is a non-nullable
        /// DateTime, so a row built in code without a date carries DateTime.MinValue rather than
        /// null.
        /// </summary>
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
        [Column("PROCDTE")]
        public DateTime ProcessDate { get; set; }
        /// <summary>
        /// ReturnID has no Column attribute, so its column name is the property name itself.
        /// Renaming this property changes which column it binds to, unlike the attributed
        /// properties around it.
        /// </summary>
        public int ReturnID { get; set; }
        /// <summary>
        /// The H_ group starts here with its own record type and subtype; each later group repeats
        /// such a pair, so HRecordType belongs only to the H_ columns, not to the whole row.
        /// </summary>
        [Column("H_RECORD_TYPE")]
        public string HRecordType { get; set; }
        [Column("H_RECORD_SUBTYPE")]
        public string HRecordSubtype { get; set; }
        /// <summary>
        /// Filler columns such as H_FILLER_0 and H_FILLER_1 are mapped like any other string, so
        /// whatever text is stored in them is carried through unchanged.
        /// </summary>
        [Column("H_FILLER_0")]
        public string HFiller0 { get; set; }
        [Column("H_TRANSMITTER_NAME")]
        public string HTransmitterName { get; set; }
        /// <summary>
        /// H_BATCH_DATETIME is held as text, not DateTime, so this class enforces no format; code
        /// that compares or orders batches by it has to parse it first.
        /// </summary>
        [Column("H_BATCH_DATETIME")]
        public string HBatchDatetime { get; set; }
        [Column("H_BATCH_IDENT")]
        public string HBatchIdent { get; set; }
        [Column("H_TRANSMITTER_EFIN")]
        public string HTransmitterEfin { get; set; }
        [Column("H_FILING_YEAR")]
        public string HFilingYear { get; set; }
        [Column("H_FILLER_1")]
        public string HFiller1 { get; set; }
        /// <summary>
        /// The R_ group starts here. Its SSN columns are strings, which keeps leading zeros that a
        /// numeric type would drop: an identifier beginning with 0 keeps its full length.
        /// </summary>
        [Column("R_RECORD_TYPE")]
        public string RRecordType { get; set; }
        [Column("R_RECORD_SUBTYPE")]
        public string RRecordSubtype { get; set; }
        [Column("R_PRIMARY_SSN")]
        public string RPrimarySSN { get; set; }
        [Column("R_SECONDARY_SSN")]
        public string RSecondarySSN { get; set; }
        [Column("R_MASTER_EFIN")]
        public string RMasterEFIN { get; set; }
        [Column("R_EFIN")]
        public string REFIN { get; set; }
        /// <summary>
        /// ROfficeIdentification maps to the shortened column name R_OFFICE_IDENT, so when tracing
        /// it in SQL, search by the attribute string rather than the property name.
        /// </summary>
        [Column("R_OFFICE_IDENT")]
        public string ROfficeIdentification { get; set; }
        [Column("R_FILING_STATUS")]
        public string RFilingStatus { get; set; }
        [Column("R_PRIMARY_FIRST_NAME")]
        public string RPrimaryFirstName { get; set; }
        [Column("R_PRIMARY_MIDDLE_INITIAL")]
        public string RPrimaryMiddleInitial { get; set; }
        [Column("R_PRIMARY_LAST_NAME")]
        public string RPrimaryLastName { get; set; }
        [Column("R_SECONDARY_FIRST_NAME")]
        public string RSecondaryFirstName { get; set; }
        [Column("R_SECONDARY_MIDDLE_INITIAL")]
        public string RSecondaryMiddleInitial { get; set; }
        [Column("R_SECONDARY_LAST_NAME")]
        public string RSecondaryLastName { get; set; }
        [Column("R_PRIMARY_MAILING_ADDRESS")]
        public string RPrimaryMailingAddress { get; set; }
        [Column("R_PRIMARY_MAILING_CITY")]
        public string RPrimaryMailingCity { get; set; }
        [Column("R_PRIMARY_MAILING_STATE")]
        public string RPrimaryMailingState { get; set; }
        [Column("R_PRIMARY_MAILING_ZIP_CODE")]
        public string RPrimaryMailingZipCode { get; set; }
        [Column("R_HOME_TELEPHONE_NUMBER")]
        public string RHomeTelephoneNumber { get; set; }
        [Column("R_WORK_TELEPHONE_NUMBER")]
        public string RWorkTelephoneNumber { get; set; }
        /// <summary>
        /// R_STATE_REFUND_AMOUNT and the fee columns below it are strings. Summing them needs an
        /// explicit parse, and a null or empty value has to be handled before conversion.
        /// </summary>
        [Column("R_STATE_REFUND_AMOUNT")]
        public string RStateRefundAmount { get; set; }
        [Column("R_STATE_FILED")]
        public string RStateFiled { get; set; }
        [Column("R_IRS_ACK_DATE")]
        public string RIrsAckDate { get; set; }
        /// <summary>
        /// The property name ends in ID while the column ends in _DI; only the attribute string has
        /// to match the table, so keep it as it is when renaming the property.
        /// </summary>
        [Column("R_DEBT_INDICATOR_DI")]
        public string RDebtIndicatorID { get; set; }
        [Column("R_ACK_REFUND_AMOUNT")]
        public string RAckRefundAmount { get; set; }
        [Column("R_TRANSMITTER_EF_FEE")]
        public string RTransmitterEFFee { get; set; }
        [Column("R_MASTER_EFIN_EF_FEE")]
        public string RMasterEFINEFFee { get; set; }
        [Column("R_SITE_EF_FEE")]
        public string RSiteEFFee { get; set; }
        [Column("R_SITE_PREP_FEE")]
        public string RSitePrepFee { get; set; }
        [Column("R_SITE_RT_FEE_PRO")]
        public string RSiteRtFeePro { get; set; }
        /// <summary>
        /// The numbered columns 1 to 3 are three separate properties, not a collection, so adding a
        /// fourth slot means adding another property with its own attribute.
        /// </summary>
        [Column("R_POS_FEES_1")]
        public string RPosFees1 { get; set; }
        [Column("R_POS_FEES_2")]
        public string RPosFees2 { get; set; }
        [Column("R_POS_FEES_3")]
        public string RPosFees3 { get; set; }
        [Column("R_CELL_PHONE_NUMBER")]
        public string RCellPhoneNumber { get; set; }
        [Column("R_SMS_OPT_IN")]
        public string RSMSOptIn { get; set; }
        [Column("R_TPEMAILMARKETCONSENT")]
        public string RTPEmailMarketConsent { get; set; }
        [Column("R_DISBURSEMENT_METHOD")]
        public string RDisbursementMethod { get; set; }
        /// <summary>
        /// RTPRTN, RTPDan and RTPAcctType are three independent strings; nothing in this class
        /// requires them to be filled together or checks their content.
        /// </summary>
        [Column("R_TP_RTN")]
        public string RTPRTN { get; set; }
        [Column("R_TP_DAN")]
        public string RTPDan { get; set; }
        [Column("R_TP_ACCT_TYPE")]
        public string RTPAcctType { get; set; }
        [Column("R_INSTANT_ISSUE_ID_PRO_ONLY")]
        public string RInstantIssueIdProOnly { get; set; }
        [Column("R_ADVANCE_ONLY_INDICATOR")]
        public string RAdvanceOnlyIndicator { get; set; }
        [Column("R_INTERNAL_USE_I_0")]
        public string RInternalUseI0 { get; set; }
        [Column("R_INTERNAL_USE_I_1")]
        public string RInternalUseI1 { get; set; }
        [Column("R_EIC_AMOUNT")]
        public string REICAmount { get; set; }
        [Column("R_TAXPAYER_EMAIL_ADDRESS")]
        public string RTaxpayerEmailAddress { get; set; }
        /// <summary>
        /// This count is held as text, so incrementing it means parsing, adding and formatting
        /// back: "2" becomes "3" only through int conversion, since appending to the string would
        /// give "21".
        /// </summary>
        [Column("R_NUMBER_TIMES_RETURN_TRANSMITTED")]
        public string RNumberTimesReturnTransmitted { get; set; }
        /// <summary>
        /// The date of birth is a free string here, like R_SPOUSE_DATE_OF_BIRTH below; no format or
        /// range is enforced by this class.
        /// </summary>
        [Column("R_PRIMARY_DATE_OF_BIRTH")]
        public string RPrimaryDateOfBirth { get; set; }
        [Column("R_TPG_INTERNAL_USE_B")]
        public string RTPGInternalUseB { get; set; }
        [Column("R_FILLER_0")]
        public string RFiller0 { get; set; }
        [Column("R_POS_PRODUCT_CODE_1")]
        public string RPosProductCode1 { get; set; }
        [Column("R_POS_PRODUCT_CODE_2")]
        public string RPosProductCode2 { get; set; }
        [Column("R_POS_PRODUCT_CODE_3")]
        public string RPosProductCode3 { get; set; }
        [Column("R_TRANSMITTER_GUID")]
        public string RTransmitterGuid { get; set; }
        [Column("R_SPOUSE_DATE_OF_BIRTH")]
        public string RSpouseDateOfBirth { get; set; }
        /// <summary>
        /// The property name mirrors the long column name; only the attribute string must match the
        /// table exactly, so a shorter property name would keep the mapping intact.
        /// </summary>
        [Column("R_ERO_STATE_LOCATION_SPECIAL_HANDLING_INDICATOR_PRO_ONLY")]
        public string REROStateLocationSpecialHandlingIndicatorProOnly { get; set; }
        [Column("R_FILLER_1")]
        public string RFiller1 { get; set; }
        [Column("R_DECEASED_INDICATOR")]
        public string RDeceasedIndicator { get; set; }
        [Column("R_STATE_TAX_ON_PRODUCT")]
        public string RStateTaxOnProduct { get; set; }
        [Column("R_STATE_TAX_ON_POS_SALES")]
        public string RStateTaxOnPosSales { get; set; }
        [Column("R_FEE_COLLECT_PROGRAM_INDICATOR")]
        public string RFeeCollectProgramIndicator { get; set; }
        [Column("R_PY_TP_FED_FUNDING_STATUS")]
        public string RPYTPFedFundingStatus { get; set; }
        [Column("R_STATEONLY_INDICATOR")]
        public string RStateonlyIndicator { get; set; }
        [Column("R_IRS_ACCEPTANCE_CODE")]
        public string RIrsAcceptanceCode { get; set; }
        [Column("R_REG_B_OPT_OUT")]
        public string RRegBOptOut { get; set; }
        [Column("R_RECOVERY_REBATE_CREDIT_INDICATOR")]
        public string RRecoveryRebateCreditIndicator { get; set; }
        [Column("R_COMMUNICATION_PREFERENCE_PRO_ONLY")]
        public string RCommunicationPreferenceProOnly { get; set; }
        [Column("R_DUE_DILIGENCE_INDICATOR")]
        public string RDueDiligenceIndicator { get; set; }
        [Column("R_CHECKLESS_INDICATOR")]
        public string RChecklessIndicator { get; set; }
        /// <summary>
        /// The R2_ group starts here and carries its own R2_PRIMARY_SSN beside R_PRIMARY_SSN. This
        /// class does not keep the two in step; any agreement between them is up to the code that
        /// fills the row.
        /// </summary>
        [Column("R2_RECORD_TYPE")]
        public string R2RecordType { get; set; }
        [Column("R2_RECORD_SUBTYPE")]
        public string R2RecordSubtype { get; set; }
        [Column("R2_PRIMARY_SSN")]
        public string R2PrimarySSN { get; set; }
        [Column("R2_IP_ADDRESS_OF_TAXPAYER_PER_ONLY")]
        public string R2IpAddressOfTaxpayerPerOnly { get; set; }
        [Column("R2_CARD_NUMBER_FOR_FEES_PRO_ONLY")]
        public string R2CardNumberForFeesProOnly { get; set; }
        [Column("R2_BILLING_ZIP_CODE_PRO_ONLY")]
        public string R2BillingZipCodeProOnly { get; set; }
        [Column("R2_EXPIRATION_MONTH_YEAR_PRO_ONLY")]
        public string R2ExpirationMonthYearProOnly { get; set; }
        [Column("R2_CARD_CODE_VALIDATION_CCV_PRO_ONLY")]
        public string R2CardCodeValidationCCVProOnly { get; set; }
        /// <summary>
        /// R2_SPLIT_DISBURSEMENT_AMOUNT and the R2_ fee and amount columns below it are text, so
        /// they need parsing before any arithmetic or comparison.
        /// </summary>
        [Column("R2_SPLIT_DISBURSEMENT_AMOUNT")]
        public string R2SplitDisbursementAmount { get; set; }
        [Column("R2_ERO_POS_FEE_1")]
        public string R2EroPosFee1 { get; set; }
        [Column("R2_ERO_POS_FEE_2")]
        public string R2EroPosFee2 { get; set; }
        [Column("R2_ERO_POS_FEE_3")]
        public string R2EroPosFee3 { get; set; }
        [Column("R2_PARTNER_PRODUCT_CODE")]
        public string R2PartnerProductCode { get; set; }
        [Column("R2_FILLER_0")]
        public string R2Filler0 { get; set; }
        /// <summary>
        /// The R2_TPG_INTERNAL_USE_E_n columns are numbered 1 to 7 but are declared with other
        /// columns between them. Mapping goes by attribute name, so declaration order has no effect
        /// on which column a property reads.
        /// </summary>
        [Column("R2_TPG_INTERNAL_USE_E_1")]
        public string R2TPGInternalUseE1 { get; set; }
        [Column("R2_TPG_INTERNAL_USE_F")]
        public string R2TPGInternalUseF { get; set; }
        [Column("R2_TPG_INTERNAL_USE_E_2")]
        public string R2TPGInternalUseE2 { get; set; }
        [Column("R2_TPG_INTERNAL_USE_E_3")]
        public string R2TPGInternalUseE3 { get; set; }
        [Column("R2_TPG_INTERNAL_USE_E_4")]
        public string R2TPGInternalUseE4 { get; set; }
        [Column("R2_CARD_BRAND_INDICATOR_PRO_ONLY")]
        public string R2CardBrandIndicatorProOnly { get; set; }
        [Column("R2_TPG_INTERNAL_USE_E_5")]
        public string R2TPGInternalUseE5 { get; set; }
        [Column("R2_TRANSMITTER_FILING_ID")]
        public string R2TransmitterFilingId { get; set; }
        [Column("R2_ADVANCE_AMOUNT_REQUESTED_PER_ONLY")]
        public string R2AdvanceAmountRequestedPerOnly { get; set; }
        [Column("R2_TPG_INTERNAL_USE_E_6")]
        public string R2TPGInternalUseE6 { get; set; }
        [Column("R2_TPG_INTERNAL_USE_E_7")]
        public string R2TPGInternalUseE7 { get; set; }
        [Column("R2_ADDITIONAL_AMOUNT_REQUESTED")]
        public string R2AdditionalAmountRequested { get; set; }
        [Column("R2_BAAS_CARD_ACCOUNT_IDENTIFIER_PER_ONLY")]
        public string R2BaasCardAccountIdentifierPerOnly { get; set; }
        [Column("R2_FCA_INCORRECT_PRIMARY_SSN")]
        public string R2FcaIncorrectPrimarySSN { get; set; }
        [Column("R2_FCA_INCORRECT_SECONDARY_SSN")]
        public string R2FcaIncorrectSecondarySSN { get; set; }
        [Column("R2_SUPER_SERVICE_BUREAU_EFIN")]
        public string R2SuperServiceBureauEfin { get; set; }
        [Column("R2_SUB_SSB_EFIN")]
        public string R2SubSsbEfin { get; set; }
        [Column("R2_FILLER_1")]
        public string R2Filler1 { get; set; }
        [Column("R2_RT_APPLICATION_ID")]
        public string R2RtApplicationId { get; set; }
        [Column("R2_RT_FEE_FED")]
        public string R2RtFeeFed { get; set; }
        [Column("R2_RT_FEE_STATE")]
        public string R2RtFeeState { get; set; }
        /// <summary>
        /// The agreement date-time columns in this group are strings, so no time zone or format is
        /// attached to them by this class.
        /// </summary>
        [Column("R2_TAXPAYER_FCA_AGREEMENT_DATE_TIME")]
        public string R2TaxpayerFcaAgreementDateTime { get; set; }
        [Column("R2_CARD_REFERENCE_ID_PER_ONLY")]
        public string R2CardReferenceIdPerOnly { get; set; }
        [Column("R2_ADDITIONAL_ADVANCE_INDICATOR_PRO_ONLY")]
        public string R2AdditionalAdvanceIndicatorProOnly { get; set; }
        [Column("R2_ADDITIONAL_ADVANCE_AGREEMENT_DATE_TIME_PRO_ONLY")]
        public string R2AdditionalAdvanceAgreementDateTimeProOnly { get; set; }
        [Column("R2_DEVICE_ID_OF_TAXPAYER_PER_ONLY")]
        public string R2DeviceIdOfTaxpayerPerOnly { get; set; }
        [Column("R2_INTERNAL_USE_I_0")]
        public string R2InternalUseI0 { get; set; }
        [Column("R2_PREACK_ADVANCE_INDICATOR")]
        public string R2PreAckAdvanceIndicator { get; set; }
        [Column("R2_TP_FIRST_PRINT_PRO_ONLY")]
        public string R2TpFirstPrintProOnly { get; set; }
        [Column("R2_TP_LAST_PRINT_PRO_ONLY")]
        public string R2TpLastPrintProOnly { get; set; }
        /// <summary>
        /// R2_FILLER_2 and R2_FILLER_3 are mapped like the other fillers and are carried through
        /// unchanged.
        /// </summary>
        [Column("R2_FILLER_2")]
        public string R2Filler2 { get; set; }
        [Column("R2_FILLER_3")]
        public string R2Filler3 { get; set; }
        [Column("R2_INTERNAL_USE_I_1")]
        public string R2InternalUseI1 { get; set; }
        [Column("R2_INTERNAL_USE_I_2")]
        public string R2InternalUseI2 { get; set; }
        [Column("R2_PY_TP_FED_ANTICIPATED_REFUND_AMOUNT")]
        public string R2PyTpFedAnticipatedRefundAmount { get; set; }
        [Column("R2_PY_TP_FED_ACTUAL_REFUND_AMOUNT")]
        public string R2PyTpFedActualRefundAmount { get; set; }
        [Column("R2_CHECK_ADMIN_FEE")]
        public string R2CheckAdminFee { get; set; }
        [Column("R2_FCA_APPLICATION_START_PRO_ONLY")]
        public string R2FcaApplicationStartProOnly { get; set; }
        [Column("R2_TAX_RETURN_RETURNTS_PRO_ONLY")]
        public string R2TaxReturnReturntsProOnly { get; set; }
        [Column("R2_PROCESSING_FEE_PRO_ONLY")]
        public string R2ProcessingFeeProOnly { get; set; }
        [Column("R2_PRODUCT_CODE")]
        public string R2ProductCode { get; set; }
        /// <summary>
        /// The O_ group starts here with a third primary SSN column. OPrimarySsn is cased
        /// differently from RPrimarySSN, which matters for code that looks properties up by name,
        /// because reflection lookups are case-sensitive by default.
        /// </summary>
        [Column("O_RECORD_TYPE")]
        public string ORecordType { get; set; }
        [Column("O_RECORD_SUBTYPE")]
        public string ORecordSubtype { get; set; }
        [Column("O_PRIMARY_SSN")]
        public string OPrimarySsn { get; set; }
        [Column("O_SECONDARY_MAILING_ADDRESS")]
        public string OSecondaryMailingAddress { get; set; }
        [Column("O_SECONDARY_MAILING_CITY")]
        public string OSecondaryMailingCity { get; set; }
        [Column("O_SECONDARY_MAILING_STATE")]
        public string OSecondaryMailingState { get; set; }
        [Column("O_SECONDARY_MAILING_ZIP_CODE")]
        public string OSecondaryMailingZipCode { get; set; }
        [Column("O_PRIMARY_PHYSICAL_ADDRESS")]
        public string OPrimaryPhysicalAddress { get; set; }
        [Column("O_PRIMARY_PHYSICAL_CITY")]
        public string OPrimaryPhysicalCity { get; set; }
        [Column("O_PRIMARY_PHYSICAL_STATE")]
        public string OPrimaryPhysicalState { get; set; }
        [Column("O_PRIMARY_PHYSICAL_ZIP_CODE")]
        public string OPrimaryPhysicalZipCode { get; set; }
        [Column("O_SECONDARY_PHYSICAL_ADDRESS")]
        public string OSecondaryPhysicalAddress { get; set; }
        [Column("O_SECONDARY_PHYSICAL_CITY")]
        public string OSecondaryPhysicalCity { get; set; }
        [Column("O_SECONDARY_PHYSICAL_STATE")]
        public string OSecondaryPhysicalState { get; set; }
        [Column("O_SECONDARY_PHYSICAL_ZIP_CODE")]
        public string OSecondaryPhysicalZipCode { get; set; }
        [Column("O_PRIMARY_ID_DESCRIPTION")]
        public string OPrimaryIdDescription { get; set; }
        [Column("O_PRIMARY_ID_NUMBER")]
        public string OPrimaryIdNumber { get; set; }
        [Column("O_SECONDARY_ID_DESCRIPTION")]
        public string OSecondaryIdDescription { get; set; }
        [Column("O_SECONDARY_ID_NUMBER")]
        public string OSecondaryIdNumber { get; set; }
        /// <summary>
        /// The three state filed and refund amount pairs are numbered slots held as separate
        /// properties. An unused slot stays null unless it is set.
        /// </summary>
        [Column("O_STATE_FILED_1")]
        public string OStateFiled1 { get; set; }
        [Column("O_STATE_REFUND_AMOUNT_1")]
        public string OStateRefundAmount1 { get; set; }
        [Column("O_STATE_FILED_2")]
        public string OStateFiled2 { get; set; }
        [Column("O_STATE_REFUND_AMOUNT_2")]
        public string OStateRefundAmount2 { get; set; }
        [Column("O_STATE_FILED_3")]
        public string OStateFiled3 { get; set; }
        [Column("O_STATE_REFUND_AMOUNT_3")]
        public string OStateRefundAmount3 { get; set; }
        [Column("O_RTN_FROM_1040")]
        public string ORtnFrom1040 { get; set; }
        [Column("O_EFIN")]
        public string OEfin { get; set; }
        [Column("O_FILLER_0")]
        public string OFiller0 { get; set; }
        [Column("O_TRANSMITTER_GUID")]
        public string OTransmitterGuid { get; set; }
        [Column("O_ISSUING_AUTHORITY_1")]
        public string OIssuingAuthority1 { get; set; }
        [Column("O_ISSUE_DATE_1")]
        public string OIssueDate1 { get; set; }
        [Column("O_EXPIRATION_DATE_1")]
        public string OExpirationDate1 { get; set; }
        [Column("O_ISSUING_AUTHORITY_2")]
        public string OIssuingAuthority2 { get; set; }
        /// <summary>
        /// This slot's column is O_ISSUING_DATE_2, while slot 1 uses O_ISSUE_DATE_1. Because each
        /// attribute holds its own exact name, the two slots cannot be addressed by one name
        /// pattern.
        /// </summary>
        [Column("O_ISSUING_DATE_2")]
        public string OIssuingDate2 { get; set; }
        [Column("O_EXPIRATION_DATE_2")]
        public string OExpirationDate2 { get; set; }
        [Column("O_TAXPAYER_CITIZENSHIP")]
        public string OTaxpayerCitizenship { get; set; }
        [Column("O_TAXPAYER_COUNTRY_OF_CITIZENSHIP")]
        public string OTaxpayerCountryOfCitizenship { get; set; }
        [Column("O_SPOUSE_CITIZENSHIP")]
        public string OSpouseCitizenship { get; set; }
        [Column("O_SPOUSE_COUNTRY_OF_CITIZENSHIP")]
        public string OSpouseCountryOfCitizenship { get; set; }
        [Column("O_DAN_FROM_1040")]
        public string ODanFrom1040 { get; set; }
        [Column("O_FILLER_1")]
        public string OFiller1 { get; set; }
        /// <summary>
        /// The T_ group starts here. Its counts come with matching amounts for R, A, U, P, S, C, F,
        /// V and R2, while X, G, Z, B, D and O have a count only.
        /// </summary>
        [Column("T_RECORD_TYPE")]
        public string TRecordType { get; set; }
        [Column("T_RECORD_SUBTYPE")]
        public string TRecordSubtype { get; set; }
        [Column("T_FILLER_0")]
        public string TFiller0 { get; set; }
        [Column("T_TRANSMITTER_NAME")]
        public string TTransmitterName { get; set; }
        [Column("T_BATCH_DATETIME")]
        public string TBatchDatetime { get; set; }
        [Column("T_BATCH_IDENT")]
        public string TBatchIdent { get; set; }
        /// <summary>
        /// The totals and per-letter counts are all text, so any comparison between them needs each
        /// value parsed. For example, counts "3" and "2" sum to 5 only after conversion; string
        /// concatenation would give "32".
        /// </summary>
        [Column("T_TOTAL_RECORD_COUNT")]
        public string TTotalRecordCount { get; set; }
        [Column("T_TOTAL_RECORD_AMOUNT")]
        public string TTotalRecordAmount { get; set; }
        [Column("T_X_RECORD_COUNT")]
        public string TXRecordCount { get; set; }
        [Column("T_R_RECORD_COUNT")]
        public string TRRecordCount { get; set; }
        [Column("T_R_RECORD_AMOUNT")]
        public string TRRecordAmount { get; set; }
        [Column("T_A_RECORD_COUNT")]
        public string TARecordCount { get; set; }
        [Column("T_A_RECORD_AMOUNT")]
        public string TARecordAmount { get; set; }
        [Column("T_U_RECORD_COUNT")]
        public string TURecordCount { get; set; }
        [Column("T_U_RECORD_AMOUNT")]
        public string TURecordAmount { get; set; }
        [Column("T_P_RECORD_COUNT")]
        public string TPRecordCount { get; set; }
        [Column("T_P_RECORD_AMOUNT")]
        public string TPRecordAmount { get; set; }
        [Column("T_S_RECORD_COUNT")]
        public string TSRecordCount { get; set; }
        [Column("T_S_RECORD_AMOUNT")]
        public string TSRecordAmount { get; set; }
        [Column("T_C_RECORD_COUNT")]
        public string TCRecordCount { get; set; }
        [Column("T_C_RECORD_AMOUNT")]
        public string TCRecordAmount { get; set; }
        [Column("T_F_RECORD_COUNT")]
        public string TFRecordCount { get; set; }
        [Column("T_F_RECORD_AMOUNT")]
        public string TFRecordAmount { get; set; }
        [Column("T_V_RECORD_COUNT")]
        public string TVRecordCount { get; set; }
        [Column("T_V_RECORD_AMOUNT")]
        public string TVRecordAmount { get; set; }
        [Column("T_G_RECORD_COUNT")]
        public string TGRecordCount { get; set; }
        [Column("T_Z_RECORD_COUNT")]
        public string TZRecordCount { get; set; }
        [Column("T_B_RECORD_COUNT")]
        public string TBRecordCount { get; set; }
        [Column("T_D_RECORD_COUNT")]
        public string TDRecordCount { get; set; }
        [Column("T_O_RECORD_COUNT")]
        public string TORecordCount { get; set; }
        [Column("T_TPG_INTERNAL_USE_B")]
        public string TTpgInternalUseB { get; set; }
        [Column("T_R2_RECORD_COUNT")]
        public string TR2RecordCount { get; set; }
        [Column("T_R2_RECORD_AMOUNT")]
        public string TR2RecordAmount { get; set; }
        [Column("T_FILLER_1")]
        public string TFiller1 { get; set; }
        /// <summary>
        /// This class sets no length limit on XML_REQUEST or RECORD_DATA, since there is no
        /// MaxLength or StringLength attribute, so any limit comes from the table definition.
        /// </summary>
        [Column("XML_REQUEST")]
        public string XmlRequest { get; set; }
        [Column("RECORD_DATA")]
        public string RecordData { get; set; }
        /// <summary>
        /// AddInt has no attribute and binds by its property name, while its counterpart UpdateInt
        /// below maps to UPDINT. Renaming AddInt therefore changes its column, and renaming
        /// UpdateInt does not.
        /// </summary>
        public string AddInt { get; set; }
        /// <summary>
        /// ADDDTE and UPDDTE are non-nullable DateTime values, so a new object carries
        /// DateTime.MinValue in both until they are assigned.
        /// </summary>
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        /// <summary>
        /// Notes, like ReturnID and AddInt, relies on its property name for its column.
        /// </summary>
        public string Notes { get; set; }
    }
}
