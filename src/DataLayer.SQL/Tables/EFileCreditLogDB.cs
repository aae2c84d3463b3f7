/*
 * Maps rows of EFILE_CREDIT_LOG, which hold credit count columns, add and update stamps, notes and
 * comments, to EFileCreditLog models and back. Each row is addressed by four integer columns:
 * EFILE_CREDIT_LOGID, OFFICEID, RETURNID and CLIENTID. Every keyed method ANDs all four in its
 * WHERE clause. Add writes all fifteen columns in the same order that ToModel reads them.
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
	public class EFileCreditLogDB : BaseSQLTable
	{
		public const string TABLE_NAME = "EFILE_CREDIT_LOG";
		# region Data/Model Conversion
		/// <summary>
		/// The assignments run top to bottom. A throw at ADDDTE, for instance, leaves AddDate and
		/// every later property at their defaults while the earlier counts are already set, and
		/// only the message is printed.
		/// </summary>
		private EFileCreditLog ToModel(DataRow row)
		{
			EFileCreditLog output = new EFileCreditLog();
			try
			{
			output.EfileCreditLogID = Convert.ToInt32(DbValue(row["EFILE_CREDIT_LOGID"]));
			output.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
			output.ReturnID = Convert.ToInt32(DbValue(row["RETURNID"]));
			output.ClientID = Convert.ToInt32(DbValue(row["CLIENTID"]));
			output.OfficePreviousEfileCreditCount = Convert.ToInt32(DbValue(row["OFFICE_PREVIOUS_EFILE_CREDIT_COUNT"]));
			output.EfileCreditsUsed = Convert.ToInt32(DbValue(row["EFILE_CREDITS_USED"]));
			output.EfileCreditsAdded = Convert.ToInt32(DbValue(row["EFILE_CREDITS_ADDED"]));
			output.EfileCreditRemoved = Convert.ToInt32(DbValue(row["EFILE_CREDIT_REMOVED"]));
			output.OfficeUpdatedEfileCreditCount = Convert.ToInt32(DbValue(row["OFFICE_UPDATED_EFILE_CREDIT_COUNT"]));
			output.AddInt = Convert.ToString(row["ADDINT"]);
			output.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
			output.UpdateInt = Convert.ToString(row["UPDINT"]);
			output.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
			output.Notes = Convert.ToString(row["NOTES"]);
			output.Comments = Convert.ToString(row["COMMENTS"]);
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
		/// Deferred: the query runs when enumeration begins, and each new enumeration of the
		/// returned sequence runs it again.
		/// </summary>
		public IEnumerable<EFileCreditLog> GetPage(int pageSize, int pageNumber)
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

		public IEnumerable<EFileCreditLog> Search(Filter.EFileCreditLog filter)
		{
			return GetPage(0,0);
		}

		/// <summary>
		/// All four key values must match one row; with none the result is null, and with several
		/// only the first is mapped.
		/// </summary>
		public EFileCreditLog Get(int efileCreditLogID, int officeID, int returnID, int clientID)
		{
			String sql = "SELECT * FROM " + "[" + TABLE_NAME + "]" + " WHERE " ;
			sql += $"[EFILE_CREDIT_LOGID] = {efileCreditLogID} AND [OFFICEID] = {officeID} AND [RETURNID] = {returnID} AND [CLIENTID] = {clientID}";
			DataTable dt = GetData(sql);
			if (dt.Rows.Count == 0)
			{
				return null;
			}
			DataRow dr = dt.Rows[0];
			return ToModel(dr);
		}

		public EFileCreditLog Add(EFileCreditLog Efilecreditlog)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(@"INSERT INTO [EFILE_CREDIT_LOG] (");
			sb.Append(@"{EFILE_CREDIT_LOGID}");
			sb.Append(@"{OFFICEID}");
			sb.Append(@"{RETURNID}");
			sb.Append(@"{CLIENTID}");
			sb.Append(@"{OFFICE_PREVIOUS_EFILE_CREDIT_COUNT}");
			sb.Append(@"{EFILE_CREDITS_USED}");
			sb.Append(@"{EFILE_CREDITS_ADDED}");
			sb.Append(@"{EFILE_CREDIT_REMOVED}");
			sb.Append(@"{OFFICE_UPDATED_EFILE_CREDIT_COUNT}");
			sb.Append(@"{ADDINT}");
			sb.Append(@"{ADDDTE}");
			sb.Append(@"{UPDINT}");
			sb.Append(@"{UPDDTE}");
			sb.Append(@"{NOTES}");
			sb.Append(@"{COMMENTS}");
			// The fifteen braced names collapse to "[EFILE_CREDIT_LOGID], [OFFICEID], …,
			// [COMMENTS]" through the three replacements, which run before any value text is
			// added.
			sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
			sb.Append(@") VALUES (");
			// Integers are also sent inside quotes, for example '42'.
			sb.Append($"'{Efilecreditlog.EfileCreditLogID.ToString()}', ");
			sb.Append($"'{Efilecreditlog.OfficeID.ToString()}', ");
			sb.Append($"'{Efilecreditlog.ReturnID.ToString()}', ");
			sb.Append($"'{Efilecreditlog.ClientID.ToString()}', ");
			sb.Append($"'{Efilecreditlog.OfficePreviousEfileCreditCount.ToString()}', ");
			sb.Append($"'{Efilecreditlog.EfileCreditsUsed.ToString()}', ");
			sb.Append($"'{Efilecreditlog.EfileCreditsAdded.ToString()}', ");
			sb.Append($"'{Efilecreditlog.EfileCreditRemoved.ToString()}', ");
			sb.Append($"'{Efilecreditlog.OfficeUpdatedEfileCreditCount.ToString()}', ");
			sb.Append($"'{Efilecreditlog.AddInt?.Replace("'", "''")}', ");
			// Written as yyyy-MM-ddTHH:mm:ss, so milliseconds and time zone information are
			// dropped. The ':' in the format comes from the current culture's time separator.
			sb.Append($"'{Efilecreditlog.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Efilecreditlog.UpdateInt?.Replace("'", "''")}', ");
			sb.Append($"'{Efilecreditlog.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Efilecreditlog.Notes?.Replace("'", "''")}', ");
			sb.Append($"'{Efilecreditlog.Comments?.Replace("'", "''")}', ");
			// Cuts the ", " after COMMENTS before the closing parenthesis.
			sb.Length -= 2;
			sb.Append(@")");
			string sql = sb.ToString();
			ExecuteNonQuery(sql);
			return null;
		}
		/// <summary>
		/// Sends one INSERT per item in list order and returns list.Count.
		/// </summary>
		public int Add(List<EFileCreditLog> list)
		{
			foreach(var item in list)
			{
				Add(item);
			}
			return list.Count;
		}

		/// <summary>
		/// Escapes the column name by doubling "]" and the value by doubling "'". The four ids are
		/// ints and go in unquoted.
		/// </summary>
		public void UpdateField(int efileCreditLogID, int officeID, int returnID, int clientID, string fieldName, string value)
		{
			String sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
			sql += $"[EFILE_CREDIT_LOGID] = {efileCreditLogID} AND [OFFICEID] = {officeID} AND [RETURNID] = {returnID} AND [CLIENTID] = {clientID}";
			ExecuteNonQuery(sql);
		}
		public void UpdateField(int efileCreditLogID, int officeID, int returnID, int clientID, ChangeRequest change)
		{
			UpdateField(efileCreditLogID, officeID, returnID, clientID, change.FieldName, change.Data);
		}

		/// <summary>
		/// Runs one UPDATE per entry of FieldUpdates, each re-matching the row by all four ids,
		/// with the value taken from update.Item.GetValue.
		/// </summary>
		public void Update(int efileCreditLogID, int officeID, int returnID, int clientID, BatchUpdateModel<EFileCreditLog> update)
		{
			foreach(var field in update.FieldUpdates)
			{
				UpdateField(efileCreditLogID, officeID, returnID, clientID, field, update.Item.GetValue(field));
			}
		}

		/// <summary>
		/// Removes only rows that match all four key values.
		/// </summary>
		public void Delete(int efileCreditLogID, int officeID, int returnID, int clientID)
		{
			String sql = "DELETE FROM " + "[" + TABLE_NAME + "]" + " WHERE " ;
			sql += $"[EFILE_CREDIT_LOGID] = {efileCreditLogID} AND [OFFICEID] = {officeID} AND [RETURNID] = {returnID} AND [CLIENTID] = {clientID}";
			ExecuteNonQuery(sql);
		}

		#endregion
	}
}
