using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Text;
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;


namespace jalneLin.Filing.DataLayer.SQL.Tables
{
	/// <summary>
	/// Maps BillingSchedItemLookup rows. This class only reads and inserts.
	/// </summary>
	public class BillingSchedItemLookupDB : BaseSQLTable
	{
		/// <summary>
		/// Here only GetCount uses this name; the queries spell out [BillingSchedItemLookup].
		/// </summary>
		public const string TABLE_NAME = "BillingSchedItemLookup";
		
		#region " To Model"    
		
		/// <summary>
		///  this method create a model filled from DataRow
		/// </summary>
		/// <param name="row">Data row from a Data rows collection</param>
		/// <returns>returns a filled model</returns>
		private BillingSchedItemLookup ToModel(DataRow row)
		{
			var model = new BillingSchedItemLookup();
			        
			// A missing or unconvertible column stops the mapping there. Earlier properties keep
			// their values, later ones stay at their defaults, and the model is still returned.
			try
			{
				model.ItemCode = Convert.ToString(row["ItemCode"]);
				model.Name = Convert.ToString(row["Name"]);
				model.Description = Convert.ToString(row["Description"]);
				model.TypeID = Convert.ToInt32(DbValue(row["TypeID"]));
				model.ValueTypeID = Convert.ToInt32(DbValue(row["ValueTypeID"]));
				model.ReturnTypeID = Convert.ToInt32(DbValue(row["ReturnTypeId"]));
				model.IsReadOnly = Convert.ToBoolean(DbValue(row["IsReadOnly"]));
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
		/// get all billings_sched_item_lookups from the DB
		/// </summary>
		/// <param name="pageSize">not used</param>
		/// <param name="pageNumber">not used</param>
		/// <returns>a list of billings_sched_item_lookups</returns>
		public IEnumerable<BillingSchedItemLookup> GetPage(int pageSize, int pageNumber)
		{
			const string query = "SELECT * FROM [BillingSchedItemLookup]";

            // As an iterator, this runs the query only once enumeration starts. The paging
            // arguments are ignored.
            var dt = GetData(query);

            foreach (DataRow loRow in dt.Rows)
				yield return ToModel(loRow);
		}
		
          
          /// <summary>
          /// get the size of the billings_sched_item_lookups 
          /// </summary>
          /// <returns>number of rows in billings_sched_item_lookups table</returns>
          public long GetSize()
          {
              return GetCount(TABLE_NAME);
          }

		/// <summary>
		/// get all billings_sched_item_lookups, the filter is not applied
		/// </summary>
		/// <param name="filter">not used</param>
		/// <returns>a list of billings_sched_item_lookups</returns>
		public IEnumerable<BillingSchedItemLookup> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.BillingSchedItemLookup filter)
		{
			return GetPage(0, 0);
		}

		/// <summary>
		/// get a billings_sched_item_lookups by key fields
		/// </summary>
		/// <returns>a model billings_sched_item_lookups object</returns>
		public BillingSchedItemLookup Get()
		{
            // Takes no key, so it returns the first row of the whole table, or null when the table
            // is empty. Without ORDER BY, which row comes first is not fixed.
            var query = "SELECT * FROM [BillingSchedItemLookup]";
			query = query ?? "";

			var dt = GetData(query);

			//If we didn't get anything return null
            if (dt.Rows.Count == 0)
                return null;

            var loRow = dt.Rows[0];

            return ToModel(loRow);
		}
		
		#endregion

		#region " Set "

		/// <summary>
		/// add a row with the billings_sched_item_lookups model
		/// </summary>
		/// <param name="Billingscheditemlookup">model billings_sched_item_lookups</param>
		/// <returns>null</returns>
		public BillingSchedItemLookup Add(BillingSchedItemLookup Billingscheditemlookup)
		{
            var sb = new StringBuilder("INSERT INTO [BillingSchedItemLookup] (");

			sb.Append("{ItemCode}");
			sb.Append("{Name}");
			sb.Append("{Description}");
			sb.Append("{TypeID}");
			sb.Append("{ValueTypeID}");
			sb.Append("{ReturnTypeId}");
			sb.Append("{IsReadOnly}");
			// "}{" is replaced before the single braces, so "{A}{B}" becomes "[A], [B]". The
			// column order must match the VALUES order.
			sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

			sb.Append(") VALUES (");
			
			sb.Append($"'{Billingscheditemlookup.ItemCode?.Replace("'", "''")}', ");
			sb.Append($"'{Billingscheditemlookup.Name?.Replace("'", "''")}', ");
			sb.Append($"'{Billingscheditemlookup.Description?.Replace("'", "''")}', ");
			sb.Append($"'{Billingscheditemlookup.TypeID.ToString()}', ");
			sb.Append($"'{Billingscheditemlookup.ValueTypeID.ToString()}', ");
			sb.Append($"'{Billingscheditemlookup.ReturnTypeID.ToString()}', ");

			// IsReadOnly is sent as 'True' or 'False', which SQL Server converts to 1 or 0 for a
			// bit column.
			sb.Append($"'{Billingscheditemlookup.IsReadOnly.ToString()}', ");
			// Removes the trailing ", " after the last value.
			sb.Length -= 2;
			sb.Append(")");

            var query = sb.ToString();

            ExecuteNonQuery(query);

			return null;
		}

		/// <summary>
		/// add a list of billings_sched_item_lookups
		/// </summary>
		/// <param name="list">List of billings_sched_item_lookups</param>
		/// <returns>number of items in the list</returns>
		public int Add(List<BillingSchedItemLookup> list)
		{
			// Sends one INSERT per item, in list order. The returned count is the list length.
			foreach (var item in list)
			{
				Add(item);
			}

			return list.Count;
		}

		#endregion
		
	}
}
