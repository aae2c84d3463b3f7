using TicketFilesFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.TicketFiles;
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
    /// Gateway for TICKETFILES. Rows are addressed by the pair TICKETFILESID and TICKETID, so Get,
    /// UpdateField and Delete all need both.
    /// </summary>
    public class TicketFilesDB : BaseSQLTable
    {
        //Table Name Variable
        public const string TABLE_NAME = "TICKETFILES";



        //Generate Model From Row Method
        private TicketFiles ToModel(DataRow row)
        {
            TicketFiles r = new TicketFiles();
            // A conversion error ends the mapping at that column. Later properties, including
            // FileData and Notes, keep their defaults, and the error is only printed.
            try
            {
                r.TicketFilesID = Convert.ToInt32(DbValue(row["TICKETFILESID"]));

                r.TicketID = Convert.ToInt32(DbValue(row["TICKETID"]));

                r.Name = Convert.ToString(row["NAME"]);

                r.ContentType = Convert.ToString(row["CONTENT_TYPE"]);

                // FILE_DATA is kept as the raw column object without conversion. A NULL column
                // arrives as DBNull.Value.
                r.FileData = row["FILE_DATA"];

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
            return r;
        }

        /**
                 * Pagination Return
                 */
        public IEnumerable<TicketFiles> GetPage(int pageSize, int pageNumber)
        {
            //Build Query
            string query = "SELECT * FROM [TICKETFILES]";
            //Execute Data Command
            DataTable table = GetData(query);
            //Iterate Table
            foreach (DataRow row in table.Rows)
            {
                //yield return ToModel Method
                yield return ToModel(row);
            }
        }

        public long GetSize()
        {
            // Counts every row of the table through the base class.
            return GetCount(TABLE_NAME);
        }

        /**
               * Search based on filter
               * @filter - The filter of table properties to search
               */
        public IEnumerable<TicketFiles> Search(TicketFilesFilter filter)
        {
            return GetPage(0, 0);
        }

        /**
                 * Get Method
                 * @param ticketFilesID - primary Id for SQL
                 * @param ticketID - primary Id for SQL
                 * @return - the found object
                 */
        public TicketFiles Get(Int32 ticketFilesID, Int32 ticketID)
        {
            //Build a Query
            string query = "SELECT * FROM [TICKETFILES] WHERE ";
            // Both keys must match. Both are Int32, so only numeric text reaches the statement.
            query += "[TICKETFILESID] = " + ticketFilesID + " AND [TICKETID] = " + ticketID;

            //Execute Data Command
            DataTable table = GetData(query);

            //If no records, return null item
            if (table.Rows.Count == 0)
            {
                // A pair with no row gives null.
                return null;
            }

            //Grab First Item and Build Model
            DataRow row = table.Rows[0];

            // Only the first matching row is mapped.
            return ToModel(row);
        }

        /**
                 * Add a TicketFiles
                 * @param Ticketfiles - The item to be added
                 */
        public TicketFiles Add(TicketFiles Ticketfiles)
        {
            //Built Query
            StringBuilder query = new StringBuilder("INSERT INTO [TICKETFILES] (");
            // The column list order must match the VALUES list below. Here ADDINT comes before
            // ADDDTE, and the values follow that same order.
            query.Append("{TICKETFILESID}");
            query.Append("{TICKETID}");
            //{NAME}
            query.Append("{NAME}");
            //{CONTENT_TYPE}
            query.Append("{CONTENT_TYPE}");
            //{FILE_DATA}
            query.Append("{FILE_DATA}");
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
            // This is done before values are added, so braces in names or notes are left alone.
            // For example, "{NAME}{CONTENT_TYPE}" becomes "[NAME], [CONTENT_TYPE]".
            query.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            query.Append(") VALUES (");
            query.Append($"'{Ticketfiles.TicketFilesID.ToString()}', ");
            query.Append($"'{Ticketfiles.TicketID.ToString()}', ");
            query.Append($"'{Ticketfiles.Name?.Replace("'", "''")}', ");
            query.Append($"'{Ticketfiles.ContentType?.Replace("'", "''")}', ");
            // Binary data goes in as an unquoted hex literal: bytes 0x01, 0xAB give 0x01AB.
            // Anything that is not a byte[], including null, becomes a bare 0x with no digits.
            query.Append($"0x{Convert.ToHexString(Ticketfiles.FileData as byte[] ?? [])}, ");
            query.Append($"'{Ticketfiles.AddInt?.Replace("'", "''")}', ");
            // Dates keep whole seconds only.
            query.Append($"'{Ticketfiles.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            query.Append($"'{Ticketfiles.UpdateInt?.Replace("'", "''")}', ");
            query.Append($"'{Ticketfiles.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            // Quotes are doubled, and null notes become an empty string, not NULL.
            query.Append($"'{Ticketfiles.Notes?.Replace("'", "''")}', ");
            // Removes the trailing ", " after the last value.
            query.Length -= 2;
            query.Append(")");

            //Execute Non Query
            string nonQuery = query.ToString();
            ExecuteNonQuery(nonQuery);

            // The stored row is not read back, so the result is null.
            return null;
        }

        /**
         * Add a TicketFiles[]
         * @param list - The item list to be added
         * @return count - The number of items added
         */
        public int Add(List<TicketFiles> list)
        {
            //Iterate List
            foreach (TicketFiles ticketfiles in list)
            {
                // Each file is a separate INSERT. The returned count is list.Count, and a throw
                // partway leaves the earlier files stored.
                Add(ticketfiles);
            }

            //Return Size
            return list.Count;
        }

        /**
                * Update A Field
                 * @param ticketFilesID - unique identifier
 
                 * @param ticketID - unique identifier
 
                * Update A Field on the TicketFiles
                * @param fieldName - The Field to Update
                * @param value - The Value to Update
                * @param ticketFilesID - the SQL primary key
                * @param ticketID - the SQL primary key
                */
        public void UpdateField(Int32 ticketFilesID, Int32 ticketID, string fieldName, string value)
        {
            //Build Query
            string query = $"UPDATE [{TABLE_NAME}]";
            // "]" in the column name is doubled inside the brackets. The value is written as
            // quoted text with its quotes doubled.
            query += $" SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}'";
            query += " WHERE ";
            query += "[TICKETFILESID] = " + ticketFilesID + " AND [TICKETID] = " + ticketID;

            //Execute Non Query
            ExecuteNonQuery(query);
        }

        /**
         * Update Change Request For Updating Fields
         * @param ticketFilesID - the SQL primary key
         * @param ticketID - the SQL primary key
         * @param change - The change to be made to the SQL Record
        */
        public void UpdateField(Int32 ticketFilesID, Int32 ticketID, ChangeRequest change)
        {
            // change must not be null, since FieldName and Data are read directly.
            UpdateField(ticketFilesID, ticketID, change.FieldName, change.Data);
        }

        /**
         * Update Using A Batch of Updates 
         * @param ticketFilesID - the SQL primary key
         * @param ticketID - the SQL primary key
         * @param update - The update Batch
         */
        public void Update
            (Int32 ticketFilesID, Int32 ticketID,
        BatchUpdateModel<TicketFiles> update)
        {
            //Iterate Each Field Update
            foreach (string fieldUpdate in update.FieldUpdates)
            {
                // Each field gets its own UPDATE against the same key pair, in FieldUpdates order.
                UpdateField(ticketFilesID, ticketID,
                    fieldUpdate, update.Item.GetValue(fieldUpdate));
            }
        }

        /**
         * Delete Records By ticketFilesID
         * @param ticketFilesID - unique identifier
         */
        public void Delete(Int32 ticketFilesID, Int32 ticketID)
        {
            //Build Query
            string query = "DELETE FROM [TICKETFILES] WHERE ";
            // Only the row matching both keys is removed.
            query += "[TICKETFILESID] = " + ticketFilesID + " AND [TICKETID] = " + ticketID;

            //Execute Non Query
            ExecuteNonQuery(query);
        }
    }
}
