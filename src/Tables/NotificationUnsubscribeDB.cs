/*
 * Reads and writes NOTIFICATION_UNSUBSCRIBE rows as NotificationUnsubscribe models keyed by the
 * NOTIFICATION_UNSUBSCRIBEID and NOTIFICATIONID pair. Reads run a SELECT through GetData and turn
 * each DataRow into a model with ToModel; writes build INSERT, UPDATE or DELETE text and pass it
 * to ExecuteNonQuery. The batch forms, Add of a list and Update, only loop over the single-row
 * methods.
 */
namespace jalneLin.Filing.DataLayer.SQL.Tables
{
  using System.Text;
  using jalneLin.Filing.CommonLayer.Core.Utility;
  using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;

  public class NotificationUnsubscribeDB : BaseSQLTable
  {
    public const string TABLE_NAME = "NOTIFICATION_UNSUBSCRIBE";
    /// <summary>
    /// Conversion runs in column order inside one try, so a bad NOTIFICATIONID value leaves every
    /// later field, text ones included, at its default while the item is still returned.
    /// </summary>
    private NotificationUnsubscribe ToModel(System.Data.DataRow row)
    {
      NotificationUnsubscribe item = new NotificationUnsubscribe();
      try
      {
item.NotificationUnsubscribeID =System.Convert.ToInt32(DbValue(row["NOTIFICATION_UNSUBSCRIBEID"]));
item.NotificationID =System.Convert.ToInt32(DbValue(row["NOTIFICATIONID"]));
item.Application =System.Convert.ToString(row["APPLICATION"]);
item.EmailAddress =System.Convert.ToString(row["EMAIL_ADDRESS"]);
item.SmsNumber =System.Convert.ToString(row["SMS_NUMBER"]);
item.AddInt =System.Convert.ToString(row["ADDINT"]);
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
/// The whole table is read with SELECT *, and each row is converted lazily as the caller advances.
/// </summary>
public System.Collections.Generic.IEnumerable<NotificationUnsubscribe> GetPage(int pageSize, int pageNumber)
        {
            string query = "SELECT * FROM [NOTIFICATION_UNSUBSCRIBE]";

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

        public System.Collections.Generic.IEnumerable<NotificationUnsubscribe> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.NotificationUnsubscribe filter)
        {
            return GetPage(0, 0);
        }

        public NotificationUnsubscribe Get(int notificationUnsubscribeID, int notificationID)
        {
            string query = "SELECT * FROM [NOTIFICATION_UNSUBSCRIBE] WHERE ";
                        // Both IDs are required and written unquoted; no match gives null, and
                        // only the first matching row is used.
                        query += $"[NOTIFICATION_UNSUBSCRIBEID] = {notificationUnsubscribeID} AND [NOTIFICATIONID] = {notificationID}";
            System.Data.DataTable dt = GetData(query);

            if (dt.Rows.Count == 0)
            {
                return null;
            }

            System.Data.DataRow row = dt.Rows[0];
            return ToModel(row);
        }

        public NotificationUnsubscribe Add(NotificationUnsubscribe Notificationunsubscribe)
        {
            StringBuilder insertQuery = new StringBuilder("INSERT INTO [NOTIFICATION_UNSUBSCRIBE] (");
insertQuery.Append("{NOTIFICATION_UNSUBSCRIBEID}");
insertQuery.Append("{NOTIFICATIONID}");
insertQuery.Append("{APPLICATION}");
insertQuery.Append("{EMAIL_ADDRESS}");
insertQuery.Append("{SMS_NUMBER}");
insertQuery.Append("{ADDINT}");
insertQuery.Append("{ADDDTE}");
insertQuery.Append("{UPDINT}");
insertQuery.Append("{UPDDTE}");
insertQuery.Append("{NOTES}");
// For example "{NOTIFICATION_UNSUBSCRIBEID}{NOTIFICATIONID}…" becomes
// "[NOTIFICATION_UNSUBSCRIBEID], [NOTIFICATIONID], …": "}{" turns into "], [", then the leading
// "{" and trailing "}" become brackets.
insertQuery.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
insertQuery.Append(") VALUES (");
// Values follow the column list order above, so adding a column means adding a name and a value in
// the same position.
insertQuery.Append($"'{Notificationunsubscribe.NotificationUnsubscribeID.ToString()}', ");
insertQuery.Append($"'{Notificationunsubscribe.NotificationID.ToString()}', ");
insertQuery.Append($"'{Notificationunsubscribe.Application?.Replace("'", "''")}', ");
insertQuery.Append($"'{Notificationunsubscribe.EmailAddress?.Replace("'", "''")}', ");
insertQuery.Append($"'{Notificationunsubscribe.SmsNumber?.Replace("'", "''")}', ");
insertQuery.Append($"'{Notificationunsubscribe.AddInt?.Replace("'", "''")}', ");
// Dates use yyyy-MM-ddTHH:mm:ss, keeping whole seconds only; text values double each single quote.
insertQuery.Append($"'{Notificationunsubscribe.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
insertQuery.Append($"'{Notificationunsubscribe.UpdateInt?.Replace("'", "''")}', ");
insertQuery.Append($"'{Notificationunsubscribe.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
insertQuery.Append($"'{Notificationunsubscribe.Notes?.Replace("'", "''")}', ");
// Cuts the final ", " so that ")" directly follows the last value.
insertQuery.Length -= 2;
insertQuery.Append(")");

            string query = insertQuery.ToString();
            ExecuteNonQuery(query);
            return null;
        }

        /// <summary>
        /// Each item is a separate INSERT; an empty list returns 0 and runs nothing.
        /// </summary>
        public int Add(System.Collections.Generic.List<NotificationUnsubscribe> list)
        {
            foreach (NotificationUnsubscribe m in list)
            {
                Add(m);
            }

            return list.Count;
        }

        public void UpdateField(int notificationUnsubscribeID, int notificationID, string fieldName, string value)
        {
            // The key pair narrows the UPDATE to matching rows; the field name has "]" doubled and
            // the value has "'" doubled before both are placed in the text.
            string query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
                        query += $"[NOTIFICATION_UNSUBSCRIBEID] = {notificationUnsubscribeID} AND [NOTIFICATIONID] = {notificationID}";
            ExecuteNonQuery(query);
        }

        public void UpdateField(int notificationUnsubscribeID, int notificationID, ChangeRequest change)
        {
            // Takes the column and new text from the change request and applies them through the
            // string overload.
            UpdateField(notificationUnsubscribeID, notificationID, change.FieldName, change.Data);
        }

        public void Update(int notificationUnsubscribeID, int notificationID, BatchUpdateModel<NotificationUnsubscribe> update)
        {
            foreach (string fieldName in update.FieldUpdates)
            {
                // Fields update one statement at a time in FieldUpdates order, so a failure leaves
                // the earlier ones changed.
                UpdateField(notificationUnsubscribeID, notificationID, fieldName, update.Item.GetValue(fieldName));
            }
        }

        public void Delete(int notificationUnsubscribeID, int notificationID)
        {
            string query = "DELETE FROM [NOTIFICATION_UNSUBSCRIBE] WHERE ";
                            // Deletes only rows matching both IDs.
                            query += $"[NOTIFICATION_UNSUBSCRIBEID] = {notificationUnsubscribeID} AND [NOTIFICATIONID] = {notificationID}";
            ExecuteNonQuery(query);
        }
  }
}
