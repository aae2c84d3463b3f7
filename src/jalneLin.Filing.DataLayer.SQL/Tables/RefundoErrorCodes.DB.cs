using jalneLin.Filing.CommonLayer.Core.Utility;
using RefundoErrorCodesFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.RefundoErrorCodes;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System.Data;
using System.Text;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// Table access for REFUNDO_ERROR_CODES, keyed by REFUNDO_ERROR_CODESID alone.
    /// </summary>
    public class RefundoErrorCodesDB : BaseSQLTable
    {
        #region properties
        public const string TABLE_NAME = "REFUNDO_ERROR_CODES";
        #endregion

        #region Private Methods
        private RefundoErrorCodes ToModel(DataRow row)
        {
            RefundoErrorCodes dataModel = new RefundoErrorCodes();

            // One try block covers every field. A failed conversion leaves that field and all
            // later ones at their defaults, yet the model is still returned. Convert.ToString
            // turns a DBNull column into an empty string rather than null.
            try
            {
               dataModel.RefundoErrorCodesID = Convert.ToInt32(DbValue(row["REFUNDO_ERROR_CODESID"]));
               dataModel.ErrorCode = Convert.ToString(row["ERROR_CODE"]);
               dataModel.ErrorDescription = Convert.ToString(row["ERROR_DESCRIPTION"]);
               dataModel.RecordType = Convert.ToString(row["RECORD_TYPE"]);
               dataModel.AddInt = Convert.ToString(row["ADDINT"]);
               dataModel.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
               dataModel.UpdateInt = Convert.ToString(row["UPDINT"]);
               dataModel.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
               dataModel.Notes = Convert.ToString(row["NOTES"]);
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); }
            return dataModel;
        }
        #endregion

     

        #region Public Methods
        /// <summary>
        /// Returns all records from the RefundoErrorCodes table.  Paging is not applied.
        /// </summary>
        /// <param name="pageSize">Not used.</param>
        /// <param name="pageNumber">Not used.</param>
        /// <returns>An IEnumerable list of RefundoErrorCodes model objects.</returns>
        public IEnumerable<RefundoErrorCodes> GetPage(int pageSize, int pageNumber)
        {
            string query = $"SELECT * FROM [{TABLE_NAME}]";

            // Deferred: nothing is read until enumeration starts, and each enumeration reruns the
            // query.
            DataTable data = GetData(query);
            foreach (DataRow row in data.Rows) yield return ToModel(row); 
        }

        /// <summary>
        /// Returns the number of records in the RefundoErrorCodes table.
        /// </summary>
        /// <returns>An long value representing the number of records in the table.</returns>
        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        /// <summary>
        /// Returns all RefundoErrorCodes model objects.  The filter is not applied.
        /// </summary>
        /// <param name="filter">A RefundoErrorCodes filter object; not used.</param>
        /// <returns>An IEnumerable list of RefundoErrorCodes model objects.</returns>
        public IEnumerable<RefundoErrorCodes> Search(RefundoErrorCodesFilter filter)
        {
            return GetPage(0,0);
        }

        /// <summary>
        /// Returns a specific record from the RefundoErrorCodes table.
        /// </summary>
        /// <param name="refundoErrorCodesID">REFUNDO_ERROR_CODESID_PK</param>
        /// <returns>A RefundoErrorCodes model object if found, null if not found.</returns>
        public RefundoErrorCodes? Get(Int32 refundoErrorCodesID)
        {
            string query = $"SELECT * FROM [{TABLE_NAME}] WHERE ";
            // The key is an integer placed directly in the text. Only the first matching row is
            // mapped.
            query+= $"[REFUNDO_ERROR_CODESID] = {refundoErrorCodesID}";

            DataTable dt = GetData(query);
            if (dt.Rows.Count == 0) return null;
            DataRow dr = dt.Rows[0];

            return ToModel(dr);
        }

        /// <summary>
        /// Adds a single new record to the RefundoErrorCodes table.
        /// </summary>
        /// <param name="Refundoerrorcodes">The RefundoErrorCodes model object to add to the table.</param>
        /// <returns>Always null.</returns>
        public RefundoErrorCodes? Add(RefundoErrorCodes Refundoerrorcodes)
        {
            StringBuilder sb = new StringBuilder($"INSERT INTO [{TABLE_NAME}] (");
            // Interpolated strings, so "{{" and "}}" produce single braces. Column order here must
            // match the value order below.
            sb.Append($"{{REFUNDO_ERROR_CODESID}}");
            sb.Append($"{{ERROR_CODE}}");
            sb.Append($"{{ERROR_DESCRIPTION}}");
            sb.Append($"{{RECORD_TYPE}}");
            sb.Append($"{{ADDINT}}");
            sb.Append($"{{ADDDTE}}");
            sb.Append($"{{UPDINT}}");
            sb.Append($"{{UPDDTE}}");
            sb.Append($"{{NOTES}}");
            // Runs before any value is appended, so braces inside ErrorDescription or Notes are
            // left untouched. "}{" is replaced first to put ", " between names.
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sb.Append($") VALUES (");
            sb.Append($"'{Refundoerrorcodes.RefundoErrorCodesID.ToString()}', ");
            // Apostrophes are doubled, so O'Neil becomes 'O''Neil'. A null string becomes '', an
            // empty value rather than NULL.
            sb.Append($"'{Refundoerrorcodes.ErrorCode?.Replace("'", "''")}', ");
            sb.Append($"'{Refundoerrorcodes.ErrorDescription?.Replace("'", "''")}', ");
            sb.Append($"'{Refundoerrorcodes.RecordType?.Replace("'", "''")}', ");
            sb.Append($"'{Refundoerrorcodes.AddInt?.Replace("'", "''")}', ");
            // The date is written to the second; fractional seconds are not kept.
            sb.Append($"'{Refundoerrorcodes.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Refundoerrorcodes.UpdateInt?.Replace("'", "''")}', ");
            sb.Append($"'{Refundoerrorcodes.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Refundoerrorcodes.Notes?.Replace("'", "''")}', ");
            // Removes the trailing ", " after NOTES.
            sb.Length -= 2;
            sb.Append($")");

            string query = sb.ToString();

            ExecuteNonQuery(query);

            return null;
        }

        /// <summary>
        /// Adds a list of new records to the RefundoErrorCodes table.
        /// </summary>
        /// <param name="list">A list of RefundoErrorCodes model objects to add.</param>
        /// <returns>The number of records in the list.</returns>
        public int Add(List<RefundoErrorCodes> list)
        {
            // Separate INSERT per record; rows added before a failure remain. Returns list.Count
            // regardless of outcome.
            foreach (RefundoErrorCodes obj in list)
            {
                Add(obj);
            }
            return list.Count;
        }


        /// <summary>
        /// Updates a field in the RefundoErrorCodes table.  NOT transaction safe.
        /// </summary>
        /// <param name="refundoErrorCodesID">The REFUNDO_ERROR_CODESID_PK.</param>
        /// <param name="fieldName">The name of the field to update.</param>
        /// <param name="value">The new value for the field.</param>
        public void UpdateField(Int32 refundoErrorCodesID, string fieldName, string value)
        {
            // Brackets in the field name and apostrophes in the value are doubled. A null value is
            // stored as an empty string.
            string query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            query+= $"[REFUNDO_ERROR_CODESID] = {refundoErrorCodesID}";

            ExecuteNonQuery(query);
        }

        /// <summary>
        /// Updates a field in the RefundoErrorCodes table.  NOT transaction safe.
        /// </summary>
        /// <param name="refundoErrorCodesID">The REFUNDO_ERROR_CODESID_PK.</param>
        /// <param name="change">The change request holding the field name and the new value.</param>
        public void UpdateField(Int32 refundoErrorCodesID, ChangeRequest change)
        {
            UpdateField(refundoErrorCodesID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Updates a single batch of updated fields in the RefundoErrorCodes table.   NOT transaction safe.
        /// </summary>
        /// <param name="refundoErrorCodesID">The REFUNDO_ERROR_CODESID_PK.</param>
        /// <param name="update">The update object that contains the updated fields and new values.</param>
        public void Update(Int32 refundoErrorCodesID, BatchUpdateModel<RefundoErrorCodes> update)
        {
            // One UPDATE per field, in list order, each its own statement.
            foreach (string fielddName in update.FieldUpdates)
            {
                UpdateField(refundoErrorCodesID, fielddName, update.Item.GetValue(fielddName));
            }
        }


        /// <summary>
        /// Delete the specific record the RefundoErrorCodes table.
        /// </summary>
        /// <param name="refundoErrorCodesID">The REFUNDO_ERROR_CODESID_PK.</param>
        public void Delete(Int32 refundoErrorCodesID)
        {
            string query = $"DELETE FROM [{TABLE_NAME}] WHERE ";
            query+= $"[REFUNDO_ERROR_CODESID] = {refundoErrorCodesID}";

            ExecuteNonQuery(query);
        }
        #endregion
    }
}
