/*
 * Maps rows of the ACKMEFALERTS table to AckMefAlerts models and back through the base class
 * helpers. Reads run a SELECT through GetData and turn each DataRow into a model with ToModel.
 * Writes build complete SQL text with the values inlined and hand it to ExecuteNonQuery. Get,
 * UpdateField and Delete address a row by the same WHERE clause of four integer ids and a quoted
 * document id. Every statement runs on a fresh connection, so a list insert or a multi-field
 * update is a series of independent statements.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class AckMefAlertsDB : BaseSQLTable
    {
        public const string TABLE_NAME = "ACKMEFALERTS";

        #region ToModel Function

        /// <summary>
        /// Properties are filled in the order listed. If a conversion throws, that property and
        /// every later one keep the values of a new AckMefAlerts, and the partly filled model is
        /// still returned. A NULL text column becomes an empty string, a NULL integer 0 and a NULL
        /// date DateTime.MinValue.
        /// </summary>
        private AckMefAlerts ToModel(DataRow row)
        {
            AckMefAlerts model = new AckMefAlerts();

            try
            {
                model.AckMefAlertsID = Convert.ToInt32(DbValue(row[@"ACKMEFALERTSID"]));
                model.AckMefID = Convert.ToInt32(DbValue(row[@"ACKMEFID"]));
                model.ReturnID = Convert.ToInt32(DbValue(row[@"RETURNID"]));
                model.AlertID = Convert.ToInt32(DbValue(row[@"ALERTID"]));
                model.DocumentID = Convert.ToString(row[@"DOCUMENTID"]);
                model.XPath = Convert.ToString(row[@"XPATH"]);
                model.AlertCategory = Convert.ToString(row[@"ALERTCATEGORY"]);
                model.AlertMessage = Convert.ToString(row[@"ALERTMESSAGE"]);
                model.RuleNumber = Convert.ToString(row[@"RULENUMBER"]);
                model.Severity = Convert.ToString(row[@"SEVERITY"]);
                model.DataValue = Convert.ToString(row[@"DATAVALUE"]);
                model.AckType = Convert.ToString(row[@"ACKTYPE"]);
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

        public IEnumerable<AckMefAlerts> GetPage(int pageSize, int pageNumber)
        {
            // For now, let's grab the whole table
            var sql = $@"SELECT * FROM [{TABLE_NAME}]";

            // GetPage is an iterator, so this query runs only once enumeration starts. It runs
            // again on every new enumeration, including enumeration of the sequence Search
            // returns.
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

        public IEnumerable<AckMefAlerts> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.AckMefAlerts filter)
        {
            // Return all pages for now.
            return GetPage(0, 0);
        }

        public AckMefAlerts Get(int ackMefAlertsID, int ackMefID, int returnID, int alertID, string documentID)
        {
            var sql = $@"SELECT * FROM [{TABLE_NAME}] WHERE ";

            // Integer ids go in as plain numbers, and the document id is quoted with its single
            // quotes doubled, so A'1 becomes 'A''1'. A null documentID prints as '', which never
            // matches a NULL column.
            sql += $@"[ACKMEFALERTSID] = {ackMefAlertsID} AND [ACKMEFID] = {ackMefID} AND [RETURNID] = {returnID} AND [ALERTID] = {alertID} AND [DOCUMENTID] = '{documentID?.Replace("'", "''")}'";

            var dt = GetData(sql);

            if (dt.Rows.Count == 0)
                return null;

            // With several matching rows the first one is taken, and since the query has no ORDER
            // BY, which row that is is not fixed.
            var row = dt.Rows[0];
            return (ToModel(row));
        }

        public AckMefAlerts Add(AckMefAlerts Ackmefalerts)
        {
            // Construct the query
            StringBuilder sb = new StringBuilder
                (@"INSERT INTO [ACKMEFALERTS] (");

            // Covered INSERT INTO [ACKMEFALERTS], what follows are
            // the fields that we want to set
            sb.Append($@"{{ACKMEFALERTSID}}");
            sb.Append($@"{{ACKMEFID}}");
            sb.Append($@"{{RETURNID}}");
            sb.Append($@"{{ALERTID}}");
            sb.Append($@"{{DOCUMENTID}}");
            sb.Append($@"{{XPATH}}");

            sb.Append($@"{{ALERTCATEGORY}}");

            sb.Append($@"{{ALERTMESSAGE}}");

            sb.Append($@"{{RULENUMBER}}");

            sb.Append($@"{{SEVERITY}}");

            sb.Append($@"{{DATAVALUE}}");

            sb.Append($@"{{ACKTYPE}}");

            sb.Append($@"{{ADDINT}}");

            sb.Append($@"{{ADDDTE}}");

            sb.Append($@"{{UPDINT}}");

            sb.Append($@"{{UPDDTE}}");

            sb.Append($@"{{COMMENTS}}");

            sb.Append($@"{{NOTES}}");
            // Each name was written as {NAME}, the doubled braces being escapes in the
            // interpolated string. Replacing "}{" before the lone braces puts commas between
            // names: {A}{B} becomes {A], [B} and then [A], [B].
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");


            sb.Append(") VALUES (");


            // Values must follow the column order above, since INSERT pairs them by position.
            // Numbers are quoted too, leaving the server to convert the text, and a null string
            // property is written as '' rather than NULL.
            sb.Append($"'{Ackmefalerts.AckMefAlertsID.ToString()}', ");
            sb.Append($"'{Ackmefalerts.AckMefID.ToString()}', ");
            sb.Append($"'{Ackmefalerts.ReturnID.ToString()}', ");
            sb.Append($"'{Ackmefalerts.AlertID.ToString()}', ");
            sb.Append($"'{Ackmefalerts.DocumentID?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmefalerts.XPath?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmefalerts.AlertCategory?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmefalerts.AlertMessage?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmefalerts.RuleNumber?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmefalerts.Severity?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmefalerts.DataValue?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmefalerts.AckType?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmefalerts.AddInt?.Replace("'", "''")}', ");
            // The format puts a literal T between date and time and stops at seconds, so any
            // fraction of a second is lost on insert.
            sb.Append($"'{Ackmefalerts.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Ackmefalerts.UpdateInt?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmefalerts.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Ackmefalerts.Comments?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmefalerts.Notes?.Replace("'", "''")}', ");
            sb.Length -= 2;
            sb.Append(")");
            var sqlStatementA = sb.ToString();
            ExecuteNonQuery(sqlStatementA);

            return null;
        }

        public int Add(List<AckMefAlerts> list)
        {
            // Each insert opens its own connection. If one throws, the loop stops and the rows
            // already inserted remain.
            foreach (AckMefAlerts item in list)
            {
                Add(item);
            }

            return list.Count;
        }

        public void UpdateField(int ackMefAlertsID, int ackMefID, int returnID, int alertID, string documentID, string fieldName, string value)
        {
            // The column name is bracketed with any "]" doubled, so A]B becomes [A]]B]. The value
            // is always written as quoted text, so null becomes '' and numeric or date columns
            // rely on the server's conversion.
            var sql = $@"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";

            sql += $@"[ACKMEFALERTSID] = {ackMefAlertsID} AND [ACKMEFID] = {ackMefID} AND [RETURNID] = {returnID} AND [ALERTID] = {alertID} AND [DOCUMENTID] = '{documentID?.Replace("'", "''")}'";

            ExecuteNonQuery(sql);
        }

        public void UpdateField(int ackMefAlertsID, int ackMefID, int returnID, int alertID, string documentID, ChangeRequest change)
        {
            UpdateField(ackMefAlertsID, ackMefID, returnID, alertID, documentID, change.FieldName, change.Data);
        }

        public void Update(int ackMefAlertsID, int ackMefID, int returnID, int alertID, string documentID, BatchUpdateModel<AckMefAlerts> update)
        {
            foreach (var fieldUpdate in update.FieldUpdates)
            {
                // One UPDATE runs per named field, each with the text update.Item.GetValue gives
                // for that name. A failure partway leaves the earlier fields already changed.
                UpdateField(ackMefAlertsID, ackMefID, returnID, alertID, documentID, fieldUpdate, update.Item.GetValue(fieldUpdate));
            }
        }

        public void Delete(int ackMefAlertsID, int ackMefID, int returnID, int alertID, string documentID)
        {
            var sql = $@"DELETE FROM [ACKMEFALERTS] WHERE ";
            sql += $@"[ACKMEFALERTSID] = {ackMefAlertsID} AND [ACKMEFID] = {ackMefID} AND [RETURNID] = {returnID} AND [ALERTID] = {alertID} AND [DOCUMENTID] = '{documentID?.Replace("'", "''")}'";

            // The affected-row count is discarded, so the caller cannot tell whether a row was
            // removed.
            ExecuteNonQuery(sql);
        }
    }
}
