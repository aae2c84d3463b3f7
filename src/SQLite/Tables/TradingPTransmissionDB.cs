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
	/// A SQL DB handle that knows about a TradingPTransmission
	/// </summary>
	public class TradingPTransmissionDB : BaseSQLTable
	{
		public const string TABLE_NAME = "TradingPTransmission";

		/// <summary>
		/// Converts a DB row to an object instance
		/// </summary>
		/// <param name="row">The row to convert</param>
		/// <returns>The equivalent object for the DB row</returns>
		private TradingPTransmission ToModel(DataRow row)
		{
			// On a conversion error, earlier fields keep their values, the failing one and later
			// ones stay at their defaults, and the item is still returned.
			var item = new TradingPTransmission();

			try
			{
				item.TransmissionID = Convert.ToInt64(DbValue(row["TransmissionID"]));
				item.TransmissionType = Convert.ToInt32(DbValue(row["TransmissionType"]));
				item.TransmissionStatus = Convert.ToInt32(DbValue(row["TransmissionStatus"]));
				item.MessageID = Convert.ToString(row["MessageID"]);
				item.MachineName = Convert.ToString(row["MachineName"]);
				item.JobManagerID = Convert.ToInt32(DbValue(row["JobManagerID"]));
				// If StartTime cannot be converted, it and every field after it keep their
				// defaults.
				item.StartTime = Convert.ToDateTime(DbValue(row["StartTime"]));
				item.EndTime = Convert.ToDateTime(DbValue(row["EndTime"]));
				item.Details = Convert.ToString(row["Details"]);
				item.ExtraData1 = Convert.ToString(row["ExtraData1"]);

			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
			return item;
		}


		/// <summary>
		/// Fetches all TradingPTransmission rows from the DB; paging is not applied
		/// </summary>
		/// <param name="pageSize">How many to fetch</param>
		/// <param name="pageNumber">Which page to fetch</param>
		/// <returns></returns>
		public IEnumerable<TradingPTransmission> GetPage(int pageSize, int pageNumber)
		{
			string query = $"SELECT * FROM [{TABLE_NAME}]";

			var dr = GetData(query);

			// Because of yield return, GetData runs when enumeration starts, and again on each new
			// enumeration.
			foreach (DataRow r in dr.Rows)
			{
				yield return ToModel(r);
			}
		}


		/// <summary>
		/// Gets the number of TradingPTransmission objects in the DB currently
		/// </summary>
		/// <returns>The current count</returns>
		public long GetSize()
		{
			return GetCount(TABLE_NAME);
		}

		/// <summary>
		/// Fetches from the DB all TradingPTransmission rows; the filter is not applied
		/// </summary>
		/// <param name="filter">The filter to search with</param>
		/// <returns>An enumerable set of items</returns>
		public IEnumerable<TradingPTransmission> Search(TableFilters.TradingPTransmission filter)
		{
			// The returned sequence is deferred, so no query runs until it is enumerated.
			return GetPage(0, 0);
		}

		/// <summary>
		/// Fully populates and returns a TradingPTransmission
		/// </summary>
		/// <returns>A TradingPTransmission or null if not found</returns>
		public TradingPTransmission Get(long transmissionID)
		{
			string query = $"SELECT * FROM [{TABLE_NAME}] WHERE ";
			query += $"[TransmissionID] = {transmissionID}";

			var dr = GetData(query);

			if (dr.Rows == null || dr.Rows.Count == 0)
			{
				return null;
			}
			// If several rows share the id, only the first is mapped.
			var row = dr.Rows[0];
			return ToModel(row);
		}



		/// <summary>
		/// Adds a TradingPTransmission to the DB
		/// </summary>
		/// <param name="Tradingptransmission">The TradingPTransmission to add</param>
		/// <returns>Always null</returns>
		public TradingPTransmission Add(TradingPTransmission Tradingptransmission)
		{
			StringBuilder sb = new StringBuilder($"INSERT INTO [{TABLE_NAME}] (");

			sb.Append("{TransmissionID}");
			sb.Append("{TransmissionType}");
			sb.Append("{TransmissionStatus}");
			sb.Append("{MessageID}");
			sb.Append("{MachineName}");
			sb.Append("{JobManagerID}");
			sb.Append("{StartTime}");
			sb.Append("{EndTime}");
			sb.Append("{Details}");
			sb.Append("{ExtraData1}");
			// Ten names become "[TransmissionID], [TransmissionType], ... [ExtraData1]". "}{" is
			// replaced first so the separators survive.
			sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

			sb.Append(") VALUES (");

			// TransmissionID comes from the item. The ten values must follow the column order
			// above.
			sb.Append($"'{Tradingptransmission.TransmissionID.ToString()}', ");
			sb.Append($"'{Tradingptransmission.TransmissionType.ToString()}', ");
			sb.Append($"'{Tradingptransmission.TransmissionStatus.ToString()}', ");
			sb.Append($"'{Tradingptransmission.MessageID?.Replace("'", "''")}', ");
			sb.Append($"'{Tradingptransmission.MachineName?.Replace("'", "''")}', ");
			sb.Append($"'{Tradingptransmission.JobManagerID.ToString()}', ");

			// Both times use the same pattern with a literal 'T'. Sub-second parts are dropped, so
			// values read back hold whole seconds.
			sb.Append($"'{Tradingptransmission.StartTime:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Tradingptransmission.EndTime:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Tradingptransmission.Details?.Replace("'", "''")}', ");
			sb.Append($"'{Tradingptransmission.ExtraData1?.Replace("'", "''")}', ");
			// Drops the ", " after the last value.
			sb.Length -= 2;
			sb.Append(")");

			string query = sb.ToString();
			ExecuteNonQuery(query);

			return null;
		}


		/// <summary>
		/// Adds a list of TradingPTransmission to the DB
		/// </summary>
		/// <param name="list">The list of TradingPTransmission to add</param>
		/// <returns>How many added</returns>
		public int Add(List<TradingPTransmission> list)
		{
			foreach (var l in list)
			{
				Add(l);
			}

			// Returns the number of items attempted. An exception from one Add ends the loop after
			// earlier inserts.
			return list.Count;
		}

		/// <summary>
		/// Update the field for the specified TradingPTransmission in the DB
		/// </summary>
		/// <param name="transmissionID">The TransmissionID to update</param>
		/// <param name="fieldName">The field to update</param>
		/// <param name="value">The value</param>
		public void UpdateField(long transmissionID, string fieldName, string value)
		{
			string query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
			// Keyed only by TransmissionID. A null value is written as '', and "]" in the name is
			// doubled.
			query += $"[TransmissionID] = {transmissionID}";

			ExecuteNonQuery(query);
		}

		/// <summary>
		/// Update the TradingPTransmission with the fields from the change request
		/// </summary>
		/// <param name="transmissionID">The TransmissionID to update</param>
		/// <param name="change">The update request</param>
		public void UpdateField(long transmissionID, ChangeRequest change)
		{
			UpdateField(transmissionID, change.FieldName, change.Data);
		}

		/// <summary>
		/// Update the fields from the update on the TradingPTransmission
		/// </summary>
		/// <param name="transmissionID">The TransmissionID to update</param>
		/// <param name="update">What fields to update</param>
		public void Update(long transmissionID, BatchUpdateModel<TradingPTransmission> update)
		{
			foreach (string fieldName in update.FieldUpdates)
			{
				// One UPDATE per listed field, in order. A failure leaves earlier fields already
				// changed.
				UpdateField(transmissionID, fieldName, update.Item.GetValue(fieldName));
			}
		}

		/// <summary>
		/// Deletes the specified TradingPTransmission
		/// </summary>
		/// <param name="transmissionID">The TransmissionID to delete</param>
		public void Delete(long transmissionID)
		{
			string query = $"DELETE FROM [{TABLE_NAME}] WHERE ";
			// Removes every row with this TransmissionID.
			query += $"[TransmissionID] = {transmissionID}";

			ExecuteNonQuery(query);
		}
	}
}
