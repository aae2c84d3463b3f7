/*
 * Maps rows of the TRAFFIC table to Traffic models and writes them back. It builds SQL text by
 * hand and runs it through the BaseSQLTable helpers GetData, ExecuteNonQuery and GetCount.
 * GetPage, Search and Get all read through ToModel. The write methods key rows by TRAFFICID and
 * double single quotes in text values. The list form of Add and Update just loop over the
 * single-row Add and UpdateField, issuing one statement per item or field.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.DataLayer.SQL.Tables;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// business logic for accessing TRAFFIC table
    /// </summary>
    public class TrafficDB : BaseSQLTable
    {

        #region base CRUD

        /// <summary> 
        /// TRAFFIC Table Name
        /// </summary>
        public const string TABLE_NAME = "TRAFFIC";



        /// <summary> Use to translate between table and object, data source
        /// </summary>
        private Traffic ToModel(DataRow row)
        {
            Traffic obj = new Traffic();
            // Properties are filled one column at a time, so if a conversion throws, the
            // properties after it keep their defaults and the partly filled object is still
            // returned.
            try
            {
                obj.TrafficID = Convert.ToInt32(DbValue(row["TRAFFICID"]));
                // Convert.ToString maps a DBNull column to an empty string, so NULL text columns
                // arrive as "" rather than null.
                obj.ProcessName = Convert.ToString(row["PROCNAME"]);
                obj.ProcessAudit = Convert.ToString(row["PROCAUDIT"]);
                obj.Running = Convert.ToString(row["RUNNING"]);
                // Date columns pass through DbValue before conversion, as the ID does; the text
                // columns are converted directly.
                obj.PRCSTRTDate = Convert.ToDateTime(DbValue(row["PRCSTRTDTE"]));
                obj.PRCEndDate = Convert.ToDateTime(DbValue(row["PRCENDDTE"]));
                obj.AddInt = Convert.ToString(row["ADDINT"]);
                obj.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                obj.UpdateInt = Convert.ToString(row["UPDINT"]);
                obj.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                obj.Comments = Convert.ToString(row["COMMENTS"]);
                obj.Notes = Convert.ToString(row["NOTES"]);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);

            }


            return obj;
        }

        /// <summary> Get all records from source.
        /// </summary>
        public IEnumerable<Traffic> GetPage(int pageSize, int pageNumber)
        {
            // GetPage is an iterator, so this query runs only when the caller starts enumerating,
            // and again on every new enumeration.
            string sql = "SELECT * FROM [TRAFFIC]";
            DataTable table = GetData(sql);
            foreach (DataRow row in table.Rows)
            {
                yield return ToModel(row);
            }
            yield break;
        }

        /// <summary> count all records from source.
        /// </summary>
        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }
        /// <summary> Query a collection of Traffic
        /// </summary>
        /// <param name="filter">Filter class</param>
        public IEnumerable<Traffic> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Traffic filter)
        {



            // Returns the same lazy full-table sequence as GetPage, so nothing is queried until
            // the result is enumerated.
            return GetPage(0, 0);

        }

        /// <summary> Get a specific Traffic.
        /// </summary>
        public Traffic Get(int trafficID)
        {
            string sql = "SELECT * FROM [TRAFFIC] WHERE ";
            // trafficID is an int, so it is interpolated as plain digits and needs no quoting.
            sql += $"[TRAFFICID] = {trafficID}";
            var table = GetData(sql);
            //if rows is zero, return null

            if (table.Rows.Count == 0)
            {
                return null;
            }
            // If several rows share the ID, only the first one returned is mapped.
            DataRow row = table.Rows[0];
            //return first result
            return ToModel(row);
        }

        /// <summary> Insert a new Traffic.
        /// </summary>
        public Traffic Add(Traffic Traffic)
        {
            StringBuilder sb = new StringBuilder("INSERT INTO [TRAFFIC] (");
            sb.Append("{TRAFFICID}");
            sb.Append("{PROCNAME}");
            sb.Append("{PROCAUDIT}");
            sb.Append("{RUNNING}");
            sb.Append("{PRCSTRTDTE}");
            sb.Append("{PRCENDDTE}");
            sb.Append("{ADDINT}");
            sb.Append("{ADDDTE}");
            sb.Append("{UPDINT}");
            sb.Append("{UPDDTE}");
            sb.Append("{COMMENTS}");
            sb.Append("{NOTES}");
            // Turns the brace-wrapped names into a bracketed, comma-separated list, for example
            // "{TRAFFICID}{PROCNAME}" becomes "[TRAFFICID], [PROCNAME]". The table name has no
            // braces, so it is unaffected.
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

            sb.Append(") VALUES (");
            
            // Each value is quoted and followed by ", ". The order must match the column list
            // above, because values are matched to columns by position.
            sb.Append($"'{Traffic.TrafficID.ToString()}', ");
            // Doubling quotes keeps text such as O'Neil inside its literal as 'O''Neil'; a null
            // property interpolates as nothing and is written as ''.
            sb.Append($"'{Traffic.ProcessName?.Replace("'", "''")}', ");
            sb.Append($"'{Traffic.ProcessAudit?.Replace("'", "''")}', ");
            sb.Append($"'{Traffic.Running?.Replace("'", "''")}', ");
            // Dates are written as yyyy-MM-ddTHH:mm:ss, so fractional seconds are dropped.
            sb.Append($"'{Traffic.PRCSTRTDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Traffic.PRCEndDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Traffic.AddInt?.Replace("'", "''")}', ");
            sb.Append($"'{Traffic.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Traffic.UpdateInt?.Replace("'", "''")}', ");
            sb.Append($"'{Traffic.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Traffic.Comments?.Replace("'", "''")}', ");
            sb.Append($"'{Traffic.Notes?.Replace("'", "''")}', ");
            // Removes the trailing ", " left by the last value before the closing parenthesis.
            sb.Length -= 2;
            sb.Append(")");
            string query = sb.ToString();
            ExecuteNonQuery(query);

            return null;
        }

        /// <summary> Insert multiple new Traffic.
        /// </summary>
        public int Add(List<Traffic> list)
        {
            // Each item is inserted by its own statement; an exception from one Add stops the
            // loop, and later items are not attempted.
            foreach(Traffic obj in list)
            {
                Add(obj);
            }
            return list.Count;

        }

        /// <summary> Update a field by name.
        /// </summary>
        public void UpdateField(int trafficID, string fieldName, string value)
        {
            // Brackets in the column name are doubled, so a name like A]B becomes [A]]B]. The
            // value is always sent as a quoted text literal, with its quotes doubled.
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[TRAFFICID] = {trafficID}";
            ExecuteNonQuery(sql);
        }

        /// <summary> Update a specific field using a reference to the object
        /// </summary>
        public void UpdateField(int trafficID, ChangeRequest change)
        {
            UpdateField(trafficID, change.FieldName, change.Data);
        }

        /// <summary> Update multiple fields using a reference to the object
        /// </summary>
        public void Update(int trafficID, BatchUpdateModel<Traffic> update)
        {
            // Issues one UPDATE per listed field. The same name is used both to read the value
            // from update.Item and as the SQL column.
            foreach (string fieldName in update.FieldUpdates)
            {
                UpdateField(trafficID, fieldName, update.Item.GetValue(fieldName));
            }

        }

        /// <summary> Delete a specific Traffic.
        /// </summary><param name="trafficID">Identifier key</param>
        public void Delete(int trafficID)
        {
            // Deletes every row whose TRAFFICID equals the given integer.
            string sql = "DELETE FROM [TRAFFIC] WHERE ";
            sql += $"[TRAFFICID] = {trafficID}";
            ExecuteNonQuery(sql);
        }
        #endregion

    }

}
