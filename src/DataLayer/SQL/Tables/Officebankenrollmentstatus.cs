/*
 * Reads and writes the OfficeBankEnrollmentStatus table, whose rows pair a StatusId with a
 * Description. Each method builds its SQL text and runs it through GetData or ExecuteNonQuery from
 * BaseSQLTable, and ToModel turns each returned DataRow into an Officebankenrollmentstatus.
 * StatusId alone is the key used by Get, UpdateField, Update and Delete.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class OfficebankenrollmentstatusDB : BaseSQLTable
    {
		public const string TABLE_NAME = $"OfficeBankEnrollmentStatus";
		
		/// <summary>
		/// A NULL Description becomes an empty string. A conversion failure is written to the
		/// console, and the model comes back holding whatever was set before the failure.
		/// </summary>
		private Officebankenrollmentstatus ToModel(DataRow row)
        {
            Officebankenrollmentstatus o = new Officebankenrollmentstatus();

		try
		{
            o.StatusID = Convert.ToInt32(DbValue(row["StatusId"]));
            o.Description = Convert.ToString(row["Description"]);
        }
		catch (Exception ex)
		{
			Console.WriteLine(ex.Message);
		}

			return o;
        }
		
		public IEnumerable<Officebankenrollmentstatus> GetPage(int pageSize, int pageNumber)
		{
			string sql = "SELECT * FROM [OfficeBankEnrollmentStatus]";
			DataTable dt = GetData(sql);
			
			foreach (DataRow row in dt.Rows) 
			{
				yield return ToModel(row);
			}
		}

        public long GetSize()
        {
			return GetCount(TABLE_NAME);
		}		

		public IEnumerable<Officebankenrollmentstatus> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Officebankenrollmentstatus filter)
		{
			return GetPage(0, 0);
		}

		/// <summary>
		/// For statusID 3 the query ends in WHERE [StatusId] = 3; null is returned when no row
		/// matches, and only the first row is mapped if several match.
		/// </summary>
		public Officebankenrollmentstatus Get(int statusID)
		{
			string sql = "SELECT * FROM [OfficeBankEnrollmentStatus] WHERE ";
			
			sql += $"[StatusId] = {statusID}";
			DataTable dt = GetData(sql);

			if (dt.Rows.Count == 0)
			{
				return null;
			}

			DataRow row = dt.Rows[0];

			return ToModel(row);
		}
		
		public Officebankenrollmentstatus Add(Officebankenrollmentstatus Officebankenrollmentstatus)
		{
			StringBuilder sb = new StringBuilder("INSERT INTO [OfficeBankEnrollmentStatus] (");
            sb.Append($"{{StatusId}}");
            sb.Append($"{{Description}}");
            // {StatusId}{Description} becomes [StatusId], [Description], giving INSERT INTO
            // [OfficeBankEnrollmentStatus] ([StatusId], [Description]) before any value is added.
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
			sb.Append(") VALUES (");
			// StatusID is quoted like the text column, and a quote inside Description is doubled.
			sb.Append($"'{Officebankenrollmentstatus.StatusID.ToString()}', ");
			sb.Append($"'{Officebankenrollmentstatus.Description?.Replace("'", "''")}', ");
			// Cuts the ", " after the Description value so the VALUES list closes cleanly.
			sb.Length -= 2;
			sb.Append(")");
			
			string sql = sb.ToString();

			this.ExecuteNonQuery(sql);
			return null;
		}
		
		
		public int Add(List<Officebankenrollmentstatus> list)
		{
			foreach (Officebankenrollmentstatus item in list)
			{
				Add (item);
			}

			return list.Count;
		}

		public void UpdateField(int statusID,string fieldName, string value)
		{
			string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
			sql += $"[StatusId] = {statusID}";
			this.ExecuteNonQuery(sql);
		}	

		/// <summary>
		/// Unpacks the ChangeRequest into its FieldName and Data and forwards them to the string
		/// overload, which quotes Data as text.
		/// </summary>
		public void UpdateField(int statusID,ChangeRequest change)
		{
			UpdateField(statusID,change.FieldName, change.Data);
		}	

		public void Update(int statusID, BatchUpdateModel<Officebankenrollmentstatus> update)
		{
			foreach (string fieldName in update.FieldUpdates)
			{
				UpdateField(statusID,fieldName, update.Item.GetValue(fieldName));
			}
		}	
		
		

		public void Delete(int statusID)
		{
			string sql = "DELETE FROM [OfficeBankEnrollmentStatus] WHERE ";
			
			sql += $"[StatusId] = {statusID}";
			this.ExecuteNonQuery(sql);
		}
	}
}
