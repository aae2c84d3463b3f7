/*
 * Holds one row of the [KNOWLEDGE_BASE] table; image rows in KnowledgeBaseImages refer back to it
 * through the same KNOWLEDGE_BASEID column name, and the audit fields follow the AddInt, ADDDTE,
 * UPDINT, UPDDTE pattern.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [KNOWLEDGE_BASE] table
    /// </summary>
    public class KnowledgeBase : BaseTableModel
    {
        [Column("KNOWLEDGE_BASEID")]
        public int KnowledgeBaseID { get; set; }
        [Column("KNOWLEDGE_TITLE")]
        public string KnowledgeTitle { get; set; }
        [Column("KNOWLEDGE_DESCRIPTION")]
        public string KnowledgeDescription { get; set; }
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
