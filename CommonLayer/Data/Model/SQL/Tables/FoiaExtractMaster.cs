/*
 * Maps one customer row of the extract into strings grouped by column prefix. ERO, TRMT, SWDV,
 * ISP, RA, OLF and LGTX each carry an _OPT column, an _EFFDT column and one column per form
 * number. ACA, the mail and business addresses, the application fields and the YTD, PRV1 and PRV2
 * figures follow. Because every field except the key and the audit dates is a string, effective
 * dates, counts and amounts reach callers as text and must be parsed before any date or number
 * use.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [FOIA_EXTRACT_MASTER] table
    /// </summary>
    public class FoiaExtractMaster : BaseTableModel
    {
        /// <summary>
        /// Integer key of the row; all other extract fields besides the audit dates are strings.
        /// </summary>
        [Column("FOIA_EXTRACT_MASTERID")]
        public int FOIAExtractMasterID { get; set; }
        /// <summary>
        /// The same CUST_ID column appears on the contact and partner extract tables, so it is the
        /// shared value for relating their rows to this one.
        /// </summary>
        [Column("CUST_ID")]
        public string CustID { get; set; }
        [Column("LEGAL_NAME")]
        public string LegalName { get; set; }
        [Column("DBA_NAME")]
        public string DbaName { get; set; }
        /// <summary>
        /// Starts the ERO group; the TRMT, SWDV, ISP, RA, OLF and LGTX groups that follow repeat
        /// its _OPT, _EFFDT and form-number column suffixes in the same order.
        /// </summary>
        [Column("ERO_OPT")]
        public string EROOpt { get; set; }
        /// <summary>
        /// The effective date is held as a string, so comparing or sorting by date needs parsing
        /// first, and a text sort follows character order rather than date order.
        /// </summary>
        [Column("ERO_EFFDT")]
        public string EROEffDate { get; set; }
        /// <summary>
        /// Each form-number column in a group is its own string property, so adding a form to one
        /// group means one new property and Column attribute there, and again in every group that
        /// should carry it.
        /// </summary>
        [Column("ERO_1040")]
        public string ERO1040 { get; set; }
        [Column("ERO_1040_MEF")]
        public string ERO1040Mef { get; set; }
        [Column("ERO_1040NR")]
        public string ERO1040Nr { get; set; }
        [Column("ERO_1041")]
        public string ERO1041 { get; set; }
        [Column("ERO_1065")]
        public string ERO1065 { get; set; }
        [Column("ERO_1120")]
        public string ERO1120 { get; set; }
        [Column("ERO_1120POL")]
        public string ERO1120Pol { get; set; }
        [Column("ERO_940")]
        public string ERO940 { get; set; }
        [Column("ERO_941")]
        public string ERO941 { get; set; }
        [Column("ERO_94X")]
        public string ERO94X { get; set; }
        [Column("ERO_990")]
        public string ERO990 { get; set; }
        [Column("ERO_2290")]
        public string ERO2290 { get; set; }
        [Column("ERO_720")]
        public string ERO720 { get; set; }
        [Column("ERO_8849")]
        public string ERO8849 { get; set; }
        /// <summary>
        /// Closes the ERO group; unlike TRMT and SWDV, ERO has no _STATEACK column.
        /// </summary>
        [Column("ERO_ETD")]
        public string EROEtd { get; set; }
        /// <summary>
        /// Starts the TRMT group, which uses the same form columns as ERO and then adds
        /// TRMT_STATEACK after TRMT_ETD.
        /// </summary>
        [Column("TRMT_OPT")]
        public string TrmtOpt { get; set; }
        /// <summary>
        /// Property names differ between groups (EROEffDate, TrmtEffectiveDate, RAEffdt, OlfEffdt),
        /// so code reading the effective dates by reflection or by name has to list each one rather
        /// than build it from the prefix.
        /// </summary>
        [Column("TRMT_EFFDT")]
        public string TrmtEffectiveDate { get; set; }
        [Column("TRMT_1040")]
        public string Trmt1040 { get; set; }
        [Column("TRMT_1040_MEF")]
        public string Trmt1040Mef { get; set; }
        [Column("TRMT_1040NR")]
        public string Trmt1040Nr { get; set; }
        [Column("TRMT_1041")]
        public string Trmt1041 { get; set; }
        [Column("TRMT_1065")]
        public string Trmt1065 { get; set; }
        [Column("TRMT_1120")]
        public string Trmt1120 { get; set; }
        [Column("TRMT_1120POL")]
        public string Trmt1120Pol { get; set; }
        [Column("TRMT_940")]
        public string Trmt940 { get; set; }
        [Column("TRMT_941")]
        public string Trmt941 { get; set; }
        [Column("TRMT_94X")]
        public string Trmt94X { get; set; }
        [Column("TRMT_990")]
        public string Trmt990 { get; set; }
        [Column("TRMT_2290")]
        public string Trmt2290 { get; set; }
        [Column("TRMT_720")]
        public string Trmt720 { get; set; }
        [Column("TRMT_8849")]
        public string Trmt8849 { get; set; }
        [Column("TRMT_ETD")]
        public string TrmtEtd { get; set; }
        /// <summary>
        /// Only the TRMT and SWDV groups carry a _STATEACK column.
        /// </summary>
        [Column("TRMT_STATEACK")]
        public string TrmtStateAck { get; set; }
        /// <summary>
        /// Starts the SWDV group, with the same column set as TRMT, including the trailing
        /// _STATEACK column.
        /// </summary>
        [Column("SWDV_OPT")]
        public string SwdvOpt { get; set; }
        [Column("SWDV_EFFDT")]
        public string SwdvEffectiveDate { get; set; }
        [Column("SWDV_1040")]
        public string Swdv1040 { get; set; }
        [Column("SWDV_1040_MEF")]
        public string Swdv1040Mef { get; set; }
        [Column("SWDV_1040NR")]
        public string Swdv1040Nr { get; set; }
        [Column("SWDV_1041")]
        public string Swdv1041 { get; set; }
        [Column("SWDV_1065")]
        public string Swdv1065 { get; set; }
        [Column("SWDV_1120")]
        public string Swdv1120 { get; set; }
        [Column("SWDV_1120POL")]
        public string Swdv1120Pol { get; set; }
        [Column("SWDV_940")]
        public string Swdv940 { get; set; }
        [Column("SWDV_941")]
        public string Swdv941 { get; set; }
        [Column("SWDV_94X")]
        public string Swdv94X { get; set; }
        [Column("SWDV_990")]
        public string Swdv990 { get; set; }
        [Column("SWDV_2290")]
        public string Swdv2290 { get; set; }
        [Column("SWDV_720")]
        public string Swdv720 { get; set; }
        [Column("SWDV_8849")]
        public string Swdv8849 { get; set; }
        [Column("SWDV_ETD")]
        public string SwdvEtd { get; set; }
        [Column("SWDV_STATEACK")]
        public string SwdvStateAck { get; set; }
        /// <summary>
        /// Starts the ISP group, with the same form columns as ERO and no _STATEACK column.
        /// </summary>
        [Column("ISP_OPT")]
        public string ISPOpt { get; set; }
        [Column("ISP_EFFDT")]
        public string ISPEffectiveDate { get; set; }
        [Column("ISP_1040")]
        public string ISP1040 { get; set; }
        [Column("ISP_1040_MEF")]
        public string ISP1040Mef { get; set; }
        [Column("ISP_1040NR")]
        public string ISP1040Nr { get; set; }
        [Column("ISP_1041")]
        public string ISP1041 { get; set; }
        [Column("ISP_1065")]
        public string ISP1065 { get; set; }
        [Column("ISP_1120")]
        public string ISP1120 { get; set; }
        [Column("ISP_1120POL")]
        public string ISP1120Pol { get; set; }
        [Column("ISP_940")]
        public string ISP940 { get; set; }
        [Column("ISP_941")]
        public string ISP941 { get; set; }
        [Column("ISP_94X")]
        public string ISP94X { get; set; }
        [Column("ISP_990")]
        public string ISP990 { get; set; }
        [Column("ISP_2290")]
        public string ISP2290 { get; set; }
        [Column("ISP_720")]
        public string ISP720 { get; set; }
        [Column("ISP_8849")]
        public string ISP8849 { get; set; }
        [Column("ISP_ETD")]
        public string ISPEtd { get; set; }
        /// <summary>
        /// Starts the RA group; its form columns match ERO's, with no _STATEACK column.
        /// </summary>
        [Column("RA_OPT")]
        public string RAOpt { get; set; }
        [Column("RA_EFFDT")]
        public string RAEffdt { get; set; }
        [Column("RA_1040")]
        public string RA1040 { get; set; }
        [Column("RA_1040_MEF")]
        public string RA1040Mef { get; set; }
        [Column("RA_1040NR")]
        public string RA1040Nr { get; set; }
        [Column("RA_1041")]
        public string RA1041 { get; set; }
        [Column("RA_1065")]
        public string RA1065 { get; set; }
        /// <summary>
        /// The Column attribute, not the property name RA120, decides that this reads RA_1120, so
        /// renaming the property leaves the mapping unchanged.
        /// </summary>
        [Column("RA_1120")]
        public string RA120 { get; set; }
        [Column("RA_1120POL")]
        public string RA1120Pol { get; set; }
        [Column("RA_940")]
        public string RA940 { get; set; }
        [Column("RA_941")]
        public string RA941 { get; set; }
        [Column("RA_94X")]
        public string RA94X { get; set; }
        [Column("RA_990")]
        public string RA990 { get; set; }
        [Column("RA_2290")]
        public string RA2290 { get; set; }
        [Column("RA_720")]
        public string RA720 { get; set; }
        [Column("RA_8849")]
        public string RA8849 { get; set; }
        [Column("RA_ETD")]
        public string RAEtd { get; set; }
        /// <summary>
        /// Starts the OLF group, with the same form columns as ERO.
        /// </summary>
        [Column("OLF_OPT")]
        public string OlfOpt { get; set; }
        [Column("OLF_EFFDT")]
        public string OlfEffdt { get; set; }
        [Column("OLF_1040")]
        public string Olf1040 { get; set; }
        [Column("OLF_1040_MEF")]
        public string Olf1040Mef { get; set; }
        [Column("OLF_1040NR")]
        public string Olf1040Nr { get; set; }
        [Column("OLF_1041")]
        public string Olf1041 { get; set; }
        [Column("OLF_1065")]
        public string Olf1065 { get; set; }
        [Column("OLF_1120")]
        public string Olf1120 { get; set; }
        [Column("OLF_1120POL")]
        public string Olf1120Pol { get; set; }
        [Column("OLF_940")]
        public string Olf940 { get; set; }
        [Column("OLF_941")]
        public string Olf941 { get; set; }
        [Column("OLF_94X")]
        public string Olf94X { get; set; }
        [Column("OLF_990")]
        public string Olf990 { get; set; }
        [Column("OLF_2290")]
        public string Olf2290 { get; set; }
        [Column("OLF_720")]
        public string Olf720 { get; set; }
        [Column("OLF_8849")]
        public string Olf8849 { get; set; }
        [Column("OLF_ETD")]
        public string OlfEtd { get; set; }
        /// <summary>
        /// Starts the LGTX group, the last of the groups that share the full form-number column
        /// set.
        /// </summary>
        [Column("LGTX_OPT")]
        public string LgtxOpt { get; set; }
        [Column("LGTX_EFFDT")]
        public string LgtxEffectiveDate { get; set; }
        [Column("LGTX_1040")]
        public string Lgtx1040 { get; set; }
        [Column("LGTX_1040_MEF")]
        public string Lgtx1040Mef { get; set; }
        [Column("LGTX_1040NR")]
        public string Lgtx1040Nr { get; set; }
        [Column("LGTX_1041")]
        public string Lgtx1041 { get; set; }
        [Column("LGTX_1065")]
        public string Lgtx1065 { get; set; }
        [Column("LGTX_1120")]
        public string Lgtx1120 { get; set; }
        [Column("LGTX_1120POL")]
        public string Lgtx1120Pol { get; set; }
        [Column("LGTX_940")]
        public string Lgtx940 { get; set; }
        [Column("LGTX_941")]
        public string Lgtx941 { get; set; }
        [Column("LGTX_94X")]
        public string Lgtx94X { get; set; }
        [Column("LGTX_990")]
        public string Lgtx990 { get; set; }
        [Column("LGTX_2290")]
        public string Lgtx2290 { get; set; }
        [Column("LGTX_720")]
        public string Lgtx720 { get; set; }
        [Column("LGTX_8849")]
        public string Lgtx8849 { get; set; }
        [Column("LGTX_ETD")]
        public string LgtxEtd { get; set; }
        /// <summary>
        /// The ACA group is smaller: an option, an effective date and two form columns. ACA_OPT,
        /// ACA_8947 and ACA_8963 have no Column attribute, so their property names are used as the
        /// column names.
        /// </summary>
        public string ACA_OPT { get; set; }
        [Column("ACA_EFFDT")]
        public string ACA_EffectiveDate { get; set; }
        public string ACA_8947 { get; set; }
        public string ACA_8963 { get; set; }
        /// <summary>
        /// Mailing address as three free lines plus city, state, postal code and country; the
        /// business address below has the same shape.
        /// </summary>
        [Column("MAIL_ADDR1")]
        public string MailAddressLine1 { get; set; }
        [Column("MAIL_ADDR2")]
        public string MailAddressLine2 { get; set; }
        [Column("MAIL_ADDR3")]
        public string MailAddressLine3 { get; set; }
        [Column("MAIL_CITY")]
        public string MailCity { get; set; }
        [Column("MAIL_STATE")]
        public string MailState { get; set; }
        /// <summary>
        /// Held as a string, so postal codes with leading zeros or letters keep their exact text.
        /// </summary>
        [Column("MAIL_POSTAL")]
        public string MailZipCode { get; set; }
        [Column("MAIL_COUNTRY")]
        public string MailCountry { get; set; }
        /// <summary>
        /// Business address, with the same seven-column layout as the mailing address.
        /// </summary>
        [Column("BUSN_ADDR1")]
        public string BusinessAddressLine1 { get; set; }
        [Column("BUSN_ADDR2")]
        public string BusinessAddressLine2 { get; set; }
        [Column("BUSN_ADDR3")]
        public string BusinessAddressLine3 { get; set; }
        [Column("BUSN_CITY")]
        public string BusinessCity { get; set; }
        [Column("BUSN_STATE")]
        public string BusinessState { get; set; }
        [Column("BUSN_POSTAL")]
        public string BusinessZipCode { get; set; }
        [Column("BUSN_COUNTRY")]
        public string BusinessCountry { get; set; }
        /// <summary>
        /// Reads COUNTRY_CD, a different column name from the COUNTRY_CODE used by
        /// FoiaExtractContact.Country.
        /// </summary>
        [Column("COUNTRY_CD")]
        public string Country { get; set; }
        [Column("PHONE")]
        public string PhoneNumber { get; set; }
        /// <summary>
        /// The submit date-time and the revision date are strings, so any time arithmetic has to
        /// parse them first.
        /// </summary>
        [Column("APP_SBMIT_DTTM")]
        public string AppSubmitDateTime { get; set; }
        [Column("APP_REVIS_DT")]
        public string AppRevisionDate { get; set; }
        /// <summary>
        /// No Column attribute, so the column name is ULC itself.
        /// </summary>
        public string ULC { get; set; }
        [Column("CUST_TYPE")]
        public string CustomerType { get; set; }
        /// <summary>
        /// The partner count is text, so a numeric check against it has to parse it first.
        /// </summary>
        [Column("PARTNER_QTY")]
        public string PartnerQuantity { get; set; }
        [Column("APP_PROFIT_IND")]
        public string AppProfitInd { get; set; }
        [Column("STATE_IND")]
        public string StateInd { get; set; }
        /// <summary>
        /// The YTD columns are the first of three sets with the same five suffixes (TRNSMT_RET,
        /// ACT_RET, REJ_RET, BAL_DUE, EFT); PRV1 and PRV2 repeat them.
        /// </summary>
        [Column("YTD_TRNSMT_RET")]
        public string YtdTrnsmtRet { get; set; }
        [Column("YTD_ACT_RET")]
        public string YtdActRet { get; set; }
        [Column("YTD_REJ_RET")]
        public string YtdRejRet { get; set; }
        /// <summary>
        /// Balance and EFT figures are strings, so totals across rows need each value parsed, and
        /// an empty or non-numeric value has to be handled by the caller.
        /// </summary>
        [Column("YTD_BAL_DUE")]
        public string YtdBalDue { get; set; }
        [Column("YTD_EFT")]
        public string YtdEft { get; set; }
        /// <summary>
        /// PRV1 set, with the same five suffixes as YTD.
        /// </summary>
        [Column("PRV1_TRNSMT_RET")]
        public string Prv1TrnsmtRet { get; set; }
        [Column("PRV1_ACT_RET")]
        public string Prv1ActRet { get; set; }
        [Column("PRV1_REJ_RET")]
        public string Prv1RejRet { get; set; }
        [Column("PRV1_BAL_DUE")]
        public string Prv1BalDue { get; set; }
        [Column("PRV1_EFT")]
        public string Prv1Eft { get; set; }
        /// <summary>
        /// PRV2 set, the last of the three figure sets.
        /// </summary>
        [Column("PRV2_TRNSMT_RET")]
        public string Prv2TrnsmtRet { get; set; }
        [Column("PRV2_ACT_RET")]
        public string Prv2ActRet { get; set; }
        [Column("PRV2_REJ_RET")]
        public string Prv2RejRet { get; set; }
        [Column("PRV2_BAL_DUE")]
        public string Prv2BalDue { get; set; }
        [Column("PRV2_EFT")]
        public string Prv2Eft { get; set; }
        /// <summary>
        /// Audit fields shared with the other extract tables; AddInt has no Column attribute while
        /// UpdateInt maps to UPDINT.
        /// </summary>
        public string AddInt { get; set; }
        /// <summary>
        /// Non-nullable DateTime, so a row built in code without setting it holds
        /// DateTime.MinValue.
        /// </summary>
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        /// <summary>
        /// Notes and Comments have no Column attribute, so their property names are the column
        /// names.
        /// </summary>
        public string Notes { get; set; }
        public string Comments { get; set; }
    }
}
