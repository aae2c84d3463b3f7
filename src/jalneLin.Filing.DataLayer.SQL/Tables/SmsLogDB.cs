/*
 * Reads and writes SMS_LOG rows as SmsLog models by building SQL text and passing it to the
 * inherited helpers GetData, GetCount and ExecuteNonQuery. GetPage and Get map fetched rows
 * through ToModel, while Add, UpdateField, Update and Delete send one statement per row or per
 * field. Every keyed statement filters on the integer SMS_LOGID alone.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
	public class SmsLogDB : BaseSQLTable
	{
		/* Constants */
		public const string TABLE_NAME = "SMS_LOG";
	
	
		/* Methods */
		private SmsLog ToModel(DataRow row)
		{
			SmsLog model = new SmsLog();
			// Integer and date columns pass through DbValue before conversion, while string
			// columns go straight to Convert.ToString. If any conversion throws, the message is
			// written to the console and the model comes back with the fields set so far and
			// defaults for the rest.
			try
			{
                model.SmsLogID = System.Convert.ToInt32(DbValue(row["SMS_LOGID"]));
                model.FromPhoneNumber = System.Convert.ToString(row["FROM_PHONE_NUMBER"]);
                model.ToPhoneNumber = System.Convert.ToString(row["TO_PHONE_NUMBER"]);
                model.AccountsID = System.Convert.ToString(row["ACCOUNT_SID"]);
                model.AccoutToken = System.Convert.ToString(row["ACCOUNT_TOKEN"]);
                model.MessageBody = System.Convert.ToString(row["MESSAGE_BODY"]);
                model.ResponseMessageSid = System.Convert.ToString(row["RESPONSE_MESSAGE_SID"]);
                model.AddInt = System.Convert.ToString(row["ADDINT"]);
                model.AddDate = System.Convert.ToDateTime(DbValue(row["ADDDTE"]));
                model.UpdateInt = System.Convert.ToString(row["UPDINT"]);
                model.UpdateDate = System.Convert.ToDateTime(DbValue(row["UPDDTE"]));
                model.Notes = System.Convert.ToString(row["NOTES"]);
			}
			catch (System.Exception ex)
			{
                System.Console.WriteLine(ex.Message);
			}

			return model;
		}
	
		/// <summary>
		/// An iterator: the SELECT runs only when enumeration starts, and each new enumeration
		/// queries the table again, yielding one model per fetched row.
		/// </summary>
		public IEnumerable<SmsLog> GetPage(int pageSize, int pageNumber)
		{
			string sql = @"SELECT * FROM [SMS_LOG]";
			DataTable table = GetData(sql);

			foreach (DataRow row in table.Rows)
			{
				yield return ToModel(row);
			}
		}
		
		public long GetSize()
		{
			return GetCount(TABLE_NAME);
		}
		
		public IEnumerable<SmsLog> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.SmsLog filter)
		{
			return GetPage(0, 0);
		}
	
		public SmsLog Get(int smsLogID)
		{
			string sql = @"SELECT * FROM [SMS_LOG] WHERE ";
				   sql += $"[SMS_LOGID] = {smsLogID}";
			
			DataTable table = this.GetData(sql);

			// An unknown ID gives null; if several rows match, only the first is mapped.
			if (table.Rows.Count == 0)
			{
				return null;
			}

			DataRow row = table.Rows[0];
			return ToModel(row);
		}

		public SmsLog Add(SmsLog Smslog)
		{
			StringBuilder value = new StringBuilder("INSERT INTO [SMS_LOG] (");
			
			
			
			/* Populate Values */
            value.Append("{SMS_LOGID}");
            // Column names must keep the same order as the VALUES list below, so a new column
            // needs an entry at the same position in both lists.
            value.Append("{FROM_PHONE_NUMBER}");
            value.Append("{TO_PHONE_NUMBER}");
            value.Append("{ACCOUNT_SID}");
            value.Append("{ACCOUNT_TOKEN}");
            value.Append("{MESSAGE_BODY}");
            value.Append("{RESPONSE_MESSAGE_SID}");
            value.Append("{ADDINT}");
            value.Append("{ADDDTE}");
            value.Append("{UPDINT}");
            value.Append("{UPDDTE}");
            value.Append("{NOTES}");
            // Replacing "}{" first turns {A}{B}{C} into {A], [B], [C}, and the two single-brace
            // replacements then give [A], [B], [C]. The table prefix has no braces, so it is
            // untouched.
            value.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
			value.Append(") VALUES (");
			
			
			value.Append($"'{Smslog.SmsLogID.ToString()}', ");
			// String values are quoted with inner apostrophes doubled, so it's becomes 'it''s',
			// and a null property leaves the quotes empty.
			value.Append($"'{Smslog.FromPhoneNumber?.Replace("'", "''")}', ");
			value.Append($"'{Smslog.ToPhoneNumber?.Replace("'", "''")}', ");
			value.Append($"'{Smslog.AccountsID?.Replace("'", "''")}', ");
			value.Append($"'{Smslog.AccoutToken?.Replace("'", "''")}', ");
			value.Append($"'{Smslog.MessageBody?.Replace("'", "''")}', ");
			value.Append($"'{Smslog.ResponseMessageSid?.Replace("'", "''")}', ");
			value.Append($"'{Smslog.AddInt?.Replace("'", "''")}', ");
			value.Append($"'{Smslog.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
			value.Append($"'{Smslog.UpdateInt?.Replace("'", "''")}', ");
			value.Append($"'{Smslog.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
			value.Append($"'{Smslog.Notes?.Replace("'", "''")}', ");
			value.Length -= 2;
			value.Append(")");
			string sql = value.ToString();

			this.ExecuteNonQuery(sql);
            return null;
		}
		
		public int Add(List<SmsLog> list)
		{
			foreach (var item in list)
			{
				Add(item);
			}
		
			return list.Count;
		}
	
		public void UpdateField(int smsLogID, string fieldName, string value)
		{
			string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
				   sql += $"[SMS_LOGID] = {smsLogID}";
			
			this.ExecuteNonQuery(sql);
		}

		public void UpdateField(int smsLogID, ChangeRequest change)
		{
			this.UpdateField(smsLogID, change.FieldName, change.Data);
		}

		public void Update(int smsLogID, BatchUpdateModel<SmsLog> update)
		{
			foreach (string key in update.FieldUpdates)
			{ 
				this.UpdateField(smsLogID, key, update.Item.GetValue(key)); 
			}
		}

		public void Delete(int smsLogID)
		{
			string sql = @"DELETE FROM [SMS_LOG] WHERE ";
			       sql += $"[SMS_LOGID] = {smsLogID}";
			
			this.ExecuteNonQuery(sql);
		}
	}
}
