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
	/// A SQL DB handle that knows about a TradingPRecordLayout
	/// </summary>
	public class TradingPRecordLayoutDB : BaseSQLTable
	{
		public const string TABLE_NAME = "TradingPRecordLayout";

		/// <summary>
		/// Converts a DB row to an object instance
		/// </summary>
		/// <param name="row">The row to convert</param>
		/// <returns>The equivalent object for the DB row</returns>
		private TradingPRecordLayout ToModel(DataRow row)
		{
			// On a conversion error, earlier fields keep their values, the failing one and later
			// ones stay at their defaults, and the item is still returned.
			var item = new TradingPRecordLayout();

			try
			{
				item.TradingPID = Convert.ToInt32(DbValue(row["TradingPId"]));
				item.RecordCode = Convert.ToInt32(DbValue(row["RecCode"]));
				// A value Convert.ToInt32 cannot read ends the mapping here, leaving FieldNum
				// onward at their defaults.
				item.FieldNum = Convert.ToInt32(DbValue(row["FieldNum"]));
				item.FieldName = Convert.ToString(row["FieldName"]);
				item.FieldLength = Convert.ToInt32(DbValue(row["FieldLength"]));
				item.FieldType = Convert.ToString(row["FieldType"]);

			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
			return item;
		}


		/// <summary>
		/// Fetches all TradingPRecordLayout rows from the DB; paging is not applied
		/// </summary>
		/// <param name="pageSize">How many to fetch</param>
		/// <param name="pageNumber">Which page to fetch</param>
		/// <returns></returns>
		public IEnumerable<TradingPRecordLayout> GetPage(int pageSize, int pageNumber)
		{
			string query = $"SELECT * FROM [{TABLE_NAME}]";

			var dr = GetData(query);

			// Because of yield return, GetData runs only when enumeration starts, and again for
			// each new enumeration.
			foreach (DataRow r in dr.Rows)
			{
				yield return ToModel(r);
			}
		}


		/// <summary>
		/// Gets the number of TradingPRecordLayout objects in the DB currently
		/// </summary>
		/// <returns>The current count</returns>
		public long GetSize()
		{
			return GetCount(TABLE_NAME);
		}

		/// <summary>
		/// Fetches from the DB all TradingPRecordLayout rows; the filter is not applied
		/// </summary>
		/// <param name="filter">The filter to search with</param>
		/// <returns>An enumerable set of items</returns>
		public IEnumerable<TradingPRecordLayout> Search(TableFilters.TradingPRecordLayout filter)
		{
			return GetPage(0, 0);
		}

		/// <summary>
		/// Fully populates and returns a TradingPRecordLayout
		/// </summary>
		/// <returns>A TradingPRecordLayout or null if not found</returns>
		public TradingPRecordLayout Get(int tradingPID)
		{
			string query = $"SELECT * FROM [{TABLE_NAME}] WHERE ";
			// Only TradingPId is matched, so with several layout rows per TradingPId only the
			// first one returned is mapped.
			query += $"[TradingPId] = {tradingPID}";

			var dr = GetData(query);

			if (dr.Rows == null || dr.Rows.Count == 0)
			{
				return null;
			}
			var row = dr.Rows[0];
			return ToModel(row);
		}



		/// <summary>
		/// Adds a TradingPRecordLayout to the DB
		/// </summary>
		/// <param name="Tradingprecordlayout">The TradingPRecordLayout to add</param>
		/// <returns>Always null</returns>
		public TradingPRecordLayout Add(TradingPRecordLayout Tradingprecordlayout)
		{
			StringBuilder sb = new StringBuilder($"INSERT INTO [{TABLE_NAME}] (");

			sb.Append("{TradingPId}");
			sb.Append("{RecCode}");
			sb.Append("{FieldNum}");
			sb.Append("{FieldName}");
			sb.Append("{FieldLength}");
			sb.Append("{FieldType}");
			// Yields "[TradingPId], [RecCode], [FieldNum], [FieldName], [FieldLength],
			// [FieldType]". "}{" is replaced first so the separators survive.
			sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
			sb.Append(") VALUES (");

			// The six values must stay in the same order as the six column names.
			sb.Append($"'{Tradingprecordlayout.TradingPID.ToString()}', ");
			sb.Append($"'{Tradingprecordlayout.RecordCode.ToString()}', ");
			sb.Append($"'{Tradingprecordlayout.FieldNum.ToString()}', ");
			// Quotes in FieldName are doubled, so it's becomes 'it''s'. A null FieldName is
			// written as ''.
			sb.Append($"'{Tradingprecordlayout.FieldName?.Replace("'", "''")}', ");
			sb.Append($"'{Tradingprecordlayout.FieldLength.ToString()}', ");

			sb.Append($"'{Tradingprecordlayout.FieldType?.Replace("'", "''")}', ");
			// Drops the ", " after the final value.
			sb.Length -= 2;
			sb.Append(")");

			string query = sb.ToString();
			ExecuteNonQuery(query);

			return null;
		}


		/// <summary>
		/// Adds a list of TradingPRecordLayout to the DB
		/// </summary>
		/// <param name="list">The list of TradingPRecordLayout to add</param>
		/// <returns>How many added</returns>
		public int Add(List<TradingPRecordLayout> list)
		{
			foreach (var l in list)
			{
				Add(l);
			}

			// Counts items attempted. An exception from one Add stops the loop, with earlier rows
			// already inserted.
			return list.Count;
		}

		/// <summary>
		/// Update the field for the specified TradingPRecordLayout in the DB
		/// </summary>
		/// <param name="tradingPID">The TradingPID to update</param>
		/// <param name="fieldName">The field to update</param>
		/// <param name="value">The value</param>
		public void UpdateField(int tradingPID, string fieldName, string value)
		{
			string query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
			// The WHERE uses only TradingPId, so the field changes on every layout row with that
			// TradingPId.
			query += $"[TradingPId] = {tradingPID}";

			ExecuteNonQuery(query);
		}

		/// <summary>
		/// Update the TradingPRecordLayout with the fields from the change request
		/// </summary>
		/// <param name="tradingPID">The TradingPID to update</param>
		/// <param name="change">The update request</param>
		public void UpdateField(int tradingPID, ChangeRequest change)
		{
			UpdateField(tradingPID, change.FieldName, change.Data);
		}

		/// <summary>
		/// Update the fields from the update on the TradingPRecordLayout
		/// </summary>
		/// <param name="tradingPID">The TradingPID to update</param>
		/// <param name="update">What fields to update</param>
		public void Update(int tradingPID, BatchUpdateModel<TradingPRecordLayout> update)
		{
			foreach (string fieldName in update.FieldUpdates)
			{
				UpdateField(tradingPID, fieldName, update.Item.GetValue(fieldName));
			}
		}

		/// <summary>
		/// Deletes the specified TradingPRecordLayout
		/// </summary>
		/// <param name="tradingPID">The TradingPID to delete</param>
		public void Delete(int tradingPID)
		{
			string query = $"DELETE FROM [{TABLE_NAME}] WHERE ";
			// Deletes all layout rows for this TradingPId at once.
			query += $"[TradingPId] = {tradingPID}";

			ExecuteNonQuery(query);
		}
	}
}
