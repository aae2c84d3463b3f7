/*
 * Maps ClientLetter rows to models and back by building SQL as text and running it through the
 * GetData, GetCount and ExecuteNonQuery members of BaseSQLTable. Reads pass each DataRow through
 * ToModel, writes escape string values inline, and single-row statements are keyed on the integer
 * ClientLetterId.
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
	public class ClientLetterDB : BaseSQLTable
	{
		public const string TABLE_NAME = "ClientLetter";
		# region Data/Model Conversion
		/// <summary>
		/// If a conversion throws, its message goes to the console and the later fields keep their
		/// defaults, so a partly filled model comes back instead of an exception.
		/// </summary>
		private ClientLetter ToModel(DataRow row)
		{
			ClientLetter output = new ClientLetter();
			try
			{
			output.ClientLetterID = Convert.ToInt32(DbValue(row["ClientLetterId"]));
			output.SystemFileName = Convert.ToString(row["SystemFileName"]);
			output.Description = Convert.ToString(row["Description"]);
			output.Language = Convert.ToString(row["Language"]);
			output.UpdatedSessionID = Convert.ToInt32(DbValue(row["UpdatedSessionId"]));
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
		/// An iterator: the SELECT runs on first enumeration, not at the call, and each row of the
		/// table is yielded through ToModel.
		/// </summary>
		public IEnumerable<ClientLetter> GetPage(int pageSize, int pageNumber)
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

		public IEnumerable<ClientLetter> Search(Filter.ClientLetter filter)
		{
			return GetPage(0,0);
		}

		/// <summary>
		/// When several rows match, only the first is mapped; when none match, the result is null.
		/// </summary>
		public ClientLetter Get(int clientLetterID)
		{
			String sql = "SELECT * FROM " + "[" + TABLE_NAME + "]" + " WHERE " ;
			sql += $"[ClientLetterId] = {clientLetterID}";
			DataTable dt = GetData(sql);
			if (dt.Rows.Count == 0)
			{
				return null;
			}
			DataRow dr = dt.Rows[0];
			return ToModel(dr);
		}

		public ClientLetter Add(ClientLetter Clientletter)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(@"INSERT INTO [ClientLetter] (");
			sb.Append(@"{ClientLetterId}");
			sb.Append(@"{SystemFileName}");
			sb.Append(@"{Description}");
			sb.Append(@"{Language}");
			sb.Append(@"{UpdatedSessionId}");
			// "{ClientLetterId}{SystemFileName}" becomes "{ClientLetterId], [SystemFileName}" and
			// then "[ClientLetterId], [SystemFileName]". This runs before VALUES is appended, so
			// the value text is never rewritten.
			sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
			sb.Append(@") VALUES (");
			sb.Append($"'{Clientletter.ClientLetterID.ToString()}', ");
			sb.Append($"'{Clientletter.SystemFileName?.Replace("'", "''")}', ");
			sb.Append($"'{Clientletter.Description?.Replace("'", "''")}', ");
			sb.Append($"'{Clientletter.Language?.Replace("'", "''")}', ");
			sb.Append($"'{Clientletter.UpdatedSessionID.ToString()}', ");
			// Drops the ", " left after the last value so the list closes cleanly at ")".
			sb.Length -= 2;
			sb.Append(@")");
			string sql = sb.ToString();
			ExecuteNonQuery(sql);
			return null;
		}
		public int Add(List<ClientLetter> list)
		{
			foreach(var item in list)
			{
				Add(item);
			}
			return list.Count;
		}

		public void UpdateField(int clientLetterID, string fieldName, string value)
		{
			String sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
			sql += $"[ClientLetterId] = {clientLetterID}";
			ExecuteNonQuery(sql);
		}
		public void UpdateField(int clientLetterID, ChangeRequest change)
		{
			UpdateField(clientLetterID, change.FieldName, change.Data);
		}

		/// <summary>
		/// Each name in FieldUpdates is read from update.Item with GetValue and written by its own
		/// UPDATE, in list order.
		/// </summary>
		public void Update(int clientLetterID, BatchUpdateModel<ClientLetter> update)
		{
			foreach(var field in update.FieldUpdates)
			{
				UpdateField(clientLetterID, field, update.Item.GetValue(field));
			}
		}

		public void Delete(int clientLetterID)
		{
			String sql = "DELETE FROM " + "[" + TABLE_NAME + "]" + " WHERE " ;
			sql += $"[ClientLetterId] = {clientLetterID}";
			ExecuteNonQuery(sql);
		}

		#endregion
	}
}
