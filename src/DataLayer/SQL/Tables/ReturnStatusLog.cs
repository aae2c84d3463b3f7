/*
 * Moves rows of the RETURN_STATUS_LOG table, whose column names are upper-case with underscores,
 * between the database and ReturnStatusLog models. Get, UpdateField, Update and Delete locate a
 * row by four values at once: RETURN_STATUS_LOGID, OFFICEID, RETURNID and RETURNTYPEID. Reads run
 * through the base class's GetData and map DataRows in ToModel. Writes are SQL strings built here
 * and run by ExecuteNonQuery, and the list and batch overloads repeat the single-row or
 * single-field call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using ReturnStatusLogFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.ReturnStatusLog;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>Provides a data table object for ReturnStatusLog data.</summary>
    public class ReturnStatusLogDB : BaseSQLTable
    {
        /// <summary>Table name</summary>
        public const string TABLE_NAME = "RETURN_STATUS_LOG";

        private ReturnStatusLog ToModel(DataRow row)
        {
            ReturnStatusLog model = new ReturnStatusLog();

            try
            {
                // Column names here use the table's spelling, not the model's: ADDDTE feeds
                // AddDate, UPDDTE feeds UpdateDate, ADDINT feeds AddInt and UPDINT feeds
                // UpdateInt.
                model.ReturnStatusLogID = Convert.ToInt32(DbValue(row["RETURN_STATUS_LOGID"]));
                model.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
                model.ReturnID = Convert.ToInt32(DbValue(row["RETURNID"]));
                model.ReturnTypeID = Convert.ToInt32(DbValue(row["RETURNTYPEID"]));
                model.ReturnStatus = Convert.ToInt32(DbValue(row["RETURN_STATUS"]));
                // AddInt, UpdateInt, Comments and Notes are text columns read with
                // Convert.ToString, which maps a database null to an empty string.
                model.AddInt = Convert.ToString(row["ADDINT"])!;
                model.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                model.UpdateInt = Convert.ToString(row["UPDINT"])!;
                // UpdateDate follows the same DateTime path as AddDate. If it fails, Comments and
                // Notes after it are never read, and the catch returns the model with them unset.
                model.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                model.Comments = Convert.ToString(row["COMMENTS"])!;
                model.Notes = Convert.ToString(row["NOTES"])!;
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return model;
        }

        /// <summary>
        /// Enumeration, not the call, triggers the query, so two foreach loops over the same result
        /// run it twice.
        /// </summary>
        public IEnumerable<ReturnStatusLog> GetPage(int pageSize, int pageNumber)
        {
            string sql = $"SELECT * FROM [RETURN_STATUS_LOG]";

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

        public IEnumerable<ReturnStatusLog> Search(ReturnStatusLogFilter filter)
        {
            return GetPage(0, 0);
        }

        public ReturnStatusLog? Get(int returnStatusLogID, int officeID, int returnID, int returnTypeID)
        {
            string sql = $"SELECT * FROM [RETURN_STATUS_LOG] WHERE ";

            // All four key values must match together. A row with the right RETURN_STATUS_LOGID
            // under a different OFFICEID is not returned.
            sql += $"[RETURN_STATUS_LOGID] = {returnStatusLogID} AND [OFFICEID] = {officeID} AND [RETURNID] = {returnID} AND [RETURNTYPEID] = {returnTypeID}";

            DataTable dt = GetData(sql);
            if (dt.Rows.Count == 0)
                return null;

            DataRow row = dt.Rows[0];

            return ToModel(row);
        }

        public ReturnStatusLog? Add(ReturnStatusLog Returnstatuslog)
        {
            StringBuilder builder = new StringBuilder("INSERT INTO [RETURN_STATUS_LOG] (");
            builder.Append("{RETURN_STATUS_LOGID}");
            builder.Append("{OFFICEID}");
            builder.Append("{RETURNID}");
            builder.Append("{RETURNTYPEID}");
            builder.Append("{RETURN_STATUS}");
            builder.Append("{ADDINT}");
            builder.Append("{ADDDTE}");
            builder.Append("{UPDINT}");
            builder.Append("{UPDDTE}");
            builder.Append("{COMMENTS}");
            builder.Append("{NOTES}");
            // The eleven names become "[RETURN_STATUS_LOGID], [OFFICEID]" and so on through
            // "[NOTES]". Underscores inside names are untouched because only braces are replaced.
            builder.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            builder.Append(") VALUES (");
            builder.Append($"'{Returnstatuslog.ReturnStatusLogID.ToString()}', ");
            builder.Append($"'{Returnstatuslog.OfficeID.ToString()}', ");
            builder.Append($"'{Returnstatuslog.ReturnID.ToString()}', ");
            builder.Append($"'{Returnstatuslog.ReturnTypeID.ToString()}', ");
            builder.Append($"'{Returnstatuslog.ReturnStatus.ToString()}', ");
            builder.Append($"'{Returnstatuslog.AddInt?.Replace("'", "''")}', ");
            // Both dates use the same pattern: a four-digit year through whole seconds with a
            // literal T. Any fractional seconds in AddDate or UpdateDate are lost on insert.
            builder.Append($"'{Returnstatuslog.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            builder.Append($"'{Returnstatuslog.UpdateInt?.Replace("'", "''")}', ");
            builder.Append($"'{Returnstatuslog.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            // Comments and Notes can hold free text. Each ' is doubled, so it's becomes 'it''s',
            // and a null becomes '' rather than NULL.
            builder.Append($"'{Returnstatuslog.Comments?.Replace("'", "''")}', ");
            builder.Append($"'{Returnstatuslog.Notes?.Replace("'", "''")}', ");
            builder.Length -= 2;
            builder.Append(")");

            string sql = builder.ToString();
            ExecuteNonQuery(sql);
            return null;
        }

        public int Add(List<ReturnStatusLog> list)
        {
            foreach (ReturnStatusLog item in list)
                Add(item);
            return list.Count;
        }

        public void UpdateField(int returnStatusLogID, int officeID, int returnID, int returnTypeID, string fieldName, string value)
        {
            // Uses TABLE_NAME, while the other statements spell RETURN_STATUS_LOG directly, so
            // both must name the same table. A field NOTES with value done gives SET [NOTES] =
            // 'done', followed by the four-part key.
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[RETURN_STATUS_LOGID] = {returnStatusLogID} AND [OFFICEID] = {officeID} AND [RETURNID] = {returnID} AND [RETURNTYPEID] = {returnTypeID}";
            ExecuteNonQuery(sql);
        }

        public void UpdateField(int returnStatusLogID, int officeID, int returnID, int returnTypeID, ChangeRequest change)
        {
            UpdateField(returnStatusLogID, officeID, returnID, returnTypeID, change.FieldName, change.Data);
        }

        public void Update(int returnStatusLogID, int officeID, int returnID, int returnTypeID, BatchUpdateModel<ReturnStatusLog> update)
        {
            foreach (string field in update.FieldUpdates)
            {
                UpdateField(returnStatusLogID, officeID, returnID, returnTypeID, field, update.Item.GetValue(field));
            }
        }

        /// <summary>
        /// Deletes only rows matching all four values. Nothing is removed when any one of them
        /// differs.
        /// </summary>
        public void Delete(int returnStatusLogID, int officeID, int returnID, int returnTypeID)
        {
            string sql = $"DELETE FROM [RETURN_STATUS_LOG] WHERE ";
            sql += $"[RETURN_STATUS_LOGID] = {returnStatusLogID} AND [OFFICEID] = {officeID} AND [RETURNID] = {returnID} AND [RETURNTYPEID] = {returnTypeID}";
            ExecuteNonQuery(sql);
        }
    }

}
