/*
 * Holds one return's summary: its status, type and preparer notes, the taxpayer and spouse names,
 * phone and address, filing status, preparer, and a partnership's name, contact, address, activity
 * and product. Every field but the integer ReturnID is a string.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [VW_ClientSummaryInfo] table
    /// </summary>
    public class VwClientSummaryInfo : BaseTableModel
    {
        public int ReturnID { get; set; }
        public string ReturnStatus { get; set; }
        public string ReturnTypeID { get; set; }
        public string TaxPrepNotes { get; set; }
        public string PrimaryFirstName { get; set; }
        public string PrimaryLastName { get; set; }
        public string SpouseFirstName { get; set; }
        public string SpouseLastName { get; set; }
        public string PrimaryPhone { get; set; }
        public string AddressLine1 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        /// <summary>
        /// These are the only two renames here: the Email and PartnerShipEmail columns fill
        /// EmailAddress and PartnershipEmailAddress.
        /// </summary>
        [Column("Email")]
        public string EmailAddress { get; set; }
        public string FilingStatus { get; set; }
        public string PreparerPersonName { get; set; }
        public string PartnerShipName { get; set; }
        public string PartnerShipPhone { get; set; }
        public string PartnerShipAddress { get; set; }
        public string PartnerShipCity { get; set; }
        public string PartnerShipState { get; set; }
        public string PartnerShipZipCode { get; set; }
        [Column("PartnerShipEmail")]
        public string PartnershipEmailAddress { get; set; }
        public string PartnerShipActivity { get; set; }
        public string PartnerShipProduct { get; set; }
    }
}
