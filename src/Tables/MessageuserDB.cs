/*
 * Reads and writes rows of the MessageUser table as Messageuser models through the base table's
 * GetData, ExecuteNonQuery and GetCount helpers. Each row is keyed by the MessageId and UserId
 * pair, so Get, UpdateField, Update and Delete all take both numbers. Rows come back through
 * ToModel, and every write is one SQL statement built as text.
 */
namespace jalneLin.Filing.DataLayer.SQL.Tables
{
  using System.Text;
  using jalneLin.Filing.CommonLayer.Core.Utility;
  using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;

  public class MessageuserDB : BaseSQLTable
  {
    public const string TABLE_NAME = "MessageUser";
    /// <summary>
    /// If a conversion throws, the message goes to the console and the partly filled item is still
    /// returned, with later fields left at their defaults.
    /// </summary>
    private Messageuser ToModel(System.Data.DataRow row)
    {
      Messageuser item = new Messageuser();
      try
      {
item.MessageID =System.Convert.ToInt32(DbValue(row["MessageId"]));
item.UserID =System.Convert.ToInt32(DbValue(row["UserId"]));
item.DeliveredTimeStamp =System.Convert.ToDateTime(DbValue(row["DeliveredTimeStamp"]));
      }
      catch (System.Exception ex)
      {
        System.Console.WriteLine(ex.Message);
      }
      return item;
    }
/// <summary>
/// An iterator: the SELECT runs only once enumeration starts, and each row of the table is
/// converted by ToModel.
/// </summary>
public System.Collections.Generic.IEnumerable<Messageuser> GetPage(int pageSize, int pageNumber)
        {
            string query = "SELECT * FROM [MessageUser]";

            System.Data.DataTable dt = GetData(query);

            foreach (System.Data.DataRow row in dt.Rows)
            {
                yield return ToModel(row);
            }
        }
        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public System.Collections.Generic.IEnumerable<Messageuser> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Messageuser filter)
        {
            return GetPage(0, 0);
        }

        /// <summary>
        /// No match returns null; if several rows match, only the first is converted.
        /// </summary>
        public Messageuser Get(int messageID, int userID)
        {
            string query = "SELECT * FROM [MessageUser] WHERE ";
                        query += $"[MessageId] = {messageID} AND [UserId] = {userID}";
            System.Data.DataTable dt = GetData(query);

            if (dt.Rows.Count == 0)
            {
                return null;
            }

            System.Data.DataRow row = dt.Rows[0];
            return ToModel(row);
        }

        public Messageuser Add(Messageuser Messageuser)
        {
            StringBuilder insertQuery = new StringBuilder("INSERT INTO [MessageUser] (");
insertQuery.Append("{MessageId}");
insertQuery.Append("{UserId}");
insertQuery.Append("{DeliveredTimeStamp}");
// Builds the column list: "{MessageId}{UserId}{DeliveredTimeStamp}" first becomes "{MessageId],
// [UserId], [DeliveredTimeStamp}", then "[MessageId], [UserId], [DeliveredTimeStamp]"; swapping
// "}{" before the single braces keeps the separators.
insertQuery.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
insertQuery.Append(") VALUES (");
insertQuery.Append($"'{Messageuser.MessageID.ToString()}', ");
insertQuery.Append($"'{Messageuser.UserID.ToString()}', ");
insertQuery.Append($"'{Messageuser.DeliveredTimeStamp:yyyy-MM-ddTHH:mm:ss}', ");
// Drops the trailing ", " left by the last value before the closing parenthesis.
insertQuery.Length -= 2;
insertQuery.Append(")");

            string query = insertQuery.ToString();
            ExecuteNonQuery(query);
            return null;
        }

        public int Add(System.Collections.Generic.List<Messageuser> list)
        {
            foreach (Messageuser m in list)
            {
                Add(m);
            }

            return list.Count;
        }

        public void UpdateField(int messageID, int userID, string fieldName, string value)
        {
            // Doubling "]" keeps the field name inside its brackets and doubling "'" keeps the
            // value one literal, so "it's" is sent as 'it''s'.
            string query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
                        query += $"[MessageId] = {messageID} AND [UserId] = {userID}";
            ExecuteNonQuery(query);
        }

        public void UpdateField(int messageID, int userID, ChangeRequest change)
        {
            UpdateField(messageID, userID, change.FieldName, change.Data);
        }

        public void Update(int messageID, int userID, BatchUpdateModel<Messageuser> update)
        {
            foreach (string fieldName in update.FieldUpdates)
            {
                UpdateField(messageID, userID, fieldName, update.Item.GetValue(fieldName));
            }
        }

        public void Delete(int messageID, int userID)
        {
            string query = "DELETE FROM [MessageUser] WHERE ";
                            query += $"[MessageId] = {messageID} AND [UserId] = {userID}";
            ExecuteNonQuery(query);
        }
  }
}
