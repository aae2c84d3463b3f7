/*
 * Maps EMAIL_LOG rows (sender, recipient, CC and BCC addresses, subject, body, attachment, add and
 * update stamps, and notes) to EmailLog models and writes them back as SQL text. EMAIL_LOGID is
 * the only key column. Add writes the same thirteen columns that ToModel reads, in the same order.
 * Strings are escaped by doubling apostrophes, and the two dates are formatted as text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using Filter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;
using System.Data;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
	public class EmailLogDB : BaseSQLTable
	{
		public const string TABLE_NAME = "EMAIL_LOG";
		# region Data/Model Conversion
		/// <summary>
		/// A throw on ADDDTE, for example, stops the copy there, so the update stamps and notes
		/// stay at their defaults. The error text only goes to the console.
		/// </summary>
		private EmailLog ToModel(DataRow row)
		{
			EmailLog output = new EmailLog();
			try
			{
			output.EmailLogID = Convert.ToInt32(DbValue(row["EMAIL_LOGID"]));
			output.FromEmailAddress = Convert.ToString(row["FROM_EMAIL_ADDRESS"]);
			output.ToEmailAddress = Convert.ToString(row["TO_EMAIL_ADDRESS"]);
			output.CCEmailAddress = Convert.ToString(row["CC_EMAIL_ADDRESS"]);
			output.BccEmailAddress = Convert.ToString(row["BCC_EMAIL_ADDRESS"]);
			output.EmailSubject = Convert.ToString(row["EMAIL_SUBJECT"]);
			output.EmailBody = Convert.ToString(row["EMAIL_BODY"]);
			output.EmailAttachment = Convert.ToString(row["EMAIL_ATTACHMENT"]);
			output.AddInt = Convert.ToString(row["ADDINT"]);
			output.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
			output.UpdateInt = Convert.ToString(row["UPDINT"]);
			output.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
			output.Notes = Convert.ToString(row["NOTES"]);
			}
			catch(Exception exc)
			{
			System.Console.WriteLine(exc.Message);
			}
			return output;
		}
		#endregion
		#region Crud Operations
		/// <summary>
		/// Lazy: nothing is queried until the caller starts enumerating, and each new enumeration
		/// queries again.
		/// </summary>
		public IEnumerable<EmailLog> GetPage(int pageSize, int pageNumber)
		{
			String sql = "SELECT * FROM " + "[" + TABLE_NAME + "]";
			DataTable dt = GetData(sql);
			foreach(DataRow dr in dt.Rows)
			{
				yield return ToModel(dr);
			}
		}
		public long GetSize()
		{
			return GetCount(TABLE_NAME);
		}

		public IEnumerable<EmailLog> Search(Filter.EmailLog filter)
		{
			return GetPage(0,0);
		}

		/// <summary>
		/// Looks up by EMAIL_LOGID alone and returns null when nothing matches.
		/// </summary>
		public EmailLog Get(int emailLogID)
		{
			String sql = "SELECT * FROM " + "[" + TABLE_NAME + "]" + " WHERE " ;
			sql += $"[EMAIL_LOGID] = {emailLogID}";
			DataTable dt = GetData(sql);
			if (dt.Rows.Count == 0)
			{
				return null;
			}
			DataRow dr = dt.Rows[0];
			return ToModel(dr);
		}

		public EmailLog Add(EmailLog Emaillog)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(@"INSERT INTO [EMAIL_LOG] (");
			sb.Append(@"{EMAIL_LOGID}");
			sb.Append(@"{FROM_EMAIL_ADDRESS}");
			sb.Append(@"{TO_EMAIL_ADDRESS}");
			sb.Append(@"{CC_EMAIL_ADDRESS}");
			sb.Append(@"{BCC_EMAIL_ADDRESS}");
			sb.Append(@"{EMAIL_SUBJECT}");
			sb.Append(@"{EMAIL_BODY}");
			sb.Append(@"{EMAIL_ATTACHMENT}");
			sb.Append(@"{ADDINT}");
			sb.Append(@"{ADDDTE}");
			sb.Append(@"{UPDINT}");
			sb.Append(@"{UPDDTE}");
			sb.Append(@"{NOTES}");
			sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
			sb.Append(@") VALUES (");
			sb.Append($"'{Emaillog.EmailLogID.ToString()}', ");
			sb.Append($"'{Emaillog.FromEmailAddress?.Replace("'", "''")}', ");
			sb.Append($"'{Emaillog.ToEmailAddress?.Replace("'", "''")}', ");
			sb.Append($"'{Emaillog.CCEmailAddress?.Replace("'", "''")}', ");
			sb.Append($"'{Emaillog.BccEmailAddress?.Replace("'", "''")}', ");
			sb.Append($"'{Emaillog.EmailSubject?.Replace("'", "''")}', ");
			// The body is embedded in the statement text after its apostrophes are doubled, so
			// "it's" is stored from 'it''s'; a null body becomes ''.
			sb.Append($"'{Emaillog.EmailBody?.Replace("'", "''")}', ");
			sb.Append($"'{Emaillog.EmailAttachment?.Replace("'", "''")}', ");
			sb.Append($"'{Emaillog.AddInt?.Replace("'", "''")}', ");
			// The format yyyy-MM-ddTHH:mm:ss keeps whole seconds only.
			sb.Append($"'{Emaillog.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Emaillog.UpdateInt?.Replace("'", "''")}', ");
			sb.Append($"'{Emaillog.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Emaillog.Notes?.Replace("'", "''")}', ");
			// Trims the trailing ", " so the VALUES list ends at the notes value.
			sb.Length -= 2;
			sb.Append(@")");
			string sql = sb.ToString();
			ExecuteNonQuery(sql);
			return null;
		}
		public int Add(List<EmailLog> list)
		{
			foreach(var item in list)
			{
				Add(item);
			}
			return list.Count;
		}

		public void UpdateField(int emailLogID, string fieldName, string value)
		{
			// The column name goes between brackets with "]" doubled, and the value goes between
			// quotes with "'" doubled.
			String sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
			sql += $"[EMAIL_LOGID] = {emailLogID}";
			ExecuteNonQuery(sql);
		}
		public void UpdateField(int emailLogID, ChangeRequest change)
		{
			UpdateField(emailLogID, change.FieldName, change.Data);
		}

		/// <summary>
		/// Each listed field is fetched from update.Item by name and written by a separate UPDATE
		/// keyed on emailLogID.
		/// </summary>
		public void Update(int emailLogID, BatchUpdateModel<EmailLog> update)
		{
			foreach(var field in update.FieldUpdates)
			{
				UpdateField(emailLogID, field, update.Item.GetValue(field));
			}
		}

		/// <summary>
		/// Deletes the row or rows with this EMAIL_LOGID.
		/// </summary>
		public void Delete(int emailLogID)
		{
			String sql = "DELETE FROM " + "[" + TABLE_NAME + "]" + " WHERE " ;
			sql += $"[EMAIL_LOGID] = {emailLogID}";
			ExecuteNonQuery(sql);
		}

		#endregion
	}
}
