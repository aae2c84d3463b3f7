/*
 * Reads and writes FEDERAL_FORMS rows as FederalForms models, using text T-SQL run by
 * BaseSQLTable's GetData, GetCount and ExecuteNonQuery. A row is identified by the pair
 * FEDERAL_FORMSID and RETURN_TYPE_ID. Get, UpdateField, Update and Delete all take both values and
 * match on both with AND. ToModel is the only path from a DataRow to a model, and Add builds an
 * INSERT whose column list and value list run in the same order. Update and Add(list) repeat the
 * single-row operations once per field or item.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class FederalFormsDB : BaseSQLTable
    {
        public const string TABLE_NAME = "FEDERAL_FORMS";

        /// <summary>
        /// Conversion stops at the first column that fails. That column and all later ones keep
        /// their default values, the exception message is written to the console, and the model is
        /// returned anyway. The five date columns besides ADDDTE and UPDDTE also pass through
        /// DbValue before Convert.ToDateTime.
        /// </summary>
        private FederalForms ToModel(System.Data.DataRow row)
        {
            FederalForms model = new();
            try
            {
                model.FederalFormsID = Convert.ToInt32(DbValue(row["FEDERAL_FORMSID"]));
                model.ReturnTypeID = Convert.ToInt32(DbValue(row["RETURN_TYPE_ID"]));
                model.FormName = Convert.ToString(row["FORM_NAME"]);
                model.FormStatus = Convert.ToString(row["FORM_STATUS"]);
                model.ContactPhone = Convert.ToString(row["CONTACT_PHONE"]);
                model.ContactName = Convert.ToString(row["CONTACT_NAME"]);
                model.ContactEmailAddress = Convert.ToString(row["CONTACT_EMAIL_ADDRESS"]);
                model.SoftwareId = Convert.ToString(row["SOFTWARE_ID"]);
                model.AtsApprovalDate = Convert.ToDateTime(DbValue(row["ATS_APPROVAL_DATE"]));
                model.RegistrationBeginDate = Convert.ToDateTime(DbValue(row["REGISTRATION_BEGIN_DATE"]));
                model.RegistrationEndDate = Convert.ToDateTime(DbValue(row["REGISTRATION_END_DATE"]));
                model.TestingDeadlineDate = Convert.ToDateTime(DbValue(row["TESTING_DEADLINE_DATE"]));
                model.TestingInitialSubmissionDate = Convert.ToDateTime(DbValue(row["TESTING_INITIAL_SUBMISSION_DATE"]));
                model.Country = Convert.ToString(row["COUNTRY"]);
                model.AddInt = Convert.ToString(row["ADDINT"]);
                model.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                model.UpdateInt = Convert.ToString(row["UPDINT"]);
                model.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                model.Comments = Convert.ToString(row["COMMENTS"]);
                model.Notes = Convert.ToString(row["NOTES"]);
                model.ALLOW_RESUBMIT = Convert.ToString(row["ALLOW_RESUBMIT"]);
            }
            catch (Exception x)
            {
                Console.WriteLine(x.Message);
            }
            return model;
        }

        /// <summary>
        /// Deferred: nothing is queried until the result is enumerated, and each enumeration reads
        /// the full table again.
        /// </summary>
        public IEnumerable<FederalForms> GetPage(int pageSize, int pageNumber)
        {
            string SQL = "SELECT * FROM [FEDERAL_FORMS]";
            var data = GetData(SQL);
            foreach (System.Data.DataRow dr in data.Rows)
            {
                yield return ToModel(dr);
            }
        }

        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<FederalForms> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.FederalForms filter)
        {
            return GetPage(0, 0);
        }

        /// <summary>
        /// Both keys must match, so a form ID paired with a different return type gives null. When
        /// more than one row matches, only the first row is returned.
        /// </summary>
        public FederalForms Get(int federalFormsID, int returnTypeID)
        {
            string SQL = @"SELECT * FROM [FEDERAL_FORMS] WHERE ";
            SQL += $"[FEDERAL_FORMSID] = {federalFormsID} AND [RETURN_TYPE_ID] = {returnTypeID}";
            var data = GetData(SQL);
            if (data.Rows.Count == 0) return null;
            var row = data.Rows[0];

            return ToModel(row);
        }

        public FederalForms Add(FederalForms Federalforms)
        {
            StringBuilder SQL = new StringBuilder("INSERT INTO [FEDERAL_FORMS] (");
            // Each name is appended as a {NAME} token. This sequence and the VALUES sequence below
            // must stay aligned because SQL pairs them by position, so a new column needs an entry
            // in both.
            SQL.Append("{FEDERAL_FORMSID}");
            SQL.Append("{RETURN_TYPE_ID}");
            SQL.Append("{FORM_NAME}");
            SQL.Append("{FORM_STATUS}");
            SQL.Append("{CONTACT_PHONE}");
            SQL.Append("{CONTACT_NAME}");
            SQL.Append("{CONTACT_EMAIL_ADDRESS}");
            SQL.Append("{SOFTWARE_ID}");
            SQL.Append("{ATS_APPROVAL_DATE}");
            SQL.Append("{REGISTRATION_BEGIN_DATE}");
            SQL.Append("{REGISTRATION_END_DATE}");
            SQL.Append("{TESTING_DEADLINE_DATE}");
            SQL.Append("{TESTING_INITIAL_SUBMISSION_DATE}");
            SQL.Append("{COUNTRY}");
            SQL.Append("{ADDINT}");
            SQL.Append("{ADDDTE}");
            SQL.Append("{UPDINT}");
            SQL.Append("{UPDDTE}");
            SQL.Append("{COMMENTS}");
            SQL.Append("{NOTES}");
            SQL.Append("{ALLOW_RESUBMIT}");
            // Converts the tokens to bracketed names, so "{FORM_NAME}{FORM_STATUS}" becomes
            // "[FORM_NAME], [FORM_STATUS]".
            SQL.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            SQL.Append(") VALUES (");
            // The integer keys are written as quoted text such as '7', and the server is left to
            // convert them to the column type.
            SQL.Append($"'{Federalforms.FederalFormsID.ToString()}', ");
            SQL.Append($"'{Federalforms.ReturnTypeID.ToString()}', ");
            // ?.Replace on a null property gives null, which interpolates as nothing, so null
            // strings are stored as ''.
            SQL.Append($"'{Federalforms.FormName?.Replace("'", "''")}', ");
            SQL.Append($"'{Federalforms.FormStatus?.Replace("'", "''")}', ");
            SQL.Append($"'{Federalforms.ContactPhone?.Replace("'", "''")}', ");
            SQL.Append($"'{Federalforms.ContactName?.Replace("'", "''")}', ");
            SQL.Append($"'{Federalforms.ContactEmailAddress?.Replace("'", "''")}', ");
            SQL.Append($"'{Federalforms.SoftwareId?.Replace("'", "''")}', ");
            // Each date is written with the fixed pattern and loses its fractional seconds.
            SQL.Append($"'{Federalforms.AtsApprovalDate:yyyy-MM-ddTHH:mm:ss}', ");
            SQL.Append($"'{Federalforms.RegistrationBeginDate:yyyy-MM-ddTHH:mm:ss}', ");
            SQL.Append($"'{Federalforms.RegistrationEndDate:yyyy-MM-ddTHH:mm:ss}', ");
            SQL.Append($"'{Federalforms.TestingDeadlineDate:yyyy-MM-ddTHH:mm:ss}', ");
            SQL.Append($"'{Federalforms.TestingInitialSubmissionDate:yyyy-MM-ddTHH:mm:ss}', ");
            SQL.Append($"'{Federalforms.Country?.Replace("'", "''")}', ");
            SQL.Append($"'{Federalforms.AddInt?.Replace("'", "''")}', ");
            SQL.Append($"'{Federalforms.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            SQL.Append($"'{Federalforms.UpdateInt?.Replace("'", "''")}', ");
            SQL.Append($"'{Federalforms.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            SQL.Append($"'{Federalforms.Comments?.Replace("'", "''")}', ");
            SQL.Append($"'{Federalforms.Notes?.Replace("'", "''")}', ");
            SQL.Append($"'{Federalforms.ALLOW_RESUBMIT?.Replace("'", "''")}', ");
            // Removes the trailing ", " after the ALLOW_RESUBMIT value before the closing
            // parenthesis.
            SQL.Length -= 2;
            SQL.Append(")");
            string sqlQuery = SQL.ToString();
            ExecuteNonQuery(sqlQuery);
            return null;
        }

        /// <summary>
        /// Returns list.Count for every list. An exception from any item ends the loop, and the
        /// rows for earlier items are already written.
        /// </summary>
        public int Add(List<FederalForms> list)
        {
            foreach (var l in list)
            {
                Add(l);
            }
            return list.Count;
        }

        public void UpdateField(int federalFormsID, int returnTypeID, string fieldName, string value)
        {
            // Any ] in the field name is doubled inside its brackets, and any single quote in the
            // value is doubled. The value is always sent as a string literal, with null becoming
            // ''.
            string SQL = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            SQL += $"[FEDERAL_FORMSID] = {federalFormsID} AND [RETURN_TYPE_ID] = {returnTypeID}";
            ExecuteNonQuery(SQL);
        }

        public void UpdateField(int federalFormsID, int returnTypeID, ChangeRequest change)
        {
            UpdateField(federalFormsID, returnTypeID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Runs one UPDATE statement per entry in FieldUpdates, so n fields mean n separate
        /// statements against the same key pair.
        /// </summary>
        public void Update(int federalFormsID, int returnTypeID, BatchUpdateModel<FederalForms> update)
        {
            foreach (string field in update.FieldUpdates)
            {
                UpdateField(federalFormsID, returnTypeID, field, update.Item.GetValue(field));
            }
        }

        /// <summary>
        /// Removes every row that carries this key pair.
        /// </summary>
        public void Delete(int federalFormsID, int returnTypeID)
        {
            string SQL = @"DELETE FROM [FEDERAL_FORMS] WHERE ";
            SQL += $"[FEDERAL_FORMSID] = {federalFormsID} AND [RETURN_TYPE_ID] = {returnTypeID}";
            ExecuteNonQuery(SQL);
        }
    }
}
