/*
 * Reads and writes the Application table as Application models, building each query as a string
 * and running it through the base class's GetData or ExecuteNonQuery. ToModel fills the id, the
 * name and the two process flags from a row. Add, UpdateField and Delete build the matching
 * INSERT, UPDATE and DELETE text, keyed by ApplicationId.
 */
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using jalneLin.Filing.CommonLayer.Core.Utility;
namespace jalneLin.Filing.DataLayer.SQL.Tables
{
	public class ApplicationDB : BaseSQLTable
	{
		public const string TABLE_NAME = "Application";
		private Application ToModel(DataRow row)
		{
			var item = new Application();
			try
			{
				item.ApplicationID = Convert.ToInt32(DbValue(row["ApplicationId"]));
				item.ApplicationName = Convert.ToString(row["ApplicationName"]);
				item.ProcessMef = Convert.ToBoolean(DbValue(row["ProcessMef"]));
				item.ProcessImage = Convert.ToBoolean(DbValue(row["ProcessImage"]));
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
			return item;
		} 
		public IEnumerable<Application> GetPage(int pageSize, int pageNumber)
		{
			string query = "SELECT * FROM [Application]";
			var table = GetData(query); 
	
			foreach (DataRow row in table.Rows)
			{
		  		yield return ToModel(row);
			}
		}
		
		public long GetSize() => GetCount(TABLE_NAME);
		public IEnumerable<Application> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Application filter) 
		{
			return GetPage(0, 0);
		}
		/// <summary>
		/// Returns null when no row matches; otherwise only the first returned row is mapped.
		/// </summary>
		public Application Get(int applicationID)
		{ 
			string query = "SELECT * FROM [Application] WHERE ";
			query += $"[ApplicationId] = {applicationID}";
			DataTable table = GetData(query);
			if(table.Rows.Count == 0)
			{
				return null;
			}
			var row = table.Rows[0];
			return ToModel(row);
		}
		public Application Add(Application Application)
		{
			var sqlCmd = new StringBuilder("INSERT INTO [Application] (");
			sqlCmd.Append("{ApplicationId}");
			sqlCmd.Append("{ApplicationName}");

			sqlCmd.Append("{ProcessMef}");

			sqlCmd.Append("{ProcessImage}");
			// Converts the brace-wrapped names into a bracketed, comma-separated column list, so
			// {ApplicationId}{ApplicationName} becomes [ApplicationId], [ApplicationName]. This
			// happens before any value text exists that could be altered.
			sqlCmd.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

			sqlCmd.Append(") VALUES (");
			sqlCmd.Append($"'{Application.ApplicationID.ToString()}', ");
			sqlCmd.Append($"'{Application.ApplicationName?.Replace("'", "''")}', ");
			// bool.ToString gives True or False, which is sent as a quoted string for the server
			// to convert.
			sqlCmd.Append($"'{Application.ProcessMef.ToString()}', ");
			sqlCmd.Append($"'{Application.ProcessImage.ToString()}', ");
			sqlCmd.Length -= 2;
			sqlCmd.Append(")");
			string query = sqlCmd.ToString(); 
			ExecuteNonQuery(query);
			return null;
		}
		public int Add(List<Application> list)
		{
		  	foreach (var item in list )
		  	{
		  		Add(item);
		  	}	
			return list.Count;
		}
		 public void UpdateField(int applicationID, string fieldName, string value)
	  	{
		  	// The column name is bracket-quoted with any ] doubled, so a]b becomes [a]]b]. The
		  	// value is always sent as a quoted string with ' doubled, and a null name or value
		  	// leaves the brackets or quotes empty.
		  	string query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
		  	query += $"[ApplicationId] = {applicationID}";
		  	ExecuteNonQuery(query);
	  	}
		public void UpdateField(int applicationID, ChangeRequest change)
		{
		  	UpdateField(applicationID, change.FieldName, change.Data);
		}
		public void Update(int applicationID, BatchUpdateModel<Application> update)
		{
			foreach(var fieldName in update.FieldUpdates) 
				UpdateField(applicationID, fieldName, update.Item.GetValue(fieldName));
		}
		public void Delete(int applicationID)
		{
			string query = "DELETE FROM [Application] WHERE ";
			query += $"[ApplicationId] = {applicationID}";
			ExecuteNonQuery(query);
		}
	}
}
