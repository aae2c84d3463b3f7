/*
 * Maps one row of the OfficeRCB table. Most properties bind by their own names, and two use
 * attributes.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [OfficeRCB] table
    /// </summary>
    public class Officercb : BaseTableModel
    {
        public int OfficeID { get; set; }
        public string MasterEFIN { get; set; }
        public string OwnerFirstName { get; set; }
        public string OwnerLastName { get; set; }
        public string Address { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        /// <summary>
        /// The attribute binds ZipCode to the shorter Zip column.
        /// </summary>
        [Column("Zip")]
        public string ZipCode { get; set; }
        public string State { get; set; }
        public string SSN { get; set; }
        public string DoB { get; set; }
        public string EFINOwnerFirstName { get; set; }
        public string EFINOwnerLastName { get; set; }
        /// <summary>
        /// The SBFee fee is a string here, unlike the float SBFEE in OfficeRefundo and OfficeTpg,
        /// so numeric use needs parsing.
        /// </summary>
        [Column("SBFee")]
        public string ServiceBureauFEE { get; set; }
        /// <summary>
        /// SubmittedTime is non-nullable, so an instance that was never submitted holds
        /// DateTime.MinValue.
        /// </summary>
        public DateTime SubmittedTime { get; set; }
        public string SubmittedXML { get; set; }
        public string AckXml { get; set; }
        public int Status { get; set; }
        public string CheckPrintEmail { get; set; }
        public string IPAddress { get; set; }
    }
}
