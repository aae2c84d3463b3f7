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
	/// Maps the BillingSchedItemValueType table to its model by building SQL text. The key in every
	/// WHERE clause is an int.
	/// </summary>
	public class BillingSchedItemValueTypeDB : BaseSQLTable
	{
		/// <summary>
		/// GetCount and UpdateField use this name, while the other queries spell out
		/// [BillingSchedItemValueType]. A rename has to change both.
		/// </summary>
		public const string TABLE_NAME = "BillingSchedItemValueType";
		
		#region " To Model"    
		
		/// <summary>
		///  this method create a model filled from DataRow
		/// </summary>
		/// <param name="row">Data row from a Data rows collection</param>
		/// <returns>returns a filled model</returns>
		private BillingSchedItemValueType ToModel(DataRow row)
		{
			var model = new BillingSchedItemValueType();
			        
			// A missing or unconvertible column stops the mapping there. Earlier properties keep
			// their values, later ones stay at their defaults, and the model is still returned.
			try
			{
				model.ItemValueTypeID = Convert.ToInt32(DbValue(row["ItemValueTypeID"]));
				model.Description = Convert.ToString(row["Description"]);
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
		/// get all billings_sched_item_value_types from the DB
		/// </summary>
		/// <param name="pageSize">not used</param>
		/// <param name="pageNumber">not used</param>
		/// <returns>a list of billings_sched_item_value_types</returns>
		public IEnumerable<BillingSchedItemValueType> GetPage(int pageSize, int pageNumber)
		{
			const string query = "SELECT * FROM [BillingSchedItemValueType]";

            // As an iterator, this runs the query only once enumeration starts. The paging
            // arguments are ignored and all rows are loaded.
            var dt = GetData(query);

            foreach (DataRow loRow in dt.Rows)
				yield return ToModel(loRow);
		}
		
          
          /// <summary>
          /// get the size of the billings_sched_item_value_types 
          /// </summary>
          /// <returns>number of rows in billings_sched_item_value_types table</returns>
          public long GetSize()
          {
              return GetCount(TABLE_NAME);
          }

		/// <summary>
		/// get all billings_sched_item_value_types, the filter is not applied
		/// </summary>
		/// <param name="filter">not used</param>
		/// <returns>a list of billings_sched_item_value_types</returns>
		public IEnumerable<BillingSchedItemValueType> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.BillingSchedItemValueType filter)
		{
			return GetPage(0, 0);
		}

		/// <summary>
		/// get a billings_sched_item_value_types by key fields
		/// </summary>
          /// <param name="itemValueTypeID">local variable for ItemValueTypeID</param>
		/// <returns>a model billings_sched_item_value_types object</returns>
		public BillingSchedItemValueType Get(int itemValueTypeID)
		{
            var query = "SELECT * FROM [BillingSchedItemValueType] WHERE ";
			query += $"[ItemValueTypeID] = {itemValueTypeID}";

			var dt = GetData(query);

			//If we didn't get anything return null
            if (dt.Rows.Count == 0)
                return null;

            // If more than one row matches, only the first is mapped.
            var loRow = dt.Rows[0];

            return ToModel(loRow);
		}
		
		#endregion

		#region " Set "

		/// <summary>
		/// add a row with the billings_sched_item_value_types model
		/// </summary>
		/// <param name="Billingscheditemvaluetype">model billings_sched_item_value_types</param>
		/// <returns>null</returns>
		public BillingSchedItemValueType Add(BillingSchedItemValueType Billingscheditemvaluetype)
		{
            var sb = new StringBuilder("INSERT INTO [BillingSchedItemValueType] (");

			sb.Append("{ItemValueTypeID}");
			sb.Append("{Description}");
			// "}{" is replaced before the single braces, so "{A}{B}" becomes "[A], [B]". The
			// column order must match the VALUES order.
			sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

			sb.Append(") VALUES (");
			
			
			// The int is sent as a quoted literal, and SQL Server converts it to the column type.
			sb.Append($"'{Billingscheditemvaluetype.ItemValueTypeID.ToString()}', ");
			// Doubling single quotes keeps them inside the literal. A null Description becomes ''
			// rather than NULL.
			sb.Append($"'{Billingscheditemvaluetype.Description?.Replace("'", "''")}', ");
			// Removes the trailing ", " after the last value.
			sb.Length -= 2;
			sb.Append(")");

            var query = sb.ToString();

            ExecuteNonQuery(query);

			// Always null, because the row is not read back.
			return null;
		}

		/// <summary>
		/// add a list of billings_sched_item_value_types
		/// </summary>
		/// <param name="list">List of billings_sched_item_value_types</param>
		/// <returns>number of items in the list</returns>
		public int Add(List<BillingSchedItemValueType> list)
		{
			foreach (var item in list)
			{
				Add(item);
			}

			return list.Count;
		}

		public void UpdateField(int itemValueTypeID, string fieldName, string value)
		{
            // Doubling "]" keeps the name a single identifier, so a]b becomes [a]]b].
            var safeFieldName = fieldName?.Replace("]", "]]");
            // A null value is written as '' rather than NULL.
            var safeValue = value?.Replace("'", "''");

            // Build query statement
		    string query = $"UPDATE [{TABLE_NAME}] SET [{safeFieldName}] = '{safeValue}' WHERE ";
		    query += $"[ItemValueTypeID] = {itemValueTypeID}";

			//execute query statement
            ExecuteNonQuery(query);
		}

        public void UpdateField(int itemValueTypeID, ChangeRequest change)
        {
			UpdateField(itemValueTypeID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Sends one UPDATE per name in FieldUpdates, in order. No transaction spans them here, so
        /// an error partway leaves the earlier fields changed.
        /// </summary>
        public void Update(int itemValueTypeID, BatchUpdateModel<BillingSchedItemValueType> update)
		{
			// for each item on the Item Updates go to the UpdateField method
			foreach (string fieldName in update.FieldUpdates)
			{
				// for each one of the items we are inside of the field item go to UpdateField method
				UpdateField(itemValueTypeID, fieldName, update.Item.GetValue(fieldName));
	        }
		}
		
		#endregion
		
		#region " Delete"
		
		/// <summary>
		/// Deletes a row from the DB
		/// </summary>
		/// <param name="itemValueTypeID">Primary Key</param>
		public void Delete(int itemValueTypeID)
		{
			string query = "DELETE FROM [BillingSchedItemValueType] WHERE ";
			query += $"[ItemValueTypeID] = {itemValueTypeID}";

            ExecuteNonQuery(query);
		}
		
		#endregion
	}
}
