using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Text;
using System.Globalization;
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;


namespace jalneLin.Filing.DataLayer.SQL.Tables
{
	/// <summary>
	/// Maps BillingSchedItem rows. Get, UpdateField and Delete select rows by BillingSchedId alone,
	/// never by RowID.
	/// </summary>
	public class BillingSchedItemDB : BaseSQLTable
	{
		/// <summary>
		/// GetCount and UpdateField use this name, while the other queries spell out
		/// [BillingSchedItem]. A rename has to change both.
		/// </summary>
		public const string TABLE_NAME = "BillingSchedItem";
		
		#region " To Model"    
		
		/// <summary>
		///  this method create a model filled from DataRow
		/// </summary>
		/// <param name="row">Data row from a Data rows collection</param>
		/// <returns>returns a filled model</returns>
		private BillingSchedItem ToModel(DataRow row)
		{
			var model = new BillingSchedItem();
			        
			// A missing or unconvertible column stops the mapping there. Earlier properties keep
			// their values, later ones stay at their defaults, and the model is still returned.
			try
			{
				model.BillingScheduleID = Convert.ToInt32(DbValue(row["BillingSchedId"]));
				model.ItemCode = Convert.ToString(row["ItemCode"]);
				model.RowID = Convert.ToInt32(DbValue(row["RowID"]));
				model.Name = Convert.ToString(row["Name"]);
				model.Description = Convert.ToString(row["Description"]);
				model.Rate = Convert.ToSingle(DbValue(row["Rate"]));
				model.ReturnTypeID = Convert.ToInt32(DbValue(row["ReturnTypeId"]));
				model.UpdatedSessionID = Convert.ToInt32(DbValue(row["UpdatedSessionId"]));
            }
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
            
			return model;
		}

		#endregion

		#region " Get"

		/// <summary>
		/// get all billings_sched_items from the DB
		/// </summary>
		/// <param name="pageSize">not used</param>
		/// <param name="pageNumber">not used</param>
		/// <returns>a list of billings_sched_items</returns>
		public IEnumerable<BillingSchedItem> GetPage(int pageSize, int pageNumber)
		{
			const string query = "SELECT * FROM [BillingSchedItem]";

            // As an iterator, this runs the query only once enumeration starts. The paging
            // arguments are ignored and the whole table is loaded.
            var dt = GetData(query);

            foreach (DataRow loRow in dt.Rows)
				yield return ToModel(loRow);
		}
		
          
          /// <summary>
          /// get the size of the billings_sched_items 
          /// </summary>
          /// <returns>number of rows in billings_sched_items table</returns>
          public long GetSize()
          {
              return GetCount(TABLE_NAME);
          }

		/// <summary>
		/// get all billings_sched_items, the filter is not applied
		/// </summary>
		/// <param name="filter">not used</param>
		/// <returns>a list of billings_sched_items</returns>
		public IEnumerable<BillingSchedItem> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.BillingSchedItem filter)
		{
			return GetPage(0, 0);
		}

		/// <summary>
		/// get a billings_sched_items by key fields
		/// </summary>
          /// <param name="billingScheduleID">local variable for BillingScheduleID</param>
		/// <returns>a model billings_sched_items object</returns>
		public BillingSchedItem Get(int billingScheduleID)
		{
            var query = "SELECT * FROM [BillingSchedItem] WHERE ";
			query += $"[BillingSchedId] = {billingScheduleID}";

			var dt = GetData(query);

			//If we didn't get anything return null
            if (dt.Rows.Count == 0)
                return null;

            // Only the first row with this BillingSchedId is mapped. Other items of the same
            // schedule are not returned.
            var loRow = dt.Rows[0];

            return ToModel(loRow);
		}
		
		#endregion

		#region " Set "

