/*
 * Handles the ReturnTradingPQueueStatus lookup table, whose rows hold only a StatusID key and a
 * Description. SQL text is built as strings and run through the inherited GetData, GetCount and
 * ExecuteNonQuery. Single-row methods filter on StatusID alone, and ToModel turns each returned
 * row into a model.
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
    using ReturnTradingPQueueStatusFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.ReturnTradingPQueueStatus;

    public class ReturnTradingPQueueStatusDB : BaseSQLTable
    {
        public const string TABLE_NAME = "ReturnTradingPQueueStatus";

        /// <summary>
        /// A null Description becomes an empty string. If StatusID cannot be converted, the message
        /// is printed and the model keeps default values.
        /// </summary>
        private ReturnTradingPQueueStatus ToModel(System.Data.DataRow row)
        {
            ReturnTradingPQueueStatus returntradingpqueuestatus = new ReturnTradingPQueueStatus();

            try
            {
                returntradingpqueuestatus.StatusID = Convert.ToInt32(DbValue(row["StatusID"]));
                returntradingpqueuestatus.Description = Convert.ToString(row["Description"]);

            }
            catch(System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            return returntradingpqueuestatus;
        }

        /// <summary>
        /// Runs SELECT over the whole table on first enumeration and yields every status; a new
        /// enumeration queries again.
        /// </summary>
        public IEnumerable<ReturnTradingPQueueStatus> GetPage(int pageSize, int pageNumber)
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

        public IEnumerable<ReturnTradingPQueueStatus> Search(ReturnTradingPQueueStatusFilter filter)
        {
            return GetPage(0, 0);
        }        

        /// <summary>
        /// Returns null for an unknown StatusID, otherwise the first matching row.
        /// </summary>
        public ReturnTradingPQueueStatus Get(int statusID)
        {
            var query = $"SELECT * FROM [{TABLE_NAME}] WHERE ";
            query += $"[StatusID] = {statusID}";

            var data = GetData(query);
            if (data.Rows.Count == 0)
            {
                return null;
            }

            var row = data.Rows[0];
            return ToModel(row);     
        }      

        /// <summary>
        /// The two columns are bracketed through the token Replace chain. "{StatusID}{Description}"
        /// becomes "[StatusID], [Description]".
        /// </summary>
        public ReturnTradingPQueueStatus Add(ReturnTradingPQueueStatus Returntradingpqueuestatus)
        {
            var query = new System.Text.StringBuilder("INSERT INTO [ReturnTradingPQueueStatus] (");
            query.Append("{StatusID}");
            query.Append("{Description}");
            query.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            query.Append(") VALUES (");
            // StatusID is sent as quoted text, and the database converts it to the column type.
            query.Append($"'{Returntradingpqueuestatus.StatusID.ToString()}', ");
            query.Append($"'{Returntradingpqueuestatus.Description?.Replace("'", "''")}', ");
            // Removes the trailing ", " after Description.
            query.Length -= 2;
            query.Append(")");

            var sql = query.ToString();
            ExecuteNonQuery(sql);

            // Always returns null.
            return null;  
        }

        public int Add(List<ReturnTradingPQueueStatus> list)
        {            
            foreach(var item in list)
            {
                Add(item);
            }
            return list.Count;
        }
        
        /// <summary>
        /// Sets one column for a StatusID. The column name has ] doubled, and the value is quoted
        /// with ' doubled, so a null value is stored as ''.
        /// </summary>
        public void UpdateField(int statusID, string fieldName, string value)
        {
            var query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            query += $"[StatusID] = {statusID}";

            ExecuteNonQuery(query);
        }

        public void UpdateField(int statusID, ChangeRequest change)
        {
            UpdateField(statusID, change.FieldName, change.Data);
        }    

        /// <summary>
        /// Sends one UPDATE per name in FieldUpdates, each value read from update.Item by GetValue.
        /// </summary>
        public void Update(int statusID, BatchUpdateModel<ReturnTradingPQueueStatus> update)
        {
            foreach(var fieldName in update.FieldUpdates)
            {
                UpdateField(statusID, fieldName, update.Item.GetValue(fieldName));
            }
        }

        /// <summary>
        /// The StatusID is the whole key, so at most the rows with that id are removed.
        /// </summary>
        public void Delete(int statusID)
        {
            var query = $"DELETE FROM [ReturnTradingPQueueStatus] WHERE ";
            query += $"[StatusID] = {statusID}";

            ExecuteNonQuery(query);
        }

    }
}
