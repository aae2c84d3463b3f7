/*
 * Maps rows of the ALLOW_RESUBMIT table to AllowResubmit models and back. Each SQL statement is
 * built as text and run through the base class's GetData or ExecuteNonQuery. Reads pass every
 * DataRow through ToModel, and writes inline their values with single quotes doubled. Update and
 * the list form of Add reuse the single-item methods, so a batch becomes one statement per field
 * or per row.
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
	public class AllowResubmitDB : BaseSQLTable
	{
		public const string TABLE_NAME = "ALLOW_RESUBMIT";
		/// <summary>
		/// If a conversion throws, copying stops at that column: fields set before it keep their
		/// values, later ones stay at their defaults, and the item is still returned.
		/// </summary>
		private AllowResubmit ToModel(DataRow row)
		{
			var item = new AllowResubmit();
			try
			{
				item.ID = Convert.ToInt32(DbValue(row["ID"]));
				item.Code = Convert.ToString(row["CODE"]);
				item.Description = Convert.ToString(row["DESCRIPTION"]);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
			return item;
		} 
		/// <summary>
		/// Because this is an iterator, the query runs only when enumeration begins, and it runs
		/// again for each new enumeration.
		/// </summary>
		public IEnumerable<AllowResubmit> GetPage(int pageSize, int pageNumber)
		{
			string query = "SELECT * FROM [ALLOW_RESUBMIT]";
			var table = GetData(query); 
	
			foreach (DataRow row in table.Rows)
			{
		  		yield return ToModel(row);
			}
		}
		
		public long GetSize() => GetCount(TABLE_NAME);
		public IEnumerable<AllowResubmit> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.AllowResubmit filter) 
		{
			return GetPage(0, 0);
		}
		public AllowResubmit Get(int id)
		{ 
			string query = "SELECT * FROM [ALLOW_RESUBMIT] WHERE ";
			query += $"[ID] = {id}";
			DataTable table = GetData(query);
			if(table.Rows.Count == 0)
			{
				return null;
			}
			var row = table.Rows[0];
			return ToModel(row);
		}
		public AllowResubmit Add(AllowResubmit Allowresubmit)
		{
			var sqlCmd = new StringBuilder("INSERT INTO [ALLOW_RESUBMIT] (");
			sqlCmd.Append("{ID}");
			sqlCmd.Append("{CODE}");

			sqlCmd.Append("{DESCRIPTION}");
			// Turns {ID}{CODE}{DESCRIPTION} into [ID], [CODE], [DESCRIPTION]. This must run before
			// the values are appended, or braces inside a code or description would be rewritten
			// too.
			sqlCmd.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

			sqlCmd.Append(") VALUES (");
			sqlCmd.Append($"'{Allowresubmit.ID.ToString()}', ");
			sqlCmd.Append($"'{Allowresubmit.Code?.Replace("'", "''")}', ");
			sqlCmd.Append($"'{Allowresubmit.Description?.Replace("'", "''")}', ");
			// Drops the trailing comma and space left after the last value.
			sqlCmd.Length -= 2;
			sqlCmd.Append(")");
			string query = sqlCmd.ToString(); 
			ExecuteNonQuery(query);
			return null;
		}
		public int Add(List<AllowResubmit> list)
		{
		  	foreach (var item in list )
		  	{
		  		Add(item);
		  	}	
			return list.Count;
		}
		 public void UpdateField(int id, string fieldName, string value)
	  	{
		  	string query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
		  	query += $"[ID] = {id}";
		  	ExecuteNonQuery(query);
	  	}
		public void UpdateField(int id, ChangeRequest change)
		{
		  	UpdateField(id, change.FieldName, change.Data);
		}
		public void Update(int id, BatchUpdateModel<AllowResubmit> update)
		{
			foreach(var fieldName in update.FieldUpdates) 
				UpdateField(id, fieldName, update.Item.GetValue(fieldName));
		}
		public void Delete(int id)
		{
			string query = "DELETE FROM [ALLOW_RESUBMIT] WHERE ";
			query += $"[ID] = {id}";
			ExecuteNonQuery(query);
		}
	}
}
