using jalneLin.Filing.CommonLayer.Core.Utility;
using RejectCodesFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.RejectCodes;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System.Data;
using System.Text;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// Table access for REJECT_CODES, keyed by REJECT_CODESID alone.
    /// </summary>
    public class RejectCodesDB : BaseSQLTable
    {
        #region properties
        public const string TABLE_NAME = "REJECT_CODES";
        #endregion

        #region Private Methods
        private RejectCodes ToModel(DataRow row)
        {
            RejectCodes dataModel = new RejectCodes();

            // A conversion failure is printed and swallowed. Fields after the failing one keep
            // their defaults, and the model is returned anyway. DBNull string columns become empty
            // strings.
            try
            {
               dataModel.RejectCodesid = Convert.ToInt32(DbValue(row["REJECT_CODESID"]));
               dataModel.RejectType = Convert.ToString(row["REJECT_TYPE"]);
               dataModel.StateCode = Convert.ToString(row["STATE_CODE"]);
               dataModel.RejectCode = Convert.ToString(row["REJECT_CODE"]);
               dataModel.RejectDescription = Convert.ToString(row["REJECT_DESCRIPTION"]);
               dataModel.AddInt = Convert.ToString(row["ADDINT"]);
               dataModel.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
               dataModel.UpdateInt = Convert.ToString(row["UPDINT"]);
               dataModel.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
               dataModel.Comments = Convert.ToString(row["COMMENTS"]);
               dataModel.Notes = Convert.ToString(row["NOTES"]);
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); }
            return dataModel;
        }
        #endregion

     

        #region Public Methods
        /// <summary>
        /// Returns all records from the RejectCodes table.  Paging is not applied.
        /// </summary>
        /// <param name="pageSize">Not used.</param>
        /// <param name="pageNumber">Not used.</param>
        /// <returns>An IEnumerable list of RejectCodes model objects.</returns>
        public IEnumerable<RejectCodes> GetPage(int pageSize, int pageNumber)
        {
            string query = $"SELECT * FROM [{TABLE_NAME}]";

            // Iterator body: the query runs lazily on first enumeration and again on each new one.
            DataTable data = GetData(query);
            foreach (DataRow row in data.Rows) yield return ToModel(row); 
        }

        /// <summary>
        /// Returns the number of records in the RejectCodes table.
        /// </summary>
        /// <returns>An long value representing the number of records in the table.</returns>
        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        /// <summary>
        /// Returns all RejectCodes model objects.  The filter is not applied.
        /// </summary>
        /// <param name="filter">A RejectCodes filter object; not used.</param>
        /// <returns>An IEnumerable list of RejectCodes model objects.</returns>
        public IEnumerable<RejectCodes> Search(RejectCodesFilter filter)
        {
            return GetPage(0,0);
        }

        /// <summary>
        /// Returns a specific record from the RejectCodes table.
        /// </summary>
        /// <param name="rejectCodesid">REJECT_CODESID_PK</param>
        /// <returns>A RejectCodes model object if found, null if not found.</returns>
        public RejectCodes? Get(Int32 rejectCodesid)
        {
            string query = $"SELECT * FROM [{TABLE_NAME}] WHERE ";
            // Integer key formatted inline. If several rows match, the first wins.
            query+= $"[REJECT_CODESID] = {rejectCodesid}";

            DataTable dt = GetData(query);
            if (dt.Rows.Count == 0) return null;
            DataRow dr = dt.Rows[0];

            return ToModel(dr);
        }

        /// <summary>
        /// Adds a single new record to the RejectCodes table.
        /// </summary>
        /// <param name="Rejectcodes">The RejectCodes model object to add to the table.</param>
        /// <returns>Always null.</returns>
        public RejectCodes? Add(RejectCodes Rejectcodes)
        {
            StringBuilder sb = new StringBuilder($"INSERT INTO [{TABLE_NAME}] (");
            // "{{" and "}}" in interpolated strings emit single braces. The column order must stay
            // aligned with the value list below.
            sb.Append($"{{REJECT_CODESID}}");
            sb.Append($"{{REJECT_TYPE}}");
            sb.Append($"{{STATE_CODE}}");
            sb.Append($"{{REJECT_CODE}}");
            sb.Append($"{{REJECT_DESCRIPTION}}");
            sb.Append($"{{ADDINT}}");
            sb.Append($"{{ADDDTE}}");
            sb.Append($"{{UPDINT}}");
            sb.Append($"{{UPDDTE}}");
            sb.Append($"{{COMMENTS}}");
            sb.Append($"{{NOTES}}");
            // Applied before the values exist, so braces in descriptions, comments or notes are
            // not rewritten. "}{" must be replaced before the lone braces, or names lose their
            // separators.
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sb.Append($") VALUES (");
            sb.Append($"'{Rejectcodes.RejectCodesid.ToString()}', ");
            // Every text value has apostrophes doubled; a null text becomes '' instead of NULL.
            sb.Append($"'{Rejectcodes.RejectType?.Replace("'", "''")}', ");
            sb.Append($"'{Rejectcodes.StateCode?.Replace("'", "''")}', ");
            sb.Append($"'{Rejectcodes.RejectCode?.Replace("'", "''")}', ");
            sb.Append($"'{Rejectcodes.RejectDescription?.Replace("'", "''")}', ");
            sb.Append($"'{Rejectcodes.AddInt?.Replace("'", "''")}', ");
            // Written to whole seconds; any fractional part is dropped.
            sb.Append($"'{Rejectcodes.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Rejectcodes.UpdateInt?.Replace("'", "''")}', ");
            sb.Append($"'{Rejectcodes.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Rejectcodes.Comments?.Replace("'", "''")}', ");
            sb.Append($"'{Rejectcodes.Notes?.Replace("'", "''")}', ");
            // Strips the ", " after the final value.
            sb.Length -= 2;
            sb.Append($")");

            string query = sb.ToString();

            ExecuteNonQuery(query);

            return null;
        }

        /// <summary>
        /// Adds a list of new records to the RejectCodes table.
        /// </summary>
        /// <param name="list">A list of RejectCodes model objects to add.</param>
        /// <returns>The number of records in the list.</returns>
        public int Add(List<RejectCodes> list)
        {
            // Each item runs its own INSERT. An exception stops the loop with earlier rows kept.
            // The returned number is the list size.
            foreach (RejectCodes obj in list)
            {
                Add(obj);
            }
            return list.Count;
        }


        /// <summary>
        /// Updates a field in the RejectCodes table.  NOT transaction safe.
        /// </summary>
        /// <param name="rejectCodesid">The REJECT_CODESID_PK.</param>
        /// <param name="fieldName">The name of the field to update.</param>
        /// <param name="value">The new value for the field.</param>
        public void UpdateField(Int32 rejectCodesid, string fieldName, string value)
        {
            // The field name has "]" doubled and the value has "'" doubled. A null value is
            // written as ''.
            string query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            query+= $"[REJECT_CODESID] = {rejectCodesid}";

            ExecuteNonQuery(query);
        }

        /// <summary>
        /// Updates a field in the RejectCodes table.  NOT transaction safe.
        /// </summary>
        /// <param name="rejectCodesid">The REJECT_CODESID_PK.</param>
        /// <param name="change">The change request holding the field name and the new value.</param>
        public void UpdateField(Int32 rejectCodesid, ChangeRequest change)
        {
            UpdateField(rejectCodesid, change.FieldName, change.Data);
        }

        /// <summary>
        /// Updates a single batch of updated fields in the RejectCodes table.   NOT transaction safe.
        /// </summary>
        /// <param name="rejectCodesid">The REJECT_CODESID_PK.</param>
        /// <param name="update">The update object that contains the updated fields and new values.</param>
        public void Update(Int32 rejectCodesid, BatchUpdateModel<RejectCodes> update)
        {
            // Fields are updated one statement at a time in FieldUpdates order. A failure leaves
            // the earlier ones applied.
            foreach (string fielddName in update.FieldUpdates)
            {
                UpdateField(rejectCodesid, fielddName, update.Item.GetValue(fielddName));
            }
        }


        /// <summary>
        /// Delete the specific record the RejectCodes table.
        /// </summary>
        /// <param name="rejectCodesid">The REJECT_CODESID_PK.</param>
        public void Delete(Int32 rejectCodesid)
        {
            string query = $"DELETE FROM [{TABLE_NAME}] WHERE ";
            query+= $"[REJECT_CODESID] = {rejectCodesid}";

            ExecuteNonQuery(query);
        }
        #endregion
    }
}
