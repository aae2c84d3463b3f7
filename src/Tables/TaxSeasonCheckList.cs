/*
 * Stores and edits rows of the TAX_SEASON_CHECKLIST table, each holding an item description, a
 * completion date and who completed it. Every method builds SQL text by hand and hands it to the
 * base class: GetData for reads and ExecuteNonQuery for writes. ToModel turns each result row into
 * a TaxSeasonCheckList. Edits by field name pass through UpdateField, which Update calls once per
 * changed field.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.DataLayer.SQL;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using TaxSeasonCheckListFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.TaxSeasonCheckList;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class TaxSeasonCheckListDB : BaseSQLTable
    {
        /// <summary>
        /// GetSize and UpdateField use this constant. The select, insert and delete texts spell the
        /// same name out themselves.
        /// </summary>
        public const string TABLE_NAME = "TAX_SEASON_CHECKLIST";

        #region PRIVATES

        /// <summary>
        /// Sets the id, description, completion date and completed-by name in that order. If the
        /// date conversion throws, CHECKLIST_ITEM_COMPLETED_BY is never read, the message is
        /// printed, and the partly filled object is returned.
        /// </summary>
        private TaxSeasonCheckList ToModel(System.Data.DataRow row)
        {
            TaxSeasonCheckList result = new TaxSeasonCheckList();

            try
            {
            result.TaxSeasonChecklistID = Convert.ToInt32(DbValue(row["TAX_SEASON_CHECKLISTID"]));
            result.ChecklistItemDesc = Convert.ToString(row["CHECKLIST_ITEM_DESC"]);
            result.ChecklistItemCompleted = Convert.ToDateTime(DbValue(row["CHECKLIST_ITEM_COMPLETED"]));
            result.ChecklistItemCompletedBy = Convert.ToString(row["CHECKLIST_ITEM_COMPLETED_BY"]);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return result;
        }
        #endregion
        #region PUBLIC
        /// <summary>
        /// This is an iterator, so the query is deferred until enumeration and repeated on every
        /// fresh enumeration.
        /// </summary>
        public IEnumerable<TaxSeasonCheckList> GetPage(int pageSize, int pageNumber)
        {
            string query = "SELECT * FROM [TAX_SEASON_CHECKLIST]";
            DataTable dt = GetData(query);
            foreach(DataRow row in dt.Rows)
            {
                yield return ToModel(row);
            }
        }
        /// <summary>
        /// Returns whatever the base GetCount reports for TABLE_NAME.
        /// </summary>
        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<TaxSeasonCheckList> Search(TaxSeasonCheckListFilter filter)
        {
            return GetPage(0, 0);
        }

        public TaxSeasonCheckList Get(Int32 taxSeasonChecklistID)
        {
            string query = "SELECT * FROM [TAX_SEASON_CHECKLIST] WHERE ";
			// The int key is written unquoted, so 12 gives "[TAX_SEASON_CHECKLISTID] = 12". The
			// result is null on no match, or the first row otherwise.
			query +=  $"[TAX_SEASON_CHECKLISTID] = {taxSeasonChecklistID}";
            DataTable dt = GetData(query);
            if (dt.Rows.Count == 0)
                return null;
            DataRow row = dt.Rows[0];
            return ToModel(row);
        }

        public TaxSeasonCheckList Add(TaxSeasonCheckList Taxseasonchecklist)
        {
            StringBuilder q = new StringBuilder("INSERT INTO [TAX_SEASON_CHECKLIST] (");
            q.Append("{TAX_SEASON_CHECKLISTID}");
            q.Append("{CHECKLIST_ITEM_DESC}");
            q.Append("{CHECKLIST_ITEM_COMPLETED}");
            q.Append("{CHECKLIST_ITEM_COMPLETED_BY}");
            // The four "{NAME}" tokens become "[TAX_SEASON_CHECKLISTID], [CHECKLIST_ITEM_DESC],
            // [CHECKLIST_ITEM_COMPLETED], [CHECKLIST_ITEM_COMPLETED_BY]". The values below must
            // follow this order.
            q.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            q.Append(") VALUES (");
            q.Append($"'{Taxseasonchecklist.TaxSeasonChecklistID.ToString()}', ");
            q.Append($"'{Taxseasonchecklist.ChecklistItemDesc?.Replace("'", "''")}', ");
            // The completion date is sent to whole seconds in a yyyy-MM-ddTHH:mm:ss literal, and
            // sub-second parts are dropped.
            q.Append($"'{Taxseasonchecklist.ChecklistItemCompleted:yyyy-MM-ddTHH:mm:ss}', ");
            q.Append($"'{Taxseasonchecklist.ChecklistItemCompletedBy?.Replace("'", "''")}', ");
            // Strips the ", " after the last value so the list can be closed.
            q.Length -= 2;
            q.Append(")");
            string query = q.ToString();
            ExecuteNonQuery(query);
            return null;
        }
        /// <summary>
        /// Inserts the items one by one and returns the number passed in. A throw from one insert
        /// skips the rest.
        /// </summary>
        public int Add(List<TaxSeasonCheckList> list)
        {
            foreach (TaxSeasonCheckList data in list)
            {
                this.Add(data);
            }
            return list.Count;
        }

        public void UpdateField(Int32 taxSeasonChecklistID, string fieldName, string value)
        {
            // The column name has "]" doubled inside its brackets, and the value is quoted with
            // "'" doubled. A null value becomes ''. Dates and ids are sent as quoted text as well.
            string query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
			query +=  $"[TAX_SEASON_CHECKLISTID] = {taxSeasonChecklistID}";
			ExecuteNonQuery(query);
        }

        public void UpdateField(Int32 taxSeasonChecklistID, ChangeRequest change)
        {
            this.UpdateField(taxSeasonChecklistID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Sends one UPDATE per field name in FieldUpdates, with each value read from update.Item
        /// by name. Two names mean two statements, and an empty list sends nothing.
        /// </summary>
        public void Update(Int32 taxSeasonChecklistID, BatchUpdateModel<TaxSeasonCheckList> update)
        {
			foreach (var fieldName in update.FieldUpdates)
            {
                this.UpdateField(taxSeasonChecklistID, fieldName, update.Item.GetValue(fieldName));
            }
		}

        public void Delete(Int32 taxSeasonChecklistID)
        {
            string query = "DELETE FROM [TAX_SEASON_CHECKLIST] WHERE ";
			// Deletes the rows whose key equals the unquoted integer.
			query +=  $"[TAX_SEASON_CHECKLISTID] = {taxSeasonChecklistID}";
			ExecuteNonQuery(query);
        }

        #endregion
    }
}
