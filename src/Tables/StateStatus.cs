/*
 * Maps rows of the STATE_STATUS table to StateStatus objects and writes them back through SQL text
 * that each method assembles and passes to the base class to run. Reads go through GetData and
 * turn each DataRow into a model with ToModel. Writes build INSERT, UPDATE or DELETE strings and
 * call ExecuteNonQuery. Update and the ChangeRequest overload both end in the string-based
 * UpdateField, so the quoting rules for edits sit in one place.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.DataLayer.SQL;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using StateStatusFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.StateStatus;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class StateStatusDB : BaseSQLTable
    {
        /// <summary>
        /// GetSize and UpdateField use this constant, but the other queries spell the table name
        /// out in their own text, so a rename has to change both.
        /// </summary>
        public const string TABLE_NAME = "STATE_STATUS";

        #region PRIVATES

        /// <summary>
        /// Copies the three columns into a new object. If a conversion throws, the message goes to
        /// the console and the object is returned with only the fields set before the failure.
        /// </summary>
        private StateStatus ToModel(System.Data.DataRow row)
        {
            StateStatus result = new StateStatus();

            try
            {
            result.StateStatusID = Convert.ToInt32(DbValue(row["STATE_STATUSID"]));
            result.Status = Convert.ToString(row["STATUS"]);
            result.Description = Convert.ToString(row["DESCRIPTION"]);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return result;
        }
        #endregion
        #region PUBLIC
        /// <summary>
        /// This is an iterator, so the query runs when enumeration starts rather than at the call,
        /// and it runs again each time the result is enumerated anew.
        /// </summary>
        public IEnumerable<StateStatus> GetPage(int pageSize, int pageNumber)
        {
            string query = "SELECT * FROM [STATE_STATUS]";
            DataTable dt = GetData(query);
            foreach(DataRow row in dt.Rows)
            {
                yield return ToModel(row);
            }
        }
        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<StateStatus> Search(StateStatusFilter filter)
        {
            return GetPage(0, 0);
        }

        public StateStatus Get(Int32 stateStatusID)
        {
            // The Int32 key goes straight into the text, so id 7 gives "WHERE [STATE_STATUSID] =
            // 7". If no row matches the result is null, and if several match only the first is
            // used.
            string query = "SELECT * FROM [STATE_STATUS] WHERE ";
			query +=  $"[STATE_STATUSID] = {stateStatusID}";
            DataTable dt = GetData(query);
            if (dt.Rows.Count == 0)
                return null;
            DataRow row = dt.Rows[0];
            return ToModel(row);
        }

        public StateStatus Add(StateStatus Statestatus)
        {
            StringBuilder q = new StringBuilder("INSERT INTO [STATE_STATUS] (");
            q.Append("{STATE_STATUSID}");
            q.Append("{STATUS}");
            q.Append("{DESCRIPTION}");
            // Turns "{STATE_STATUSID}{STATUS}{DESCRIPTION}" into "[STATE_STATUSID], [STATUS],
            // [DESCRIPTION]". The "}{" joins become "], [" first, and then the two outer braces
            // become brackets.
            q.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            q.Append(") VALUES (");
            q.Append($"'{Statestatus.StateStatusID.ToString()}', ");
            // Single quotes are doubled, so "it's" is sent as 'it''s'. A null Status interpolates
            // as nothing and gives ''.
            q.Append($"'{Statestatus.Status?.Replace("'", "''")}', ");
            q.Append($"'{Statestatus.Description?.Replace("'", "''")}', ");
            // Removes the ", " left after the last value before the list is closed.
            q.Length -= 2;
            q.Append(")");
            string query = q.ToString();
            ExecuteNonQuery(query);
            return null;
        }
        public int Add(List<StateStatus> list)
        {
            foreach (StateStatus data in list)
            {
                this.Add(data);
            }
            return list.Count;
        }

        public void UpdateField(Int32 stateStatusID, string fieldName, string value)
        {
            // The column name is bracket-quoted with any "]" doubled, and the value is always sent
            // as a quoted string literal with "'" doubled. Each call issues one statement.
            string query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
			query +=  $"[STATE_STATUSID] = {stateStatusID}";
			ExecuteNonQuery(query);
        }

        public void UpdateField(Int32 stateStatusID, ChangeRequest change)
        {
            this.UpdateField(stateStatusID, change.FieldName, change.Data);
        }

        public void Update(Int32 stateStatusID, BatchUpdateModel<StateStatus> update)
        {
			foreach (var fieldName in update.FieldUpdates)
            {
                this.UpdateField(stateStatusID, fieldName, update.Item.GetValue(fieldName));
            }
		}

        public void Delete(Int32 stateStatusID)
        {
            string query = "DELETE FROM [STATE_STATUS] WHERE ";
			query +=  $"[STATE_STATUSID] = {stateStatusID}";
			ExecuteNonQuery(query);
        }

        #endregion
    }
}
