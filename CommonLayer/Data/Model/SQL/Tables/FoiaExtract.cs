/*
 * Maps one row of the FOIA_EXTRACT table for BaseTableModel.GetValue. Most columns use short
 * upper-case names held in Column attributes, and only those names match; unattributed properties
 * such as Suffix, DBA, Website and Profession match by their own names, ignoring case.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [FOIA_EXTRACT] table
    /// </summary>
    public class FoiaExtract : BaseTableModel
    {
        /// <summary>
        /// The key column has an underscore before ID, so GetValue("FOIA_EXTRACTID") returns null.
        /// </summary>
        [Column("FOIA_EXTRACT_ID")]
        public int FOIAExtractID { get; set; }
        [Column("LAST_NAME")]
        public string LastName { get; set; }
        [Column("FIRST_NAME")]
        public string FirstName { get; set; }
        [Column("MIDDLE_NAME")]
        public string MiddleName { get; set; }
        public string Suffix { get; set; }
        public string DBA { get; set; }
        [Column("BUS_ADDR_LINE1")]
        public string BusinessAddressLine1 { get; set; }
        [Column("BUS_ADDR_LINE2")]
        public string BusinessAddressLine2 { get; set; }
        [Column("BUS_ADDR_LINE3")]
        public string BusinessAddressLine3 { get; set; }
        [Column("BUS_ADDR_CITY")]
        public string BusinessAddressCity { get; set; }
        /// <summary>
        /// The state column is BUS_ST_CODE, not BUS_ADDR_STATE; a lookup by the latter returns
        /// null.
        /// </summary>
        [Column("BUS_ST_CODE")]
        public string BusinessAddressState { get; set; }
        [Column("BUS_ADDR_ZIP")]
        public string BusinessAddressZipCode { get; set; }
        [Column("BUS_CNTRY_CDE")]
        public string BusinessAddressCountry { get; set; }
        public string Website { get; set; }
        [Column("BUS_PHONE_NBR")]
        public string BusinessPhoneNumber { get; set; }
        public string Profession { get; set; }
        [Column("AFSP_INDICATOR")]
        public string AFSPIndicator { get; set; }
        public string AddInt { get; set; }
        /// <summary>
        /// AddDate and UpdateDate come back from GetValue as yyyy-MM-ddTHH:mm:ss text, while AddInt
        /// and UpdateInt are strings returned unchanged, or null if unset.
        /// </summary>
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
