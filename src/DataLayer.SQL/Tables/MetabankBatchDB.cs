/*
 * Maps rows of the METABANK_BATCH table to MetabankBatch models and builds SQL text to read,
 * insert, update and delete them, with each single-row statement keyed on METABANK_BATCHID. Reads
 * pass through GetData and then ToModel. Writes are assembled as literal SQL text and run through
 * ExecuteNonQuery. ToModel and Add cover the same 14 columns, so a column change has to be made in
 * both places.
 */
using System;
using jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables;
using Model = jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.MetabankBatch;
using System.Data;
using jalneLin.Filing.CommonLayer.Core.Utility;
using System.Text;
using System.Collections.Generic;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class MetabankBatchDB : BaseSQLTable
    {
        public const string TABLE_NAME = "METABANK_BATCH";

        /// <summary>
        /// Any exception while copying the 14 columns, such as a missing column or an unconvertible
        /// value, is written to the console and turns the whole row into null, so GetPage can yield
        /// null entries.
        /// </summary>
        private Model ToModel(DataRow row)
        {
            try
            {
                Model model = new Model();
                model.MBBatchID = Convert.ToInt32(DbValue(row["METABANK_BATCHID"]));
                model.Status = Convert.ToInt32(DbValue(row["STATUS"]));
                model.ProcStatus = Convert.ToString(row["PROCSTAT"]);
                model.ProcDttm = Convert.ToDateTime(DbValue(row["PROCDTE"]));
                model.SituationalDataOfficialCode = Convert.ToString(row["SITUATIONAL_DATA_OFFICIAL_CODE"]);
                model.OfficeFilename = Convert.ToString(row["OFFICE_FILENAME"]);
                model.OfficeCount = Convert.ToInt32(DbValue(row["OFFICE_COUNT"]));
                model.UserFilename = Convert.ToString(row["USER_FILENAME"]);
                model.UserCount = Convert.ToInt32(DbValue(row["USER_COUNT"]));
                model.AddInt = Convert.ToString(row["ADDINT"]);
                model.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                model.UpdInt = Convert.ToString(row["UPDINT"]);
                model.UpdDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                model.Notes = Convert.ToString(row["NOTES"]);
                return model;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// As an iterator, nothing runs at the call. The SELECT executes on first enumeration and
        /// again on every new enumeration, and all rows are loaded into the DataTable before the
        /// first model is yielded.
        /// </summary>
        public IEnumerable<Model> GetPage(int pageSize, int pageNumber)
        {
            string sql = $"SELECT * FROM [{TABLE_NAME}]";
            DataTable table = GetData(sql);
            foreach (DataRow row in table.Rows)
            {
                yield return ToModel(row);
            }
        }

        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<Model> Search(MetabankBatch filter)
        {

            return GetPage(0, 0);
        }

        /// <summary>
        /// The int ID goes into the WHERE clause as bare digits. Only the first matching row is
        /// mapped, and null means either no match or a failed ToModel.
        /// </summary>
        public Model Get(int mbBatchID)
        {
            string sql = $"SELECT * FROM [{TABLE_NAME}] WHERE ";
            sql += $"[METABANK_BATCHID] = {mbBatchID}";
            DataTable table = GetData(sql);
            if(table.Rows.Count == 0)
            {
                return null;
            }
            DataRow row = table.Rows[0];
            return ToModel(row);
        }

        public Model Add(Model metabatch)
        {
            StringBuilder builder = new StringBuilder($"INSERT INTO [{TABLE_NAME}] (");
            builder.Append("{METABANK_BATCHID}");
            builder.Append("{STATUS}");
            builder.Append("{PROCSTAT}");
            builder.Append("{PROCDTE}");
            builder.Append("{SITUATIONAL_DATA_OFFICIAL_CODE}");
            builder.Append("{OFFICE_FILENAME}");
            builder.Append("{OFFICE_COUNT}");
            builder.Append("{USER_FILENAME}");
            builder.Append("{USER_COUNT}");
            builder.Append("{ADDINT}");
            builder.Append("{ADDDTE}");
            builder.Append("{UPDINT}");
            builder.Append("{UPDDTE}");
            builder.Append("{NOTES}");
            // This runs before any value is appended, so braces inside values are left alone.
            // {A}{B}{C} becomes {A], [B], [C} and then [A], [B], [C].
            builder.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            builder.Append(") VALUES (");
            // Values follow the column order above. Strings have each ' doubled (it's becomes
            // 'it''s'), and a null string becomes ''.
            builder.Append($"'{metabatch.MBBatchID.ToString()}', ");
            builder.Append($"'{metabatch.Status.ToString()}', ");
            builder.Append($"'{metabatch.ProcStatus?.Replace("'", "''")}', ");
            // Dates are written as year-month-day, a literal T and 24-hour time, so fractional
            // seconds are dropped.
            builder.Append($"'{metabatch.ProcDttm:yyyy-MM-ddTHH:mm:ss}', ");
            builder.Append($"'{metabatch.SituationalDataOfficialCode?.Replace("'", "''")}', ");
            builder.Append($"'{metabatch.OfficeFilename?.Replace("'", "''")}', ");
            builder.Append($"'{metabatch.OfficeCount.ToString()}', ");
            builder.Append($"'{metabatch.UserFilename?.Replace("'", "''")}', ");
            builder.Append($"'{metabatch.UserCount.ToString()}', ");
            builder.Append($"'{metabatch.AddInt?.Replace("'", "''")}', ");
            builder.Append($"'{metabatch.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            builder.Append($"'{metabatch.UpdInt?.Replace("'", "''")}', ");
            builder.Append($"'{metabatch.UpdDate:yyyy-MM-ddTHH:mm:ss}', ");
            builder.Append($"'{metabatch.Notes?.Replace("'", "''")}', ");
            // Drops the ", " left after the last value.
            builder.Length -= 2;
            builder.Append(")");
            string sql = builder.ToString();
            ExecuteNonQuery(sql);
            return null;
        }

        /// <summary>
        /// The result is list.Count, not a row count from the database. An empty list runs no SQL
        /// and returns 0.
        /// </summary>
        public int Add(List<Model> list)
        {
            foreach (Model model in list)
            {
                Add(model);
            }
            return list.Count;
        }

        /// <summary>
        /// Each ] in fieldName is doubled inside the brackets (a]b becomes [a]]b]), and value is
        /// always sent as a quoted literal with ' doubled.
        /// </summary>
        public void UpdateField(int mbBatchID, string fieldName, string value)
        {
            string safeFieldName = fieldName?.Replace("]", "]]");
            string safeValue = value?.Replace("'", "''");
            string sql = $"UPDATE [{TABLE_NAME}] SET [{safeFieldName}] = '{safeValue}' WHERE ";
            sql += $"[METABANK_BATCHID] = {mbBatchID}";
            ExecuteNonQuery(sql);
        }
        public void UpdateField(int mbBatchID, ChangeRequest change)
        {
            UpdateField(mbBatchID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Runs one UPDATE per name in FieldUpdates, in order. No transaction is opened here, so
        /// statements already run stay applied if a later one throws.
        /// </summary>
        public void Update(int mbBatchID, BatchUpdateModel<Model> update)
        {
            foreach (string fieldName in update.FieldUpdates)
            {
                UpdateField(mbBatchID, fieldName, update.Item.GetValue(fieldName));
            }
        }
        public void Delete(int mbBatchID)
        {
            string sql = $"DELETE FROM [{TABLE_NAME}] WHERE ";
            sql += $"[METABANK_BATCHID] = {mbBatchID}";
            ExecuteNonQuery(sql);
        }

    }
}
