/*
 * Reads and writes ClientLetterOffice rows, which hold an OfficeId, a ClientLetterId and an
 * IsDefault flag. Rows are keyed on both ids together, so Get, UpdateField, Update and Delete each
 * take both and AND them in the WHERE clause. All SQL is built as text and run through the
 * BaseSQLTable members.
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
	public class ClientLetterOfficeDB : BaseSQLTable
	{
		public const string TABLE_NAME = "ClientLetterOffice";
		# region Data/Model Conversion
		/// <summary>
		/// Conversion stops at the first column that throws; the error is printed and the partly
		/// filled model is returned.
		/// </summary>
		private ClientLetterOffice ToModel(DataRow row)
		{
			ClientLetterOffice output = new ClientLetterOffice();
			try
			{
			output.OfficeID = Convert.ToInt32(DbValue(row["OfficeId"]));
			output.ClientLetterID = Convert.ToInt32(DbValue(row["ClientLetterId"]));
			output.IsDefault = Convert.ToBoolean(DbValue(row["IsDefault"]));
			}
			catch(Exception exc)
			{
			System.Console.WriteLine(exc.Message);
			}
			return output;
		}
		#endregion
		#region Crud Operations
		public IEnumerable<ClientLetterOffice> GetPage(int pageSize, int pageNumber)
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

		public IEnumerable<ClientLetterOffice> Search(Filter.ClientLetterOffice filter)
		{
			return GetPage(0,0);
		}

		/// <summary>
		/// Both ids must match the same row; if nothing matches, the result is null.
		/// </summary>
		public ClientLetterOffice Get(int officeID, int clientLetterID)
		{
			String sql = "SELECT * FROM " + "[" + TABLE_NAME + "]" + " WHERE " ;
			sql += $"[OfficeId] = {officeID} AND [ClientLetterId] = {clientLetterID}";
			DataTable dt = GetData(sql);
			if (dt.Rows.Count == 0)
			{
				return null;
			}
			DataRow dr = dt.Rows[0];
			return ToModel(dr);
		}

		public ClientLetterOffice Add(ClientLetterOffice Clientletteroffice)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(@"INSERT INTO [ClientLetterOffice] (");
			sb.Append(@"{OfficeId}");
			sb.Append(@"{ClientLetterId}");
			sb.Append(@"{IsDefault}");
			sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
			sb.Append(@") VALUES (");
			sb.Append($"'{Clientletteroffice.OfficeID.ToString()}', ");
			sb.Append($"'{Clientletteroffice.ClientLetterID.ToString()}', ");
			// bool.ToString gives "True" or "False", so the flag is sent as the quoted text 'True'
			// or 'False'.
			sb.Append($"'{Clientletteroffice.IsDefault.ToString()}', ");
			sb.Length -= 2;
			sb.Append(@")");
			string sql = sb.ToString();
			ExecuteNonQuery(sql);
			return null;
		}
		/// <summary>
		/// Each item is inserted by its own INSERT, in list order, and the count of the list passed
		/// in is returned.
		/// </summary>
		public int Add(List<ClientLetterOffice> list)
		{
			foreach(var item in list)
			{
				Add(item);
			}
			return list.Count;
		}

		public void UpdateField(int officeID, int clientLetterID, string fieldName, string value)
		{
			// A "]" in the column name is doubled, so "a]b" is written as [a]]b]. The value is
			// quoted with its apostrophes doubled, and a null value becomes ''.
			String sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
			sql += $"[OfficeId] = {officeID} AND [ClientLetterId] = {clientLetterID}";
			ExecuteNonQuery(sql);
		}
		public void UpdateField(int officeID, int clientLetterID, ChangeRequest change)
		{
			UpdateField(officeID, clientLetterID, change.FieldName, change.Data);
		}

		public void Update(int officeID, int clientLetterID, BatchUpdateModel<ClientLetterOffice> update)
		{
			foreach(var field in update.FieldUpdates)
			{
				UpdateField(officeID, clientLetterID, field, update.Item.GetValue(field));
			}
		}

		public void Delete(int officeID, int clientLetterID)
		{
			String sql = "DELETE FROM " + "[" + TABLE_NAME + "]" + " WHERE " ;
			sql += $"[OfficeId] = {officeID} AND [ClientLetterId] = {clientLetterID}";
			ExecuteNonQuery(sql);
		}

		#endregion
	}
}
