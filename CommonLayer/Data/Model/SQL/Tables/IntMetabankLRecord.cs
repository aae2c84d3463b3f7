/*
 * Maps one row of INT_METABANK_L_RECORD. It holds application ids, routing and account numbers,
 * taxpayer and spouse ids, office EFINs, the customer amount, a set of fees, a status and three
 * numbered response codes. Identifiers stay strings, amounts are floats and response codes are
 * ints.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [INT_METABANK_L_RECORD] table
    /// </summary>
    public class IntMetabankLRecord : BaseTableModel
    {
        [Column("INT_METABANK_L_RECORDID")]
        public int IntMetabankLRecordID { get; set; }
        [Column("PROCSTAT")]
        public string ProcessStatus { get; set; }
        [Column("PROCDTE")]
        public DateTime ProcessDate { get; set; }
        public int OfficeID { get; set; }
        public int ReturnID { get; set; }
        public string Type { get; set; }
        public string SubType { get; set; }
        public string Program { get; set; }
        /// <summary>
        /// The application ids, routing and account numbers are strings, so leading zeros survive
        /// that an int would drop.
        /// </summary>
        [Column("TRANSMITTER_APPLICATION_ID")]
        public string TransmitterApplicationId { get; set; }
        [Column("EPS_APPLICATION_ID")]
        public string EpsApplicationId { get; set; }
        [Column("EPS_ROUTING_NUMBER")]
        public string EpsRoutingNumber { get; set; }
        [Column("EPS_ACCOUNT_NUMBER")]
        public string EpsAccountNumber { get; set; }
        [Column("TAXPAYER_CUSTOMER_ID")]
        public string TaxpayerCustomerID { get; set; }
        [Column("TAXPAYER_SSN")]
        public string TaxpayerSsn { get; set; }
        [Column("SPOUSE_CUSTOMER_ID")]
        public string SpouseCustomerID { get; set; }
        [Column("SPOUSE_SSN")]
        public string SpouseSsn { get; set; }
        [Column("OFFICE_EFIN")]
        public string OfficeEfin { get; set; }
        [Column("PARENT_OFFICE_EFIN")]
        public string ParentOfficeEfin { get; set; }
        /// <summary>
        /// CustomerAmount and each fee below are separate floats; nothing here relates the customer
        /// amount to the fees.
        /// </summary>
        [Column("CUSTOMER_AMOUNT")]
        public float CustomerAmount { get; set; }
        [Column("DISBURSEMENT_TYPE")]
        public string DisbursementType { get; set; }
        [Column("TAX_PREPARATION_FEE_AMOUNT")]
        public float TaxPreparationFeeAmount { get; set; }
        [Column("SERVICE_BUREAU_FEE")]
        public float ServiceBureauFee { get; set; }
        [Column("TRANSMITTER_FEE_AMOUNT")]
        public float TransmitterFeeAmount { get; set; }
        [Column("EPS_FEE_AMOUNT")]
        public float EpsFeeAmount { get; set; }
        [Column("EFILE_FEE")]
        public float EfileFee { get; set; }
        [Column("ERO3_FEE")]
        public float Ero3Fee { get; set; }
        [Column("ERO4_FEE")]
        public float Ero4Fee { get; set; }
        /// <summary>
        /// Status has no attribute and binds by its property name.
        /// </summary>
        public string Status { get; set; }
        /// <summary>
        /// The three response codes are separate non-nullable int slots, so an unused slot reads 0,
        /// which cannot be told apart from a stored code of 0.
        /// </summary>
        [Column("RESPONSE_CODE_1")]
        public int ResponseCode1 { get; set; }
        [Column("RESPONSE_CODE_2")]
        public int ResponseCode2 { get; set; }
        [Column("RESPONSE_CODE_3")]
        public int ResponseCode3 { get; set; }
        [Column("AUDIT_PROTECTION_PROGRAM_FEE")]
        public float AuditProtectionProgramFee { get; set; }
        [Column("AUDIT_PROTECTION_PROGRAM_ERO_ADD_ON_FEE")]
        public float AuditProtectionProgramEroAddOnFee { get; set; }
        [Column("CARD_ORDER_CONFIRMATION_NUMBER")]
        public string CardOrderConfirmationNumber { get; set; }
        [Column("ADVANCE_APPROVED_AMOUNT")]
        public float AdvanceApprovedAmount { get; set; }
        [Column("ANCILLARY_PRODUCT2_FEE")]
        public float AncillaryProduct2Fee { get; set; }
        [Column("ANCILLARY_PRODUCT3_FEE")]
        public float AncillaryProduct3Fee { get; set; }
        [Column("ALTERNATE_TAXPAYER_ID")]
        public string AlternateTaxpayerId { get; set; }
        /// <summary>
        /// XMLResponse, AddInt and Notes rely on their property names for their columns.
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
