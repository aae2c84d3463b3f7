using TicketPriorityFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.TicketPriority;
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
    /// Gateway for TICKETPRIORITY, keyed by a single Int32 TICKETPRIORITYID.
    /// </summary>
    public class TicketPriorityDB : BaseSQLTable
    {
        //Table Name Variable
        public const string TABLE_NAME = "TICKETPRIORITY";



        //Generate Model From Row Method
        private TicketPriority ToModel(DataRow row)
        {
            TicketPriority r = new TicketPriority();
            // Mapping runs column by column. A failure leaves the remaining properties at their
            // defaults and is reported only on the console.
            try
            {
                r.TicketPriorityID = Convert.ToInt32(DbValue(row["TICKETPRIORITYID"]));

                // The TICKETPRIORITY column maps to PriorityTicket, and TICKETPRIORITYDESC maps to
                // TicketPriorityDescription. UpdateField takes the column names, not these
                // property names.
                r.PriorityTicket = Convert.ToInt32(DbValue(row["TICKETPRIORITY"]));

                r.TicketPriorityDescription = Convert.ToString(row["TICKETPRIORITYDESC"]);

                r.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));

                r.AddInt = Convert.ToString(row["ADDINT"]);

                r.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));

                r.UpdateInt = Convert.ToString(row["UPDINT"]);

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
        public IEnumerable<TicketPriority> GetPage(int pageSize, int pageNumber)
        {
            //Build Query
            string query = "SELECT * FROM [TICKETPRIORITY]";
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
            // Whole-table row count from the base class.
            return GetCount(TABLE_NAME);
        }

        /**
               * Search based on filter
               * @filter - The filter of table properties to search
               */
        public IEnumerable<TicketPriority> Search(TicketPriorityFilter filter)
        {
            return GetPage(0, 0);
        }

        /**
                 * Get Method
                 * @param ticketPriorityID - primary Id for SQL
                 * @return - the found object
                 */
        public TicketPriority Get(Int32 ticketPriorityID)
        {
            //Build a Query
            string query = "SELECT * FROM [TICKETPRIORITY] WHERE ";
            // An Int32 key can only put numeric text into the statement.
            query += "[TICKETPRIORITYID] = " + ticketPriorityID;

            //Execute Data Command
            DataTable table = GetData(query);

            //If no records, return null item
            if (table.Rows.Count == 0)
            {
                // An unknown id gives null, not an exception.
                return null;
            }

            //Grab First Item and Build Model
            DataRow row = table.Rows[0];

            // Only the first row is used if several match.
            return ToModel(row);
        }

        /**
                 * Add a TicketPriority
                 * @param Ticketpriority - The item to be added
                 */
        public TicketPriority Add(TicketPriority Ticketpriority)
        {
            //Built Query
            StringBuilder query = new StringBuilder("INSERT INTO [TICKETPRIORITY] (");
            // Keep this column order in step with the VALUES list below.
            query.Append("{TICKETPRIORITYID}");
            //{TICKETPRIORITY}
            query.Append("{TICKETPRIORITY}");
            //{TICKETPRIORITYDESC}
            query.Append("{TICKETPRIORITYDESC}");
            //{ADDDTE}
            query.Append("{ADDDTE}");
            //{ADDINT}
            query.Append("{ADDINT}");
            //{UPDDTE}
            query.Append("{UPDDTE}");
            //{UPDINT}
            query.Append("{UPDINT}");
            // Must run before the values are appended. "{TICKETPRIORITYID}{TICKETPRIORITY}"
            // becomes "[TICKETPRIORITYID], [TICKETPRIORITY]".
            query.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            query.Append(") VALUES (");
            query.Append($"'{Ticketpriority.TicketPriorityID.ToString()}', ");
            // Numbers are still written inside quotes, so PriorityTicket 3 becomes '3'.
            query.Append($"'{Ticketpriority.PriorityTicket.ToString()}', ");
            // Doubled quotes keep the text inside the literal, and a null description is stored as
            // an empty string.
            query.Append($"'{Ticketpriority.TicketPriorityDescription?.Replace("'", "''")}', ");
            // Seconds are the finest unit written, so fractions are lost.
            query.Append($"'{Ticketpriority.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            query.Append($"'{Ticketpriority.AddInt?.Replace("'", "''")}', ");
            query.Append($"'{Ticketpriority.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            query.Append($"'{Ticketpriority.UpdateInt?.Replace("'", "''")}', ");
            // Cuts the ", " that follows the last value.
            query.Length -= 2;
            query.Append(")");

            //Execute Non Query
            string nonQuery = query.ToString();
            ExecuteNonQuery(nonQuery);

            // Always null, because the new row is not read back.
            return null;
        }

        /**
         * Add a TicketPriority[]
         * @param list - The item list to be added
         * @return count - The number of items added
         */
        public int Add(List<TicketPriority> list)
        {
            //Iterate List
            foreach (TicketPriority ticketpriority in list)
            {
                // Inserts run one at a time. A throw stops the loop, and the earlier rows remain.
                Add(ticketpriority);
            }

            //Return Size
            return list.Count;
        }

        /**
                * Update A Field
                 * @param ticketPriorityID - unique identifier
 
                * Update A Field on the TicketPriority
                * @param fieldName - The Field to Update
                * @param value - The Value to Update
                * @param ticketPriorityID - the SQL primary key
                */
        public void UpdateField(Int32 ticketPriorityID, string fieldName, string value)
        {
            //Build Query
            string query = $"UPDATE [{TABLE_NAME}]";
            // For example, a field named "A]B" is written as "[A]]B]". A null value becomes ''
            // rather than NULL.
            query += $" SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}'";
            query += " WHERE ";
            query += "[TICKETPRIORITYID] = " + ticketPriorityID;

            //Execute Non Query
            ExecuteNonQuery(query);
        }

        /**
         * Update Change Request For Updating Fields
         * @param ticketPriorityID - the SQL primary key
         * @param change - The change to be made to the SQL Record
        */
        public void UpdateField(Int32 ticketPriorityID, ChangeRequest change)
        {
            // Reads change.FieldName and change.Data without a null check.
            UpdateField(ticketPriorityID, change.FieldName, change.Data);
        }

        /**
         * Update Using A Batch of Updates 
         * @param ticketPriorityID - the SQL primary key
         * @param update - The update Batch
         */
        public void Update
            (Int32 ticketPriorityID,
        BatchUpdateModel<TicketPriority> update)
        {
            //Iterate Each Field Update
            foreach (string fieldUpdate in update.FieldUpdates)
            {
                // One statement per field, applied in FieldUpdates order, with no rollback of
                // earlier fields here.
                UpdateField(ticketPriorityID,
                    fieldUpdate, update.Item.GetValue(fieldUpdate));
            }
        }

        /**
         * Delete Records By ticketPriorityID
         * @param ticketPriorityID - unique identifier
         */
        public void Delete(Int32 ticketPriorityID)
        {
            //Build Query
            string query = "DELETE FROM [TICKETPRIORITY] WHERE ";
            query += "[TICKETPRIORITYID] = " + ticketPriorityID;

            //Execute Non Query
            ExecuteNonQuery(query);
        }
    }
}
