/*
 * Maps the ReturnTradingPQueue table to ReturnTradingPQueue models and back, using T-SQL built
 * from strings and run by the BaseSQLTable helpers. A queue row is addressed by six values:
 * ReturnID, TradingPID, ReturnTypeId, SentTransmissionID, RecdTransmissionID and SubmissionID.
 * Every keyed method lists them in that order, both in its parameters and in its WHERE clause.
 * Reads pass each DataRow through ToModel. Writes go through Add for new rows, and through
 * UpdateField, or Update looping over UpdateField, for single columns.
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
    using ReturnTradingPQueueFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.ReturnTradingPQueue;

    public class ReturnTradingPQueueDB : BaseSQLTable
    {
        public const string TABLE_NAME = "ReturnTradingPQueue";

        /// <summary>
        /// Builds a queue model from a DataRow. ReturnTypeId feeds ReturnTypeID and
        /// RecdTransmissionID feeds RecordedTransmissionID, and the two transmission ids are read
        /// as Int64. A conversion error is printed to the console, and the model is returned
        /// holding whatever was assigned before the failure.
        /// </summary>
        private ReturnTradingPQueue ToModel(System.Data.DataRow row)
        {
            ReturnTradingPQueue returntradingpqueue = new ReturnTradingPQueue();

            try
            {
                returntradingpqueue.ReturnID = Convert.ToInt32(DbValue(row["ReturnID"]));
                returntradingpqueue.TradingPID = Convert.ToInt32(DbValue(row["TradingPID"]));
                returntradingpqueue.ReturnTypeID = Convert.ToInt32(DbValue(row["ReturnTypeId"]));
                returntradingpqueue.SentTransmissionID = Convert.ToInt64(DbValue(row["SentTransmissionID"]));
                returntradingpqueue.RecordedTransmissionID = Convert.ToInt64(DbValue(row["RecdTransmissionID"]));
                returntradingpqueue.SubmissionID = Convert.ToString(row["SubmissionID"]);
                returntradingpqueue.Status = Convert.ToInt32(DbValue(row["Status"]));
                returntradingpqueue.GetAckAttempts = Convert.ToInt32(DbValue(row["GetAckAttempts"]));
                returntradingpqueue.SendSubmissionAttempts = Convert.ToInt32(DbValue(row["SendSubmissionAttempts"]));
                returntradingpqueue.Timestamp = Convert.ToDateTime(DbValue(row["Timestamp"]));
                returntradingpqueue.CreatedTimestamp = Convert.ToDateTime(DbValue(row["CreatedTimestamp"]));

            }
            catch(System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            return returntradingpqueue;
        }

        /// <summary>
        /// Defers the SELECT of every queue row until the caller starts enumerating, and repeats it
        /// on each fresh enumeration, because the method is an iterator.
        /// </summary>
        public IEnumerable<ReturnTradingPQueue> GetPage(int pageSize, int pageNumber)
        {
            var query = $"SELECT * FROM [{TABLE_NAME}]";
            var data = GetData(query);
                
            foreach (System.Data.DataRow row in data.Rows)
            {
                yield return ToModel(row);
            }
        }

        /// <summary>
        /// The row count is obtained through GetCount with this table's name.
        /// </summary>
        public long GetSize()                
        {
            return GetCount(TABLE_NAME);
        }      

        public IEnumerable<ReturnTradingPQueue> Search(ReturnTradingPQueueFilter filter)
        {
            return GetPage(0, 0);
        }        

        /// <summary>
        /// Only a row matching all six values is returned, and null is returned when none matches.
        /// Both transmission ids have to be known to find a row.
        /// </summary>
        public ReturnTradingPQueue Get(int returnID, int tradingPID, int returnTypeID, long sentTransmissionID, long recordedTransmissionID, string submissionID)
        {
            var query = $"SELECT * FROM [{TABLE_NAME}] WHERE ";
            // Numeric parts are written unquoted. SubmissionID is quoted with ' doubled, and null
            // becomes ''.
            query += $"[ReturnID] = {returnID} AND [TradingPID] = {tradingPID} AND [ReturnTypeId] = {returnTypeID} AND [SentTransmissionID] = {sentTransmissionID} AND [RecdTransmissionID] = {recordedTransmissionID} AND [SubmissionID] = '{submissionID?.Replace("'", "''")}'";

            var data = GetData(query);
            if (data.Rows.Count == 0)
            {
                return null;
            }

            var row = data.Rows[0];
            return ToModel(row);     
        }      

        /// <summary>
        /// Inserts one queue row with all eleven columns. The column list is built from {Name}
        /// tokens that the Replace chain turns into "[A], [B]" form.
        /// </summary>
        public ReturnTradingPQueue Add(ReturnTradingPQueue Returntradingpqueue)
        {
            var query = new System.Text.StringBuilder("INSERT INTO [ReturnTradingPQueue] (");
            query.Append("{ReturnID}");
            query.Append("{TradingPID}");
            query.Append("{ReturnTypeId}");
            query.Append("{SentTransmissionID}");
            query.Append("{RecdTransmissionID}");
            query.Append("{SubmissionID}");
            query.Append("{Status}");
            query.Append("{GetAckAttempts}");
            query.Append("{SendSubmissionAttempts}");
            query.Append("{Timestamp}");
            query.Append("{CreatedTimestamp}");
            // Replacing "}{" first turns each token boundary into "], ["; the later single-brace
            // replacements then close the first and last names.
            query.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            query.Append(") VALUES (");
            // Values are quoted in the same order as the columns above, and SQL Server converts
            // the numeric text to the column types.
            query.Append($"'{Returntradingpqueue.ReturnID.ToString()}', ");
            query.Append($"'{Returntradingpqueue.TradingPID.ToString()}', ");
            query.Append($"'{Returntradingpqueue.ReturnTypeID.ToString()}', ");
            query.Append($"'{Returntradingpqueue.SentTransmissionID.ToString()}', ");
            query.Append($"'{Returntradingpqueue.RecordedTransmissionID.ToString()}', ");
            query.Append($"'{Returntradingpqueue.SubmissionID?.Replace("'", "''")}', ");
            query.Append($"'{Returntradingpqueue.Status.ToString()}', ");
            query.Append($"'{Returntradingpqueue.GetAckAttempts.ToString()}', ");
            query.Append($"'{Returntradingpqueue.SendSubmissionAttempts.ToString()}', ");
            // The timestamps keep only whole seconds in ISO 8601 form.
            query.Append($"'{Returntradingpqueue.Timestamp:yyyy-MM-ddTHH:mm:ss}', ");
            query.Append($"'{Returntradingpqueue.CreatedTimestamp:yyyy-MM-ddTHH:mm:ss}', ");
            // Strips the ", " after the last value before ")" is appended.
            query.Length -= 2;
            query.Append(")");

            var sql = query.ToString();
            ExecuteNonQuery(sql);

            // The result is always null, whatever the insert did.
            return null;  
        }

        /// <summary>
        /// Calls Add once per item and returns how many items the list held. Each insert is a
        /// separate statement.
        /// </summary>
        public int Add(List<ReturnTradingPQueue> list)
        {            
            foreach(var item in list)
            {
                Add(item);
            }
            return list.Count;
        }
        
        /// <summary>
        /// The column name has ] doubled inside brackets, and the value is quoted with ' doubled,
        /// so null is written as ''. The WHERE clause needs all six key values.
        /// </summary>
        public void UpdateField(int returnID, int tradingPID, int returnTypeID, long sentTransmissionID, long recordedTransmissionID, string submissionID, string fieldName, string value)
        {
            var query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            query += $"[ReturnID] = {returnID} AND [TradingPID] = {tradingPID} AND [ReturnTypeId] = {returnTypeID} AND [SentTransmissionID] = {sentTransmissionID} AND [RecdTransmissionID] = {recordedTransmissionID} AND [SubmissionID] = '{submissionID?.Replace("'", "''")}'";

            ExecuteNonQuery(query);
        }

        public void UpdateField(int returnID, int tradingPID, int returnTypeID, long sentTransmissionID, long recordedTransmissionID, string submissionID, ChangeRequest change)
        {
            // Forwards the ChangeRequest's FieldName and Data to the string overload.
            UpdateField(returnID, tradingPID, returnTypeID, sentTransmissionID, recordedTransmissionID, submissionID, change.FieldName, change.Data);
        }    

        /// <summary>
        /// Each name in FieldUpdates triggers its own UPDATE with a value taken from update.Item.
        /// The six key values stay the same for the whole loop. If one of the updated names is a
        /// key column such as SentTransmissionID, later UPDATEs in the same batch match no row.
        /// </summary>
        public void Update(int returnID, int tradingPID, int returnTypeID, long sentTransmissionID, long recordedTransmissionID, string submissionID, BatchUpdateModel<ReturnTradingPQueue> update)
        {
            foreach(var fieldName in update.FieldUpdates)
            {
                UpdateField(returnID, tradingPID, returnTypeID, sentTransmissionID, recordedTransmissionID, submissionID, fieldName, update.Item.GetValue(fieldName));
            }
        }

        /// <summary>
        /// Deletes the one queue row whose six key values all match.
        /// </summary>
        public void Delete(int returnID, int tradingPID, int returnTypeID, long sentTransmissionID, long recordedTransmissionID, string submissionID)
        {
            var query = $"DELETE FROM [ReturnTradingPQueue] WHERE ";
            query += $"[ReturnID] = {returnID} AND [TradingPID] = {tradingPID} AND [ReturnTypeId] = {returnTypeID} AND [SentTransmissionID] = {sentTransmissionID} AND [RecdTransmissionID] = {recordedTransmissionID} AND [SubmissionID] = '{submissionID?.Replace("'", "''")}'";

            ExecuteNonQuery(query);
        }

    }
}
