using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;

using TableFilters = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
	/// <summary>
	/// A SQL DB handle that knows about a TradingPTransErrorLog
	/// </summary>
	public class TradingPTransErrorLogDB : BaseSQLTable
	{
		public const string TABLE_NAME = "TradingPTransErrorLog";

		/// <summary>
		/// Converts a DB row to an object instance
		/// </summary>
		/// <param name="row">The row to convert</param>
		/// <returns>The equivalent object for the DB row</returns>
		private TradingPTransErrorLog ToModel(DataRow row)
		{
			// On a conversion error, fields set before the failing column keep their values, later
			// ones stay at their defaults, and the item is still returned.
			var item = new TradingPTransErrorLog();

			try
			{
				item.TradingPTransErrorLogID = Convert.ToInt64(DbValue(row["TradingPTransErrorLogID"]));
				item.TradingPID = Convert.ToInt32(DbValue(row["TradingPID"]));
				item.MachineName = Convert.ToString(row["MachineName"]);
				// If TimeStamp cannot be converted, TimeStamp, Type, Data and Error all keep their
				// defaults.
				item.TimeStamp = Convert.ToDateTime(DbValue(row["TimeStamp"]));
				item.Type = Convert.ToString(row["Type"]);
				item.Data = Convert.ToString(row["Data"]);
				item.Error = Convert.ToString(row["Error"]);

			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
			return item;
		}


		/// <summary>
		/// Fetches all TradingPTransErrorLog rows from the DB; paging is not applied
		/// </summary>
		/// <param name="pageSize">How many to fetch</param>
		/// <param name="pageNumber">Which page to fetch</param>
		/// <returns></returns>
		public IEnumerable<TradingPTransErrorLog> GetPage(int pageSize, int pageNumber)
		{
			string query = $"SELECT * FROM [{TABLE_NAME}]";

			var dr = GetData(query);

			// Deferred by yield return: the query runs only when enumeration starts, once per
			// enumeration.
			foreach (DataRow r in dr.Rows)
			{
				yield return ToModel(r);
			}
		}


		/// <summary>
		/// Gets the number of TradingPTransErrorLog objects in the DB currently
		/// </summary>
		/// <returns>The current count</returns>
		public long GetSize()
		{
			return GetCount(TABLE_NAME);
		}

		/// <summary>
		/// Fetches from the DB all TradingPTransErrorLog rows; the filter is not applied
		/// </summary>
		/// <param name="filter">The filter to search with</param>
		/// <returns>An enumerable set of items</returns>
		public IEnumerable<TradingPTransErrorLog> Search(TableFilters.TradingPTransErrorLog filter)
		{
			return GetPage(0, 0);
		}

		/// <summary>
		/// Fully populates and returns a TradingPTransErrorLog
		/// </summary>
		/// <returns>A TradingPTransErrorLog or null if not found</returns>
		public TradingPTransErrorLog Get(long tradingPTransErrorLogID, int tradingPID)
		{
			string query = $"SELECT * FROM [{TABLE_NAME}] WHERE ";
			query += $"[TradingPTransErrorLogID] = {tradingPTransErrorLogID} AND ";
			// A row is identified by both ids together, so the same log id under another
			// TradingPID is a different row.
			query += $"[TradingPID] = {tradingPID}";

			var dr = GetData(query);

			if (dr.Rows == null || dr.Rows.Count == 0)
			{
				return null;
			}
			var row = dr.Rows[0];
			return ToModel(row);
		}



		/// <summary>
		/// Adds a TradingPTransErrorLog to the DB
		/// </summary>
		/// <param name="Tradingptranserrorlog">The TradingPTransErrorLog to add</param>
		/// <returns>Always null</returns>
		public TradingPTransErrorLog Add(TradingPTransErrorLog Tradingptranserrorlog)
		{
			StringBuilder sb = new StringBuilder($"INSERT INTO [{TABLE_NAME}] (");

			sb.Append("{TradingPTransErrorLogID}");
			sb.Append("{TradingPID}");
			sb.Append("{MachineName}");
			sb.Append("{TimeStamp}");
			sb.Append("{Type}");
			sb.Append("{Data}");
			sb.Append("{Error}");
			// Seven names become "[TradingPTransErrorLogID], [TradingPID], ... [Error]". "}{" must
			// be replaced before the single braces.
			sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

			sb.Append(") VALUES (");

			// The log id is written from the item, so the caller supplies it.
			sb.Append($"'{Tradingptranserrorlog.TradingPTransErrorLogID.ToString()}', ");
			sb.Append($"'{Tradingptranserrorlog.TradingPID.ToString()}', ");
			sb.Append($"'{Tradingptranserrorlog.MachineName?.Replace("'", "''")}', ");
			// 'T' is copied as a literal. Fractional seconds and any time-zone information are not
			// written.
			sb.Append($"'{Tradingptranserrorlog.TimeStamp:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Tradingptranserrorlog.Type?.Replace("'", "''")}', ");
			sb.Append($"'{Tradingptranserrorlog.Data?.Replace("'", "''")}', ");
			sb.Append($"'{Tradingptranserrorlog.Error?.Replace("'", "''")}', ");
			// Removes the ", " after the last value.
			sb.Length -= 2;
			sb.Append(")");

			string query = sb.ToString();
			ExecuteNonQuery(query);

			return null;
		}


		/// <summary>
		/// Adds a list of TradingPTransErrorLog to the DB
		/// </summary>
		/// <param name="list">The list of TradingPTransErrorLog to add</param>
		/// <returns>How many added</returns>
		public int Add(List<TradingPTransErrorLog> list)
		{
			foreach (var l in list)
			{
				Add(l);
			}

			// Counts items attempted. An exception from one Add ends the loop with earlier rows
			// already written.
			return list.Count;
		}

		/// <summary>
		/// Update the field for the specified TradingPTransErrorLog in the DB
		/// </summary>
		/// <param name="tradingPTransErrorLogID">The TradingPTransErrorLogID to update</param>
		/// <param name="tradingPID">The TradingPID to update</param>
		/// <param name="fieldName">The field to update</param>
		/// <param name="value">The value</param>
		public void UpdateField(long tradingPTransErrorLogID, int tradingPID, string fieldName, string value)
		{
			// The name is bracket-escaped (a]b becomes [a]]b]) and the value quote-escaped (it's
			// becomes 'it''s'). A null value is written as ''.
			string query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
			query += $"[TradingPTransErrorLogID] = {tradingPTransErrorLogID} AND ";
			query += $"[TradingPID] = {tradingPID}";

			ExecuteNonQuery(query);
		}

		/// <summary>
		/// Update the TradingPTransErrorLog with the fields from the change request
		/// </summary>
		/// <param name="tradingPTransErrorLogID">The TradingPTransErrorLogID to update</param>
		/// <param name="tradingPID">The TradingPID to update</param>
		/// <param name="change">The update request</param>
		public void UpdateField(long tradingPTransErrorLogID, int tradingPID, ChangeRequest change)
		{
			UpdateField(tradingPTransErrorLogID, tradingPID, change.FieldName, change.Data);
		}

		/// <summary>
		/// Update the fields from the update on the TradingPTransErrorLog
		/// </summary>
		/// <param name="tradingPTransErrorLogID">The TradingPTransErrorLogID to update</param>
		/// <param name="tradingPID">The TradingPID to update</param>
		/// <param name="update">What fields to update</param>
		public void Update(long tradingPTransErrorLogID, int tradingPID, BatchUpdateModel<TradingPTransErrorLog> update)
		{
			foreach (string fieldName in update.FieldUpdates)
			{
				// Each field is a separate UPDATE, sent in FieldUpdates order, so a failure leaves
				// earlier fields changed.
				UpdateField(tradingPTransErrorLogID, tradingPID, fieldName, update.Item.GetValue(fieldName));
			}
		}

		/// <summary>
		/// Deletes the specified TradingPTransErrorLog
		/// </summary>
		/// <param name="tradingPTransErrorLogID">The TradingPTransErrorLogID to delete</param>
		/// <param name="tradingPID">The TradingPID to delete</param>
		public void Delete(long tradingPTransErrorLogID, int tradingPID)
		{
			string query = $"DELETE FROM [{TABLE_NAME}] WHERE ";
			query += $"[TradingPTransErrorLogID] = {tradingPTransErrorLogID} AND ";
			// Both ids must match for a row to be deleted.
			query += $"[TradingPID] = {tradingPID}";

			ExecuteNonQuery(query);
		}
	}
}
