/*
 * Maps the ErrorAnalysisErrorType table, keyed by ErrorTypeID, to its model using the BaseSQLTable
 * helpers. GetPage, Search and Get go through GetData and ToModel. Add, UpdateField, Update and
 * Delete compose SQL strings for ExecuteNonQuery. Text is quoted with each embedded ' doubled. The
 * list and batch methods loop over the single-row calls.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.DataLayer.SQL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using ErrorAnalysisErrorTypeFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.ErrorAnalysisErrorType;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class ErrorAnalysisErrorTypeDB : BaseSQLTable
    {
        /// <summary>
        /// Read by GetSize and UpdateField only; the other statements contain the table name as
        /// literal text.
        /// </summary>
        public const String TABLE_NAME = "ErrorAnalysisErrorType";

        /// <summary>
        /// A failed conversion is caught and printed to the console, and the model is returned with
        /// whatever fields were assigned before the failure.
        /// </summary>
        private ErrorAnalysisErrorType ToModel(DataRow row)
        {
            var model = new ErrorAnalysisErrorType();

            try
            {
                model.ErrorTypeID = Convert.ToInt32(DbValue(row["ErrorTypeID"]));
                model.ErrorType = Convert.ToString(row["ErrorType"]);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return model;
        }

        /// <summary>
        /// The query is deferred by yield until enumeration starts, and each fresh enumeration
        /// calls GetData again.
        /// </summary>
        public IEnumerable<ErrorAnalysisErrorType> GetPage(int pageSize, int pageNumber)
        {
            var query = "SELECT * FROM [ErrorAnalysisErrorType]";
            var data = GetData(query);
            foreach (DataRow row in data.Rows)
            {
                yield return ToModel(row);
            }
        }

        public Int64 GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<ErrorAnalysisErrorType> Search(ErrorAnalysisErrorTypeFilter filter)
        {
            return GetPage(0, 0);
        }

        /// <summary>
        /// Yields the first matching row, or null when no row has that ErrorTypeID.
        /// </summary>
        public ErrorAnalysisErrorType? Get(Int32 errorTypeID)
        {
            var query = "SELECT * FROM [ErrorAnalysisErrorType] WHERE ";
            query += $"[ErrorTypeID] = {errorTypeID}";
            var data = GetData(query);
            if (data.Rows.Count == 0)
            {
                return null;
            }
            var row = data.Rows[0];
            return ToModel(row);
        }

        public ErrorAnalysisErrorType Add(ErrorAnalysisErrorType Erroranalysiserrortype)
        {
            var query = new StringBuilder("INSERT INTO [ErrorAnalysisErrorType] (");
            query.Append("{ErrorTypeID}");
            query.Append("{ErrorType}");
            // Turns {ErrorTypeID}{ErrorType} into [ErrorTypeID], [ErrorType] by replacing }{ with
            // "], [" and then the remaining braces with brackets.
            query.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            query.Append(") VALUES (");
            query.Append($"'{Erroranalysiserrortype.ErrorTypeID.ToString()}', ");
            // Single quotes in ErrorType are doubled, so a'b is sent as 'a''b'.
            query.Append($"'{Erroranalysiserrortype.ErrorType?.Replace("'", "''")}', ");
            // Removes the comma and space that follow the last value.
            query.Length -= 2;
            query.Append(")");

            var queryString = query.ToString();
            ExecuteNonQuery(queryString);
            return null;
        }

        /// <summary>
        /// Calls Add for each item in order and returns list.Count. If one call throws, the rows
        /// already sent stay inserted.
        /// </summary>
        public int Add(List<ErrorAnalysisErrorType> list)
        {
            foreach (var item in list)
            {
                Add(item);
            }

            return list.Count;
        }

        public void UpdateField(Int32 errorTypeID, String fieldName, String value)
        {
            // Writes value as a quoted string into the bracketed column named by fieldName,
            // doubling any ] in the name and any ' in the value.
            var query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            query += $"[ErrorTypeID] = {errorTypeID}";
            ExecuteNonQuery(query);
        }

        public void UpdateField(Int32 errorTypeID, ChangeRequest change)
        {
            UpdateField(errorTypeID, change.FieldName, change.Data);
        }

        public void Update(Int32 errorTypeID, BatchUpdateModel<ErrorAnalysisErrorType> update)
        {
            // Issues one UPDATE per listed field, so n field names cost n round trips through
            // ExecuteNonQuery.
            foreach (var fieldName in update.FieldUpdates)
            {
                UpdateField(errorTypeID, fieldName, update.Item.GetValue(fieldName));
            }
        }

        public void Delete(Int32 errorTypeID)
        {
            var query = "DELETE FROM [ErrorAnalysisErrorType] WHERE ";
            query += $"[ErrorTypeID] = {errorTypeID}";
            ExecuteNonQuery(query);
        }
    }
}
