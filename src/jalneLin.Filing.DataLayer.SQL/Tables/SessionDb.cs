/*
 * Reads and writes rows of the Session table, where SessionId, UserId and OfficeId together
 * identify a row. Reads send each DataRow returned by GetData through ToModel. Add writes six
 * columns, three keys and three times, and UpdateField, Update and Delete filter on all three
 * keys. Each write is one SQL statement sent through ExecuteNonQuery.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;
using SessionFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Session;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class SessionDB : BaseSQLTable
    {
        /// <summary>
        /// One try block covers all six columns. If a conversion throws, the later properties (for
        /// example the remaining times) stay at their defaults, and the model is returned with only
        /// a console message.
        /// </summary>
        private Session ToModel(DataRow row)
        {
            Session model = new Session();
            try
            {
                model.SessionID = Convert.ToInt32(DbValue(row["SessionId"]));
                model.UserID = Convert.ToInt32(DbValue(row["UserId"]));
                model.OfficeID = Convert.ToInt32(DbValue(row["OfficeId"]));
                // StartTime, EndTime and LastAccessed all go through DbValue before
                // Convert.ToDateTime.
                model.StartTime = Convert.ToDateTime(DbValue(row["StartTime"]));
                model.EndTime = Convert.ToDateTime(DbValue(row["EndTime"]));
                model.LastAccessed = Convert.ToDateTime(DbValue(row["LastAccessed"]));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return model;
        }

        public const string TABLE_NAME = "Session";

        /// <summary>
        /// Deferred: the SELECT runs on enumeration and again on every new enumeration.
        /// </summary>
        public IEnumerable<Session> GetPage(int pageSize, int pageNumber)
        {
            String sql = "SELECT * FROM [Session]";

            var data = GetData(sql);
            foreach (DataRow rw in data.Rows)
            {
                yield return ToModel(rw);
            }
        }

        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<Session> Search(SessionFilter filter)
        {
            return GetPage(0, 0);
        }

        /// <summary>
        /// Finds the row by all three keys and returns null if there is none.
        /// </summary>
        public Session Get(int sessionID, int userID, int officeID)
        {
            String sql = "SELECT * FROM [Session] WHERE ";
            sql += $"[SessionId] = {sessionID} AND [UserId] = {userID} AND [OfficeId] = {officeID}";

            var data = GetData(sql);
            if (data.Rows.Count == 0)
            {
                return null;
            }
            DataRow rw = data.Rows[0];
            return ToModel(rw);
        }

 

        /// <summary>
        /// The six column names and six values are paired by position and must stay in matching
        /// order.
        /// </summary>
        public Session Add(Session Session)
        {
            StringBuilder sql = new StringBuilder("INSERT INTO [Session] (");
            sql     .Append("{SessionId}");
            sql     .Append("{UserId}");
            sql     .Append("{OfficeId}");
            sql     .Append("{StartTime}");
            sql     .Append("{EndTime}");
            sql     .Append("{LastAccessed}");
            // "{SessionId}{UserId}" becomes "[SessionId], [UserId]". This runs before the values
            // are appended, so only the column names are rewritten.
            sql.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sql    .Append(") VALUES (");
            sql    .Append($"'{Session.SessionID.ToString()}', ");
            sql    .Append($"'{Session.UserID.ToString()}', ");
            sql    .Append($"'{Session.OfficeID.ToString()}', ");
            // Times are written to whole seconds, so fractional seconds are lost between Add and a
            // later Get.
            sql    .Append($"'{Session.StartTime:yyyy-MM-ddTHH:mm:ss}', ");
            sql    .Append($"'{Session.EndTime:yyyy-MM-ddTHH:mm:ss}', ");
            sql    .Append($"'{Session.LastAccessed:yyyy-MM-ddTHH:mm:ss}', ");
            // Removes the ", " after the LastAccessed value.
            sql.Length -= 2;
            sql    .Append(")");

            var content = sql.ToString();
            ExecuteNonQuery(content);

            return null;
        }

        /// <summary>
        /// Inserts each session in order and returns the list's count. An exception stops the loop
        /// after the earlier inserts.
        /// </summary>
        public int Add(List<Session> list)
        {
            foreach (var item in list)
            {
                Add(item);
            }
            return list.Count;
        }


        /// <summary>
        /// The value goes out as quoted text, so updating StartTime, EndTime or LastAccessed relies
        /// on the server parsing the string it is given. Closing brackets in fieldName are doubled.
        /// </summary>
        public void UpdateField(int sessionID, int userID, int officeID, String fieldName, String value)
        {
            String sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[SessionId] = {sessionID} AND [UserId] = {userID} AND [OfficeId] = {officeID}";

            ExecuteNonQuery(sql);
        }

        public void UpdateField(int sessionID, int userID, int officeID, ChangeRequest change)
        {
            UpdateField(sessionID, userID, officeID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Every UPDATE filters on the key values passed in. If FieldUpdates changes SessionId,
        /// UserId or OfficeId, the fields after it match no row.
        /// </summary>
        public void Update(int sessionID, int userID, int officeID, BatchUpdateModel<Session> update)
        {
            foreach (var fieldName in update.FieldUpdates)
            {
                UpdateField(sessionID, userID, officeID, fieldName, update.Item.GetValue(fieldName));
            }
        }

        /// <summary>
        /// Deletes the session row or rows with all three key values.
        /// </summary>
        public void Delete(int sessionID, int userID, int officeID)
        {
            String sql = "DELETE FROM [Session] WHERE ";
            sql += $"[SessionId] = {sessionID} AND [UserId] = {userID} AND [OfficeId] = {officeID}";
            ExecuteNonQuery(sql);
        }
    }
}
