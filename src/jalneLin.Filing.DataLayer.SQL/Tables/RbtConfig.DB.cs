using jalneLin.Filing.CommonLayer.Core.Utility;
using RbtConfigFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.RbtConfig;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System.Data;
using System.Text;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// Table access for RBTConfig, whose rows are keyed by the pair OfficeId and UpdatedSessionId.
    /// Every statement is built as SQL text and handed to the base class helpers.
    /// </summary>
    public class RbtConfigDB : BaseSQLTable
    {
        #region properties
        public const string TABLE_NAME = "RBTConfig";
        #endregion

        #region Private Methods
        private RbtConfig ToModel(DataRow row)
        {
            RbtConfig dataModel = new RbtConfig();

            // All assignments share one try block. If a conversion throws, the message goes to the
            // console, later fields keep their defaults, and the partly filled model is still
            // returned.
            try
            {
               dataModel.OfficeID = Convert.ToInt32(DbValue(row["OfficeId"]));
               dataModel.UpdatedSessionID = Convert.ToInt32(DbValue(row["UpdatedSessionId"]));
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); }
            return dataModel;
        }
        #endregion

     

        #region Public Methods
        /// <summary>
        /// Returns all records from the Rbtconfig table.  Paging is not applied.
        /// </summary>
        /// <param name="pageSize">Not used.</param>
        /// <param name="pageNumber">Not used.</param>
        /// <returns>An IEnumerable list of RbtConfig model objects.</returns>
        public IEnumerable<RbtConfig> GetPage(int pageSize, int pageNumber)
        {
            string query = $"SELECT * FROM [{TABLE_NAME}]";

            // This is an iterator, so the query only runs when the caller starts enumerating, and
            // it runs again on every new enumeration.
            DataTable data = GetData(query);
            foreach (DataRow row in data.Rows) yield return ToModel(row); 
        }

        /// <summary>
        /// Returns the number of records in the Rbtconfig table.
        /// </summary>
        /// <returns>An long value representing the number of records in the table.</returns>
        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        /// <summary>
        /// Returns all RbtConfig model objects.  The filter is not applied.
        /// </summary>
        /// <param name="filter">A RbtConfig filter object; not used.</param>
        /// <returns>An IEnumerable list of RbtConfig model objects.</returns>
        public IEnumerable<RbtConfig> Search(RbtConfigFilter filter)
        {
            return GetPage(0,0);
        }

        /// <summary>
        /// Returns a specific record from the Rbtconfig table.
        /// </summary>
        /// <param name="officeID">OfficeID_PK</param>
        /// <param name="updatedSessionID">UpdatedSessionID_PK</param>
        /// <returns>A RbtConfig model object if found, null if not found.</returns>
        public RbtConfig? Get(Int32 officeID, Int32 updatedSessionID)
        {
            string query = $"SELECT * FROM [{TABLE_NAME}] WHERE ";
            // Both keys are integers formatted straight into the text, so they need no quoting. If
            // more than one row matches, only the first is mapped.
            query+= $"[OfficeId] = {officeID} AND [UpdatedSessionId] = {updatedSessionID}";

            DataTable dt = GetData(query);
            if (dt.Rows.Count == 0) return null;
            DataRow dr = dt.Rows[0];

            return ToModel(dr);
        }

        /// <summary>
        /// Adds a single new record to the Rbtconfig table.
        /// </summary>
        /// <param name="Rbtconfig">The RbtConfig model object to add to the table.</param>
        /// <returns>Always null.</returns>
        public RbtConfig? Add(RbtConfig Rbtconfig)
        {
            StringBuilder sb = new StringBuilder($"INSERT INTO [{TABLE_NAME}] (");
            // These are plain literals, so the braces appear as written. The Replace chain below
            // turns "{OfficeId}{UpdatedSessionId}" into "[OfficeId], [UpdatedSessionId]". The "}{"
            // step must run first, or the comma between names is lost.
            sb.Append("{OfficeId}");
            sb.Append("{UpdatedSessionId}");
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sb.Append($")");
            sb.Append($" VALUES (");
            // Numeric values are written as quoted literals, which leaves conversion to the column
            // type to the server.
            sb.Append($"'{Rbtconfig.OfficeID.ToString()}', ");
            sb.Append($"'{Rbtconfig.UpdatedSessionID.ToString()}', ");
            // Drops the ", " left after the last value so the list closes with ")".
            sb.Length -= 2;
            sb.Append($")");

            string query = sb.ToString();

            ExecuteNonQuery(query);

            return null;
        }

        /// <summary>
        /// Adds a list of new records to the Rbtconfig table.
        /// </summary>
        /// <param name="list">A list of RbtConfig model objects to add.</param>
        /// <returns>The number of records in the list.</returns>
        public int Add(List<RbtConfig> list)
        {
            // Each record is a separate INSERT. If one call throws, records already added stay in
            // the table. The count returned is the list size, not a count of confirmed rows.
            foreach (RbtConfig obj in list)
            {
                Add(obj);
            }
            return list.Count;
        }


        /// <summary>
        /// Updates a field in the RbtConfig table.  NOT transaction safe.
        /// </summary>
        /// <param name="officeID">The OfficeID_PK.</param>
        /// <param name="updatedSessionID">The UpdatedSessionID_PK.</param>
        /// <param name="fieldName">The name of the field to update.</param>
        /// <param name="value">The new value for the field.</param>
        public void UpdateField(Int32 officeID, Int32 updatedSessionID, string fieldName, string value)
        {
            // Closing brackets in the field name and apostrophes in the value are doubled so each
            // stays inside its delimiters. A null value is written as an empty string, not NULL.
            string query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            query+= $"[OfficeId] = {officeID} AND [UpdatedSessionId] = {updatedSessionID}";

            ExecuteNonQuery(query);
        }

        /// <summary>
        /// Updates a field in the RbtConfig table.  NOT transaction safe.
        /// </summary>
        /// <param name="officeID">The OfficeID_PK.</param>
        /// <param name="updatedSessionID">The UpdatedSessionID_PK.</param>
        /// <param name="change">The change request holding the field name and the new value.</param>
        public void UpdateField(Int32 officeID, Int32 updatedSessionID, ChangeRequest change)
        {
            UpdateField(officeID, updatedSessionID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Updates a single batch of updated fields in the RbtConfig table.   NOT transaction safe.
        /// </summary>
        /// <param name="officeID">The OfficeID_PK.</param>
        /// <param name="updatedSessionID">The UpdatedSessionID_PK.</param>
        /// <param name="update">The update object that contains the updated fields and new values.</param>
        public void Update(Int32 officeID, Int32 updatedSessionID, BatchUpdateModel<RbtConfig> update)
        {
            // Issues one UPDATE per listed field, in FieldUpdates order. A failure partway leaves
            // the earlier fields already changed.
            foreach (string fielddName in update.FieldUpdates)
            {
                UpdateField(officeID, updatedSessionID, fielddName, update.Item.GetValue(fielddName));
            }
        }


        /// <summary>
        /// Delete the specific record the Rbtconfig table.
        /// </summary>
        /// <param name="officeID">The OfficeID_PK.</param>
        /// <param name="updatedSessionID">The UpdatedSessionID_PK.</param>
        public void Delete(Int32 officeID, Int32 updatedSessionID)
        {
            string query = $"DELETE FROM [{TABLE_NAME}] WHERE ";
            query+= $"[OfficeId] = {officeID} AND [UpdatedSessionId] = {updatedSessionID}";

            ExecuteNonQuery(query);
        }
        #endregion
    }
}
