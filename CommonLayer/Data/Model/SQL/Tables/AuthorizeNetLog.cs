/*
 * Records one billed transaction as a flat record: the API login values, the billing and card
 * fields, the product line, and the request, response and result fields whose columns start with
 * AUTHORIZE_NET_. Every property except OfficeID, AddInt and Notes carries a [Column] attribute
 * that maps it to an upper-case, underscore-separated column. Unlike most records here, it has
 * Notes but no Comments.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [AUTHORIZE_NET_LOG] table
    /// </summary>
    public class AuthorizeNetLog : BaseTableModel
    {
        [Column("AUTHORIZE_NET_LOGID")]
        public int AuthorizeNetLogID { get; set; }
        public int OfficeID { get; set; }
        [Column("API_LOGIN_ID")]
        public string ApiLoginID { get; set; }
        [Column("API_TRANSACTION_KEY")]
        public string ApiTransactionKey { get; set; }
        [Column("BILLING_INFORMATION_FIRST_NAME")]
        public string BillingInformationFirstName { get; set; }
        [Column("BILLING_INFORMATION_LAST_NAME")]
        public string BillingInformationLastName { get; set; }
        [Column("BILLING_INFORMATION_ADDRESS")]
        public string BillingInformationAddress { get; set; }
        [Column("BILLING_INFORMATION_ZIP")]
        public string BillingInformationZip { get; set; }
        [Column("BILLING_INFORMATION_CITY")]
        public string BillingInformationCity { get; set; }
        [Column("BILLING_INFORMATION_STATE")]
        public string BillingInformationState { get; set; }
        [Column("BILLING_INFORMATION_CARD_NUMBER")]
        public string BillingInformationCardNumber { get; set; }
        [Column("BILLING_INFORMATION_CARD_SECURITY_CODE")]
        public string BillingInformationCardSecurityCode { get; set; }
        /// <summary>
        /// The card expiry month and year are separate strings, so a two-digit or a four-digit year
        /// both fit, and neither one is checked here.
        /// </summary>
        [Column("BILLING_INFORMATION_CARD_EXPIRATION_MONTH")]
        public string BillingInformationCardExpirationMonth { get; set; }
        [Column("BILLING_INFORMATION_CARD_EXPIRATION_YEAR")]
        public string BillingInformationCardExpirationYear { get; set; }
        [Column("PRODUCT_NAME")]
        public string ProductName { get; set; }
        /// <summary>
        /// ProductQuantity is an int, while the price, addon and total are floats. Nothing in this
        /// class computes ProductTotal from the others, so the stored total is whatever the writer
        /// set.
        /// </summary>
        [Column("PRODUCT_QUANTITY")]
        public int ProductQuantity { get; set; }
        [Column("PRODUCT_PRICE")]
        public float ProductPrice { get; set; }
        [Column("PRODUCT_ADDON")]
        public float ProductAddon { get; set; }
        [Column("PRODUCT_TOTAL")]
        public float ProductTotal { get; set; }
        /// <summary>
        /// The raw request and response are stored whole as text, next to the separate result
        /// fields that follow.
        /// </summary>
        [Column("AUTHORIZE_NET_REQUEST")]
        public string AuthorizeNetRequest { get; set; }
        [Column("AUTHORIZE_NET_RESPONSE")]
        public string AuthorizeNetResponse { get; set; }
        /// <summary>
        /// The transaction ID and the response, message, auth and error codes are all strings, so
        /// any leading zeros in a code are kept.
        /// </summary>
        [Column("AUTHORIZE_NET_TRANSACTION_ID")]
        public string AuthorizeNetTransactionId { get; set; }
        [Column("AUTHORIZE_NET_RESPONSE_CODE")]
        public string AuthorizeNetResponseCode { get; set; }
        [Column("AUTHORIZE_NET_MESSAGE_CODE")]
        public string AuthorizeNetMessageCode { get; set; }
        [Column("AUTHORIZE_NET_DESCRIPTION")]
        public string AuthorizeNetDescription { get; set; }
        [Column("AUTHORIZE_NET_AUTH_CODE")]
        public string AuthorizeNetAuthCode { get; set; }
        [Column("AUTHORIZE_NET_ERROR_CODE")]
        public string AuthorizeNetErrorCode { get; set; }
        [Column("AUTHORIZE_NET_ERROR_MESSAGE")]
        public string AuthorizeNetErrorMessage { get; set; }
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
