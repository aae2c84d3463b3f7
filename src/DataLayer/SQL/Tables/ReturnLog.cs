/*
 * Reads and writes ReturnLog rows. In Get, UpdateField, Update and Delete a row is identified by
 * the four columns ReturnLogId, ReturnId, ClientId and ReturnTypeId, joined with AND. GetPage maps
 * each fetched DataRow through ToModel, and Get maps the first match. Writes are SQL strings
 * assembled here and handed to the base class's ExecuteNonQuery. Add writes all eight columns
 * including ReturnLogId, so the model passed in carries that value, and the list, ChangeRequest
 * and BatchUpdateModel overloads only forward to the single-row or single-field method.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using ReturnLogFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.ReturnLog;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>Provides a data table object for ReturnLog data.</summary>
    public class ReturnLogDB : BaseSQLTable
    {
        /// <summary>Table name</summary>
        public const string TABLE_NAME = "ReturnLog";

        private ReturnLog ToModel(DataRow row)
        {
            ReturnLog model = new ReturnLog();

            try
            {
                // A column name the row lacks, or a value that will not convert, throws here or
                // below. The catch prints the message and returns the model with the remaining
                // properties at their initial values.
                model.ReturnLogID = Convert.ToInt32(DbValue(row["ReturnLogId"]));
                model.ReturnID = Convert.ToInt32(DbValue(row["ReturnId"]));
                model.ClientID = Convert.ToInt32(DbValue(row["ClientId"]));
                model.ReturnTypeID = Convert.ToInt32(DbValue(row["ReturnTypeId"]));
                // SSN is read as a 32-bit integer, so the stored value must fit Int32, which is at
                // most 2,147,483,647. A larger value throws into the catch.
                model.SSN = Convert.ToInt32(DbValue(row["SSN"]));
                model.LogType = Convert.ToString(row["LogType"])!;
                model.TransmissionStatus = Convert.ToInt32(DbValue(row["TransmissionStatus"]));
                model.TimeStamp = Convert.ToDateTime(DbValue(row["TimeStamp"]));
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return model;
        }

        /// <summary>
        /// Because this is an iterator, nothing runs at call time. GetData executes when
        /// enumeration starts, and again on each fresh enumeration of the returned sequence.
        /// </summary>
        public IEnumerable<ReturnLog> GetPage(int pageSize, int pageNumber)
        {
            string sql = $"SELECT * FROM [ReturnLog]";

            DataTable result = GetData(sql);

            foreach(DataRow row in result.Rows)
            {
                yield return ToModel(row);
            }
        }

        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<ReturnLog> Search(ReturnLogFilter filter)
        {
            return GetPage(0, 0);
        }

        public ReturnLog? Get(int returnLogID, int returnID, int clientID, int returnTypeID)
        {
            string sql = $"SELECT * FROM [ReturnLog] WHERE ";

            // All four values must match. A row that differs in any one of them, such as the same
            // ReturnLogId under another ClientId, is not found. If nothing matches, null is
            // returned.
            sql += $"[ReturnLogId] = {returnLogID} AND [ReturnId] = {returnID} AND [ClientId] = {clientID} AND [ReturnTypeId] = {returnTypeID}";

            DataTable dt = GetData(sql);
            if (dt.Rows.Count == 0)
                return null;

            DataRow row = dt.Rows[0];

            return ToModel(row);
        }

        public ReturnLog? Add(ReturnLog Returnlog)
        {
            StringBuilder builder = new StringBuilder("INSERT INTO [ReturnLog] (");
            builder.Append("{ReturnLogId}");
            builder.Append("{ReturnId}");
            builder.Append("{ClientId}");
            builder.Append("{ReturnTypeId}");
            builder.Append("{SSN}");
            builder.Append("{LogType}");
            builder.Append("{TransmissionStatus}");
            builder.Append("{TimeStamp}");
            // The eight names here must stay in the same order as the eight values appended after
            // VALUES. Values are matched to columns only by position.
            builder.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            builder.Append(") VALUES (");
            // Integer properties are wrapped in quotes too, so every value in the list is a string
            // literal.
            builder.Append($"'{Returnlog.ReturnLogID.ToString()}', ");
            builder.Append($"'{Returnlog.ReturnID.ToString()}', ");
            builder.Append($"'{Returnlog.ClientID.ToString()}', ");
            builder.Append($"'{Returnlog.ReturnTypeID.ToString()}', ");
            builder.Append($"'{Returnlog.SSN.ToString()}', ");
            builder.Append($"'{Returnlog.LogType?.Replace("'", "''")}', ");
            builder.Append($"'{Returnlog.TransmissionStatus.ToString()}', ");
            builder.Append($"'{Returnlog.TimeStamp:yyyy-MM-ddTHH:mm:ss}', ");
            // Removes the trailing comma and space left by the last value.
            builder.Length -= 2;
            builder.Append(")");

            string sql = builder.ToString();
            ExecuteNonQuery(sql);
            return null;
        }

        /// <summary>
        /// Returns list.Count, the number of items passed in. An empty list issues no statements
        /// and returns 0.
        /// </summary>
        public int Add(List<ReturnLog> list)
        {
            foreach (ReturnLog item in list)
                Add(item);
            return list.Count;
        }

        public void UpdateField(int returnLogID, int returnID, int clientID, int returnTypeID, string fieldName, string value)
        {
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[ReturnLogId] = {returnLogID} AND [ReturnId] = {returnID} AND [ClientId] = {clientID} AND [ReturnTypeId] = {returnTypeID}";
            ExecuteNonQuery(sql);
        }

        public void UpdateField(int returnLogID, int returnID, int clientID, int returnTypeID, ChangeRequest change)
        {
            UpdateField(returnLogID, returnID, clientID, returnTypeID, change.FieldName, change.Data);
        }

        public void Update(int returnLogID, int returnID, int clientID, int returnTypeID, BatchUpdateModel<ReturnLog> update)
        {
            foreach (string field in update.FieldUpdates)
            {
                // Each name in FieldUpdates becomes its own UPDATE with the same four-part key.
                UpdateField(returnLogID, returnID, clientID, returnTypeID, field, update.Item.GetValue(field));
            }
        }

        public void Delete(int returnLogID, int returnID, int clientID, int returnTypeID)
        {
            string sql = $"DELETE FROM [ReturnLog] WHERE ";
            sql += $"[ReturnLogId] = {returnLogID} AND [ReturnId] = {returnID} AND [ClientId] = {clientID} AND [ReturnTypeId] = {returnTypeID}";
            ExecuteNonQuery(sql);
        }
    }

}
