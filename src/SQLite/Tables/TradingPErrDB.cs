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
	/// A SQL DB handle that knows about a TradingPErr
	/// </summary>
	public class TradingPErrDB : BaseSQLTable
	{
		public const string TABLE_NAME = "TradingPErr";

		/// <summary>
		/// Converts a DB row to an object instance
		/// </summary>
		/// <param name="row">The row to convert</param>
		/// <returns>The equivalent object for the DB row</returns>
		private TradingPErr ToModel(DataRow row)
		{
			// Fields filled before a failing conversion keep their values, the rest stay at their
			// defaults, and the partial item is returned.
			var item = new TradingPErr();

			try
			{
				item.TradingPID = Convert.ToInt32(DbValue(row["TradingPId"]));
				item.RejectionCode = Convert.ToString(row["RejectionCode"]);
				item.Description = Convert.ToString(row["Description"]);

			}
			catch (Exception e)
			{
				// The exception stops here, so callers see no error.
				Console.WriteLine(e.Message);
			}
			return item;
		}


		/// <summary>
		/// Fetches all TradingPErr rows from the DB; paging is not applied
		/// </summary>
		/// <param name="pageSize">How many to fetch</param>
		/// <param name="pageNumber">Which page to fetch</param>
		/// <returns></returns>
		public IEnumerable<TradingPErr> GetPage(int pageSize, int pageNumber)
		{
			string query = $"SELECT * FROM [{TABLE_NAME}]";

			var dr = GetData(query);

			// Deferred by yield return: GetData runs on the first MoveNext, once per enumeration.
			foreach (DataRow r in dr.Rows)
			{
				yield return ToModel(r);
			}
		}


		/// <summary>
		/// Gets the number of TradingPErr objects in the DB currently
		/// </summary>
		/// <returns>The current count</returns>
		public long GetSize()
		{
			return GetCount(TABLE_NAME);
		}

		/// <summary>
		/// Fetches from the DB all TradingPErr rows; the filter is not applied
		/// </summary>
		/// <param name="filter">The filter to search with</param>
		/// <returns>An enumerable set of items</returns>
		public IEnumerable<TradingPErr> Search(TableFilters.TradingPErr filter)
		{
			// Returns the deferred sequence, so no query runs until it is enumerated.
			return GetPage(0, 0);
		}

		/// <summary>
		/// Fully populates and returns a TradingPErr
		/// </summary>
		/// <returns>A TradingPErr or null if not found</returns>
		public TradingPErr Get(int tradingPID)
		{
			string query = $"SELECT * FROM [{TABLE_NAME}] WHERE ";
			query += $"[TradingPId] = {tradingPID}";

			var dr = GetData(query);

			if (dr.Rows == null || dr.Rows.Count == 0)
			{
				return null;
			}
			// Only the first matching row is mapped.
			var row = dr.Rows[0];
			return ToModel(row);
		}



		/// <summary>
		/// Adds a TradingPErr to the DB
		/// </summary>
		/// <param name="Tradingperr">The TradingPErr to add</param>
		/// <returns>Always null</returns>
		public TradingPErr Add(TradingPErr Tradingperr)
		{
			StringBuilder sb = new StringBuilder($"INSERT INTO [{TABLE_NAME}] (");

			sb.Append("{TradingPId}");
			sb.Append("{RejectionCode}");
			sb.Append("{Description}");
			// Turns "{TradingPId}{RejectionCode}{Description}" into "[TradingPId],
			// [RejectionCode], [Description]". The order of the three replacements matters.
			sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

			// Values must follow the same order as the column list above.
			sb.Append(") VALUES (");

			sb.Append($"'{Tradingperr.TradingPID.ToString()}', ");
			sb.Append($"'{Tradingperr.RejectionCode?.Replace("'", "''")}', ");
			// Each value ends in ", ", and the last one is trimmed below. A null Description is
			// written as ''.
			sb.Append($"'{Tradingperr.Description?.Replace("'", "''")}', ");
			sb.Length -= 2;
			sb.Append(")");

			string query = sb.ToString();
			ExecuteNonQuery(query);

			return null;
		}


		/// <summary>
		/// Adds a list of TradingPErr to the DB
		/// </summary>
		/// <param name="list">The list of TradingPErr to add</param>
		/// <returns>How many added</returns>
		public int Add(List<TradingPErr> list)
		{
			foreach (var l in list)
			{
				Add(l);
			}

			// An empty list writes nothing and returns 0. A null list throws at the foreach.
			return list.Count;
		}

		/// <summary>
		/// Update the field for the specified TradingPErr in the DB
		/// </summary>
		/// <param name="tradingPID">The TradingPID to update</param>
		/// <param name="fieldName">The field to update</param>
		/// <param name="value">The value</param>
		public void UpdateField(int tradingPID, string fieldName, string value)
		{
			// A null value becomes '', and every row with this TradingPId is updated.
			string query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
			query += $"[TradingPId] = {tradingPID}";

			ExecuteNonQuery(query);
		}

		/// <summary>
		/// Update the TradingPErr with the fields from the change request
		/// </summary>
		/// <param name="tradingPID">The TradingPID to update</param>
		/// <param name="change">The update request</param>
		public void UpdateField(int tradingPID, ChangeRequest change)
		{
			UpdateField(tradingPID, change.FieldName, change.Data);
		}

		/// <summary>
		/// Update the fields from the update on the TradingPErr
		/// </summary>
		/// <param name="tradingPID">The TradingPID to update</param>
		/// <param name="update">What fields to update</param>
		public void Update(int tradingPID, BatchUpdateModel<TradingPErr> update)
		{
			foreach (string fieldName in update.FieldUpdates)
			{
				UpdateField(tradingPID, fieldName, update.Item.GetValue(fieldName));
			}
		}

		/// <summary>
		/// Deletes the specified TradingPErr
		/// </summary>
		/// <param name="tradingPID">The TradingPID to delete</param>
		public void Delete(int tradingPID)
		{
			string query = $"DELETE FROM [{TABLE_NAME}] WHERE ";
			// Removes every row with this TradingPId.
			query += $"[TradingPId] = {tradingPID}";

			ExecuteNonQuery(query);
		}
	}
}
