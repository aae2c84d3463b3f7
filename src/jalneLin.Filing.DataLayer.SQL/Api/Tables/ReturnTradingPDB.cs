/*
 * Reads and writes rows of the ReturnTradingP table by building T-SQL text and handing it to the
 * inherited GetData, GetCount and ExecuteNonQuery helpers. A row is identified by ReturnID,
 * TradingPID and SubmissionID together, and every single-row read, update and delete puts all
 * three into its WHERE clause. Rows that come back are turned into ReturnTradingP models by
 * ToModel. Some column names differ from property names, for example RecdTransmissionID feeds
 * RecordedTransmissionID. Changes are written one column at a time: Update loops over field names
 * and sends one UPDATE per field through UpdateField.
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
    using ReturnTradingPFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.ReturnTradingP;

    public class ReturnTradingPDB : BaseSQLTable
    {
        public const string TABLE_NAME = "ReturnTradingP";

        /// <summary>
        /// Copies one DataRow into a new model, reading columns by name. String columns go straight
        /// through Convert.ToString, which turns DBNull into an empty string, while numeric and
        /// date columns pass through DbValue first. If any conversion throws, the message goes to
        /// the console and the model comes back with the properties set before the failing column
        /// and default values for the rest.
        /// </summary>
        private ReturnTradingP ToModel(System.Data.DataRow row)
        {
            ReturnTradingP returntradingp = new ReturnTradingP();

            try
            {
                returntradingp.ReturnID = Convert.ToInt32(DbValue(row["ReturnID"]));
                returntradingp.TradingPID = Convert.ToInt32(DbValue(row["TradingPID"]));
                returntradingp.SubmissionID = Convert.ToString(row["SubmissionID"]);
                returntradingp.TradingPStatus = Convert.ToInt32(DbValue(row["TradingPStatus"]));
                returntradingp.SentTransmissionID = Convert.ToInt64(DbValue(row["SentTransmissionID"]));
                returntradingp.RecordedTransmissionID = Convert.ToInt64(DbValue(row["RecdTransmissionID"]));
                returntradingp.AckResponse = Convert.ToString(row["AckResponse"]);
                returntradingp.SubResponse = Convert.ToString(row["SubResponse"]);
                returntradingp.PackResponse = Convert.ToString(row["PackResponse"]);
                returntradingp.RetryCount = Convert.ToInt32(DbValue(row["RetryCount"]));
                returntradingp.Timestamp = Convert.ToDateTime(DbValue(row["Timestamp"]));
                returntradingp.CreatedTimestamp = Convert.ToDateTime(DbValue(row["CreatedTimestamp"]));
                returntradingp.UpdateSource = Convert.ToString(row["UpdateSource"]);

            }
            catch(System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            return returntradingp;
        }

        /// <summary>
        /// Because this is an iterator, the SELECT runs only when the result is first enumerated,
        /// and it runs again on every new enumeration; each row of the table yields one model.
        /// </summary>
        public IEnumerable<ReturnTradingP> GetPage(int pageSize, int pageNumber)
        {
            var query = $"SELECT * FROM [{TABLE_NAME}]";
            var data = GetData(query);
                
            foreach (System.Data.DataRow row in data.Rows)
            {
                yield return ToModel(row);
            }
        }

        public long GetSize()                
        {
            return GetCount(TABLE_NAME);
        }      

        public IEnumerable<ReturnTradingP> Search(ReturnTradingPFilter filter)
        {
            return GetPage(0, 0);
        }        

        /// <summary>
        /// Returns null when no row matches all three key values, and the first returned row when
        /// several match.
        /// </summary>
        public ReturnTradingP Get(int returnID, int tradingPID, string submissionID)
        {
            var query = $"SELECT * FROM [{TABLE_NAME}] WHERE ";
            // Doubling single quotes keeps submissionID inside one string literal, so a'b is sent
            // as 'a''b'. A null submissionID interpolates as nothing, so the query compares with
            // '' rather than testing for NULL.
            query += $"[ReturnID] = {returnID} AND [TradingPID] = {tradingPID} AND [SubmissionID] = '{submissionID?.Replace("'", "''")}'";

            var data = GetData(query);
            if (data.Rows.Count == 0)
            {
                return null;
            }

            var row = data.Rows[0];
            return ToModel(row);     
        }      

        public ReturnTradingP Add(ReturnTradingP Returntradingp)
        {
            // Column names are first written as {Name} tokens and turned into bracketed
            // identifiers by the Replace chain below.
            var query = new System.Text.StringBuilder("INSERT INTO [ReturnTradingP] (");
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
            // The order of the replacements matters: "{ReturnID}{TradingPID}" first becomes
            // "{ReturnID], [TradingPID}" and then "[ReturnID], [TradingPID]". If the single braces
            // were replaced first, there would be no "}{" pair left to mark where a comma belongs.
            query.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            query.Append(") VALUES (");
            // Every value is written as a quoted literal, numbers included, and SQL Server
            // converts it to the column type. The values must stay in the same order as the column
            // list above.
            query.Append($"'{Returntradingp.ReturnID.ToString()}', ");
            query.Append($"'{Returntradingp.TradingPID.ToString()}', ");
            query.Append($"'{Returntradingp.SubmissionID?.Replace("'", "''")}', ");
            query.Append($"'{Returntradingp.TradingPStatus.ToString()}', ");
            query.Append($"'{Returntradingp.SentTransmissionID.ToString()}', ");
            query.Append($"'{Returntradingp.RecordedTransmissionID.ToString()}', ");
            query.Append($"'{Returntradingp.AckResponse?.Replace("'", "''")}', ");
            query.Append($"'{Returntradingp.SubResponse?.Replace("'", "''")}', ");
            query.Append($"'{Returntradingp.PackResponse?.Replace("'", "''")}', ");
            query.Append($"'{Returntradingp.RetryCount.ToString()}', ");
            // Dates are written as ISO 8601 text to whole seconds, so fractions of a second and
            // the DateTime kind are not stored.
            query.Append($"'{Returntradingp.Timestamp:yyyy-MM-ddTHH:mm:ss}', ");
            query.Append($"'{Returntradingp.CreatedTimestamp:yyyy-MM-ddTHH:mm:ss}', ");
            query.Append($"'{Returntradingp.UpdateSource?.Replace("'", "''")}', ");
            // Removes the ", " left after the last value before the list is closed.
            query.Length -= 2;
            query.Append(")");

            var sql = query.ToString();
            ExecuteNonQuery(sql);

            // Callers always receive null here, not the stored row.
            return null;  
        }

        /// <summary>
        /// Inserts the items one by one, each as its own statement, and returns the list size. An
        /// empty list returns 0. If one insert throws, the loop stops, and the inserts before it
        /// have already been sent.
        /// </summary>
        public int Add(List<ReturnTradingP> list)
        {            
            foreach(var item in list)
            {
                Add(item);
            }
            return list.Count;
        }
        
        /// <summary>
        /// fieldName is a column name, not a property name, for example RecdTransmissionID. Each ]
        /// in it is doubled so it stays one bracketed identifier. The value is always sent as a
        /// quoted string, so a null value is stored as '' and not as NULL.
        /// </summary>
        public void UpdateField(int returnID, int tradingPID, string submissionID, string fieldName, string value)
        {
            var query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            query += $"[ReturnID] = {returnID} AND [TradingPID] = {tradingPID} AND [SubmissionID] = '{submissionID?.Replace("'", "''")}'";

            ExecuteNonQuery(query);
        }

        public void UpdateField(int returnID, int tradingPID, string submissionID, ChangeRequest change)
        {
            UpdateField(returnID, tradingPID, submissionID, change.FieldName, change.Data);
        }    

        /// <summary>
        /// Sends one UPDATE per name in FieldUpdates and takes each value from update.Item through
        /// GetValue. The same name is also used as the column name, so it has to be valid for both.
        /// </summary>
        public void Update(int returnID, int tradingPID, string submissionID, BatchUpdateModel<ReturnTradingP> update)
        {
            foreach(var fieldName in update.FieldUpdates)
            {
                UpdateField(returnID, tradingPID, submissionID, fieldName, update.Item.GetValue(fieldName));
            }
        }

        /// <summary>
        /// Deletes only the row matching all three key values. With a null submissionID, the
        /// comparison is against ''.
        /// </summary>
        public void Delete(int returnID, int tradingPID, string submissionID)
        {
            var query = $"DELETE FROM [ReturnTradingP] WHERE ";
            query += $"[ReturnID] = {returnID} AND [TradingPID] = {tradingPID} AND [SubmissionID] = '{submissionID?.Replace("'", "''")}'";

            ExecuteNonQuery(query);
        }

    }
}
