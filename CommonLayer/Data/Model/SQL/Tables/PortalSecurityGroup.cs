/*
 * Maps one row of the PORTAL_SECURITY_GROUP table to an id, a group name, descriptions and audit
 * fields. Attributes cover the underscored columns, and Description, AddInt and Notes bind by
 * name.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [PORTAL_SECURITY_GROUP] table
    /// </summary>
    public class PortalSecurityGroup : BaseTableModel
    {
        [Column("PORTAL_SECURITY_GROUPID")]
        public int PortalSecurityGroupID { get; set; }
        /// <summary>
        /// This property maps the same SECURITY_GROUP column name as PortalSecurity.SecurityGroup.
        /// </summary>
        [Column("SECURITY_GROUP")]
        public string SecurityGroup { get; set; }
        public string Description { get; set; }
        [Column("MORE_DETAIL_DESCRIPTION")]
        public string MoreDetailDescription { get; set; }
        public string AddInt { get; set; }
        [Column("ADDDTE")]
        public DateTime AddDate { get; set; }
        [Column("UPDINT")]
        public string UpdateInt { get; set; }
        /// <summary>
        /// UpdateDate is non-nullable and holds DateTime.MinValue until it is set.
        /// </summary>
        [Column("UPDDTE")]
        public DateTime UpdateDate { get; set; }
        public string Notes { get; set; }
    }
}
