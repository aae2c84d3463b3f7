using TicketCategoryFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.TicketCategory;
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
    /// Data access for TICKETCATEGORY. Every statement is built as SQL text: string values have
    /// single quotes doubled, and int keys are formatted straight into the text.
    /// </summary>
    public class TicketCategoryDB : BaseSQLTable
    {
        //Table Name Variable
        public const string TABLE_NAME = "TICKETCATEGORY";



        //Generate Model From Row Method
        private TicketCategory ToModel(DataRow row)
        {
            // If any column is missing or fails to convert, the message is written to the console
            // and this partly filled model is returned.
            TicketCategory r = new TicketCategory();
            try
            {
                r.TicketCategoryID = Convert.ToInt32(DbValue(row["TICKETCATEGORYID"]));

                // Convert.ToString turns a database NULL into an empty string.
                r.TicketCategoryCode = Convert.ToString(row["TICKETCATEGORYCODE"]);

                r.TicketCategoryDescription = Convert.ToString(row["TICKETCATEGORYDESC"]);

                r.SortOrder = Convert.ToInt32(DbValue(row["SORTORDER"]));

                r.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));

                r.AddInt = Convert.ToString(row["ADDINT"]);

                r.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));

                r.UpdateInt = Convert.ToString(row["UPDINT"]);

                // Mapped last, so a failure on any earlier column leaves CategoryParentID at its
                // default value.
                r.CategoryParentID = Convert.ToInt32(DbValue(row["CATEGORYPARENTID"]));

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
        public IEnumerable<TicketCategory> GetPage(int pageSize, int pageNumber)
        {
            //Build Query
            string query = "SELECT * FROM [TICKETCATEGORY]";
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
        /// Counts rows through the base class, using the table name constant.
        /// </summary>
        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        /**
               * Search based on filter
               * @filter - The filter of table properties to search
               */
        public IEnumerable<TicketCategory> Search(TicketCategoryFilter filter)
        {
            return GetPage(0, 0);
        }

        /**
                 * Get Method
                 * @param ticketCategoryID - primary Id for SQL
                 * @return - the found object
                 */
        public TicketCategory Get(Int32 ticketCategoryID)
        {
            //Build a Query
            string query = "SELECT * FROM [TICKETCATEGORY] WHERE ";
            // Concatenating an int adds only digits and an optional minus sign.
            query += "[TICKETCATEGORYID] = " + ticketCategoryID;

            //Execute Data Command
            DataTable table = GetData(query);

            //If no records, return null item
            if (table.Rows.Count == 0)
            {
                // No row for the ID yields null rather than an empty model.
                return null;
            }

            //Grab First Item and Build Model
            DataRow row = table.Rows[0];

            // Only the first row is mapped. The key is expected to match at most one row.
            return ToModel(row);
        }

        /**
                 * Add a TicketCategory
                 * @param Ticketcategory - The item to be added
                 */
        public TicketCategory Add(TicketCategory Ticketcategory)
        {
            //Built Query
            StringBuilder query = new StringBuilder("INSERT INTO [TICKETCATEGORY] (");
            // Columns are listed in the same order as the values below. Adding a column means
            // adding its value at the same position.
            query.Append("{TICKETCATEGORYID}");
            //{TICKETCATEGORYCODE}
            query.Append("{TICKETCATEGORYCODE}");
            //{TICKETCATEGORYDESC}
            query.Append("{TICKETCATEGORYDESC}");
            //{SORTORDER}
            query.Append("{SORTORDER}");
            //{ADDDTE}
            query.Append("{ADDDTE}");
            //{ADDINT}
            query.Append("{ADDINT}");
            //{UPDDTE}
            query.Append("{UPDDTE}");
            //{UPDINT}
            query.Append("{UPDINT}");
            //{CATEGORYPARENTID}
            query.Append("{CATEGORYPARENTID}");
            // {TICKETCATEGORYID}{TICKETCATEGORYCODE} becomes [TICKETCATEGORYID],
            // [TICKETCATEGORYCODE]. Inner "}{" pairs become "], [", and the outer braces become
            // brackets.
            query.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            query.Append(") VALUES (");
            // Numbers are also quoted, so the database converts them to the column type.
            query.Append($"'{Ticketcategory.TicketCategoryID.ToString()}', ");
            // Single quotes are doubled to stay inside the literal. A null code is stored as an
            // empty string, not NULL.
            query.Append($"'{Ticketcategory.TicketCategoryCode?.Replace("'", "''")}', ");
            query.Append($"'{Ticketcategory.TicketCategoryDescription?.Replace("'", "''")}', ");
            query.Append($"'{Ticketcategory.SortOrder.ToString()}', ");
            // Whole-second pattern that SQL Server reads regardless of language setting. The ':'
            // follows the current culture's time separator.
            query.Append($"'{Ticketcategory.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            query.Append($"'{Ticketcategory.AddInt?.Replace("'", "''")}', ");
            query.Append($"'{Ticketcategory.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            query.Append($"'{Ticketcategory.UpdateInt?.Replace("'", "''")}', ");
            query.Append($"'{Ticketcategory.CategoryParentID.ToString()}', ");
            // Removes the ", " after CategoryParentID.
            query.Length -= 2;
            query.Append(")");

            //Execute Non Query
            string nonQuery = query.ToString();
            ExecuteNonQuery(nonQuery);

            // The model passed in is not returned. Callers always receive null.
            return null;
        }

        /**
         * Add a TicketCategory[]
         * @param list - The item list to be added
         * @return count - The number of items added
         */
        public int Add(List<TicketCategory> list)
        {
            //Iterate List
            foreach (TicketCategory ticketcategory in list)
            {
                // Inserts run one at a time. An exception stops the loop with earlier items
                // already sent, and the returned count is the list size.
                Add(ticketcategory);
            }

            //Return Size
            return list.Count;
        }

        /**
                * Update A Field
                 * @param ticketCategoryID - unique identifier
 
                * Update A Field on the TicketCategory
                * @param fieldName - The Field to Update
                * @param value - The Value to Update
                * @param ticketCategoryID - the SQL primary key
                */
        public void UpdateField(Int32 ticketCategoryID, string fieldName, string value)
        {
            //Build Query
            string query = $"UPDATE [{TABLE_NAME}]";
            // Doubling ] keeps the field name inside its brackets. The value is always a quoted
            // string, and a null value becomes an empty string.
            query += $" SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}'";
            query += " WHERE ";
            query += "[TICKETCATEGORYID] = " + ticketCategoryID;

            //Execute Non Query
            ExecuteNonQuery(query);
        }

        /**
         * Update Change Request For Updating Fields
         * @param ticketCategoryID - the SQL primary key
         * @param change - The change to be made to the SQL Record
        */
        public void UpdateField(Int32 ticketCategoryID, ChangeRequest change)
        {
            // FieldName and Data are passed through unchanged. A null change throws here.
            UpdateField(ticketCategoryID, change.FieldName, change.Data);
        }

        /**
         * Update Using A Batch of Updates 
         * @param ticketCategoryID - the SQL primary key
         * @param update - The update Batch
         */
        public void Update
            (Int32 ticketCategoryID,
        BatchUpdateModel<TicketCategory> update)
        {
            //Iterate Each Field Update
            foreach (string fieldUpdate in update.FieldUpdates)
            {
                // Each field is sent as its own UPDATE, in FieldUpdates order, with the value read
                // from the item.
                UpdateField(ticketCategoryID,
                    fieldUpdate, update.Item.GetValue(fieldUpdate));
            }
        }

        /**
         * Delete Records By ticketCategoryID
         * @param ticketCategoryID - unique identifier
         */
        public void Delete(Int32 ticketCategoryID)
        {
            //Build Query
            string query = "DELETE FROM [TICKETCATEGORY] WHERE ";
            // The int key concatenates as digits only. A missing ID deletes nothing.
            query += "[TICKETCATEGORYID] = " + ticketCategoryID;

            //Execute Non Query
            ExecuteNonQuery(query);
        }
    }
}
