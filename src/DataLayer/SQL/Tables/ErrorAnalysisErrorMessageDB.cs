/*
 * Maps the ErrorAnalysisErrorMessage table, keyed by ErrorMessageID alone, to its model through
 * the BaseSQLTable helpers. Reads call GetData and convert each row with ToModel. Add,
 * UpdateField, Update and Delete build SQL text and hand it to ExecuteNonQuery. Message text is
 * embedded in single quotes with each quote doubled. The list and batch methods repeat the
 * single-row calls.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.DataLayer.SQL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using ErrorAnalysisErrorMessageFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.ErrorAnalysisErrorMessage;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class ErrorAnalysisErrorMessageDB : BaseSQLTable
    {
        /// <summary>
        /// GetSize and UpdateField read this constant, but the other queries hardcode the same
        /// name.
        /// </summary>
        public const String TABLE_NAME = "ErrorAnalysisErrorMessage";

        /// <summary>
        /// If a conversion throws, its message goes to the console and the partly filled model is
        /// still returned.
        /// </summary>
        private ErrorAnalysisErrorMessage ToModel(DataRow row)
        {
            var model = new ErrorAnalysisErrorMessage();

            try
            {
                model.ErrorMessageID = Convert.ToInt32(DbValue(row["ErrorMessageID"]));
                model.ErrorMessage = Convert.ToString(row["ErrorMessage"]);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return model;
        }

        /// <summary>
        /// The yield makes this lazy: GetData runs on the first enumeration and runs again on every
        /// later one.
        /// </summary>
        public IEnumerable<ErrorAnalysisErrorMessage> GetPage(int pageSize, int pageNumber)
        {
            var query = "SELECT * FROM [ErrorAnalysisErrorMessage]";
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

        public IEnumerable<ErrorAnalysisErrorMessage> Search(ErrorAnalysisErrorMessageFilter filter)
        {
            return GetPage(0, 0);
        }

        /// <summary>
        /// Returns the first row whose ErrorMessageID equals the argument, or null when there is
        /// none.
        /// </summary>
        public ErrorAnalysisErrorMessage? Get(Int32 errorMessageID)
        {
            var query = "SELECT * FROM [ErrorAnalysisErrorMessage] WHERE ";
            query += $"[ErrorMessageID] = {errorMessageID}";
            var data = GetData(query);
            if (data.Rows.Count == 0)
            {
                return null;
            }
            var row = data.Rows[0];
            return ToModel(row);
        }

        public ErrorAnalysisErrorMessage Add(ErrorAnalysisErrorMessage Erroranalysiserrormessage)
        {
            var query = new StringBuilder("INSERT INTO [ErrorAnalysisErrorMessage] (");
            query.Append("{ErrorMessageID}");
            query.Append("{ErrorMessage}");
            // The braced names become [ErrorMessageID], [ErrorMessage]: each }{ turns into "], [",
            // and the outer braces turn into brackets.
            query.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            query.Append(") VALUES (");
            query.Append($"'{Erroranalysiserrormessage.ErrorMessageID.ToString()}', ");
            // Each ' in the message text is doubled, so it's is stored through the literal
            // 'it''s'.
            query.Append($"'{Erroranalysiserrormessage.ErrorMessage?.Replace("'", "''")}', ");
            // Drops the trailing ", " left by the last value.
            query.Length -= 2;
            query.Append(")");

            var queryString = query.ToString();
            ExecuteNonQuery(queryString);
            return null;
        }

        /// <summary>
        /// Sends one INSERT per item and returns the item count. An exception partway through
        /// leaves the earlier inserts already executed.
        /// </summary>
        public int Add(List<ErrorAnalysisErrorMessage> list)
        {
            foreach (var item in list)
            {
                Add(item);
            }

            return list.Count;
        }

        public void UpdateField(Int32 errorMessageID, String fieldName, String value)
        {
            // The field name is bracketed with any ] doubled, and the value is quoted with any '
            // doubled. Only the row with this ErrorMessageID is targeted.
            var query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            query += $"[ErrorMessageID] = {errorMessageID}";
            ExecuteNonQuery(query);
        }

        public void UpdateField(Int32 errorMessageID, ChangeRequest change)
        {
            UpdateField(errorMessageID, change.FieldName, change.Data);
        }

        public void Update(Int32 errorMessageID, BatchUpdateModel<ErrorAnalysisErrorMessage> update)
        {
            // Runs one UPDATE for each field name, with its value taken from update.Item.GetValue.
            foreach (var fieldName in update.FieldUpdates)
            {
                UpdateField(errorMessageID, fieldName, update.Item.GetValue(fieldName));
            }
        }

        public void Delete(Int32 errorMessageID)
        {
            var query = "DELETE FROM [ErrorAnalysisErrorMessage] WHERE ";
            query += $"[ErrorMessageID] = {errorMessageID}";
            ExecuteNonQuery(query);
        }
    }
}
