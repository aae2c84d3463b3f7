/*
 * Gives row-level access to the ReturnTradingPLog table through T-SQL strings that are run by the
 * inherited BaseSQLTable helpers. It has the same columns as the ReturnTradingP table plus a
 * leading LogID. A log row is addressed by four values together: LogID, ReturnID, TradingPID and
 * SubmissionID. Get, UpdateField, Update and Delete all take that full key in the same order.
 * ToModel is the only path from a DataRow to a ReturnTradingPLog, and GetPage and Get both depend
 * on it.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using jalneLin.Filing.CommonLayer.Core.Utility;
    using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
    using System.Linq;
    using ReturnTradingPLogFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.ReturnTradingPLog;

    public class ReturnTradingPLogDB : BaseSQLTable
    {
        public const string TABLE_NAME = "ReturnTradingPLog";

        /// <summary>
        /// Converts a DataRow column by column into a new log model. LogID is read as Int64 and the
        /// other ids as Int32. If any column is missing or cannot be converted, the rest of the
        /// properties keep their defaults, the exception message is printed, and the model is still
        /// returned.
        /// </summary>
        private ReturnTradingPLog ToModel(System.Data.DataRow row)
        {
            ReturnTradingPLog returntradingplog = new ReturnTradingPLog();

            try
            {
                returntradingplog.LogID = Convert.ToInt64(DbValue(row["LogID"]));
                returntradingplog.ReturnID = Convert.ToInt32(DbValue(row["ReturnID"]));
                returntradingplog.TradingPID = Convert.ToInt32(DbValue(row["TradingPID"]));
                returntradingplog.SubmissionID = Convert.ToString(row["SubmissionID"]);
                returntradingplog.TradingPStatus = Convert.ToInt32(DbValue(row["TradingPStatus"]));
                returntradingplog.SentTransmissionID = Convert.ToInt64(DbValue(row["SentTransmissionID"]));
                returntradingplog.RecordedTransmissionID = Convert.ToInt64(DbValue(row["RecdTransmissionID"]));
                returntradingplog.AckResponse = Convert.ToString(row["AckResponse"]);
                returntradingplog.SubResponse = Convert.ToString(row["SubResponse"]);
                returntradingplog.PackResponse = Convert.ToString(row["PackResponse"]);
                returntradingplog.RetryCount = Convert.ToInt32(DbValue(row["RetryCount"]));
                returntradingplog.Timestamp = Convert.ToDateTime(DbValue(row["Timestamp"]));
                returntradingplog.CreatedTimestamp = Convert.ToDateTime(DbValue(row["CreatedTimestamp"]));
                returntradingplog.UpdateSource = Convert.ToString(row["UpdateSource"]);

            }
            catch(System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            return returntradingplog;
        }

        /// <summary>
        /// Sends a plain SELECT of the whole table when enumeration begins, then yields rows in the
        /// order GetData returns them. Enumerating the result twice queries the database twice.
        /// </summary>
        public IEnumerable<ReturnTradingPLog> GetPage(int pageSize, int pageNumber)
        {
            var query = $"SELECT * FROM [{TABLE_NAME}]";
            var data = GetData(query);
                
            foreach (System.Data.DataRow row in data.Rows)
            {
                yield return ToModel(row);
            }
        }

        /// <summary>
        /// The count comes from the inherited GetCount, which is given the table name.
        /// </summary>
        public long GetSize()                
        {
            return GetCount(TABLE_NAME);
        }      

        public IEnumerable<ReturnTradingPLog> Search(ReturnTradingPLogFilter filter)
        {
            return GetPage(0, 0);
        }        

        /// <summary>
        /// All four key parts must match. The method returns null on no match and only the first
        /// row when the key matches several rows.
        /// </summary>
        public ReturnTradingPLog Get(long logID, int returnID, int tradingPID, string submissionID)
        {
            var query = $"SELECT * FROM [{TABLE_NAME}] WHERE ";
            // LogID and the int ids are written into the text unquoted, and only SubmissionID is
            // quoted, with its single quotes doubled.
            query += $"[LogID] = {logID} AND [ReturnID] = {returnID} AND [TradingPID] = {tradingPID} AND [SubmissionID] = '{submissionID?.Replace("'", "''")}'";

            var data = GetData(query);
            if (data.Rows.Count == 0)
            {
                return null;
            }

            var row = data.Rows[0];
            return ToModel(row);     
        }      

        /// <summary>
        /// LogID is part of the insert, so the caller must supply it; the statement asks the
        /// database for no generated value.
        /// </summary>
        public ReturnTradingPLog Add(ReturnTradingPLog Returntradingplog)
        {
            var query = new System.Text.StringBuilder("INSERT INTO [ReturnTradingPLog] (");
            query.Append("{LogID}");
            query.Append("{ReturnID}");
            query.Append("{TradingPID}");
            query.Append("{SubmissionID}");
            query.Append("{TradingPStatus}");
            query.Append("{SentTransmissionID}");
            query.Append("{RecdTransmissionID}");
            query.Append("{AckResponse}");
            query.Append("{SubResponse}");
            query.Append("{PackResponse}");
            query.Append("{RetryCount}");
            query.Append("{Timestamp}");
            query.Append("{CreatedTimestamp}");
            query.Append("{UpdateSource}");
            // "}{" has to be replaced before the lone braces so that each boundary between two
            // names becomes "], [" and the outer braces become the opening and closing brackets.
            query.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            query.Append(") VALUES (");
            // Each value is quoted and follows the order of the column list above, and string
            // values have their single quotes doubled.
            query.Append($"'{Returntradingplog.LogID.ToString()}', ");
            query.Append($"'{Returntradingplog.ReturnID.ToString()}', ");
            query.Append($"'{Returntradingplog.TradingPID.ToString()}', ");
            query.Append($"'{Returntradingplog.SubmissionID?.Replace("'", "''")}', ");
            query.Append($"'{Returntradingplog.TradingPStatus.ToString()}', ");
            query.Append($"'{Returntradingplog.SentTransmissionID.ToString()}', ");
            query.Append($"'{Returntradingplog.RecordedTransmissionID.ToString()}', ");
            query.Append($"'{Returntradingplog.AckResponse?.Replace("'", "''")}', ");
            query.Append($"'{Returntradingplog.SubResponse?.Replace("'", "''")}', ");
            query.Append($"'{Returntradingplog.PackResponse?.Replace("'", "''")}', ");
            query.Append($"'{Returntradingplog.RetryCount.ToString()}', ");
            // Both timestamps are formatted to whole seconds without a time zone, so a value read
            // back may differ from the one written by its sub-second part.
            query.Append($"'{Returntradingplog.Timestamp:yyyy-MM-ddTHH:mm:ss}', ");
            query.Append($"'{Returntradingplog.CreatedTimestamp:yyyy-MM-ddTHH:mm:ss}', ");
            query.Append($"'{Returntradingplog.UpdateSource?.Replace("'", "''")}', ");
            // Cuts the trailing ", " from the last value so the list ends cleanly before ")".
            query.Length -= 2;
            query.Append(")");

            var sql = query.ToString();
            ExecuteNonQuery(sql);

            // The model passed in is not echoed back; the result is always null.
            return null;  
        }

        /// <summary>
        /// Runs one insert per item, in list order, and reports list.Count, not a count of affected
        /// rows. A null list throws before any insert is sent.
        /// </summary>
        public int Add(List<ReturnTradingPLog> list)
        {            
            foreach(var item in list)
            {
                Add(item);
            }
            return list.Count;
        }
        
        /// <summary>
        /// Writes one column of one log row. The column name is bracketed with ] doubled, and the
        /// value is sent as a quoted string with ' doubled, so the database must be able to convert
        /// that text to the column type.
        /// </summary>
        public void UpdateField(long logID, int returnID, int tradingPID, string submissionID, string fieldName, string value)
        {
            var query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            query += $"[LogID] = {logID} AND [ReturnID] = {returnID} AND [TradingPID] = {tradingPID} AND [SubmissionID] = '{submissionID?.Replace("'", "''")}'";

            ExecuteNonQuery(query);
        }

        /// <summary>
        /// Takes the column name and the new text from the ChangeRequest.
        /// </summary>
        public void UpdateField(long logID, int returnID, int tradingPID, string submissionID, ChangeRequest change)
        {
            UpdateField(logID, returnID, tradingPID, submissionID, change.FieldName, change.Data);
        }    

        /// <summary>
        /// For every name in FieldUpdates, the new value is read from update.Item with GetValue and
        /// written by its own UPDATE. An empty FieldUpdates sends nothing.
        /// </summary>
        public void Update(long logID, int returnID, int tradingPID, string submissionID, BatchUpdateModel<ReturnTradingPLog> update)
        {
            foreach(var fieldName in update.FieldUpdates)
            {
                UpdateField(logID, returnID, tradingPID, submissionID, fieldName, update.Item.GetValue(fieldName));
            }
        }

        /// <summary>
        /// Removes the log row matching all four key values; no other log rows for the same return
        /// are touched.
        /// </summary>
        public void Delete(long logID, int returnID, int tradingPID, string submissionID)
        {
            var query = $"DELETE FROM [ReturnTradingPLog] WHERE ";
            query += $"[LogID] = {logID} AND [ReturnID] = {returnID} AND [TradingPID] = {tradingPID} AND [SubmissionID] = '{submissionID?.Replace("'", "''")}'";

            ExecuteNonQuery(query);
        }

    }
}
