/*
 * Reads and writes the CHASEConfig table as ChaseConfig models, which carry only OfficeId and
 * UpdatedSessionId. These same two columns are the row key for Get, UpdateField, Update and
 * Delete, so writing UpdatedSessionId through UpdateField changes the key that later calls must
 * use. Every statement is composed as text and handed to BaseSQLTable's GetData or
 * ExecuteNonQuery, and rows coming back are mapped by ToModel.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using ChaseConfigFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.ChaseConfig;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class ChaseConfigDB : BaseSQLTable
    {
        public const string TABLE_NAME = "CHASEConfig";

        /// <summary>
        /// If a conversion fails, the exception is printed to the console and swallowed, and the
        /// model comes back with whatever was assigned before the failure.
        /// </summary>
        private ChaseConfig? ToModel(DataRow row)
        {
            var chaseconfig = new ChaseConfig();
            try
            {
                chaseconfig.OfficeID = Convert.ToInt32(DbValue(row["OfficeId"]));
                chaseconfig.UpdatedSessionID = Convert.ToInt32(DbValue(row["UpdatedSessionId"]));
                
            }catch (Exception exp)
            {
                Console.WriteLine(exp.Message);
            }
            return chaseconfig;
        }

        /// <summary>
        /// Deferred by yield return: the SELECT runs on the first MoveNext, and the whole table is
        /// then mapped row by row.
        /// </summary>
        public IEnumerable<ChaseConfig> GetPage(int pageSize, int pageNumber)
        {
            string GET_CHASECONFIG = $"SELECT * FROM [{TABLE_NAME}]";

            DataTable dt = GetData(GET_CHASECONFIG);
            foreach (DataRow row in dt.Rows)
            {
                yield return ToModel(row);
            }
        }

        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<ChaseConfig> Search(ChaseConfigFilter filter)
        {
            
            return GetPage(0, 0);
        }

        /// <summary>
        /// Both arguments form the WHERE clause; with no match the result is null, otherwise only
        /// the first row is mapped.
        /// </summary>
        public ChaseConfig? Get(int officeID, int updatedSessionID)
        {
            string GET_CHASECONFIG = $"SELECT * FROM [{TABLE_NAME}] WHERE ";
            GET_CHASECONFIG += $"[OfficeId] = {officeID} AND [UpdatedSessionId] = {updatedSessionID}";
            DataTable dt = GetData(GET_CHASECONFIG);
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            DataRow row = dt.Rows[0];

            return ToModel(row);
        }

        public ChaseConfig? Add(ChaseConfig Chaseconfig)
        {
            StringBuilder sb = new StringBuilder($"INSERT INTO [{TABLE_NAME}] (");

            sb.Append("{OfficeId}");
            sb.Append("{UpdatedSessionId}");
            // Turns {OfficeId}{UpdatedSessionId} into [OfficeId], [UpdatedSessionId]; this runs
            // before VALUES is appended so that only the column list is rewritten.
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sb.Append($") VALUES (");

            // Each value is followed by a comma and space; the Length decrement below removes the
            // last pair so the list ends right before the closing parenthesis.
            sb.Append($"'{Chaseconfig.OfficeID.ToString()}', ");
            sb.Append($"'{Chaseconfig.UpdatedSessionID.ToString()}', ");
            sb.Length -= 2;
            sb.Append($")");

            string sql = sb.ToString();

            ExecuteNonQuery(sql);

            return null;
        }

        //Bulk Add
        public int Add(List<ChaseConfig> list)
        {
            // Calls the single-row Add for each item, so N items produce N INSERT statements; the
            // result is the number of items given.
            foreach(ChaseConfig item in list)
            {
                Add(item);
            }

            return list.Count;
        }
        public void UpdateField(int officeID, int updatedSessionID, string fieldName, string value)
        {
            // The field name is bracketed with ] doubled, and the value is quoted with ' doubled,
            // so it is always sent as text whatever the column's type.
            string UPDATE_CHASECONFIG = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            UPDATE_CHASECONFIG += $"[OfficeId] = {officeID} AND [UpdatedSessionId] = {updatedSessionID}";
            ExecuteNonQuery(UPDATE_CHASECONFIG);
        }
        public void UpdateField(int officeID, int updatedSessionID, ChangeRequest change)
        {
            UpdateField(officeID, updatedSessionID, change.FieldName, change.Data);
        }

        //Update with mutiple changes
        public void Update(int officeID, int updatedSessionID, BatchUpdateModel<ChaseConfig> update)
        {
            // Fields are applied in FieldUpdates order, one UPDATE each, all keyed by the same
            // officeID and updatedSessionID. Once a statement in the batch has written a new
            // UpdatedSessionId, later statements no longer match that row unless the new value
            // equals the old one.
            foreach (var field in update.FieldUpdates)
            {
                UpdateField(officeID, updatedSessionID, field, update.Item.GetValue(field));
            }
        }

        public void Delete(int officeID, int updatedSessionID)
        {
            string DELETE_CHASECONFIG = $"DELETE FROM [{TABLE_NAME}] WHERE ";
            DELETE_CHASECONFIG += $"[OfficeId] = {officeID} AND [UpdatedSessionId] = {updatedSessionID}";
            ExecuteNonQuery(DELETE_CHASECONFIG);
        }
    }
}
