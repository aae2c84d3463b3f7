/*
 * Holds one row of the client grid: a return's identifiers and statuses, the primary taxpayer and
 * spouse, address and phones, amounts, preparer, partnership and extension details, bank-product
 * status and acknowledgement error fields. Almost every value is a string, amounts and counts
 * included. Column attributes map shortened database names ending in Amt, Cd or Cnt onto
 * spelled-out property names.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [VW_CLIENTGRID] table
    /// </summary>
    public class VwClientGrid : BaseTableModel
    {
        public int ReturnID { get; set; }
        public string OfficeID { get; set; }
        public string ReturnTypeID { get; set; }
        public string InvoiceID { get; set; }
        public string ReturnStatus { get; set; }
        public string Status { get; set; }
        public string EFileStatus { get; set; }
        public string ClientID { get; set; }
        /// <summary>
        /// AdjustedGrossIncomeAmt is the only amount typed int, so it can hold neither null nor
        /// cents. The other amounts stay strings and must be parsed before any arithmetic.
        /// </summary>
        public int AdjustedGrossIncomeAmt { get; set; }
        public string AmountOwedAmt { get; set; }
        public string City { get; set; }
        [Column("IndividualReturnFilingStatusCd")]
        public string IndividualReturnFilingStatusCode { get; set; }
        public string PrimaryFirstName { get; set; }
        public string PrimaryLastName { get; set; }
        public string PrimarySSN { get; set; }
        /// <summary>
        /// For example, the RefundAmt column fills RefundAmount. A property without an attribute,
        /// such as AmountOwedAmt, offers only its own name.
        /// </summary>
        [Column("RefundAmt")]
        public string RefundAmount { get; set; }
        public string SpouseFirstName { get; set; }
        public string SpouseLastName { get; set; }
        public string State { get; set; }
        /// <summary>
        /// This count is held as text, so sorting on it puts "10" before "9".
        /// </summary>
        [Column("TotalExemptionsCnt")]
        public string TotalExemptionsCount { get; set; }
        [Column("TotalIncomeAmt")]
        public string TotalIncomeAmount { get; set; }
        [Column("TotalPaymentsAmt")]
        public string TotalPaymentsAmount { get; set; }
        [Column("TotalTaxAmt")]
        public string TotalTaxAmount { get; set; }
        [Column("WagesSalariesAndTipsAmt")]
        public string WagesSalariesAndTipsAmount { get; set; }
        public string ZIPCode { get; set; }
        public string FormName { get; set; }
        public string DaytimePhoneNumber { get; set; }
        public string AddressLine1 { get; set; }
        public string PreparerPersonName { get; set; }
        public string PreparerFirmName { get; set; }
        public string ReturnRefundOrBalanceDue { get; set; }
        public string PartnershipEIN { get; set; }
        public string PartnershipName { get; set; }
        public string PartnerShipPhone { get; set; }
        public string ExtEIN { get; set; }
        public string ExtName { get; set; }
        public string PhoneNumber { get; set; }
        /// <summary>
        /// The four cell and work phone columns of the primary and spouse each map to a property
        /// ending in Number. PhoneNumber and DaytimePhoneNumber carry no attribute.
        /// </summary>
        [Column("PrimaryCellPhone")]
        public string PrimaryCellPhoneNumber { get; set; }
        [Column("RefundAnticipationLoanCd")]
        public string RefundAnticipationLoanCode { get; set; }
        public string PrimaryEmailAddress { get; set; }
        [Column("PrimaryWorkPhone")]
        public string PrimaryWorkPhoneNumber { get; set; }
        [Column("SpouseWorkPhone")]
        public string SpouseWorkPhoneNumber { get; set; }
        [Column("SpouseCellPhone")]
        public string SpouseCellPhoneNumber { get; set; }
        public string PreparerID { get; set; }
        [Column("DisbursementCd")]
        public string DisbursementCode { get; set; }
        [Column("PartnershipEmail")]
        public string PartnershipEmailAddress { get; set; }
        public string PrincipalBusinessActivity { get; set; }
        public string PrincipalProductOrService { get; set; }
        public string USReturnPartnershipName { get; set; }
        public string USReturnPartnershipAddress { get; set; }
        public string USReturnEmployeeIDNumber { get; set; }
        [Column("PartnershipZip")]
        public string PartnershipZipCode { get; set; }
        public string PartnershipCity { get; set; }
        public string PartnershipState { get; set; }
        public string BankAppProductStatus { get; set; }
        /// <summary>
        /// Each of the four ACK_ columns drops its prefix and underscore; for example,
        /// ACK_ErrorMessage fills AckErrorMessage.
        /// </summary>
        [Column("ACK_ElectronicPostMark")]
        public string AckElectronicPostMark { get; set; }
        [Column("ACK_ErrorMessage")]
        public string AckErrorMessage { get; set; }
        [Column("ACK_ErrorPath")]
        public string AckErrorPath { get; set; }
        [Column("ACK_ErrorValue")]
        public string AckErrorValue { get; set; }
        /// <summary>
        /// Approved_Amount loses its underscore, and like most amounts here it stays a string.
        /// </summary>
        [Column("Approved_Amount")]
        public string ApprovedAmount { get; set; }
    }
}
