/*
 * Maps one return type: its description, taxed entity, jurisdiction group, city and state,
 * classification, package description, schema file and Approved flag.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [ReturnType] table
    /// </summary>
    public class ReturnType : BaseTableModel
    {
        public int ReturnTypeID { get; set; }
        public string Description { get; set; }
        public string TaxedEntity { get; set; }
        /// <summary>
        /// The Juris* columns are bound to the fuller Jurisdiction* property names through
        /// [Column].
        /// </summary>
        [Column("JurisGroup")]
        public string JurisdictionGroup { get; set; }
        [Column("JurisCity")]
        public string JurisdictionCity { get; set; }
        [Column("JurisState")]
        public string JurisdictionState { get; set; }
        public string Classification { get; set; }
        public string PackageDescription { get; set; }
        public string SchemaFile { get; set; }
        public bool Approved { get; set; }
        /// <summary>
        /// CanResubmit is a string, as on Return.
        /// </summary>
        public string CanResubmit { get; set; }
    }
}
