using TicketDepartmentsFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.TicketDepartments;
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
    /// Table gateway for TICKETDEPARTMENTS. Every statement is built as SQL text and run through
    /// the base-class helpers.
    /// </summary>
    public class TicketDepartmentsDB : BaseSQLTable
    {
        //Table Name Variable
        public const string TABLE_NAME = "TICKETDEPARTMENTS";



        //Generate Model From Row Method
        private TicketDepartments ToModel(DataRow row)
        {
            TicketDepartments r = new TicketDepartments();
            // Columns are read in order inside one try. A failed conversion stops the rest, so
            // later properties keep their defaults and the error only reaches the console.
            try
            {
                r.TicketDepartmentsID = Convert.ToInt32(DbValue(row["TICKETDEPARTMENTSID"]));

                r.DepartmentCode = Convert.ToString(row["DEPARTMENT_CODE"]);

                r.DepartmentDesc = Convert.ToString(row["DEPARTMENT_DESC"]);

                r.ResponsibleInitials = Convert.ToString(row["RESPONSIBLE_INITIALS"]);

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
        public IEnumerable<TicketDepartments> GetPage(int pageSize, int pageNumber)
        {
            //Build Query
            string query = "SELECT * FROM [TICKETDEPARTMENTS]";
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
            // The base class counts by table name, so the result always covers the whole table.
            return GetCount(TABLE_NAME);
        }

        /**
               * Search based on filter
               * @filter - The filter of table properties to search
               */
        public IEnumerable<TicketDepartments> Search(TicketDepartmentsFilter filter)
        {
            return GetPage(0, 0);
        }

        /**
                 * Get Method
                 * @param ticketDepartmentsID - primary Id for SQL
                 * @return - the found object
                 */
        public TicketDepartments Get(Int32 ticketDepartmentsID)
        {
            //Build a Query
            string query = "SELECT * FROM [TICKETDEPARTMENTS] WHERE ";
            // The key is an Int32, so concatenation can only add digits and an optional minus sign
            // to the statement.
            query += "[TICKETDEPARTMENTSID] = " + ticketDepartmentsID;

            //Execute Data Command
            DataTable table = GetData(query);

            //If no records, return null item
            if (table.Rows.Count == 0)
            {
                // No match gives null rather than an exception, so callers must check for it.
                return null;
            }

            //Grab First Item and Build Model
            DataRow row = table.Rows[0];

            // If more than one row matched, only the first is mapped.
            return ToModel(row);
        }

        /**
                 * Add a TicketDepartments
                 * @param Ticketdepartments - The item to be added
                 */
        public TicketDepartments Add(TicketDepartments Ticketdepartments)
        {
            //Built Query
            StringBuilder query = new StringBuilder("INSERT INTO [TICKETDEPARTMENTS] (");
            // Column names are written in braces and turned into bracketed names below. Their
            // order must match the VALUES order.
            query.Append("{TICKETDEPARTMENTSID}");
            //{DEPARTMENT_CODE}
            query.Append("{DEPARTMENT_CODE}");
            //{DEPARTMENT_DESC}
            query.Append("{DEPARTMENT_DESC}");
            //{RESPONSIBLE_INITIALS}
            query.Append("{RESPONSIBLE_INITIALS}");
            //{ADDDTE}
            query.Append("{ADDDTE}");
            //{ADDINT}
            query.Append("{ADDINT}");
            //{UPDDTE}
            query.Append("{UPDDTE}");
            //{UPDINT}
            query.Append("{UPDINT}");
            // This runs before any value is appended, so braces inside data are never rewritten.
            // Example: "{TICKETDEPARTMENTSID}{DEPARTMENT_CODE}" becomes "[TICKETDEPARTMENTSID],
            // [DEPARTMENT_CODE]".
            query.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            query.Append(") VALUES (");
            query.Append($"'{Ticketdepartments.TicketDepartmentsID.ToString()}', ");
            // Single quotes are doubled to keep the text inside the literal. A null string yields
            // an empty literal, not NULL.
            query.Append($"'{Ticketdepartments.DepartmentCode?.Replace("'", "''")}', ");
            query.Append($"'{Ticketdepartments.DepartmentDesc?.Replace("'", "''")}', ");
            query.Append($"'{Ticketdepartments.ResponsibleInitials?.Replace("'", "''")}', ");
            // Dates are written to whole seconds, and any fractional part is dropped.
            query.Append($"'{Ticketdepartments.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            query.Append($"'{Ticketdepartments.AddInt?.Replace("'", "''")}', ");
            query.Append($"'{Ticketdepartments.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            query.Append($"'{Ticketdepartments.UpdateInt?.Replace("'", "''")}', ");
            // Drops the ", " left after the last value.
            query.Length -= 2;
            query.Append(")");

            //Execute Non Query
            string nonQuery = query.ToString();
            ExecuteNonQuery(nonQuery);

            // The inserted row is not read back, so callers get null.
            return null;
        }

        /**
         * Add a TicketDepartments[]
         * @param list - The item list to be added
         * @return count - The number of items added
         */
        public int Add(List<TicketDepartments> list)
        {
            //Iterate List
            foreach (TicketDepartments ticketdepartments in list)
            {
                // Each item is its own INSERT. If one throws, the items before it stay inserted
                // and the rest are skipped.
                Add(ticketdepartments);
            }

            //Return Size
            return list.Count;
        }

        /**
                * Update A Field
                 * @param ticketDepartmentsID - unique identifier
 
                * Update A Field on the TicketDepartments
                * @param fieldName - The Field to Update
                * @param value - The Value to Update
                * @param ticketDepartmentsID - the SQL primary key
                */
        public void UpdateField(Int32 ticketDepartmentsID, string fieldName, string value)
        {
            //Build Query
            string query = $"UPDATE [{TABLE_NAME}]";
            // The column name is bracketed with "]" doubled, so "A]B" becomes "[A]]B]". The value
            // is always sent as a quoted string, and a null value gives ''.
            query += $" SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}'";
            query += " WHERE ";
            query += "[TICKETDEPARTMENTSID] = " + ticketDepartmentsID;

            //Execute Non Query
            ExecuteNonQuery(query);
        }

        /**
         * Update Change Request For Updating Fields
         * @param ticketDepartmentsID - the SQL primary key
         * @param change - The change to be made to the SQL Record
        */
        public void UpdateField(Int32 ticketDepartmentsID, ChangeRequest change)
        {
            // A null change throws here, because its members are read without a check.
            UpdateField(ticketDepartmentsID, change.FieldName, change.Data);
        }

        /**
         * Update Using A Batch of Updates 
         * @param ticketDepartmentsID - the SQL primary key
         * @param update - The update Batch
         */
        public void Update
            (Int32 ticketDepartmentsID,
        BatchUpdateModel<TicketDepartments> update)
        {
            //Iterate Each Field Update
            foreach (string fieldUpdate in update.FieldUpdates)
            {
                // There is one UPDATE per listed field, in FieldUpdates order. A failure midway
                // leaves the earlier fields already written.
                UpdateField(ticketDepartmentsID,
                    fieldUpdate, update.Item.GetValue(fieldUpdate));
            }
        }

        /**
         * Delete Records By ticketDepartmentsID
         * @param ticketDepartmentsID - unique identifier
         */
        public void Delete(Int32 ticketDepartmentsID)
        {
            //Build Query
            string query = "DELETE FROM [TICKETDEPARTMENTS] WHERE ";
            query += "[TICKETDEPARTMENTSID] = " + ticketDepartmentsID;

            //Execute Non Query
            ExecuteNonQuery(query);
        }
    }
}
