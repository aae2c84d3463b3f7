/*
 * Maps rows of the ACKMEFERRORS table to AckMefErrors models and back. Reads go through GetData
 * and ToModel, and writes are complete SQL strings with inlined, quote-doubled values passed to
 * ExecuteNonQuery. A row is identified by four integer ids plus a quoted document id, and Get,
 * UpdateField and Delete build that WHERE clause the same way. Each statement uses a fresh
 * connection, so multi-row inserts and multi-field updates are not grouped.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class AckMefErrorsDB : BaseSQLTable
    {
        public const string TABLE_NAME = "ACKMEFERRORS";

        #region ToModel Function

        /// <summary>
        /// Columns are copied in the order shown, and a conversion failure stops the copy. The
        /// property that failed and every later one keep a new AckMefErrors' values, yet the model
        /// is still returned. NULL text reads as an empty string, NULL integers as 0 and NULL dates
        /// as DateTime.MinValue.
        /// </summary>
        private AckMefErrors ToModel(DataRow row)
        {
            AckMefErrors model = new AckMefErrors();

            try
            {
                model.AckMefErrorsID = Convert.ToInt32(DbValue(row[@"ACKMEFERRORSID"]));
                model.AckMefID = Convert.ToInt32(DbValue(row[@"ACKMEFID"]));
                model.ReturnID = Convert.ToInt32(DbValue(row[@"RETURNID"]));
                model.ErrorID = Convert.ToInt32(DbValue(row[@"ERRORID"]));
                model.DocumentID = Convert.ToString(row[@"DOCUMENTID"]);
                model.XPath = Convert.ToString(row[@"XPATH"]);
                model.ErrorCategory = Convert.ToString(row[@"ERRORCATEGORY"]);
                model.ErrorMessage = Convert.ToString(row[@"ERRORMESSAGE"]);
                model.RuleNumber = Convert.ToString(row[@"RULENUMBER"]);
                model.Severity = Convert.ToString(row[@"SEVERITY"]);
                model.DataValue = Convert.ToString(row[@"DATAVALUE"]);
                model.AddInt = Convert.ToString(row[@"ADDINT"]);
                model.AddDate = Convert.ToDateTime(DbValue(row[@"ADDDTE"]));
                model.UpdateInt = Convert.ToString(row[@"UPDINT"]);
                model.UpdateDate = Convert.ToDateTime(DbValue(row[@"UPDDTE"]));
                model.Comments = Convert.ToString(row[@"COMMENTS"]);
                model.Notes = Convert.ToString(row[@"NOTES"]);

            }
            catch (Exception ex)
            {
                // Something has gone wrong, let's not fail the entire app
                // because of bad data
                Console.WriteLine(ex.Message);
            }

            return model;
        }
        #endregion ToModel Function

        public IEnumerable<AckMefErrors> GetPage(int pageSize, int pageNumber)
        {
            // For now, let's grab the whole table
            var sql = $@"SELECT * FROM [{TABLE_NAME}]";

            // This runs only when the caller begins enumerating GetPage's iterator, and again on
            // each fresh enumeration.
            var dt = GetData(sql);

            foreach (DataRow row in dt.Rows)
            {
                yield return ToModel(row);
            }
        }

        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<AckMefErrors> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.AckMefErrors filter)
        {
            // Return all pages for now.
            return GetPage(0, 0);
        }

        public AckMefErrors Get(int ackMefErrorsID, int ackMefID, int returnID, int errorID, string documentID)
        {
            var sql = $@"SELECT * FROM [{TABLE_NAME}] WHERE ";

            // The four ids are inlined as numbers and the document id is quoted with single quotes
            // doubled, so X'Y becomes 'X''Y'. A null documentID turns into '', which cannot match
            // a NULL column.
            sql += $@"[ACKMEFERRORSID] = {ackMefErrorsID} AND [ACKMEFID] = {ackMefID} AND [RETURNID] = {returnID} AND [ERRORID] = {errorID} AND [DOCUMENTID] = '{documentID?.Replace("'", "''")}'";

            var dt = GetData(sql);

            if (dt.Rows.Count == 0)
                return null;

            var row = dt.Rows[0];
            return (ToModel(row));
        }

        public AckMefErrors Add(AckMefErrors Ackmeferrors)
        {
            // Construct the query
            StringBuilder sb = new StringBuilder
                (@"INSERT INTO [ACKMEFERRORS] (");

            // Covered INSERT INTO [ACKMEFERRORS], what follows are
            // the fields that we want to set
            sb.Append($@"{{ACKMEFERRORSID}}");
            sb.Append($@"{{ACKMEFID}}");
            sb.Append($@"{{RETURNID}}");
            sb.Append($@"{{ERRORID}}");
            sb.Append($@"{{DOCUMENTID}}");
            sb.Append($@"{{XPATH}}");

            sb.Append($@"{{ERRORCATEGORY}}");

            sb.Append($@"{{ERRORMESSAGE}}");

            sb.Append($@"{{RULENUMBER}}");

            sb.Append($@"{{SEVERITY}}");

            sb.Append($@"{{DATAVALUE}}");

            sb.Append($@"{{ADDINT}}");

            sb.Append($@"{{ADDDTE}}");

            sb.Append($@"{{UPDINT}}");

            sb.Append($@"{{UPDDTE}}");

            sb.Append($@"{{COMMENTS}}");

            sb.Append($@"{{NOTES}}");
            // Doubled braces in the interpolated strings produced {NAME} runs. Replacing "}{" with
            // "], [" first, then the lone braces, gives [A], [B]; in the other order the names
            // would meet as "][".
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");


            sb.Append(") VALUES (");


            // The values follow the column list position by position. Integers are quoted and left
            // to the server to convert, and null strings become '' rather than NULL.
            sb.Append($"'{Ackmeferrors.AckMefErrorsID.ToString()}', ");
            sb.Append($"'{Ackmeferrors.AckMefID.ToString()}', ");
            sb.Append($"'{Ackmeferrors.ReturnID.ToString()}', ");
            sb.Append($"'{Ackmeferrors.ErrorID.ToString()}', ");
            sb.Append($"'{Ackmeferrors.DocumentID?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmeferrors.XPath?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmeferrors.ErrorCategory?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmeferrors.ErrorMessage?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmeferrors.RuleNumber?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmeferrors.Severity?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmeferrors.DataValue?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmeferrors.AddInt?.Replace("'", "''")}', ");
            // Written with a literal T between date and time and no fractional seconds, so
            // sub-second precision is lost.
            sb.Append($"'{Ackmeferrors.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Ackmeferrors.UpdateInt?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmeferrors.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Ackmeferrors.Comments?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmeferrors.Notes?.Replace("'", "''")}', ");
            sb.Length -= 2;
            sb.Append(")");
            var sqlStatementA = sb.ToString();
            ExecuteNonQuery(sqlStatementA);

            return null;
        }

        public int Add(List<AckMefErrors> list)
        {
            // One insert per item on separate connections; an exception stops the loop after the
            // rows already written.
            foreach (AckMefErrors item in list)
            {
                Add(item);
            }

            return list.Count;
        }

        public void UpdateField(int ackMefErrorsID, int ackMefID, int returnID, int errorID, string documentID, string fieldName, string value)
        {
            // "]" in the field name is doubled inside the brackets, for example A]B gives [A]]B].
            // The value is always quoted text, so null writes '' and non-text columns rely on the
            // server's conversion.
            var sql = $@"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";

            sql += $@"[ACKMEFERRORSID] = {ackMefErrorsID} AND [ACKMEFID] = {ackMefID} AND [RETURNID] = {returnID} AND [ERRORID] = {errorID} AND [DOCUMENTID] = '{documentID?.Replace("'", "''")}'";

            ExecuteNonQuery(sql);
        }

        public void UpdateField(int ackMefErrorsID, int ackMefID, int returnID, int errorID, string documentID, ChangeRequest change)
        {
            UpdateField(ackMefErrorsID, ackMefID, returnID, errorID, documentID, change.FieldName, change.Data);
        }

        public void Update(int ackMefErrorsID, int ackMefID, int returnID, int errorID, string documentID, BatchUpdateModel<AckMefErrors> update)
        {
            foreach (var fieldUpdate in update.FieldUpdates)
            {
                // A separate UPDATE runs for each field name, using the text update.Item.GetValue
                // returns. A failure leaves the fields before it already updated.
                UpdateField(ackMefErrorsID, ackMefID, returnID, errorID, documentID, fieldUpdate, update.Item.GetValue(fieldUpdate));
            }
        }

        public void Delete(int ackMefErrorsID, int ackMefID, int returnID, int errorID, string documentID)
        {
            var sql = $@"DELETE FROM [ACKMEFERRORS] WHERE ";
            sql += $@"[ACKMEFERRORSID] = {ackMefErrorsID} AND [ACKMEFID] = {ackMefID} AND [RETURNID] = {returnID} AND [ERRORID] = {errorID} AND [DOCUMENTID] = '{documentID?.Replace("'", "''")}'";

            // The affected-row count is not returned, so a missing row and a deleted one cannot be
            // told apart.
            ExecuteNonQuery(sql);
        }
    }
}
