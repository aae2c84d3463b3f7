using TpgErrorCodesFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.TpgErrorCodes;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using System.Data;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// Data access for TPG_ERROR_CODES. Every statement is built as SQL text and run through the
    /// BaseSQLTable helpers.
    /// </summary>
    public class TpgErrorCodesDB : BaseSQLTable
    {
        //Table Name Variable
        public const string TABLE_NAME = "TPG_ERROR_CODES";



        //Generate Model From Row Method
        private TpgErrorCodes ToModel(DataRow row)
        {
            // A failed conversion below leaves this and every later property at its default, and
            // the partly filled model is still returned.
            TpgErrorCodes r = new TpgErrorCodes();
            // Steps run in column order, so an error in one column stops the assignments after it.
            // A NULL string column reads as an empty string through Convert.ToString.
            try
            {
                r.TpgErrorCodesID = Convert.ToInt32(DbValue(row["TPG_ERROR_CODESID"]));

                r.ErrorCode = Convert.ToString(row["ERROR_CODE"]);

                r.ErrorDescription = Convert.ToString(row["ERROR_DESCRIPTION"]);

                r.RecordType = Convert.ToString(row["RECORD_TYPE"]);

                r.AddInt = Convert.ToString(row["ADDINT"]);

                r.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));

                r.UpdateInt = Convert.ToString(row["UPDINT"]);

                r.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));

                r.Notes = Convert.ToString(row["NOTES"]);

            }
            catch (Exception ex)
            {
                //Error out if issue
                Console.WriteLine(ex.Message);
            }
            // The result is never null, even when a conversion failed.
            return r;
        }

        /**
                 * Pagination Return
                 */
        public IEnumerable<TpgErrorCodes> GetPage(int pageSize, int pageNumber)
        {
            //Build Query
            string query = "SELECT * FROM [TPG_ERROR_CODES]";
            //Execute Data Command
            DataTable table = GetData(query);
            //Iterate Table
            foreach (DataRow row in table.Rows)
            {
                //yield return ToModel Method
                yield return ToModel(row);
            }
        }

        /// <summary>
        /// Row count of the whole table, read through GetCount.
        /// </summary>
        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        /**
               * Search based on filter
               * @filter - The filter of table properties to search
               */
        public IEnumerable<TpgErrorCodes> Search(TpgErrorCodesFilter filter)
        {
            // Lists every row, the same as GetPage.
            return GetPage(0, 0);
        }

        /**
                 * Get Method
                 * @param tpgErrorCodesID - primary Id for SQL
                 * @return - the found object
                 */
        public TpgErrorCodes Get(Int32 tpgErrorCodesID)
        {
            //Build a Query
            string query = "SELECT * FROM [TPG_ERROR_CODES] WHERE ";
            // The key is an Int32, so only digits and a minus sign can reach the text.
            query += "[TPG_ERROR_CODESID] = " + tpgErrorCodesID;

            //Execute Data Command
            DataTable table = GetData(query);

            //If no records, return null item
            if (table.Rows.Count == 0)
            {
                // No row with that key gives null, not an exception.
                return null;
            }

            //Grab First Item and Build Model
            DataRow row = table.Rows[0];

            // Only the first row is read if several share the key.
            return ToModel(row);
        }

        /**
                 * Add a TpgErrorCodes
                 * @param Tpgerrorcodes - The item to be added
                 */
        public TpgErrorCodes Add(TpgErrorCodes Tpgerrorcodes)
        {
            //Built Query
            StringBuilder query = new StringBuilder("INSERT INTO [TPG_ERROR_CODES] (");
            // Column names are written as {NAME} and bracketed in one pass below. Their order must
            // match the VALUES list.
            query.Append("{TPG_ERROR_CODESID}");
            //{ERROR_CODE}
            query.Append("{ERROR_CODE}");
            //{ERROR_DESCRIPTION}
            query.Append("{ERROR_DESCRIPTION}");
            //{RECORD_TYPE}
            query.Append("{RECORD_TYPE}");
            //{ADDINT}
            query.Append("{ADDINT}");
            //{ADDDTE}
            query.Append("{ADDDTE}");
            //{UPDINT}
            query.Append("{UPDINT}");
            //{UPDDTE}
            query.Append("{UPDDTE}");
            //{NOTES}
            query.Append("{NOTES}");
            // "}{" must be replaced before the single braces. For example, "{A}{B}" becomes "[A],
            // [B]".
            query.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            query.Append(") VALUES (");
            // Every value, numbers included, is quoted as a string literal for the server to
            // convert.
            query.Append($"'{Tpgerrorcodes.TpgErrorCodesID.ToString()}', ");
            // Quotes are doubled, so "O'Neil" is written as 'O''Neil'. A null property yields ''
            // (an empty string), not NULL.
            query.Append($"'{Tpgerrorcodes.ErrorCode?.Replace("'", "''")}', ");
            query.Append($"'{Tpgerrorcodes.ErrorDescription?.Replace("'", "''")}', ");
            query.Append($"'{Tpgerrorcodes.RecordType?.Replace("'", "''")}', ");
            query.Append($"'{Tpgerrorcodes.AddInt?.Replace("'", "''")}', ");
            // The fixed pattern drops fractions of a second: 17:45:30.500 is stored as 17:45:30.
            query.Append($"'{Tpgerrorcodes.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            query.Append($"'{Tpgerrorcodes.UpdateInt?.Replace("'", "''")}', ");
            query.Append($"'{Tpgerrorcodes.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            query.Append($"'{Tpgerrorcodes.Notes?.Replace("'", "''")}', ");
            // Drops the ", " left by the last value.
            query.Length -= 2;
            query.Append(")");

            //Execute Non Query
            string nonQuery = query.ToString();
            ExecuteNonQuery(nonQuery);

            // Always returns null. The inserted row is read back through Get.
            return null;
        }

        /**
         * Add a TpgErrorCodes[]
         * @param list - The item list to be added
         * @return count - The number of items added
         */
        public int Add(List<TpgErrorCodes> list)
        {
            //Iterate List
            foreach (TpgErrorCodes tpgerrorcodes in list)
            {
                // One INSERT per item, in list order. A failing insert throws and leaves the
                // earlier items in the table.
                Add(tpgerrorcodes);
            }

            //Return Size
            return list.Count;
        }

        /**
                * Update A Field
                 * @param tpgErrorCodesID - unique identifier
 
                * Update A Field on the TpgErrorCodes
                * @param fieldName - The Field to Update
                * @param value - The Value to Update
                * @param tpgErrorCodesID - the SQL primary key
                */
        public void UpdateField(Int32 tpgErrorCodesID, string fieldName, string value)
        {
            //Build Query
            string query = $"UPDATE [{TABLE_NAME}]";
            // "]" in the column name is doubled to stay inside the brackets. The value is always
            // sent as a quoted string, with quotes doubled, and a null value writes ''.
            query += $" SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}'";
            query += " WHERE ";
            // Only the row with this key changes. A missing key changes nothing.
            query += "[TPG_ERROR_CODESID] = " + tpgErrorCodesID;

            //Execute Non Query
            ExecuteNonQuery(query);
        }

        /**
         * Update Change Request For Updating Fields
         * @param tpgErrorCodesID - the SQL primary key
         * @param change - The change to be made to the SQL Record
        */
        public void UpdateField(Int32 tpgErrorCodesID, ChangeRequest change)
        {
            // FieldName and Data go through the same quoting as the string overload.
            UpdateField(tpgErrorCodesID, change.FieldName, change.Data);
        }

        /**
         * Update Using A Batch of Updates 
         * @param tpgErrorCodesID - the SQL primary key
         * @param update - The update Batch
         */
        public void Update
            (Int32 tpgErrorCodesID,
        BatchUpdateModel<TpgErrorCodes> update)
        {
            //Iterate Each Field Update
            foreach (string fieldUpdate in update.FieldUpdates)
            {
                // One UPDATE per entry in FieldUpdates, in that order. A failing field throws and
                // leaves the earlier fields written.
                UpdateField(tpgErrorCodesID,
                    fieldUpdate, update.Item.GetValue(fieldUpdate));
            }
        }

        /**
         * Delete Records By tpgErrorCodesID
         * @param tpgErrorCodesID - unique identifier
         */
        public void Delete(Int32 tpgErrorCodesID)
        {
            //Build Query
            string query = "DELETE FROM [TPG_ERROR_CODES] WHERE ";
            // A key with no row deletes nothing and does not throw.
            query += "[TPG_ERROR_CODESID] = " + tpgErrorCodesID;

            //Execute Non Query
            ExecuteNonQuery(query);
        }
    }
}
