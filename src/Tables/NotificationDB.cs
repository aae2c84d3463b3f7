/*
 * Reads and writes NOTIFICATION rows as Notification models, each identified by the
 * NOTIFICATIONID, OFFICEID and CLIENTID triple. Get, UpdateField, Update and Delete all put the
 * three IDs into the same WHERE clause, joined by AND. ToModel feeds GetPage and Get, while writes
 * are built as SQL text and run one statement at a time through ExecuteNonQuery.
 */
namespace jalneLin.Filing.DataLayer.SQL.Tables
{
  using System.Text;
  using jalneLin.Filing.CommonLayer.Core.Utility;
  using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;

  public class NotificationDB : BaseSQLTable
  {
    public const string TABLE_NAME = "NOTIFICATION";
    private Notification ToModel(System.Data.DataRow row)
    {
      Notification item = new Notification();
      try
      {
item.NotificationID =System.Convert.ToInt32(DbValue(row["NOTIFICATIONID"]));
item.OfficeID =System.Convert.ToInt32(DbValue(row["OFFICEID"]));
item.ClientID =System.Convert.ToInt32(DbValue(row["CLIENTID"]));
// The model's EmailAddress comes from the EMAIL column, not a column named after the property; Add
// writes it back to EMAIL.
item.EmailAddress =System.Convert.ToString(row["EMAIL"]);
item.SMS =System.Convert.ToString(row["SMS"]);
item.AddInt =System.Convert.ToString(row["ADDINT"]);
// Both date columns pass through DbValue before Convert.ToDateTime; a conversion failure ends
// filling here and returns what was set so far.
item.AddDate =System.Convert.ToDateTime(DbValue(row["ADDDTE"]));
item.UpdateInt =System.Convert.ToString(row["UPDINT"]);
item.UpdateDate =System.Convert.ToDateTime(DbValue(row["UPDDTE"]));
item.Notes =System.Convert.ToString(row["NOTES"]);
      }
      catch (System.Exception ex)
      {
        System.Console.WriteLine(ex.Message);
      }
      return item;
    }
/// <summary>
/// Deferred: GetData is not called until the caller enumerates, and a second enumeration runs the
/// query again.
/// </summary>
public System.Collections.Generic.IEnumerable<Notification> GetPage(int pageSize, int pageNumber)
        {
            string query = "SELECT * FROM [NOTIFICATION]";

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

        public System.Collections.Generic.IEnumerable<Notification> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Notification filter)
        {
            return GetPage(0, 0);
        }

        public Notification Get(int notificationID, int officeID, int clientID)
        {
            string query = "SELECT * FROM [NOTIFICATION] WHERE ";
                        // All three IDs must match; a row that shares only the NOTIFICATIONID is
                        // not returned.
                        query += $"[NOTIFICATIONID] = {notificationID} AND [OFFICEID] = {officeID} AND [CLIENTID] = {clientID}";
            System.Data.DataTable dt = GetData(query);

            if (dt.Rows.Count == 0)
            {
                return null;
            }

            System.Data.DataRow row = dt.Rows[0];
            return ToModel(row);
        }

        public Notification Add(Notification Notification)
        {
            StringBuilder insertQuery = new StringBuilder("INSERT INTO [NOTIFICATION] (");
insertQuery.Append("{NOTIFICATIONID}");
insertQuery.Append("{OFFICEID}");
insertQuery.Append("{CLIENTID}");
insertQuery.Append("{EMAIL}");
insertQuery.Append("{SMS}");
insertQuery.Append("{ADDINT}");
insertQuery.Append("{ADDDTE}");
insertQuery.Append("{UPDINT}");
insertQuery.Append("{UPDDTE}");
insertQuery.Append("{NOTES}");
// Ten braced names become one bracketed list; replacing "}{" first turns each boundary into "], ["
// before the outer braces change.
insertQuery.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
insertQuery.Append(") VALUES (");
insertQuery.Append($"'{Notification.NotificationID.ToString()}', ");
insertQuery.Append($"'{Notification.OfficeID.ToString()}', ");
insertQuery.Append($"'{Notification.ClientID.ToString()}', ");
// EMAIL and SMS are quoted with single quotes doubled; a null property writes '' since
// interpolating null adds nothing.
insertQuery.Append($"'{Notification.EmailAddress?.Replace("'", "''")}', ");
insertQuery.Append($"'{Notification.SMS?.Replace("'", "''")}', ");
insertQuery.Append($"'{Notification.AddInt?.Replace("'", "''")}', ");
insertQuery.Append($"'{Notification.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
insertQuery.Append($"'{Notification.UpdateInt?.Replace("'", "''")}', ");
insertQuery.Append($"'{Notification.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
insertQuery.Append($"'{Notification.Notes?.Replace("'", "''")}', ");
// Each value ended with ", ", so trimming two characters removes only the last separator.
insertQuery.Length -= 2;
insertQuery.Append(")");

            string query = insertQuery.ToString();
            ExecuteNonQuery(query);
            return null;
        }

        /// <summary>
        /// Returns list.Count after inserting every item; if an insert throws, the loop stops and
        /// the items before it stay inserted.
        /// </summary>
        public int Add(System.Collections.Generic.List<Notification> list)
        {
            foreach (Notification m in list)
            {
                Add(m);
            }

            return list.Count;
        }

        public void UpdateField(int notificationID, int officeID, int clientID, string fieldName, string value)
        {
            // Numeric keys go in unquoted, while the new value is always a quoted string, so a
            // date field must be given as text the server can read.
            string query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
                        query += $"[NOTIFICATIONID] = {notificationID} AND [OFFICEID] = {officeID} AND [CLIENTID] = {clientID}";
            ExecuteNonQuery(query);
        }

        public void UpdateField(int notificationID, int officeID, int clientID, ChangeRequest change)
        {
            UpdateField(notificationID, officeID, clientID, change.FieldName, change.Data);
        }

        public void Update(int notificationID, int officeID, int clientID, BatchUpdateModel<Notification> update)
        {
            // Each name in FieldUpdates becomes its own UPDATE with its value taken from
            // update.Item by name.
            foreach (string fieldName in update.FieldUpdates)
            {
                UpdateField(notificationID, officeID, clientID, fieldName, update.Item.GetValue(fieldName));
            }
        }

        public void Delete(int notificationID, int officeID, int clientID)
        {
            string query = "DELETE FROM [NOTIFICATION] WHERE ";
                            query += $"[NOTIFICATIONID] = {notificationID} AND [OFFICEID] = {officeID} AND [CLIENTID] = {clientID}";
            ExecuteNonQuery(query);
        }
  }
}
