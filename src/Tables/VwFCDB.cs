/*
 * Maps the VW_FC view to VwFC models and writes them back with inline T-SQL, using the base
 * class's GetData for reads and ExecuteNonQuery for writes. Its key is three integers, ReturnId,
 * ReturnTypeId and OfficeId, and all three are written into WHERE clauses without quotes. Its rows
 * mix integer, long, date and text columns, which ToModel converts one by one. The list insert and
 * the batch update repeat the single-row operations, one statement each.
 */
using System;
using jalneLin.Filing.CommonLayer.Core.Utility;
using FilterTables = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System.Data;
using System.Collections.Generic;
using System.Text;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
	/// <summary>
	/// View_FC
	/// </summary>
	public class VwFCDB : BaseSQLTable
    {
		/// <summary>
        /// VW_FC
        /// </summary>
        public const string TABLE_NAME = "VW_FC";

		
		/// <summary>
		/// Convert data rows to model
		/// </summary>
		private VwFC ToModel(DataRow row)
		{
			VwFC entity = new VwFC();
			try
			{
				// Numeric and date columns pass through DbValue before Convert. If any conversion
				// throws, the catch below keeps the fields already set and leaves the rest at
				// their defaults.
				entity.ReturnID = Convert.ToInt32(DbValue(row["ReturnId"]));
				entity.ReturnTypeID = Convert.ToInt32(DbValue(row["ReturnTypeId"]));
				entity.OfficeID = Convert.ToInt32(DbValue(row["OfficeId"]));
				entity.EFIN = Convert.ToString(row["EFIN"]);
				entity.TradingPID = Convert.ToInt32(DbValue(row["TradingPID"]));
				entity.SubmissionID = Convert.ToString(row["SubmissionID"]);
				entity.TradingPStatus = Convert.ToInt32(DbValue(row["TradingPStatus"]));
				entity.SentTransmissionID = Convert.ToInt64(DbValue(row["SentTransmissionID"]));
				// The column is RecdTransmissionID while the property is RecordedTransmissionID.
				// Add uses the column spelling, so a rename must change both places.
				entity.RecordedTransmissionID = Convert.ToInt64(DbValue(row["RecdTransmissionID"]));
				entity.AckResponse = Convert.ToString(row["AckResponse"]);
				entity.SubResponse = Convert.ToString(row["SubResponse"]);
				entity.PackResponse = Convert.ToString(row["PackResponse"]);
				entity.RetryCount = Convert.ToInt32(DbValue(row["RetryCount"]));
				entity.Timestamp = Convert.ToDateTime(DbValue(row["Timestamp"]));
				entity.CreatedTimestamp = Convert.ToDateTime(DbValue(row["CreatedTimestamp"]));
				entity.UpdateSource = Convert.ToString(row["UpdateSource"]);
				
			}
			catch (Exception ex)
			{		
				Console.WriteLine(ex.Message);
			}
			return entity;		
		}

		/// <summary>
		/// Returns all records from Vw_fc
		/// </summary>
		public IEnumerable<VwFC> GetPage(int pageSize, int pageNumber)
		{
			// The select runs when enumeration begins, not when GetPage is called, and it runs
			// again for each new enumeration.
			string sql = "SELECT * FROM [VW_FC]";
			DataTable table = GetData(sql);
			foreach (DataRow row in table.Rows)
			{
				yield return ToModel(row);
			}
		}

		/// <summary>
		/// Returns the count of items in the Vw_fc table
		/// </summary>
		public long GetSize()
		{			
			return base.GetCount(TABLE_NAME);
		}

		/// <summary>		
		/// Returns all records that match the filter
		/// </summary>
		public IEnumerable<VwFC> Search(FilterTables.VwFC filter)
		{
		    
			return this.GetPage(0,0);
			
		}

		
		/// <summary>		
		/// Get a record by id
		/// </summary>
		public VwFC Get(int returnID, int returnTypeID, int officeID)
		{
			string sql = "SELECT * FROM [VW_FC] WHERE ";
			// All three keys are integers and go into the SQL unquoted, for example [ReturnId] = 5
			// AND [ReturnTypeId] = 1 AND [OfficeId] = 3.
			sql += $"[ReturnId] = {returnID} AND [ReturnTypeId] = {returnTypeID} AND [OfficeId] = {officeID}";
			DataTable table = GetData(sql);
			if (table.Rows.Count == 0)
				return null;
			DataRow row = table.Rows[0];
			return ToModel(row);
		}

		/// <summary>		
		/// Add a new row
		/// </summary>
		public VwFC Add(VwFC Vwfc)
		{
			StringBuilder sql = new StringBuilder("INSERT INTO [VW_FC] (");
			sql.Append("{ReturnId}");
			sql.Append("{ReturnTypeId}");
			sql.Append("{OfficeId}");
			sql.Append("{EFIN}");
			sql.Append("{TradingPID}");
			sql.Append("{SubmissionID}");
			sql.Append("{TradingPStatus}");
			sql.Append("{SentTransmissionID}");
			sql.Append("{RecdTransmissionID}");
			sql.Append("{AckResponse}");
			sql.Append("{SubResponse}");
			sql.Append("{PackResponse}");
			sql.Append("{RetryCount}");
			sql.Append("{Timestamp}");
			sql.Append("{CreatedTimestamp}");
			sql.Append("{UpdateSource}");
			// Replacing "}{" first inserts the comma separators; the lone braces then become
			// brackets.
			sql.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
			sql.Append(") VALUES (");
			
			// Numeric fields are quoted like text, so a ReturnID of 5 becomes '5'. Each literal
			// ends with a comma and a space, which are removed after the last one.
			sql.Append($"'{Vwfc.ReturnID.ToString()}', ");
			sql.Append($"'{Vwfc.ReturnTypeID.ToString()}', ");
			sql.Append($"'{Vwfc.OfficeID.ToString()}', ");
			sql.Append($"'{Vwfc.EFIN?.Replace("'", "''")}', ");
			sql.Append($"'{Vwfc.TradingPID.ToString()}', ");
			sql.Append($"'{Vwfc.SubmissionID?.Replace("'", "''")}', ");
			sql.Append($"'{Vwfc.TradingPStatus.ToString()}', ");
			sql.Append($"'{Vwfc.SentTransmissionID.ToString()}', ");
			sql.Append($"'{Vwfc.RecordedTransmissionID.ToString()}', ");
			sql.Append($"'{Vwfc.AckResponse?.Replace("'", "''")}', ");
			sql.Append($"'{Vwfc.SubResponse?.Replace("'", "''")}', ");
			sql.Append($"'{Vwfc.PackResponse?.Replace("'", "''")}', ");
			sql.Append($"'{Vwfc.RetryCount.ToString()}', ");
			
			// Dates are written as year-month-day with a literal T and hour-minute-second, with no
			// fractional seconds or time zone, so sub-second precision is lost on insert.
			sql.Append($"'{Vwfc.Timestamp:yyyy-MM-ddTHH:mm:ss}', ");
			sql.Append($"'{Vwfc.CreatedTimestamp:yyyy-MM-ddTHH:mm:ss}', ");
			sql.Append($"'{Vwfc.UpdateSource?.Replace("'", "''")}', ");
			sql.Length -= 2;
			sql.Append(")");
						
			// Execute.
			string sqlExec = sql.ToString();
			this.ExecuteNonQuery(sqlExec);
			
			// Returns null once the statement has run; the row is not read back.
			return null;
		}
		
		/// <summary>		
		/// Add a new row from list
		/// </summary>
		public int Add(List<VwFC> list)
		{
			
			// Items are inserted one statement at a time. A failure partway through leaves the
			// earlier rows in place, and the return value is simply the list length.
			foreach (VwFC item in list)
			{
				Add(item);
			}
			return list.Count;
		}
		
		/// <summary>		
		/// Update a row using field name and value
		/// </summary>
		public void UpdateField(int returnID, int returnTypeID, int officeID, string fieldName, string value)
		{
			// The value is always sent as quoted text, even for the integer and date columns, with
			// "'" doubled; "]" in the column name is doubled to stay inside its brackets.
			string safeField = fieldName?.Replace("]", "]]");
			string safeValue = value?.Replace("'", "''");
			StringBuilder sql = new StringBuilder($"UPDATE [{TABLE_NAME}] SET [{safeField}] = '{safeValue}' WHERE ");
			sql.Append($"[ReturnId] = {returnID} AND [ReturnTypeId] = {returnTypeID} AND [OfficeId] = {officeID}");
			this.ExecuteNonQuery(sql.ToString());
		}

		/// <summary>		
		/// Update a row using change request
		/// </summary>
		public void UpdateField(int returnID, int returnTypeID, int officeID, ChangeRequest change)
		{
			UpdateField(returnID, returnTypeID, officeID, change.FieldName, change.Data);
		}
		
		/// <summary>		
		/// Update a row using BatchUpdate
		/// </summary>
		public void Update(int returnID, int returnTypeID, int officeID, BatchUpdateModel<VwFC> update)
		{
			// Each name in FieldUpdates is used as the column to set and as the argument to
			// GetValue, producing one UPDATE per name.
			foreach (var item in update.FieldUpdates)
			{
				UpdateField(returnID, returnTypeID, officeID, item, update.Item.GetValue(item));			
			}
		}

		/// <summary>		
		/// Delete a record by id
		/// </summary>
		public void Delete(int returnID, int returnTypeID, int officeID)
		{
			// Deletes whatever rows match all three integer keys; the affected count is not
			// checked.
			string sql = $"DELETE FROM [VW_FC] WHERE ";
			sql += $"[ReturnId] = {returnID} AND [ReturnTypeId] = {returnTypeID} AND [OfficeId] = {officeID}";
			this.ExecuteNonQuery(sql);
		}
	}
}