		/// <summary>
		/// add a row with the billings_sched_items model
		/// </summary>
		/// <param name="Billingscheditem">model billings_sched_items</param>
		/// <returns>null</returns>
		public BillingSchedItem Add(BillingSchedItem Billingscheditem)
		{
            var sb = new StringBuilder("INSERT INTO [BillingSchedItem] (");

			sb.Append("{BillingSchedId}");
			sb.Append("{ItemCode}");
			sb.Append("{RowID}");
			sb.Append("{Name}");
			sb.Append("{Description}");
			sb.Append("{Rate}");
			sb.Append("{ReturnTypeId}");
			sb.Append("{UpdatedSessionId}");
			// "}{" is replaced before the single braces, so "{A}{B}" becomes "[A], [B]". The
			// column order must match the VALUES order below.
			sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

			sb.Append(") VALUES (");
			
			sb.Append($"'{Billingscheditem.BillingScheduleID.ToString()}', ");
			sb.Append($"'{Billingscheditem.ItemCode?.Replace("'", "''")}', ");
			sb.Append($"'{Billingscheditem.RowID.ToString()}', ");
			sb.Append($"'{Billingscheditem.Name?.Replace("'", "''")}', ");
			sb.Append($"'{Billingscheditem.Description?.Replace("'", "''")}', ");
			// InvariantCulture keeps a '.' as decimal separator, so a rate of 0.75 is sent as
			// '0.75' and not '0,75'.
			sb.Append($"'{Billingscheditem.Rate.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Billingscheditem.ReturnTypeID.ToString()}', ");
			sb.Append($"'{Billingscheditem.UpdatedSessionID.ToString()}', ");

			// Removes the trailing ", " after the last value.
			sb.Length -= 2;
			sb.Append(")");

            var query = sb.ToString();

            ExecuteNonQuery(query);

			// Always null, because the row is not read back.
			return null;
		}

		/// <summary>
		/// add a list of billings_sched_items
		/// </summary>
		/// <param name="list">List of billings_sched_items</param>
		/// <returns>number of items in the list</returns>
		public int Add(List<BillingSchedItem> list)
		{
			foreach (var item in list)
			{
				Add(item);
			}

			return list.Count;
		}

		public void UpdateField(int billingScheduleID, string fieldName, string value)
		{
            // Doubling "]" keeps the name a single identifier. A null value is written as ''
            // rather than NULL.
            var safeFieldName = fieldName?.Replace("]", "]]");
            var safeValue = value?.Replace("'", "''");

            // Build query statement
		    string query = $"UPDATE [{TABLE_NAME}] SET [{safeFieldName}] = '{safeValue}' WHERE ";
		    // This matches on BillingSchedId only, so the field changes on every item row of that
		    // schedule.
		    query += $"[BillingSchedId] = {billingScheduleID}";

			//execute query statement
            ExecuteNonQuery(query);
		}

        public void UpdateField(int billingScheduleID, ChangeRequest change)
        {
			UpdateField(billingScheduleID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Sends one UPDATE per name in FieldUpdates, in order, each applied to all items of the
        /// schedule. No transaction spans them here.
        /// </summary>
        public void Update(int billingScheduleID, BatchUpdateModel<BillingSchedItem> update)
		{
			// for each item on the Item Updates go to the UpdateField method
			foreach (string fieldName in update.FieldUpdates)
			{
				// for each one of the items we are inside of the field item go to UpdateField method
				UpdateField(billingScheduleID, fieldName, update.Item.GetValue(fieldName));
	        }
		}
		
		#endregion
		
		#region " Delete"
		
		/// <summary>
		/// Deletes a row from the DB
		/// </summary>
		/// <param name="billingScheduleID">Primary Key</param>
		public void Delete(int billingScheduleID)
		{
			string query = "DELETE FROM [BillingSchedItem] WHERE ";
			// Deletes every item row of the schedule, not a single item.
			query += $"[BillingSchedId] = {billingScheduleID}";

            ExecuteNonQuery(query);
		}
		
		#endregion
	}
}
