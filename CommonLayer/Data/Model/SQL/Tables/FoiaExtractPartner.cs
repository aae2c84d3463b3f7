/*
 * Maps one partner row of the extract, tied to a customer by CustID, with name parts, title,
 * licence and profession markers, an e-mail address and the shared audit fields. Column attributes
 * map the renamed properties to their upper-case columns.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [FOIA_EXTRACT_PARTNER] table
    /// </summary>
    public class FoiaExtractPartner : BaseTableModel
    {
        [Column("FOIA_EXTRACT_PARTNERID")]
        public int FOIAExtractPartnerID { get; set; }
        [Column("CUST_ID")]
        public string CustID { get; set; }
        [Column("FIRST_NAME")]
        public string FirstName { get; set; }
        [Column("MIDDLE_NAME")]
        public string MiddleName { get; set; }
        [Column("LAST_NAME")]
        public string LastName { get; set; }
        [Column("NAME_SUFFIX")]
        public string NameSuffix { get; set; }
        /// <summary>
        /// No Column attribute, so it maps to a column named Title.
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// The licence indicator and profession type are strings, so callers compare their text
        /// instead of reading a bool or an enum.
        /// </summary>
        [Column("LICENSED_IND")]
        public string LicensedInd { get; set; }
        [Column("PROF_TYPE")]
        public string ProfType { get; set; }
        [Column("EMAIL_ADDR")]
        public string EmailAddress { get; set; }
        /// <summary>
        /// Audit fields as in the other extract tables; only UpdateInt, AddDate and UpdateDate
        /// carry Column attributes.
        /// </summary>
        public string AddInt { get; set; }
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        public string Notes { get; set; }
        public string Comments { get; set; }
    }
}
