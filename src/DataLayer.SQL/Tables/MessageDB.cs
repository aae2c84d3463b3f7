using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// Class to Contain all the DB Methods to Manage Message DB
    /// </summary>
    public class MessageDB : BaseSQLTable
    {
        //Mapping Table Name in Database to Class.
        public const string TABLE_NAME = "Message";
        /// <summary>
        /// Convert DataRow to Message Model
        /// </summary>
        /// <param name="row">DataRow</param>
        /// <returns>jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Message</returns>
        private jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Message ToModel(DataRow row)
        {
            //Create Object
            jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Message message = new jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Message();
            // If a conversion throws, the message is printed, and the object is returned with the
            // following fields at their defaults.
            try
            {
                //Set Values from DataRow
                message.MessageID = Convert.ToInt32(DbValue(row["MessageId"]));
                message.FromUserID = Convert.ToInt32(DbValue(row["FromUserId"]));
                message.FromOfficeID = Convert.ToInt32(DbValue(row["FromOfficeId"]));
                // Convert.ToString turns DBNull into "", so a NULL Subject or Message reads as an
                // empty string.
                message.Subject = Convert.ToString(row["Subject"]);
                // The column is named Message, the same as the table, and it maps to Content.
                message.Content = Convert.ToString(row["Message"]);
                message.TimeStamp = Convert.ToDateTime(DbValue(row["TimeStamp"]));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return message;
        }
        /// <summary>
        /// Gets List of Message By Message DB page By page
        /// </summary>
        /// <param name="pageSize">Size of the Page</param>
        /// <param name="pageNumber">page to Get Data For</param>
        /// <returns>IEnumerable jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Message</returns>
        public IEnumerable<jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Message> GetPage(int pageSize, int pageNumber)
        {
            // This is an iterator: the query runs when enumeration begins and again on each later
            // enumeration.
            string sqlQuery = $"SELECT * FROM [Message]";
            ;
            //Execute Query
            DataTable table = GetData(sqlQuery);
            //Iterate Rows
            foreach (DataRow row in table.Rows)
            {
                yield return ToModel(row);
            }
        }
        /// <summary>
        /// Get Row Count
        /// </summary>
        /// <returns>long</returns>
        public Int64 GetSize()
        {
            // GetCount receives TABLE_NAME, while the other statements hard-code [Message]. Keep
            // the two in step.
            return GetCount(TABLE_NAME);
        }
        /// <summary>
        /// Gets List of Message Based on Attributes defined in Message filter. 
        /// </summary>
        /// <param name="filter">jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Message filter to Search records</param>
        /// <returns>List of jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Message</returns>
        public IEnumerable<jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Message> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Message filter)
        {
            // Deferred, so nothing is read until enumeration.
            return GetPage(0, 0);
        }
        /// <summary>
        /// Get jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Message based on Key.
        /// </summary>
        /// <param name="messageID"></param>
        /// <param name="fromUserID"></param>
        /// <param name="fromOfficeID"></param>
        /// <returns>jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Message</returns>
        public jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Message Get(Int32 messageID, Int32 fromUserID, Int32 fromOfficeID)
        {
            //SQL Statement to Get One row by Key
            string sqlQuery = $"SELECT * FROM [Message] WHERE ";
            // The key has three parts, and all three must match. A MessageId alone with the wrong
            // user or office finds nothing.
            sqlQuery += $"[MessageId] = {messageID} AND [FromUserId] = {fromUserID} AND [FromOfficeId] = {fromOfficeID}";
            
            //Execut Query
            DataTable table = GetData(sqlQuery);
            //Check if empty
            if (table.Rows.Count ==0)
            {
                // No match gives null.
                return null;
            }
            //Convert to Model
            DataRow row = table.Rows[0];
            // If several rows match, only the first is converted.
            return ToModel(row);
        }
        /// <summary>
        /// Adds jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Message to the Message DB
        /// </summary>
        /// <param name="Message">jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Message object to Add to DB.</param>       
        /// <returns>jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Message</returns>
        public jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Message Add(jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Message Message)
        {
            //Create Insert Statement                            
            StringBuilder sqlQuery = new StringBuilder("INSERT INTO [Message] (");        
            // The Replace below turns "{MessageId}{FromUserId}" into "[MessageId], [FromUserId]".
            // Keep these six names in the order of the six values.
            sqlQuery.Append($"{{MessageId}}");
            sqlQuery.Append($"{{FromUserId}}");
            sqlQuery.Append($"{{FromOfficeId}}");
            sqlQuery.Append($"{{Subject}}");
            // Bracketing keeps the column named Message apart from the table of the same name.
            sqlQuery.Append($"{{Message}}");
            sqlQuery.Append($"{{TimeStamp}}");
            // "}{" must be swapped before the lone braces. It runs before the values are appended,
            // so braces in Subject or Content are left as they are.
            sqlQuery.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sqlQuery.Append($") VALUES (");
            // The integer IDs are sent as quoted text and converted by the server.
            sqlQuery.Append($"'{Message.MessageID.ToString()}', ");
            sqlQuery.Append($"'{Message.FromUserID.ToString()}', ");
            sqlQuery.Append($"'{Message.FromOfficeID.ToString()}', ");
            // Single quotes are doubled so that it's becomes 'it''s'. A null Subject or Content is
            // stored as '' rather than NULL.
            sqlQuery.Append($"'{Message.Subject?.Replace("'", "''")}', ");
            sqlQuery.Append($"'{Message.Content?.Replace("'", "''")}', ");
            // The yyyy-MM-ddTHH:mm:ss form is read the same under any SQL Server date setting.
            // Sub-second detail is dropped.
            sqlQuery.Append($"'{Message.TimeStamp:yyyy-MM-ddTHH:mm:ss}', ");
            // Drops the ", " after the last value.
            sqlQuery.Length -= 2;
            sqlQuery.Append($")");
            //Execute Query
            string strSQLQuery = sqlQuery.ToString();
            ExecuteNonQuery(strSQLQuery);
            return null;
        }
        /// <summary>
        /// Adds multiple Messages
        /// </summary>
        /// <param name="list">List of jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Message</param>
        /// <returns>int Number of records added</returns>
        public int Add(List<jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Message> list)
        {
            //Iterate Values and Add.
            foreach (jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Message Message in list)
            {
                // One INSERT per message, in list order. The first exception stops the loop, and
                // the returned count is list.Count.
                Add(Message);
            }
            //Number of records added
            return list.Count;
        }        
        /// <summary>
        /// Update jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Message in the Message DB using PK
        /// </summary>
        /// <param name="messageID">PK of jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Message to Update.</param>
        /// <param name="fromUserID">PK of jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Message to Update.</param>
        /// <param name="fromOfficeID">PK of jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Message to Update.</param>
        /// <param name="fieldName"> fieldName to Update</param>
        /// <param name="value">Corresponding field Value to Update</param>        
        public void UpdateField(Int32 messageID, Int32 fromUserID, Int32 fromOfficeID, string fieldName, string value)
        {
            // "]" in the field name and "'" in the value are doubled so each stays inside its
            // delimiters. A null value is stored as '' rather than NULL.
            string sqlQuery = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            // All three key parts must match for any row to change.
            sqlQuery += $"[MessageId] = {messageID} AND [FromUserId] = {fromUserID} AND [FromOfficeId] = {fromOfficeID}";
            ExecuteNonQuery(sqlQuery);
        }
        /// <summary>
        /// Overloaded Method to Update jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Message by FieldName Value
        /// </summary>
        /// <param name="messageID">Primary Key</param>
        /// <param name="fromUserID">Primary Key</param>
        /// <param name="fromOfficeID">Primary Key</param>
        /// <param name="change">jalneLin.Filing.CommonLayer.Core.Utility.ChangeRequest with FieldName and Value to Change 
        /// for Specified messageID, fromUserID, fromOfficeID</param>
        public void UpdateField(Int32 messageID, Int32 fromUserID, Int32 fromOfficeID, ChangeRequest change)
        {
            // change must not be null. FieldName and Data pass straight through.
            UpdateField(messageID, fromUserID, fromOfficeID, change.FieldName, change.Data);
        }
        /// <summary>
        /// Update all jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Message in the Message DB using Updated jalneLin.Filing.CommonLayer.Core.Utility.BatchUpdateModel
        /// </summary>
        /// <param name="messageID">Key Value to Update</param>
        /// <param name="fromUserID">Key Value to Update</param>
        /// <param name="fromOfficeID">Key Value to Update</param>
        /// <param name="update">jalneLin.Filing.CommonLayer.Core.Utility.BatchUpdateModel Containing updated Values to Update</param>
        public void Update(Int32 messageID, Int32 fromUserID, Int32 fromOfficeID, BatchUpdateModel<jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Message> update)
        {
            // Each listed field becomes its own UPDATE, sent in the order of FieldUpdates. An
            // empty list sends nothing.
            foreach (string fieldUpdate in update.FieldUpdates)
            {
                UpdateField(messageID, fromUserID, fromOfficeID, fieldUpdate, update.Item.GetValue(fieldUpdate));
            }
        }                
        /// <summary>
        /// Deletes jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Message from the Message DB using PK
        /// </summary>
        /// <param name="messageID">PK  value to Delete jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Message</param>
        /// <param name="fromUserID">PK  value to Delete jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Message</param>
        /// <param name="fromOfficeID">PK  value to Delete jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Message</param>
        public void Delete(Int32 messageID, Int32 fromUserID, Int32 fromOfficeID)
        {
            string sqlQuery = $"DELETE FROM [Message] WHERE ";
            // The row is removed only when all three key parts match.
            sqlQuery += $"[MessageId] = {messageID} AND [FromUserId] = {fromUserID} AND [FromOfficeId] = {fromOfficeID}";
            ExecuteNonQuery(sqlQuery);
        }

    }
}
