/*
 * Reads and inserts AtlasMefSubmission rows. Each row holds a mailbox, a return id, an
 * acknowledgement flag, and the acknowledgement request and response XML as text. Queries are SQL
 * strings run by the base class. ToModel turns each row into a model, and inserts write the same
 * six columns in the same order.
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
	public class AtlasMefSubmissionDB : BaseSQLTable
	{
		public const string TABLE_NAME = "AtlasMefSubmission";
		private AtlasMefSubmission ToModel(DataRow row)
		{
			var item = new AtlasMefSubmission();
			try
			{
				item.Mailbox = Convert.ToString(row["MAILBOX"]);
				item.ReturnID = Convert.ToInt32(DbValue(row["ReturnId"]));
				item.NTSRSN = Convert.ToString(row["NTSRSN"]);
				item.AckSend = Convert.ToBoolean(DbValue(row["AckSend"]));
				item.AckRequestXml = Convert.ToString(row["AckRequestXml"]);
				item.AckResponseXml = Convert.ToString(row["AckResponseXml"]);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
			return item;
		} 
		public IEnumerable<AtlasMefSubmission> GetPage(int pageSize, int pageNumber)
		{
			string query = "SELECT * FROM [AtlasMefSubmission]";
			var table = GetData(query); 
	
			foreach (DataRow row in table.Rows)
			{
		  		yield return ToModel(row);
			}
		}
		
		public long GetSize() => GetCount(TABLE_NAME);
		public IEnumerable<AtlasMefSubmission> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.AtlasMefSubmission filter) 
		{
			return GetPage(0, 0);
		}
		/// <summary>
		/// Takes no key: it selects the whole table and maps only the first row the server returns,
		/// or returns null if the table is empty. Without an ORDER BY, which row comes first is not
		/// fixed.
		/// </summary>
		public AtlasMefSubmission Get()
		{ 
			string query = "SELECT * FROM [AtlasMefSubmission]";
			query = query ?? "";
			DataTable table = GetData(query);
			if(table.Rows.Count == 0)
			{
				return null;
			}
			var row = table.Rows[0];
			return ToModel(row);
		}
		public AtlasMefSubmission Add(AtlasMefSubmission Atlasmefsubmission)
		{
			var sqlCmd = new StringBuilder("INSERT INTO [AtlasMefSubmission] (");
			sqlCmd.Append("{MAILBOX}");

			sqlCmd.Append("{ReturnId}");

			sqlCmd.Append("{NTSRSN}");

			sqlCmd.Append("{AckSend}");

			sqlCmd.Append("{AckRequestXml}");

			sqlCmd.Append("{AckResponseXml}");
			sqlCmd.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

			sqlCmd.Append(") VALUES (");
			sqlCmd.Append($"'{Atlasmefsubmission.Mailbox?.Replace("'", "''")}', ");
			sqlCmd.Append($"'{Atlasmefsubmission.ReturnID.ToString()}', ");
			sqlCmd.Append($"'{Atlasmefsubmission.NTSRSN?.Replace("'", "''")}', ");
			sqlCmd.Append($"'{Atlasmefsubmission.AckSend.ToString()}', ");
			// The XML text is embedded inside a quoted literal, so each ' in it is doubled. A null
			// XML value writes an empty string.
			sqlCmd.Append($"'{Atlasmefsubmission.AckRequestXml?.Replace("'", "''")}', ");
			sqlCmd.Append($"'{Atlasmefsubmission.AckResponseXml?.Replace("'", "''")}', ");
			sqlCmd.Length -= 2;
			sqlCmd.Append(")");
			string query = sqlCmd.ToString(); 
			ExecuteNonQuery(query);
			return null;
		}
		/// <summary>
		/// Inserts one row per item in list order and returns list.Count. An exception from one Add
		/// stops the rest.
		/// </summary>
		public int Add(List<AtlasMefSubmission> list)
		{
		  	foreach (var item in list )
		  	{
		  		Add(item);
		  	}	
			return list.Count;
		}
}
}
