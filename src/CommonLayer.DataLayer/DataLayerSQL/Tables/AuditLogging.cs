/*
 * Reads and writes rows of the AuditLogging table as AuditLogging models by building SQL strings
 * for the inherited GetData, GetCount and ExecuteNonQuery. A row is identified by AuditLogId,
 * EventId and EntityId together, joined with AND in every WHERE clause; SessionId and EventData
 * are not part of that key. ToModel, the INSERT column list and the VALUES list name the five
 * columns in the same order, and the two halves of Add must stay aligned position for position.
 */
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using AuditLoggingFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.AuditLogging;
using jalneLin.Filing.CommonLayer.Core.Utility;
using System;
using System.Collections.Generic;
using System.Text;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// class to handle the AuditLogging table.
    /// </summary>
    public class AuditLoggingDB : BaseSQLTable
    {
        public const string TABLE_NAME = "AuditLogging";

        private AuditLogging ToModel(System.Data.DataRow row)
        {
            AuditLogging model = new AuditLogging();
            // A throw on any column stops the copy there: the catch only prints the message, and
            // the model is returned with the remaining properties at their defaults.
            try {
                model.AuditLogID = Convert.ToInt32(DbValue(row["AuditLogId"]));
                model.EventID = Convert.ToInt32(DbValue(row["EventId"]));
                model.EntityID = Convert.ToInt32(DbValue(row["EntityId"]));
                model.EventData = Convert.ToString(row["EventData"]);
                model.SessionID = Convert.ToInt32(DbValue(row["SessionId"]));
            }
            catch (Exception ex) {
                Console.WriteLine(ex.Message);
            }

            return model;
        }

        public IEnumerable<AuditLogging> GetPage(int pageSize, int pageNumber)
        {
            string query = "SELECT * FROM [AuditLogging]";
            var table = GetData(query);

            foreach (System.Data.DataRow row in table.Rows)
                yield return ToModel(row);
        }

        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<AuditLogging> Search(AuditLoggingFilter filter)
        {
            // Passes 0 and 0 to GetPage, so the result is the same deferred sequence of every row
            // in the table.
            return GetPage(0, 0);
        }

        public AuditLogging? Get(int auditLogID, int eventID, int entityID)
        {
            string query = "SELECT * FROM [AuditLogging] WHERE ";
            query += $"[AuditLogId] = {auditLogID} AND [EventId] = {eventID} AND [EntityId] = {entityID}";
            var table = GetData(query);
            // No matching row gives null. If several rows share the three-part key, only the first
            // row is mapped.
            if (table.Rows.Count == 0)
                return null;

            var row = table.Rows[0];
            return ToModel(row);
        }

        public AuditLogging? Add(AuditLogging Auditlogging)
        {
            //Build the insert statement ... 
            var sb = new StringBuilder("INSERT INTO [AuditLogging] (");
            sb.Append("{AuditLogId}");
            sb.Append("{EventId}");
            sb.Append("{EntityId}");
            sb.Append("{EventData}");
            sb.Append("{SessionId}");
            // The five braced names collapse into [AuditLogId], [EventId], [EntityId],
            // [EventData], [SessionId] before any value text exists.
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sb.Append(") VALUES (");
			// Integers are quoted like strings, e.g. an AuditLogID of 42 appends '42', followed by
			// a separator.
			sb.Append($"'{Auditlogging.AuditLogID.ToString()}', ");
			sb.Append($"'{Auditlogging.EventID.ToString()}', ");
			sb.Append($"'{Auditlogging.EntityID.ToString()}', ");
			sb.Append($"'{Auditlogging.EventData?.Replace("'", "''")}', ");
			sb.Append($"'{Auditlogging.SessionID.ToString()}', ");
            // Drops the trailing ', ' of the SessionId value before the closing parenthesis.
            sb.Length -= 2;
            sb.Append(")");
			var query = sb.ToString();
            ExecuteNonQuery(query);

            return null;
        }

        public int Add(List<AuditLogging> list)
        {
            foreach (var item in list)
            {
                // Each item becomes its own INSERT; the count returned is the length of the list
                // passed in, not a number reported by the database.
                Add(item);
            }

            return list.Count;
        }

        public void UpdateField(int auditLogID, int eventID, int entityID,string fieldName, string value)
        {
            // With a fieldName of Event]Data the SET target becomes [Event]]Data]. The three
            // integer keys are written unquoted after WHERE.
            string query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            query += $"[AuditLogId] = {auditLogID} AND [EventId] = {eventID} AND [EntityId] = {entityID}";
            ExecuteNonQuery(query);
        }
        public void UpdateField(int auditLogID, int eventID, int entityID,ChangeRequest change)
        {
            UpdateField(auditLogID, eventID, entityID,change.FieldName, change.Data);
        }

        public void Update(int auditLogID, int eventID, int entityID,BatchUpdateModel<AuditLogging> update)
        {
            // Runs one UPDATE per name in FieldUpdates, in list order, and reads each value from
            // update.Item through GetValue.
            foreach (var name in update.FieldUpdates)
            {
                UpdateField(auditLogID, eventID, entityID,name, update.Item.GetValue(name));
            }
        }

        public void Delete(int auditLogID, int eventID, int entityID)
        {
            string query = "DELETE FROM [AuditLogging] WHERE ";
            query += $"[AuditLogId] = {auditLogID} AND [EventId] = {eventID} AND [EntityId] = {entityID}";

            ExecuteNonQuery(query);
        }
    }
}
