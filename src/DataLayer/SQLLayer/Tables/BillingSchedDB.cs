using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;


namespace jalneLin.Filing.DataLayer.SQL.Tables
{
	/// <summary>
	/// Maps the BillingSched table to the BillingSched model by building SQL text. Every key in a
	/// WHERE clause is an int.
	/// </summary>
	public class BillingSchedDB : BaseSQLTable
	{
		/// <summary>
		/// GetCount and UpdateField use this name, while the other queries spell out
		/// [BillingSched]. A rename has to change both.
		/// </summary>
		public const string TABLE_NAME = "BillingSched";
		
		#region " To Model"    
		
		/// <summary>
		///  this method create a model filled from DataRow
		/// </summary>
		/// <param name="row">Data row from a Data rows collection</param>
		/// <returns>returns a filled model</returns>
		private BillingSched ToModel(DataRow row)
		{
			var model = new BillingSched();
			        
			// A missing or unconvertible column stops the mapping there. Earlier properties keep
			// their values, later ones stay at their defaults, and the model is still returned.
			try
			{
				model.BillingScheduleID = Convert.ToInt32(DbValue(row["BillingSchedId"]));
				model.ScheduleName = Convert.ToString(row["ScheduleName"]);
				model.IsActive = Convert.ToBoolean(DbValue(row["IsActive"]));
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
		/// get all billings_sched from the DB
		/// </summary>
		/// <param name="pageSize">not used</param>
		/// <param name="pageNumber">not used</param>
		/// <returns>a list of billings_sched</returns>
		public IEnumerable<BillingSched> GetPage(int pageSize, int pageNumber)
		{
			const string query = "SELECT * FROM [BillingSched]";

            // As an iterator, this runs the query only once enumeration starts. The paging
            // arguments are ignored and all rows are loaded.
            var dt = GetData(query);

            foreach (DataRow loRow in dt.Rows)
				yield return ToModel(loRow);
		}
		
          
          /// <summary>
          /// get the size of the billings_sched 
          /// </summary>
          /// <returns>number of rows in billings_sched table</returns>
          public long GetSize()
          {
              return GetCount(TABLE_NAME);
          }

		/// <summary>
		/// get all billings_sched, the filter is not applied
		/// </summary>
		/// <param name="filter">not used</param>
		/// <returns>a list of billings_sched</returns>
		public IEnumerable<BillingSched> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.BillingSched filter)
		{
			return GetPage(0, 0);
		}

		/// <summary>
		/// get a billings_sched by key fields
		/// </summary>
          /// <param name="billingScheduleID">local variable for BillingScheduleID</param>
		/// <returns>a model billings_sched object</returns>
		public BillingSched Get(int billingScheduleID)
		{
            var query = "SELECT * FROM [BillingSched] WHERE ";
			query += $"[BillingSchedId] = {billingScheduleID}";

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
		/// add a row with the billings_sched model
		/// </summary>
		/// <param name="Billingsched">model billings_sched</param>
		/// <returns>null</returns>
		public BillingSched Add(BillingSched Billingsched)
		{
            var sb = new StringBuilder("INSERT INTO [BillingSched] (");

			sb.Append("{BillingSchedId}");
			sb.Append("{ScheduleName}");
			sb.Append("{IsActive}");
			sb.Append("{UpdatedSessionId}");
			// "}{" is replaced before the single braces, so "{A}{B}" becomes "[A], [B]" rather
			// than "[A][B]". The column order here must match the VALUES order below.
			sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

			sb.Append(") VALUES (");
			
			sb.Append($"'{Billingsched.BillingScheduleID.ToString()}', ");
			sb.Append($"'{Billingsched.ScheduleName?.Replace("'", "''")}', ");
			// bool.ToString gives 'True' or 'False', which SQL Server converts to 1 or 0 for a bit
			// column.
			sb.Append($"'{Billingsched.IsActive.ToString()}', ");
			sb.Append($"'{Billingsched.UpdatedSessionID.ToString()}', ");

			// Removes the trailing ", " after the last value.
			sb.Length -= 2;
			sb.Append(")");

            var query = sb.ToString();

            ExecuteNonQuery(query);

			// Always null, because the row is not read back.
			return null;
		}

		/// <summary>
		/// add a list of billings_sched
		/// </summary>
		/// <param name="list">List of billings_sched</param>
		/// <returns>number of items in the list</returns>
		public int Add(List<BillingSched> list)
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
		    query += $"[BillingSchedId] = {billingScheduleID}";

			//execute query statement
            ExecuteNonQuery(query);
		}

        public void UpdateField(int billingScheduleID, ChangeRequest change)
        {
			UpdateField(billingScheduleID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Sends one UPDATE per name in FieldUpdates, in order. No transaction spans them here.
        /// </summary>
        public void Update(int billingScheduleID, BatchUpdateModel<BillingSched> update)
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
			string query = "DELETE FROM [BillingSched] WHERE ";
			query += $"[BillingSchedId] = {billingScheduleID}";

            ExecuteNonQuery(query);
		}
		
		#endregion
	}
}
