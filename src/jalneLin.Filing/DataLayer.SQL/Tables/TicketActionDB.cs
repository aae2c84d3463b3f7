using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// This object represents the properties and methods of a TicketAction_DB
    /// </summary>
    public class TicketActionDB : BaseSQLTable
    {
        /// <summary>
        /// TABLE_NAME is used only by GetSize and UpdateField. The other statements spell the table
        /// name out.
        /// </summary>
        public const string TABLE_NAME = "TICKETACTION";
        
        /// <summary>
        /// This function converts a row to a datamodel
        /// </summary>
        TicketAction ToModel(DataRow row)
        {
            TicketAction model = new TicketAction();
            // A throwing column read leaves the later properties at their defaults, and the
            // partial model is still returned.
            try
            {
                model.TicketActionID = Convert.ToInt32(DbValue(row["TICKETACTIONID"]));
                model.TicketID = Convert.ToInt32(DbValue(row["TICKETID"]));
                // The TICKETACTION column shares the table's name and fills Action. NULL text
                // columns come back as "".
                model.Action = Convert.ToString(row["TICKETACTION"]);
                model.Username = Convert.ToString(row["USERNAME"]);
                model.AddInt = Convert.ToString(row["ADDINT"]);
                model.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                model.Notes = Convert.ToString(row["NOTES"]);
                
            }
            catch (Exception e) { Console.WriteLine(e.Message); }
            return model;
        }
		
        /// <summary>
        /// This function gets the entire TicketAction_DB. Use this function to create a full data dump.
        /// </summary>
        public IEnumerable<TicketAction> GetPage(int pageSize, int pageNumber)
        {
            // The whole table is loaded before the first row is yielded. The query runs only when
            // enumeration starts.
            String sql = $"SELECT * FROM [TICKETACTION]";
            DataTable resultTable = GetData(sql);
            foreach (DataRow row in resultTable.Rows)
            {
                yield return ToModel(row);
            }
        }
		
        /// <summary>
        /// This function gets the size of entire TicketAction object 
        /// </summary>
        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        /// <summary>
        /// This function gets the full set of TicketAction objects, ignoring the filter
        /// </summary>
        public IEnumerable<TicketAction> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.TicketAction filter)
        {
            return GetPage(0,0);
        }

        /// <summary>
        /// This function gets a single TicketAction object using a key
        /// </summary>
        public TicketAction Get(int ticketActionID, int ticketID)
        {
            String sql = $"SELECT * FROM [TICKETACTION] WHERE ";
            // Both key columns must match. The ints are placed directly into the text.
            sql += $"[TICKETACTIONID] = {ticketActionID} AND [TICKETID] = {ticketID}";
            DataTable result = GetData(sql);
            // No match gives null. If several rows match, the first row returned is used.
            if (result.Rows.Count == 0)
                return null;
            DataRow row = result.Rows[0];
            return ToModel(row);
        }
		
        /// <summary>
        /// This function gets adds a TicketAction object to the database
        /// </summary>
        public TicketAction Add(TicketAction Ticketaction)
        {
            StringBuilder sql = new StringBuilder("INSERT INTO [TICKETACTION] (");
            sql.Append("{TICKETACTIONID}");
            sql.Append("{TICKETID}");
            sql.Append("{TICKETACTION}");	sql.Append("{USERNAME}");	sql.Append("{ADDINT}");	sql.Append("{ADDDTE}");	sql.Append("{NOTES}");
            // {TICKETACTIONID}{TICKETID} becomes [TICKETACTIONID], [TICKETID]. This runs before
            // the values are appended, so braces in data are untouched.
            sql.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sql.Append(") VALUES (");
            // Values follow the column list position by position. Ints are quoted as well.
            sql.Append($"'{Ticketaction.TicketActionID.ToString()}', ");
            sql.Append($"'{Ticketaction.TicketID.ToString()}', ");
            // Doubled quotes keep the text in one literal, and a null value becomes ''.
            sql.Append($"'{Ticketaction.Action?.Replace("'", "''")}', ");
            sql.Append($"'{Ticketaction.Username?.Replace("'", "''")}', ");
            sql.Append($"'{Ticketaction.AddInt?.Replace("'", "''")}', ");
            // The date is written as yyyy-MM-ddTHH:mm:ss text, dropping fractional seconds.
            sql.Append($"'{Ticketaction.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sql.Append($"'{Ticketaction.Notes?.Replace("'", "''")}', ");
            // Removes the trailing ", " after the last value.
            sql.Length -= 2;
            sql.Append($")");

            string resultStr = sql.ToString();
            ExecuteNonQuery(resultStr);
            return null;
        }

        /// <summary>
        /// This function gets adds a set TicketAction_DB objects to the database
        /// </summary>
        public int Add(List<TicketAction> list)
        {
            // One INSERT per item. An exception stops the loop with earlier rows already written,
            // and the count returned is list.Count.
            foreach (TicketAction obj in list)
            {
                Add(obj);
            }
            return list.Count;
        }

        /// <summary>
        /// This function updates a single TicketAction_DB object field in the database
        /// </summary>
        public void UpdateField(int ticketActionID, int ticketID, string fieldName, string value)
        {
            // Doubling "]" keeps the field name one bracketed identifier. The value is always a
            // quoted string, and null becomes ''.
            String sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[TICKETACTIONID] = {ticketActionID} AND [TICKETID] = {ticketID}";
            ExecuteNonQuery(sql);
        }

        /// <summary>
        /// This function updates a single TicketAction_DB object property in the database
        /// </summary>
        public void UpdateField(int ticketActionID, int ticketID, ChangeRequest change)
        {
            UpdateField(ticketActionID, ticketID, change.FieldName, change.Data);
        }

        /// <summary>
        /// This function updates all fields in an TicketAction_DB object in the database
        /// </summary>
        public void Update(int ticketActionID, int ticketID, BatchUpdateModel<TicketAction> update)
        {
            // Each listed field is sent as its own UPDATE, in list order.
            foreach (String fieldName in update.FieldUpdates)
            {
                UpdateField(ticketActionID, ticketID, fieldName, update.Item.GetValue(fieldName));
            }
        }
        /// <summary>
        /// This function deletes a single TicketAction_DB object in the database
        /// </summary>
        public void Delete(int ticketActionID, int ticketID)
        {
            String sql = $"DELETE FROM [TICKETACTION] WHERE ";
            // Both key columns must match. When no row matches, nothing is deleted.
            sql += $"[TICKETACTIONID] = {ticketActionID} AND [TICKETID] = {ticketID}";
            ExecuteNonQuery(sql);
        }
    }
}
