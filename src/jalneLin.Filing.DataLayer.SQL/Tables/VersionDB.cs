using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Linq;
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using Version = jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Version;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// Data access for the Version table, with VersionId as the single key. Statements are built as
    /// inline SQL text in the same way as the other table classes.
    /// </summary>
    public class VersionDB : BaseSQLTable
    {
        public const string TABLE_NAME = "Version";

        #region Instance Methods

        #region To Model

        /// <summary>
        /// Maps one row to a Version. A missing column or failed conversion is written to the
        /// console, and the object is returned with that field and the ones after it at their
        /// defaults. A null DBVersion comes back as an empty string.
        /// </summary>
        private Version ToModel(DataRow row)
        {

            Version Version = new Version();
            try
            {

                Version.VersionID =  Convert.ToInt32(DbValue(row["VersionId"]));

                Version.VersionTimeStamp = Convert.ToDateTime(DbValue(row["VersionTimeStamp"]));

                Version.DBVersion = Convert.ToString(row["DBVersion"]);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return Version;

        }
        #endregion

        #region Get Methods

        /// <summary>
        /// Get all Version rows; page size and page number are not applied.
        /// </summary>
        /// <param name="pageSize">Max number of items per page.</param>
        /// <param name="pageNumber">Page number.</param>
        /// <returns>Version Page.</returns>
        public IEnumerable<Version> GetPage(int pageSize, int pageNumber)
        {
            // The paging arguments are ignored. The read is deferred until enumeration and is
            // repeated for each enumeration.
            string query = "SELECT * FROM [Version]";

            var dataTable = GetData(query);

            foreach (DataRow dataRow in dataTable.Rows)
            {

                yield return ToModel(dataRow);

            }

        }

        /// <summary>
        ///  Get count of Version
        /// </summary>
        /// <returns> Number of rows in Version.</returns>
        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }






        /// <summary>
        /// Search for Version; the filter is not applied and all Version rows are returned.
        /// </summary>
        /// <param name="filter">Version Filter.</param>
        /// <returns>List of Version.</returns>
        public IEnumerable<Version> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Version filter)
        {

            // Ignores the filter and returns every row.
            return GetPage(0, 0);
        }



        /// <summary>
        /// Get Version specified by Version ID.
        /// </summary>
        /// <param name="versionID">Version ID.</param>
        /// <returns>Version with specified Version ID.</returns>
        public Version Get(int versionID)
        {
            string query = "SELECT * FROM [Version] WHERE ";

            // The column is spelled VersionId while the model property is VersionID. The SQL text
            // must keep the column spelling.
            query += $"[VersionId] = {versionID}";

            var dataTable = GetData(query);
            // Returns null when no row matches. Otherwise only the first row is mapped.
            if (dataTable.Rows.Count == 0) return null;
                DataRow dataRow = dataTable.Rows[0];

            return ToModel(dataRow);
        }
        #endregion

        #region Add Methods

        /// <summary>
        /// Add a Version.
        /// </summary>
        /// <param name="Version">Version.</param>
        /// <returns>null.</returns>
        public Version Add(Version Version)
        {

            StringBuilder builder = new StringBuilder("INSERT INTO [Version] (");

            builder.Append("{VersionId}");
            builder.Append("{VersionTimeStamp}");
            builder.Append("{DBVersion}");
            // "{VersionId}{VersionTimeStamp}{DBVersion}" becomes "[VersionId], [VersionTimeStamp],
            // [DBVersion]". Keep this column order aligned with the values below.
            builder.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

			builder.Append(") VALUES (");
            builder.Append($"'{Version.VersionID.ToString()}', ");
            // Written to whole seconds, so a timestamp read back can differ from the in-memory one
            // by its fractional part.
            builder.Append($"'{Version.VersionTimeStamp:yyyy-MM-ddTHH:mm:ss}', ");
            // A null DBVersion is inserted as an empty string.
            builder.Append($"'{Version.DBVersion?.Replace("'", "''")}', ");
            // Drops the ", " after the last value.
            builder.Length -= 2;
            builder.Append(")");

            string insertQuery = builder.ToString();

            ExecuteNonQuery(insertQuery);

			// Always returns null.
			return null;

        }

        /// <summary>
        /// Add list of Version.
        /// </summary>
        /// <param name="list">The list of Version.</param>
        /// <returns>Number of Version rows in the list.</returns>
        public int Add(List<Version> list)
        {
            // Returns the list count, which is not checked against the database. A thrown
            // exception stops the loop partway, leaving earlier rows inserted.
            foreach (var Version in list) Add(Version);
            return list.Count;
        }


        #endregion

        #region Update Methods

        /// <summary>
        /// Update single field in Version.
        /// </summary>
        /// <param name="versionID">VersionId.</param>
        /// <param name="fieldName">Name of fieldName in db.</param>
        /// <param name="value">the new string value of the field.</param>
        public void UpdateField(int versionID, string fieldName, string value)
        {
            // fieldName goes inside brackets with any "]" doubled. The value is quoted with its
            // apostrophes doubled, and a null value becomes an empty string.
            string updateQuery = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";

            updateQuery += $"[VersionId] = {versionID}";

            ExecuteNonQuery(updateQuery);
        }


        /// <summary>
        /// Update single field in Version.
        /// </summary>
        /// <param name="versionID">VersionId.</param>
        /// <param name="change">an update field.</param>
        public void UpdateField(int versionID, ChangeRequest change)
        {
            UpdateField(versionID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Update batch of changes to Version.
        /// </summary>
        /// <param name="versionID">VersionId.</param>
        /// <param name="update">the changes to update.</param>
        public void Update(int versionID, BatchUpdateModel<Version> update)
        {
            foreach (var fieldUpdate in update.FieldUpdates)
            {
                // Runs one statement per field. Fields already written stay written if a later one
                // throws.
                UpdateField(versionID,  fieldUpdate, update.Item.GetValue(fieldUpdate));
            }
        }
        #endregion

        #region Delete Methods
        /// <summary>
        /// Delete a Version by Version ID.
        /// </summary>
        /// <param name="versionID">VersionId.</param>
        public void Delete(int versionID)
        {
            string delete = "DELETE FROM [Version] WHERE ";

            delete += $"[VersionId] = {versionID}";

            ExecuteNonQuery(delete);
        }
        #endregion
        #endregion
    }
}
