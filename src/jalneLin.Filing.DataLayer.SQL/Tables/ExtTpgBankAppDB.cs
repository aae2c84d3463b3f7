using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using ExtTpgBankAppFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.ExtTpgBankApp;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class ExtTpgBankAppDB : BaseSQLTable
    {
        public const string TABLE_NAME = "EXT_TPG_BANKAPP";

        private ExtTpgBankApp ToModel(DataRow row)
        {
            var model = new ExtTpgBankApp();
            try
            {
                model.ExtTpgBankAppID = Convert.ToInt32(row["EXT_TPG_BANKAPPID"]);
                model.ProcessStatus = Convert.ToString(row["PROCSTAT"]);
                model.ProcessDate = Convert.ToDateTime(row["PROCDTE"]);
                model.ReturnID = Convert.ToInt32(row["RETURNID"]);
                model.HRecordType = Convert.ToString(row["H_RECORD_TYPE"]);
                model.HRecordSubtype = Convert.ToString(row["H_RECORD_SUBTYPE"]);
                model.HFiller0 = Convert.ToString(row["H_FILLER_0"]);
                model.HTransmitterName = Convert.ToString(row["H_TRANSMITTER_NAME"]);
                model.HBatchDatetime = Convert.ToString(row["H_BATCH_DATETIME"]);
                model.HBatchIdent = Convert.ToString(row["H_BATCH_IDENT"]);
                model.HTransmitterEfin = Convert.ToString(row["H_TRANSMITTER_EFIN"]);
                model.HFilingYear = Convert.ToString(row["H_FILING_YEAR"]);
                model.HFiller1 = Convert.ToString(row["H_FILLER_1"]);
                model.RRecordType = Convert.ToString(row["R_RECORD_TYPE"]);
                model.RRecordSubtype = Convert.ToString(row["R_RECORD_SUBTYPE"]);
                model.RPrimarySSN = Convert.ToString(row["R_PRIMARY_SSN"]);
                model.RSecondarySSN = Convert.ToString(row["R_SECONDARY_SSN"]);
                model.RMasterEFIN = Convert.ToString(row["R_MASTER_EFIN"]);
                model.REFIN = Convert.ToString(row["R_EFIN"]);
                model.ROfficeIdentification = Convert.ToString(row["R_OFFICE_IDENT"]);
                model.RFilingStatus = Convert.ToString(row["R_FILING_STATUS"]);
                model.RPrimaryFirstName = Convert.ToString(row["R_PRIMARY_FIRST_NAME"]);
                model.RPrimaryMiddleInitial = Convert.ToString(row["R_PRIMARY_MIDDLE_INITIAL"]);
                model.RPrimaryLastName = Convert.ToString(row["R_PRIMARY_LAST_NAME"]);
                model.RSecondaryFirstName = Convert.ToString(row["R_SECONDARY_FIRST_NAME"]);
                model.RSecondaryMiddleInitial = Convert.ToString(row["R_SECONDARY_MIDDLE_INITIAL"]);
                model.RSecondaryLastName = Convert.ToString(row["R_SECONDARY_LAST_NAME"]);
                model.RPrimaryMailingAddress = Convert.ToString(row["R_PRIMARY_MAILING_ADDRESS"]);
                model.RPrimaryMailingCity = Convert.ToString(row["R_PRIMARY_MAILING_CITY"]);
                model.RPrimaryMailingState = Convert.ToString(row["R_PRIMARY_MAILING_STATE"]);
                model.RPrimaryMailingZipCode = Convert.ToString(row["R_PRIMARY_MAILING_ZIP_CODE"]);
                model.RHomeTelephoneNumber = Convert.ToString(row["R_HOME_TELEPHONE_NUMBER"]);
                model.RWorkTelephoneNumber = Convert.ToString(row["R_WORK_TELEPHONE_NUMBER"]);
                model.RStateRefundAmount = Convert.ToString(row["R_STATE_REFUND_AMOUNT"]);
                model.RStateFiled = Convert.ToString(row["R_STATE_FILED"]);
                model.RIrsAckDate = Convert.ToString(row["R_IRS_ACK_DATE"]);
                model.RDebtIndicatorID = Convert.ToString(row["R_DEBT_INDICATOR_DI"]);
                model.RAckRefundAmount = Convert.ToString(row["R_ACK_REFUND_AMOUNT"]);
                model.RTransmitterEFFee = Convert.ToString(row["R_TRANSMITTER_EF_FEE"]);
                model.RMasterEFINEFFee = Convert.ToString(row["R_MASTER_EFIN_EF_FEE"]);
                model.RSiteEFFee = Convert.ToString(row["R_SITE_EF_FEE"]);
                model.RSitePrepFee = Convert.ToString(row["R_SITE_PREP_FEE"]);
                model.RSiteRtFeePro = Convert.ToString(row["R_SITE_RT_FEE_PRO"]);
                model.RPosFees1 = Convert.ToString(row["R_POS_FEES_1"]);
                model.RPosFees2 = Convert.ToString(row["R_POS_FEES_2"]);
                model.RPosFees3 = Convert.ToString(row["R_POS_FEES_3"]);
                model.RCellPhoneNumber = Convert.ToString(row["R_CELL_PHONE_NUMBER"]);
                model.RSMSOptIn = Convert.ToString(row["R_SMS_OPT_IN"]);
                model.RTPEmailMarketConsent = Convert.ToString(row["R_TPEMAILMARKETCONSENT"]);
                model.RDisbursementMethod = Convert.ToString(row["R_DISBURSEMENT_METHOD"]);
                model.RTPRTN = Convert.ToString(row["R_TP_RTN"]);
                model.RTPDan = Convert.ToString(row["R_TP_DAN"]);
                model.RTPAcctType = Convert.ToString(row["R_TP_ACCT_TYPE"]);
                model.RInstantIssueIdProOnly = Convert.ToString(row["R_INSTANT_ISSUE_ID_PRO_ONLY"]);
                model.RAdvanceOnlyIndicator = Convert.ToString(row["R_ADVANCE_ONLY_INDICATOR"]);
                model.RInternalUseI0 = Convert.ToString(row["R_INTERNAL_USE_I_0"]);
                model.RInternalUseI1 = Convert.ToString(row["R_INTERNAL_USE_I_1"]);
                model.REICAmount = Convert.ToString(row["R_EIC_AMOUNT"]);
                model.RTaxpayerEmailAddress = Convert.ToString(row["R_TAXPAYER_EMAIL_ADDRESS"]);
                model.RNumberTimesReturnTransmitted = Convert.ToString(row["R_NUMBER_TIMES_RETURN_TRANSMITTED"]);
                model.RPrimaryDateOfBirth = Convert.ToString(row["R_PRIMARY_DATE_OF_BIRTH"]);
                model.RTPGInternalUseB = Convert.ToString(row["R_TPG_INTERNAL_USE_B"]);
                model.RFiller0 = Convert.ToString(row["R_FILLER_0"]);
                model.RPosProductCode1 = Convert.ToString(row["R_POS_PRODUCT_CODE_1"]);
                model.RPosProductCode2 = Convert.ToString(row["R_POS_PRODUCT_CODE_2"]);
                model.RPosProductCode3 = Convert.ToString(row["R_POS_PRODUCT_CODE_3"]);
                model.RTransmitterGuid = Convert.ToString(row["R_TRANSMITTER_GUID"]);
                model.RSpouseDateOfBirth = Convert.ToString(row["R_SPOUSE_DATE_OF_BIRTH"]);
                model.REROStateLocationSpecialHandlingIndicatorProOnly = Convert.ToString(row["R_ERO_STATE_LOCATION_SPECIAL_HANDLING_INDICATOR_PRO_ONLY"]);
                model.RFiller1 = Convert.ToString(row["R_FILLER_1"]);
                model.RDeceasedIndicator = Convert.ToString(row["R_DECEASED_INDICATOR"]);
                model.RStateTaxOnProduct = Convert.ToString(row["R_STATE_TAX_ON_PRODUCT"]);
                model.RStateTaxOnPosSales = Convert.ToString(row["R_STATE_TAX_ON_POS_SALES"]);
                model.RFeeCollectProgramIndicator = Convert.ToString(row["R_FEE_COLLECT_PROGRAM_INDICATOR"]);
                model.RPYTPFedFundingStatus = Convert.ToString(row["R_PY_TP_FED_FUNDING_STATUS"]);
                model.RStateonlyIndicator = Convert.ToString(row["R_STATEONLY_INDICATOR"]);
                model.RIrsAcceptanceCode = Convert.ToString(row["R_IRS_ACCEPTANCE_CODE"]);
                model.RRegBOptOut = Convert.ToString(row["R_REG_B_OPT_OUT"]);
                model.RRecoveryRebateCreditIndicator = Convert.ToString(row["R_RECOVERY_REBATE_CREDIT_INDICATOR"]);
                model.RCommunicationPreferenceProOnly = Convert.ToString(row["R_COMMUNICATION_PREFERENCE_PRO_ONLY"]);
                model.RDueDiligenceIndicator = Convert.ToString(row["R_DUE_DILIGENCE_INDICATOR"]);
                model.RChecklessIndicator = Convert.ToString(row["R_CHECKLESS_INDICATOR"]);
                model.R2RecordType = Convert.ToString(row["R2_RECORD_TYPE"]);
                model.R2RecordSubtype = Convert.ToString(row["R2_RECORD_SUBTYPE"]);
                model.R2PrimarySSN = Convert.ToString(row["R2_PRIMARY_SSN"]);
                model.R2IpAddressOfTaxpayerPerOnly = Convert.ToString(row["R2_IP_ADDRESS_OF_TAXPAYER_PER_ONLY"]);
                model.R2CardNumberForFeesProOnly = Convert.ToString(row["R2_CARD_NUMBER_FOR_FEES_PRO_ONLY"]);
                model.R2BillingZipCodeProOnly = Convert.ToString(row["R2_BILLING_ZIP_CODE_PRO_ONLY"]);
                model.R2ExpirationMonthYearProOnly = Convert.ToString(row["R2_EXPIRATION_MONTH_YEAR_PRO_ONLY"]);
                model.R2CardCodeValidationCCVProOnly = Convert.ToString(row["R2_CARD_CODE_VALIDATION_CCV_PRO_ONLY"]);
                model.R2SplitDisbursementAmount = Convert.ToString(row["R2_SPLIT_DISBURSEMENT_AMOUNT"]);
                model.R2EroPosFee1 = Convert.ToString(row["R2_ERO_POS_FEE_1"]);
                model.R2EroPosFee2 = Convert.ToString(row["R2_ERO_POS_FEE_2"]);
                model.R2EroPosFee3 = Convert.ToString(row["R2_ERO_POS_FEE_3"]);
                model.R2PartnerProductCode = Convert.ToString(row["R2_PARTNER_PRODUCT_CODE"]);
                model.R2Filler0 = Convert.ToString(row["R2_FILLER_0"]);
                model.R2TPGInternalUseE1 = Convert.ToString(row["R2_TPG_INTERNAL_USE_E_1"]);
                model.R2TPGInternalUseF = Convert.ToString(row["R2_TPG_INTERNAL_USE_F"]);
                model.R2TPGInternalUseE2 = Convert.ToString(row["R2_TPG_INTERNAL_USE_E_2"]);
                model.R2TPGInternalUseE3 = Convert.ToString(row["R2_TPG_INTERNAL_USE_E_3"]);
                model.R2TPGInternalUseE4 = Convert.ToString(row["R2_TPG_INTERNAL_USE_E_4"]);
                model.R2CardBrandIndicatorProOnly = Convert.ToString(row["R2_CARD_BRAND_INDICATOR_PRO_ONLY"]);
                model.R2TPGInternalUseE5 = Convert.ToString(row["R2_TPG_INTERNAL_USE_E_5"]);
                model.R2TransmitterFilingId = Convert.ToString(row["R2_TRANSMITTER_FILING_ID"]);
                model.R2AdvanceAmountRequestedPerOnly = Convert.ToString(row["R2_ADVANCE_AMOUNT_REQUESTED_PER_ONLY"]);
                model.R2TPGInternalUseE6 = Convert.ToString(row["R2_TPG_INTERNAL_USE_E_6"]);
                model.R2TPGInternalUseE7 = Convert.ToString(row["R2_TPG_INTERNAL_USE_E_7"]);
                model.R2AdditionalAmountRequested = Convert.ToString(row["R2_ADDITIONAL_AMOUNT_REQUESTED"]);
                model.R2BaasCardAccountIdentifierPerOnly = Convert.ToString(row["R2_BAAS_CARD_ACCOUNT_IDENTIFIER_PER_ONLY"]);
                model.R2FcaIncorrectPrimarySSN = Convert.ToString(row["R2_FCA_INCORRECT_PRIMARY_SSN"]);
                model.R2FcaIncorrectSecondarySSN = Convert.ToString(row["R2_FCA_INCORRECT_SECONDARY_SSN"]);
                model.R2SuperServiceBureauEfin = Convert.ToString(row["R2_SUPER_SERVICE_BUREAU_EFIN"]);
                model.R2SubSsbEfin = Convert.ToString(row["R2_SUB_SSB_EFIN"]);
                model.R2Filler1 = Convert.ToString(row["R2_FILLER_1"]);
                model.R2RtApplicationId = Convert.ToString(row["R2_RT_APPLICATION_ID"]);
                model.R2RtFeeFed = Convert.ToString(row["R2_RT_FEE_FED"]);
                model.R2RtFeeState = Convert.ToString(row["R2_RT_FEE_STATE"]);
                model.R2TaxpayerFcaAgreementDateTime = Convert.ToString(row["R2_TAXPAYER_FCA_AGREEMENT_DATE_TIME"]);
                model.R2CardReferenceIdPerOnly = Convert.ToString(row["R2_CARD_REFERENCE_ID_PER_ONLY"]);
                model.R2AdditionalAdvanceIndicatorProOnly = Convert.ToString(row["R2_ADDITIONAL_ADVANCE_INDICATOR_PRO_ONLY"]);
                model.R2AdditionalAdvanceAgreementDateTimeProOnly = Convert.ToString(row["R2_ADDITIONAL_ADVANCE_AGREEMENT_DATE_TIME_PRO_ONLY"]);
                model.R2DeviceIdOfTaxpayerPerOnly = Convert.ToString(row["R2_DEVICE_ID_OF_TAXPAYER_PER_ONLY"]);
                model.R2InternalUseI0 = Convert.ToString(row["R2_INTERNAL_USE_I_0"]);
                model.R2PreAckAdvanceIndicator = Convert.ToString(row["R2_PREACK_ADVANCE_INDICATOR"]);
                model.R2TpFirstPrintProOnly = Convert.ToString(row["R2_TP_FIRST_PRINT_PRO_ONLY"]);
                model.R2TpLastPrintProOnly = Convert.ToString(row["R2_TP_LAST_PRINT_PRO_ONLY"]);
                model.R2Filler2 = Convert.ToString(row["R2_FILLER_2"]);
                model.R2Filler3 = Convert.ToString(row["R2_FILLER_3"]);
                model.R2InternalUseI1 = Convert.ToString(row["R2_INTERNAL_USE_I_1"]);
                model.R2InternalUseI2 = Convert.ToString(row["R2_INTERNAL_USE_I_2"]);
                model.R2PyTpFedAnticipatedRefundAmount = Convert.ToString(row["R2_PY_TP_FED_ANTICIPATED_REFUND_AMOUNT"]);
                model.R2PyTpFedActualRefundAmount = Convert.ToString(row["R2_PY_TP_FED_ACTUAL_REFUND_AMOUNT"]);
                model.R2CheckAdminFee = Convert.ToString(row["R2_CHECK_ADMIN_FEE"]);
                model.R2FcaApplicationStartProOnly = Convert.ToString(row["R2_FCA_APPLICATION_START_PRO_ONLY"]);
                model.R2TaxReturnReturntsProOnly = Convert.ToString(row["R2_TAX_RETURN_RETURNTS_PRO_ONLY"]);
                model.R2ProcessingFeeProOnly = Convert.ToString(row["R2_PROCESSING_FEE_PRO_ONLY"]);
                model.R2ProductCode = Convert.ToString(row["R2_PRODUCT_CODE"]);
                model.ORecordType = Convert.ToString(row["O_RECORD_TYPE"]);
                model.ORecordSubtype = Convert.ToString(row["O_RECORD_SUBTYPE"]);
                model.OPrimarySsn = Convert.ToString(row["O_PRIMARY_SSN"]);
                model.OSecondaryMailingAddress = Convert.ToString(row["O_SECONDARY_MAILING_ADDRESS"]);
                model.OSecondaryMailingCity = Convert.ToString(row["O_SECONDARY_MAILING_CITY"]);
                model.OSecondaryMailingState = Convert.ToString(row["O_SECONDARY_MAILING_STATE"]);
                model.OSecondaryMailingZipCode = Convert.ToString(row["O_SECONDARY_MAILING_ZIP_CODE"]);
                model.OPrimaryPhysicalAddress = Convert.ToString(row["O_PRIMARY_PHYSICAL_ADDRESS"]);
                model.OPrimaryPhysicalCity = Convert.ToString(row["O_PRIMARY_PHYSICAL_CITY"]);
                model.OPrimaryPhysicalState = Convert.ToString(row["O_PRIMARY_PHYSICAL_STATE"]);
                model.OPrimaryPhysicalZipCode = Convert.ToString(row["O_PRIMARY_PHYSICAL_ZIP_CODE"]);
                model.OSecondaryPhysicalAddress = Convert.ToString(row["O_SECONDARY_PHYSICAL_ADDRESS"]);
                model.OSecondaryPhysicalCity = Convert.ToString(row["O_SECONDARY_PHYSICAL_CITY"]);
                model.OSecondaryPhysicalState = Convert.ToString(row["O_SECONDARY_PHYSICAL_STATE"]);
                model.OSecondaryPhysicalZipCode = Convert.ToString(row["O_SECONDARY_PHYSICAL_ZIP_CODE"]);
                model.OPrimaryIdDescription = Convert.ToString(row["O_PRIMARY_ID_DESCRIPTION"]);
                model.OPrimaryIdNumber = Convert.ToString(row["O_PRIMARY_ID_NUMBER"]);
                model.OSecondaryIdDescription = Convert.ToString(row["O_SECONDARY_ID_DESCRIPTION"]);
                model.OSecondaryIdNumber = Convert.ToString(row["O_SECONDARY_ID_NUMBER"]);
                model.OStateFiled1 = Convert.ToString(row["O_STATE_FILED_1"]);
                model.OStateRefundAmount1 = Convert.ToString(row["O_STATE_REFUND_AMOUNT_1"]);
                model.OStateFiled2 = Convert.ToString(row["O_STATE_FILED_2"]);
                model.OStateRefundAmount2 = Convert.ToString(row["O_STATE_REFUND_AMOUNT_2"]);
                model.OStateFiled3 = Convert.ToString(row["O_STATE_FILED_3"]);
                model.OStateRefundAmount3 = Convert.ToString(row["O_STATE_REFUND_AMOUNT_3"]);
                model.ORtnFrom1040 = Convert.ToString(row["O_RTN_FROM_1040"]);
                model.OEfin = Convert.ToString(row["O_EFIN"]);
                model.OFiller0 = Convert.ToString(row["O_FILLER_0"]);
                model.OTransmitterGuid = Convert.ToString(row["O_TRANSMITTER_GUID"]);
                model.OIssuingAuthority1 = Convert.ToString(row["O_ISSUING_AUTHORITY_1"]);
                model.OIssueDate1 = Convert.ToString(row["O_ISSUE_DATE_1"]);
                model.OExpirationDate1 = Convert.ToString(row["O_EXPIRATION_DATE_1"]);
                model.OIssuingAuthority2 = Convert.ToString(row["O_ISSUING_AUTHORITY_2"]);
                model.OIssuingDate2 = Convert.ToString(row["O_ISSUING_DATE_2"]);
                model.OExpirationDate2 = Convert.ToString(row["O_EXPIRATION_DATE_2"]);
                model.OTaxpayerCitizenship = Convert.ToString(row["O_TAXPAYER_CITIZENSHIP"]);
                model.OTaxpayerCountryOfCitizenship = Convert.ToString(row["O_TAXPAYER_COUNTRY_OF_CITIZENSHIP"]);
                model.OSpouseCitizenship = Convert.ToString(row["O_SPOUSE_CITIZENSHIP"]);
                model.OSpouseCountryOfCitizenship = Convert.ToString(row["O_SPOUSE_COUNTRY_OF_CITIZENSHIP"]);
                model.ODanFrom1040 = Convert.ToString(row["O_DAN_FROM_1040"]);
                model.OFiller1 = Convert.ToString(row["O_FILLER_1"]);
                model.TRecordType = Convert.ToString(row["T_RECORD_TYPE"]);
                model.TRecordSubtype = Convert.ToString(row["T_RECORD_SUBTYPE"]);
                model.TFiller0 = Convert.ToString(row["T_FILLER_0"]);
                model.TTransmitterName = Convert.ToString(row["T_TRANSMITTER_NAME"]);
                model.TBatchDatetime = Convert.ToString(row["T_BATCH_DATETIME"]);
                model.TBatchIdent = Convert.ToString(row["T_BATCH_IDENT"]);
                model.TTotalRecordCount = Convert.ToString(row["T_TOTAL_RECORD_COUNT"]);
                model.TTotalRecordAmount = Convert.ToString(row["T_TOTAL_RECORD_AMOUNT"]);
                model.TXRecordCount = Convert.ToString(row["T_X_RECORD_COUNT"]);
                model.TRRecordCount = Convert.ToString(row["T_R_RECORD_COUNT"]);
                model.TRRecordAmount = Convert.ToString(row["T_R_RECORD_AMOUNT"]);
                model.TARecordCount = Convert.ToString(row["T_A_RECORD_COUNT"]);
                model.TARecordAmount = Convert.ToString(row["T_A_RECORD_AMOUNT"]);
                model.TURecordCount = Convert.ToString(row["T_U_RECORD_COUNT"]);
                model.TURecordAmount = Convert.ToString(row["T_U_RECORD_AMOUNT"]);
                model.TPRecordCount = Convert.ToString(row["T_P_RECORD_COUNT"]);
                model.TPRecordAmount = Convert.ToString(row["T_P_RECORD_AMOUNT"]);
                model.TSRecordCount = Convert.ToString(row["T_S_RECORD_COUNT"]);
                model.TSRecordAmount = Convert.ToString(row["T_S_RECORD_AMOUNT"]);
                model.TCRecordCount = Convert.ToString(row["T_C_RECORD_COUNT"]);
                model.TCRecordAmount = Convert.ToString(row["T_C_RECORD_AMOUNT"]);
                model.TFRecordCount = Convert.ToString(row["T_F_RECORD_COUNT"]);
                model.TFRecordAmount = Convert.ToString(row["T_F_RECORD_AMOUNT"]);
                model.TVRecordCount = Convert.ToString(row["T_V_RECORD_COUNT"]);
                model.TVRecordAmount = Convert.ToString(row["T_V_RECORD_AMOUNT"]);
                model.TGRecordCount = Convert.ToString(row["T_G_RECORD_COUNT"]);
                model.TZRecordCount = Convert.ToString(row["T_Z_RECORD_COUNT"]);
                model.TBRecordCount = Convert.ToString(row["T_B_RECORD_COUNT"]);
                model.TDRecordCount = Convert.ToString(row["T_D_RECORD_COUNT"]);
                model.TORecordCount = Convert.ToString(row["T_O_RECORD_COUNT"]);
                model.TTpgInternalUseB = Convert.ToString(row["T_TPG_INTERNAL_USE_B"]);
                model.TR2RecordCount = Convert.ToString(row["T_R2_RECORD_COUNT"]);
                model.TR2RecordAmount = Convert.ToString(row["T_R2_RECORD_AMOUNT"]);
                model.TFiller1 = Convert.ToString(row["T_FILLER_1"]);
                model.XmlRequest = Convert.ToString(row["XML_REQUEST"]);
                model.RecordData = Convert.ToString(row["RECORD_DATA"]);
                model.AddInt = Convert.ToString(row["ADDINT"]);
                model.AddDate = Convert.ToDateTime(row["ADDDTE"]);
                model.UpdateInt = Convert.ToString(row["UPDINT"]);
                model.UpdateDate = Convert.ToDateTime(row["UPDDTE"]);
                model.Notes = Convert.ToString(row["NOTES"]);
            }
            catch (Exception er)
            {
                Console.WriteLine(er.Message);
            }
            return model;
        }

        public IEnumerable<ExtTpgBankApp> GetPage(int pageSize, int pageNumber)
        {
            string sql = "SELECT * FROM [EXT_TPG_BANKAPP]";
            var data = GetData(sql);
            foreach (DataRow row in data.Rows)
            {
                yield return ToModel(row);
            }
        }

        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<ExtTpgBankApp> Search(ExtTpgBankAppFilter filter)
        {
            return GetPage(0, 0);
        }

        public ExtTpgBankApp Get(int extTpgBankAppID)
        {
            string sql = "SELECT * FROM [EXT_TPG_BANKAPP] WHERE ";
            sql += $"[EXT_TPG_BANKAPPID] = {extTpgBankAppID}";

            var data = GetData(sql);
            if (data.Rows.Count == 0) return null;

            DataRow row = data.Rows[0];
            return ToModel(row);
        }

        public ExtTpgBankApp Add(ExtTpgBankApp Exttpgbankapp)
        {
            var sb = new StringBuilder("INSERT INTO [EXT_TPG_BANKAPP] (");
            sb.Append("{PROCSTAT}");
            sb.Append("{PROCDTE}");
            sb.Append("{RETURNID}");
            sb.Append("{H_RECORD_TYPE}");
            sb.Append("{H_RECORD_SUBTYPE}");
            sb.Append("{H_FILLER_0}");
            sb.Append("{H_TRANSMITTER_NAME}");
            sb.Append("{H_BATCH_DATETIME}");
            sb.Append("{H_BATCH_IDENT}");
            sb.Append("{H_TRANSMITTER_EFIN}");
            sb.Append("{H_FILING_YEAR}");
            sb.Append("{H_FILLER_1}");
            sb.Append("{R_RECORD_TYPE}");
            sb.Append("{R_RECORD_SUBTYPE}");
            sb.Append("{R_PRIMARY_SSN}");
            sb.Append("{R_SECONDARY_SSN}");
            sb.Append("{R_MASTER_EFIN}");
            sb.Append("{R_EFIN}");
            sb.Append("{R_OFFICE_IDENT}");
            sb.Append("{R_FILING_STATUS}");
            sb.Append("{R_PRIMARY_FIRST_NAME}");
            sb.Append("{R_PRIMARY_MIDDLE_INITIAL}");
            sb.Append("{R_PRIMARY_LAST_NAME}");
            sb.Append("{R_SECONDARY_FIRST_NAME}");
            sb.Append("{R_SECONDARY_MIDDLE_INITIAL}");
            sb.Append("{R_SECONDARY_LAST_NAME}");
            sb.Append("{R_PRIMARY_MAILING_ADDRESS}");
            sb.Append("{R_PRIMARY_MAILING_CITY}");
            sb.Append("{R_PRIMARY_MAILING_STATE}");
            sb.Append("{R_PRIMARY_MAILING_ZIP_CODE}");
            sb.Append("{R_HOME_TELEPHONE_NUMBER}");
            sb.Append("{R_WORK_TELEPHONE_NUMBER}");
            sb.Append("{R_STATE_REFUND_AMOUNT}");
            sb.Append("{R_STATE_FILED}");
            sb.Append("{R_IRS_ACK_DATE}");
            sb.Append("{R_DEBT_INDICATOR_DI}");
            sb.Append("{R_ACK_REFUND_AMOUNT}");
            sb.Append("{R_TRANSMITTER_EF_FEE}");
            sb.Append("{R_MASTER_EFIN_EF_FEE}");
            sb.Append("{R_SITE_EF_FEE}");
            sb.Append("{R_SITE_PREP_FEE}");
            sb.Append("{R_SITE_RT_FEE_PRO}");
            sb.Append("{R_POS_FEES_1}");
            sb.Append("{R_POS_FEES_2}");
            sb.Append("{R_POS_FEES_3}");
            sb.Append("{R_CELL_PHONE_NUMBER}");
            sb.Append("{R_SMS_OPT_IN}");
            sb.Append("{R_TPEMAILMARKETCONSENT}");
            sb.Append("{R_DISBURSEMENT_METHOD}");
            sb.Append("{R_TP_RTN}");
            sb.Append("{R_TP_DAN}");
            sb.Append("{R_TP_ACCT_TYPE}");
            sb.Append("{R_INSTANT_ISSUE_ID_PRO_ONLY}");
            sb.Append("{R_ADVANCE_ONLY_INDICATOR}");
            sb.Append("{R_INTERNAL_USE_I_0}");
            sb.Append("{R_INTERNAL_USE_I_1}");
            sb.Append("{R_EIC_AMOUNT}");
            sb.Append("{R_TAXPAYER_EMAIL_ADDRESS}");
            sb.Append("{R_NUMBER_TIMES_RETURN_TRANSMITTED}");
            sb.Append("{R_PRIMARY_DATE_OF_BIRTH}");
            sb.Append("{R_TPG_INTERNAL_USE_B}");
            sb.Append("{R_FILLER_0}");
            sb.Append("{R_POS_PRODUCT_CODE_1}");
            sb.Append("{R_POS_PRODUCT_CODE_2}");
            sb.Append("{R_POS_PRODUCT_CODE_3}");
            sb.Append("{R_TRANSMITTER_GUID}");
            sb.Append("{R_SPOUSE_DATE_OF_BIRTH}");
            sb.Append("{R_ERO_STATE_LOCATION_SPECIAL_HANDLING_INDICATOR_PRO_ONLY}");
            sb.Append("{R_FILLER_1}");
            sb.Append("{R_DECEASED_INDICATOR}");
            sb.Append("{R_STATE_TAX_ON_PRODUCT}");
            sb.Append("{R_STATE_TAX_ON_POS_SALES}");
            sb.Append("{R_FEE_COLLECT_PROGRAM_INDICATOR}");
            sb.Append("{R_PY_TP_FED_FUNDING_STATUS}");
            sb.Append("{R_STATEONLY_INDICATOR}");
            sb.Append("{R_IRS_ACCEPTANCE_CODE}");
            sb.Append("{R_REG_B_OPT_OUT}");
            sb.Append("{R_RECOVERY_REBATE_CREDIT_INDICATOR}");
            sb.Append("{R_COMMUNICATION_PREFERENCE_PRO_ONLY}");
            sb.Append("{R_DUE_DILIGENCE_INDICATOR}");
            sb.Append("{R_CHECKLESS_INDICATOR}");
            sb.Append("{R2_RECORD_TYPE}");
            sb.Append("{R2_RECORD_SUBTYPE}");
            sb.Append("{R2_PRIMARY_SSN}");
            sb.Append("{R2_IP_ADDRESS_OF_TAXPAYER_PER_ONLY}");
            sb.Append("{R2_CARD_NUMBER_FOR_FEES_PRO_ONLY}");
            sb.Append("{R2_BILLING_ZIP_CODE_PRO_ONLY}");
            sb.Append("{R2_EXPIRATION_MONTH_YEAR_PRO_ONLY}");
            sb.Append("{R2_CARD_CODE_VALIDATION_CCV_PRO_ONLY}");
            sb.Append("{R2_SPLIT_DISBURSEMENT_AMOUNT}");
            sb.Append("{R2_ERO_POS_FEE_1}");
            sb.Append("{R2_ERO_POS_FEE_2}");
            sb.Append("{R2_ERO_POS_FEE_3}");
            sb.Append("{R2_PARTNER_PRODUCT_CODE}");
            sb.Append("{R2_FILLER_0}");
            sb.Append("{R2_TPG_INTERNAL_USE_E_1}");
            sb.Append("{R2_TPG_INTERNAL_USE_F}");
            sb.Append("{R2_TPG_INTERNAL_USE_E_2}");
            sb.Append("{R2_TPG_INTERNAL_USE_E_3}");
            sb.Append("{R2_TPG_INTERNAL_USE_E_4}");
            sb.Append("{R2_CARD_BRAND_INDICATOR_PRO_ONLY}");
            sb.Append("{R2_TPG_INTERNAL_USE_E_5}");
            sb.Append("{R2_TRANSMITTER_FILING_ID}");
            sb.Append("{R2_ADVANCE_AMOUNT_REQUESTED_PER_ONLY}");
            sb.Append("{R2_TPG_INTERNAL_USE_E_6}");
            sb.Append("{R2_TPG_INTERNAL_USE_E_7}");
            sb.Append("{R2_ADDITIONAL_AMOUNT_REQUESTED}");
            sb.Append("{R2_BAAS_CARD_ACCOUNT_IDENTIFIER_PER_ONLY}");
            sb.Append("{R2_FCA_INCORRECT_PRIMARY_SSN}");
            sb.Append("{R2_FCA_INCORRECT_SECONDARY_SSN}");
            sb.Append("{R2_SUPER_SERVICE_BUREAU_EFIN}");
            sb.Append("{R2_SUB_SSB_EFIN}");
            sb.Append("{R2_FILLER_1}");
            sb.Append("{R2_RT_APPLICATION_ID}");
            sb.Append("{R2_RT_FEE_FED}");
            sb.Append("{R2_RT_FEE_STATE}");
            sb.Append("{R2_TAXPAYER_FCA_AGREEMENT_DATE_TIME}");
            sb.Append("{R2_CARD_REFERENCE_ID_PER_ONLY}");
            sb.Append("{R2_ADDITIONAL_ADVANCE_INDICATOR_PRO_ONLY}");
            sb.Append("{R2_ADDITIONAL_ADVANCE_AGREEMENT_DATE_TIME_PRO_ONLY}");
            sb.Append("{R2_DEVICE_ID_OF_TAXPAYER_PER_ONLY}");
            sb.Append("{R2_INTERNAL_USE_I_0}");
            sb.Append("{R2_PREACK_ADVANCE_INDICATOR}");
            sb.Append("{R2_TP_FIRST_PRINT_PRO_ONLY}");
            sb.Append("{R2_TP_LAST_PRINT_PRO_ONLY}");
            sb.Append("{R2_FILLER_2}");
            sb.Append("{R2_FILLER_3}");
            sb.Append("{R2_INTERNAL_USE_I_1}");
            sb.Append("{R2_INTERNAL_USE_I_2}");
            sb.Append("{R2_PY_TP_FED_ANTICIPATED_REFUND_AMOUNT}");
            sb.Append("{R2_PY_TP_FED_ACTUAL_REFUND_AMOUNT}");
            sb.Append("{R2_CHECK_ADMIN_FEE}");
            sb.Append("{R2_FCA_APPLICATION_START_PRO_ONLY}");
            sb.Append("{R2_TAX_RETURN_RETURNTS_PRO_ONLY}");
            sb.Append("{R2_PROCESSING_FEE_PRO_ONLY}");
            sb.Append("{R2_PRODUCT_CODE}");
            sb.Append("{O_RECORD_TYPE}");
            sb.Append("{O_RECORD_SUBTYPE}");
            sb.Append("{O_PRIMARY_SSN}");
            sb.Append("{O_SECONDARY_MAILING_ADDRESS}");
            sb.Append("{O_SECONDARY_MAILING_CITY}");
            sb.Append("{O_SECONDARY_MAILING_STATE}");
            sb.Append("{O_SECONDARY_MAILING_ZIP_CODE}");
            sb.Append("{O_PRIMARY_PHYSICAL_ADDRESS}");
            sb.Append("{O_PRIMARY_PHYSICAL_CITY}");
            sb.Append("{O_PRIMARY_PHYSICAL_STATE}");
            sb.Append("{O_PRIMARY_PHYSICAL_ZIP_CODE}");
            sb.Append("{O_SECONDARY_PHYSICAL_ADDRESS}");
            sb.Append("{O_SECONDARY_PHYSICAL_CITY}");
            sb.Append("{O_SECONDARY_PHYSICAL_STATE}");
            sb.Append("{O_SECONDARY_PHYSICAL_ZIP_CODE}");
            sb.Append("{O_PRIMARY_ID_DESCRIPTION}");
            sb.Append("{O_PRIMARY_ID_NUMBER}");
            sb.Append("{O_SECONDARY_ID_DESCRIPTION}");
            sb.Append("{O_SECONDARY_ID_NUMBER}");
            sb.Append("{O_STATE_FILED_1}");
            sb.Append("{O_STATE_REFUND_AMOUNT_1}");
            sb.Append("{O_STATE_FILED_2}");
            sb.Append("{O_STATE_REFUND_AMOUNT_2}");
            sb.Append("{O_STATE_FILED_3}");
            sb.Append("{O_STATE_REFUND_AMOUNT_3}");
            sb.Append("{O_RTN_FROM_1040}");
            sb.Append("{O_EFIN}");
            sb.Append("{O_FILLER_0}");
            sb.Append("{O_TRANSMITTER_GUID}");
            sb.Append("{O_ISSUING_AUTHORITY_1}");
            sb.Append("{O_ISSUE_DATE_1}");
            sb.Append("{O_EXPIRATION_DATE_1}");
            sb.Append("{O_ISSUING_AUTHORITY_2}");
            sb.Append("{O_ISSUING_DATE_2}");
            sb.Append("{O_EXPIRATION_DATE_2}");
            sb.Append("{O_TAXPAYER_CITIZENSHIP}");
            sb.Append("{O_TAXPAYER_COUNTRY_OF_CITIZENSHIP}");
            sb.Append("{O_SPOUSE_CITIZENSHIP}");
            sb.Append("{O_SPOUSE_COUNTRY_OF_CITIZENSHIP}");
            sb.Append("{O_DAN_FROM_1040}");
            sb.Append("{O_FILLER_1}");
            sb.Append("{T_RECORD_TYPE}");
            sb.Append("{T_RECORD_SUBTYPE}");
            sb.Append("{T_FILLER_0}");
            sb.Append("{T_TRANSMITTER_NAME}");
            sb.Append("{T_BATCH_DATETIME}");
            sb.Append("{T_BATCH_IDENT}");
            sb.Append("{T_TOTAL_RECORD_COUNT}");
            sb.Append("{T_TOTAL_RECORD_AMOUNT}");
            sb.Append("{T_X_RECORD_COUNT}");
            sb.Append("{T_R_RECORD_COUNT}");
            sb.Append("{T_R_RECORD_AMOUNT}");
            sb.Append("{T_A_RECORD_COUNT}");
            sb.Append("{T_A_RECORD_AMOUNT}");
            sb.Append("{T_U_RECORD_COUNT}");
            sb.Append("{T_U_RECORD_AMOUNT}");
            sb.Append("{T_P_RECORD_COUNT}");
            sb.Append("{T_P_RECORD_AMOUNT}");
            sb.Append("{T_S_RECORD_COUNT}");
            sb.Append("{T_S_RECORD_AMOUNT}");
            sb.Append("{T_C_RECORD_COUNT}");
            sb.Append("{T_C_RECORD_AMOUNT}");
            sb.Append("{T_F_RECORD_COUNT}");
            sb.Append("{T_F_RECORD_AMOUNT}");
            sb.Append("{T_V_RECORD_COUNT}");
            sb.Append("{T_V_RECORD_AMOUNT}");
            sb.Append("{T_G_RECORD_COUNT}");
            sb.Append("{T_Z_RECORD_COUNT}");
            sb.Append("{T_B_RECORD_COUNT}");
            sb.Append("{T_D_RECORD_COUNT}");
            sb.Append("{T_O_RECORD_COUNT}");
            sb.Append("{T_TPG_INTERNAL_USE_B}");
            sb.Append("{T_R2_RECORD_COUNT}");
            sb.Append("{T_R2_RECORD_AMOUNT}");
            sb.Append("{T_FILLER_1}");
            sb.Append("{XML_REQUEST}");
            sb.Append("{RECORD_DATA}");
            sb.Append("{ADDINT}");
            sb.Append("{ADDDTE}");
            sb.Append("{UPDINT}");
            sb.Append("{UPDDTE}");
            sb.Append("{NOTES}");
            sb.Append(") VALUES (");

            sb.Append($"'{Exttpgbankapp.ReturnID.ToString()}', ");

            sb.Append(")");

            var sql = sb.ToString();

            ExecuteNonQuery(sql);

            return null;
        }

        public int Add(List<ExtTpgBankApp> list)
        {
            foreach (var item in list)
            {
                Add(item);
            }

            return list.Count;
        }

        public void UpdateField(int extTpgBankAppID, string fieldName, string value)
        {
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[EXT_TPG_BANKAPPID] = {extTpgBankAppID}";

            ExecuteNonQuery(sql);
        }

        public void UpdateField(int extTpgBankAppID, ChangeRequest change)
        {
            UpdateField(extTpgBankAppID, change.FieldName, change.Data);
        }

        public void Update(int extTpgBankAppID, BatchUpdateModel<ExtTpgBankApp> update)
        {
            foreach (var field in update.FieldUpdates)
            {
                UpdateField(extTpgBankAppID, field, update.Item.GetValue(field));
            }
        }

        public void Delete(int extTpgBankAppID)
        {
            string sql = $"DELETE FROM [EXT_TPG_BANKAPP] WHERE ";
            sql += $"[EXT_TPG_BANKAPPID] = {extTpgBankAppID}";

            ExecuteNonQuery(sql);
        }
    }
}
