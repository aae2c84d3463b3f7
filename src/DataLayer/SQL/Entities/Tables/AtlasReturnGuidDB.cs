/*
 * Stores and reads AtlasReturnGuid rows, each a ReturnId paired with a GUID held as text, in the
 * AtlasReturnGuid table. The SQL is built as strings and run by the base class. ToModel maps rows,
 * and the get, update and delete methods each filter on ReturnId.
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
	public class AtlasReturnGuidDB : BaseSQLTable
	{
		public const string TABLE_NAME = "AtlasReturnGuid";
		private AtlasReturnGuid ToModel(DataRow row)
		{
			var item = new AtlasReturnGuid();
			try
			{
				item.ReturnID = Convert.ToInt32(DbValue(row["ReturnId"]));
				item.GuidString = Convert.ToString(row["GuidString"]);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
			return item;
		} 
		public IEnumerable<AtlasReturnGuid> GetPage(int pageSize, int pageNumber)
		{
			string query = "SELECT * FROM [AtlasReturnGuid]";
			var table = GetData(query); 
	
			foreach (DataRow row in table.Rows)
			{
		  		yield return ToModel(row);
			}
		}
		
		public long GetSize() => GetCount(TABLE_NAME);
		public IEnumerable<AtlasReturnGuid> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.AtlasReturnGuid filter) 
		{
			return GetPage(0, 0);
		}
		/// <summary>
		/// Returns null if no row has this ReturnId; otherwise the first matching row is mapped.
		/// </summary>
		public AtlasReturnGuid Get(int returnID)
		{ 
			string query = "SELECT * FROM [AtlasReturnGuid] WHERE ";
			query += $"[ReturnId] = {returnID}";
			DataTable table = GetData(query);
			if(table.Rows.Count == 0)
			{
				return null;
			}
			var row = table.Rows[0];
			return ToModel(row);
		}
		public AtlasReturnGuid Add(AtlasReturnGuid Atlasreturnguid)
		{
			var sqlCmd = new StringBuilder("INSERT INTO [AtlasReturnGuid] (");
			sqlCmd.Append("{ReturnId}");
			sqlCmd.Append("{GuidString}");
			// Yields the column list [ReturnId], [GuidString] before any value text is added.
			sqlCmd.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

			sqlCmd.Append(") VALUES (");
			sqlCmd.Append($"'{Atlasreturnguid.ReturnID.ToString()}', ");
			sqlCmd.Append($"'{Atlasreturnguid.GuidString?.Replace("'", "''")}', ");
			sqlCmd.Length -= 2;
			sqlCmd.Append(")");
			string query = sqlCmd.ToString(); 
			ExecuteNonQuery(query);
			return null;
		}
		public int Add(List<AtlasReturnGuid> list)
		{
		  	foreach (var item in list )
		  	{
		  		Add(item);
		  	}	
			return list.Count;
		}
		 public void UpdateField(int returnID, string fieldName, string value)
	  	{
		  	// Sets one column on the row with this ReturnId. The name is bracket-quoted with ]
		  	// doubled, and the value is quoted with ' doubled, so a value of 5 is written as '5'
		  	// and left to the server to convert.
		  	string query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
		  	query += $"[ReturnId] = {returnID}";
		  	ExecuteNonQuery(query);
	  	}
		public void UpdateField(int returnID, ChangeRequest change)
		{
		  	UpdateField(returnID, change.FieldName, change.Data);
		}
		public void Update(int returnID, BatchUpdateModel<AtlasReturnGuid> update)
		{
			foreach(var fieldName in update.FieldUpdates) 
				UpdateField(returnID, fieldName, update.Item.GetValue(fieldName));
		}
		/// <summary>
		/// Removes every row whose ReturnId equals returnID.
		/// </summary>
		public void Delete(int returnID)
		{
			string query = "DELETE FROM [AtlasReturnGuid] WHERE ";
			query += $"[ReturnId] = {returnID}";
			ExecuteNonQuery(query);
		}
	}
}
