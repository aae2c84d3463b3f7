/*
 * Maps one tax season checklist item: its description, when it was completed and by whom.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables
{
    /// <summary>
    /// A row of the [TAX_SEASON_CHECKLIST] table
    /// </summary>
    public class TaxSeasonCheckList : BaseTableModel
    {
        [Column("TAX_SEASON_CHECKLISTID")]
        public int TaxSeasonChecklistID { get; set; }
        [Column("CHECKLIST_ITEM_DESC")]
        public string ChecklistItemDesc { get; set; }
        /// <summary>
        /// CHECKLIST_ITEM_COMPLETED is a DateTime rather than a flag; as a non-nullable value, an
        /// unset one is DateTime.MinValue, not null.
        /// </summary>
        [Column("CHECKLIST_ITEM_COMPLETED")]
        public DateTime ChecklistItemCompleted { get; set; }
        [Column("CHECKLIST_ITEM_COMPLETED_BY")]
        public string ChecklistItemCompletedBy { get; set; }
    }
}
