using TicketStatusCodeFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.TicketStatusCode;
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
    /// Gateway for TICKETSTATUSCODE. This table has only ADDDTE and ADDINT audit columns, with no
    /// update pair.
    /// </summary>
    public class TicketStatusCodeDB : BaseSQLTable
    {
        //Table Name Variable
        public const string TABLE_NAME = "TICKETSTATUSCODE";



        //Generate Model From Row Method
        private TicketStatusCode ToModel(DataRow row)
        {
            TicketStatusCode r = new TicketStatusCode();
            // Mapping stops at the first column that fails to convert. The rest keep their
            // defaults, and the message only goes to the console.
            try
            {
                r.TicketStatusCodeID = Convert.ToInt32(DbValue(row["TICKETSTATUSCODEID"]));

                // The TICKETSTATUSCODE column fills CodeTicketStatus, not the key
                // TicketStatusCodeID.
                r.CodeTicketStatus = Convert.ToString(row["TICKETSTATUSCODE"]);

                r.TicketStatusDescription = Convert.ToString(row["TICKETSTATUSDESCRIPTION"]);

                // A SORTORDER outside the Int32 range throws here, so ADDDTE and ADDINT are then
                // left unset.
                r.SortOrder = Convert.ToInt32(DbValue(row["SORTORDER"]));

                r.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));

                r.AddInt = Convert.ToString(row["ADDINT"]);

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
        public IEnumerable<TicketStatusCode> GetPage(int pageSize, int pageNumber)
        {
            //Build Query
            string query = "SELECT * FROM [TICKETSTATUSCODE]";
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
            // Counts all rows through the base class.
            return GetCount(TABLE_NAME);
        }

        /**
               * Search based on filter
               * @filter - The filter of table properties to search
               */
        public IEnumerable<TicketStatusCode> Search(TicketStatusCodeFilter filter)
        {
            return GetPage(0, 0);
        }

        /**
                 * Get Method
                 * @param ticketStatusCodeID - primary Id for SQL
                 * @return - the found object
                 */
        public TicketStatusCode Get(Int32 ticketStatusCodeID)
        {
            //Build a Query
            string query = "SELECT * FROM [TICKETSTATUSCODE] WHERE ";
            // The Int32 id adds only numeric text to the statement.
            query += "[TICKETSTATUSCODEID] = " + ticketStatusCodeID;

            //Execute Data Command
            DataTable table = GetData(query);

            //If no records, return null item
            if (table.Rows.Count == 0)
            {
                // A missing row returns null, and callers must handle it.
                return null;
            }

            //Grab First Item and Build Model
            DataRow row = table.Rows[0];

            // When duplicates exist, the first row wins.
            return ToModel(row);
        }

        /**
                 * Add a TicketStatusCode
                 * @param Ticketstatuscode - The item to be added
                 */
        public TicketStatusCode Add(TicketStatusCode Ticketstatuscode)
        {
            //Built Query
            StringBuilder query = new StringBuilder("INSERT INTO [TICKETSTATUSCODE] (");
            // The bracketed column list must stay in the same order as the values appended below.
            query.Append("{TICKETSTATUSCODEID}");
            //{TICKETSTATUSCODE}
            query.Append("{TICKETSTATUSCODE}");
            //{TICKETSTATUSDESCRIPTION}
            query.Append("{TICKETSTATUSDESCRIPTION}");
            //{SORTORDER}
            query.Append("{SORTORDER}");
            //{ADDDTE}
            query.Append("{ADDDTE}");
            //{ADDINT}
            query.Append("{ADDINT}");
            // Converted before any value is added, so braces in codes or descriptions survive.
            // "{SORTORDER}{ADDDTE}" ends up as "[SORTORDER], [ADDDTE]".
            query.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            query.Append(") VALUES (");
            query.Append($"'{Ticketstatuscode.TicketStatusCodeID.ToString()}', ");
            // Quotes are doubled, and a null code is stored as an empty string, not NULL.
            query.Append($"'{Ticketstatuscode.CodeTicketStatus?.Replace("'", "''")}', ");
            query.Append($"'{Ticketstatuscode.TicketStatusDescription?.Replace("'", "''")}', ");
            // SortOrder is sent quoted, so 10 becomes '10'.
            query.Append($"'{Ticketstatuscode.SortOrder.ToString()}', ");
            // Written to the second, and fractional seconds are dropped.
            query.Append($"'{Ticketstatuscode.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            query.Append($"'{Ticketstatuscode.AddInt?.Replace("'", "''")}', ");
            // Removes the ", " after ADDINT.
            query.Length -= 2;
            query.Append(")");

            //Execute Non Query
            string nonQuery = query.ToString();
            ExecuteNonQuery(nonQuery);

            // Returns null, so no stored copy is read back.
            return null;
        }

        /**
         * Add a TicketStatusCode[]
         * @param list - The item list to be added
         * @return count - The number of items added
         */
        public int Add(List<TicketStatusCode> list)
        {
            //Iterate List
            foreach (TicketStatusCode ticketstatuscode in list)
            {
                // One INSERT per item. If one fails, the items already added stay in the table.
                Add(ticketstatuscode);
            }

            //Return Size
            return list.Count;
        }

        /**
                * Update A Field
                 * @param ticketStatusCodeID - unique identifier
 
                * Update A Field on the TicketStatusCode
                * @param fieldName - The Field to Update
                * @param value - The Value to Update
                * @param ticketStatusCodeID - the SQL primary key
                */
        public void UpdateField(Int32 ticketStatusCodeID, string fieldName, string value)
        {
            //Build Query
            string query = $"UPDATE [{TABLE_NAME}]";
            // The column name has "]" doubled inside its brackets. The value is sent as text with
            // "'" doubled.
            query += $" SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}'";
            query += " WHERE ";
            query += "[TICKETSTATUSCODEID] = " + ticketStatusCodeID;

            //Execute Non Query
            ExecuteNonQuery(query);
        }

        /**
         * Update Change Request For Updating Fields
         * @param ticketStatusCodeID - the SQL primary key
         * @param change - The change to be made to the SQL Record
        */
        public void UpdateField(Int32 ticketStatusCodeID, ChangeRequest change)
        {
            // A null change throws on the member access.
            UpdateField(ticketStatusCodeID, change.FieldName, change.Data);
        }

        /**
         * Update Using A Batch of Updates 
         * @param ticketStatusCodeID - the SQL primary key
         * @param update - The update Batch
         */
        public void Update
            (Int32 ticketStatusCodeID,
        BatchUpdateModel<TicketStatusCode> update)
        {
            //Iterate Each Field Update
            foreach (string fieldUpdate in update.FieldUpdates)
            {
                // Each listed field is written by its own UPDATE, in the order given.
                UpdateField(ticketStatusCodeID,
                    fieldUpdate, update.Item.GetValue(fieldUpdate));
            }
        }

        /**
         * Delete Records By ticketStatusCodeID
         * @param ticketStatusCodeID - unique identifier
         */
        public void Delete(Int32 ticketStatusCodeID)
        {
            //Build Query
            string query = "DELETE FROM [TICKETSTATUSCODE] WHERE ";
            query += "[TICKETSTATUSCODEID] = " + ticketStatusCodeID;

            //Execute Non Query
            ExecuteNonQuery(query);
        }
    }
}
