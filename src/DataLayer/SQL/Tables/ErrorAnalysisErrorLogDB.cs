/*
 * Maps rows of the ErrorAnalysisErrorLog table to and from its model using the BaseSQLTable
 * helpers. Reads call GetData and turn each row into a model through ToModel. Writes build SQL
 * text and pass it to ExecuteNonQuery. A row is picked out by five columns together (ErrorLogID,
 * ReturnID, LocationID, ErrorTypeID, ErrorMessageID), so Get, UpdateField, Update and Delete all
 * take that full set. Text goes into the SQL as single-quoted literals with any embedded quote
 * doubled. The list and batch methods repeat the single-row calls.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.DataLayer.SQL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using ErrorAnalysisErrorLogFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.ErrorAnalysisErrorLog;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class ErrorAnalysisErrorLogDB : BaseSQLTable
    {
        /// <summary>
        /// Only GetSize and UpdateField use this constant; the other queries spell the table name
        /// out, so renaming the table means editing those strings too.
        /// </summary>
        public const String TABLE_NAME = "ErrorAnalysisErrorLog";

        /// <summary>
        /// Copies one row into a new model, one field at a time in the order shown. If a conversion
        /// throws, its message is written to the console and the model comes back with the fields
        /// set so far, while later fields keep their defaults.
        /// </summary>
        private ErrorAnalysisErrorLog ToModel(DataRow row)
        {
            var model = new ErrorAnalysisErrorLog();

            try
            {
                model.ErrorLogID = Convert.ToInt32(DbValue(row["ErrorLogID"]));
                model.ReturnID = Convert.ToString(row["ReturnID"]);
                model.LocationID = Convert.ToInt32(DbValue(row["LocationID"]));
                model.ErrorTypeID = Convert.ToInt32(DbValue(row["ErrorTypeID"]));
                model.ErrorMessageID = Convert.ToInt32(DbValue(row["ErrorMessageID"]));
                model.TimeStamp = Convert.ToDateTime(DbValue(row["TimeStamp"]));
                model.IsActive = Convert.ToBoolean(DbValue(row["IsActive"]));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return model;
        }

        /// <summary>
        /// Because this method uses yield, GetData runs on the first enumeration rather than at the
        /// call, and every new enumeration runs the query again.
        /// </summary>
        public IEnumerable<ErrorAnalysisErrorLog> GetPage(int pageSize, int pageNumber)
        {
            var query = "SELECT * FROM [ErrorAnalysisErrorLog]";
            var data = GetData(query);
            foreach (DataRow row in data.Rows)
            {
                yield return ToModel(row);
            }
        }

        public Int64 GetSize()
        {
            // Passes TABLE_NAME to the base GetCount.
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<ErrorAnalysisErrorLog> Search(ErrorAnalysisErrorLogFilter filter)
        {
            return GetPage(0, 0);
        }

        /// <summary>
        /// Matches all five key columns and returns the first row found, or null when none match.
        /// Numbers go into the SQL unquoted, while ReturnID is quoted with each ' doubled, so ab'c
        /// becomes 'ab''c'.
        /// </summary>
        public ErrorAnalysisErrorLog? Get(Int32 errorLogID, String returnID, Int32 locationID, Int32 errorTypeID, Int32 errorMessageID)
        {
            var query = "SELECT * FROM [ErrorAnalysisErrorLog] WHERE ";
            query += $"[ErrorLogID] = {errorLogID} AND [ReturnID] = '{returnID?.Replace("'", "''")}' AND [LocationID] = {locationID} AND [ErrorTypeID] = {errorTypeID} AND [ErrorMessageID] = {errorMessageID}";
            var data = GetData(query);
            if (data.Rows.Count == 0)
            {
                return null;
            }
            var row = data.Rows[0];
            return ToModel(row);
        }

        public ErrorAnalysisErrorLog Add(ErrorAnalysisErrorLog Erroranalysiserrorlog)
        {
            // The column list is written as braced names and turned into bracketed,
            // comma-separated identifiers in a single pass of Replace calls.
            var query = new StringBuilder("INSERT INTO [ErrorAnalysisErrorLog] (");
            query.Append("{ErrorLogID}");
            query.Append("{ReturnID}");
            query.Append("{LocationID}");
            query.Append("{ErrorTypeID}");
            query.Append("{ErrorMessageID}");
            query.Append("{TimeStamp}");
            query.Append("{IsActive}");
            // For example, {ErrorLogID}{ReturnID} first becomes {ErrorLogID], [ReturnID}, and the
            // brace swaps then give [ErrorLogID], [ReturnID]. The INSERT prefix holds no braces,
            // so these replacements leave it alone.
            query.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            query.Append(") VALUES (");
            // Every value, numbers included, is sent as a quoted literal followed by ", ", in the
            // same order as the column list above.
            query.Append($"'{Erroranalysiserrorlog.ErrorLogID.ToString()}', ");
            query.Append($"'{Erroranalysiserrorlog.ReturnID?.Replace("'", "''")}', ");
            query.Append($"'{Erroranalysiserrorlog.LocationID.ToString()}', ");
            query.Append($"'{Erroranalysiserrorlog.ErrorTypeID.ToString()}', ");
            query.Append($"'{Erroranalysiserrorlog.ErrorMessageID.ToString()}', ");
            // The format writes whole seconds with a literal T, so fractions of a second and any
            // offset are not included.
            query.Append($"'{Erroranalysiserrorlog.TimeStamp:yyyy-MM-ddTHH:mm:ss}', ");
            query.Append($"'{Erroranalysiserrorlog.IsActive.ToString()}', ");
            // Cuts the ", " left after the last value so the closing parenthesis follows it
            // directly.
            query.Length -= 2;
            query.Append(")");

            var queryString = query.ToString();
            ExecuteNonQuery(queryString);
            return null;
        }

        /// <summary>
        /// Inserts one row per item in list order and returns list.Count, the number of items
        /// passed in. If one Add call throws, the loop stops, and the statements for earlier items
        /// have already been executed.
        /// </summary>
        public int Add(List<ErrorAnalysisErrorLog> list)
        {
            foreach (var item in list)
            {
                Add(item);
            }

            return list.Count;
        }

        public void UpdateField(Int32 errorLogID, String returnID, Int32 locationID, Int32 errorTypeID, Int32 errorMessageID, String fieldName, String value)
        {
            // The column name goes inside brackets with any ] doubled, so a]b becomes [a]]b]. The
            // value is always written as a quoted string, whatever the column's type.
            var query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            query += $"[ErrorLogID] = {errorLogID} AND [ReturnID] = '{returnID?.Replace("'", "''")}' AND [LocationID] = {locationID} AND [ErrorTypeID] = {errorTypeID} AND [ErrorMessageID] = {errorMessageID}";
            ExecuteNonQuery(query);
        }

        public void UpdateField(Int32 errorLogID, String returnID, Int32 locationID, Int32 errorTypeID, Int32 errorMessageID, ChangeRequest change)
        {
            UpdateField(errorLogID, returnID, locationID, errorTypeID, errorMessageID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Issues one UPDATE per name in FieldUpdates and takes each value from
        /// update.Item.GetValue, so three names mean three separate statements.
        /// </summary>
        public void Update(Int32 errorLogID, String returnID, Int32 locationID, Int32 errorTypeID, Int32 errorMessageID, BatchUpdateModel<ErrorAnalysisErrorLog> update)
        {
            foreach (var fieldName in update.FieldUpdates)
            {
                UpdateField(errorLogID, returnID, locationID, errorTypeID, errorMessageID, fieldName, update.Item.GetValue(fieldName));
            }
        }

        /// <summary>
        /// Removes the rows that match all five key columns.
        /// </summary>
        public void Delete(Int32 errorLogID, String returnID, Int32 locationID, Int32 errorTypeID, Int32 errorMessageID)
        {
            var query = "DELETE FROM [ErrorAnalysisErrorLog] WHERE ";
            query += $"[ErrorLogID] = {errorLogID} AND [ReturnID] = '{returnID?.Replace("'", "''")}' AND [LocationID] = {locationID} AND [ErrorTypeID] = {errorTypeID} AND [ErrorMessageID] = {errorMessageID}";
            ExecuteNonQuery(query);
        }
    }
}
