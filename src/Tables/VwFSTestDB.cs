/*
 * Reads and writes the VW_FSTEST view through hand-built T-SQL. ToModel turns each DataRow into a
 * VwFSTest, and Add, UpdateField and Delete inline values as quoted literals. A row is identified
 * by the integer ReturnID plus the strings OfficeID and ReturnTypeID, and Get, UpdateField and
 * Delete build the same three-part WHERE clause. Reads go through the base class's GetData and
 * writes through ExecuteNonQuery, and the list and batch methods loop over the single-row ones.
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
	/// in_data
	/// </summary>
	public class VwFSTestDB : BaseSQLTable
    {
		/// <summary>
        /// VW_FSTEST
        /// </summary>
        public const string TABLE_NAME = "VW_FSTEST";

		
		/// <summary>
		/// Convert data rows to model
		/// </summary>
		private VwFSTest ToModel(DataRow row)
		{
			VwFSTest entity = new VwFSTest();
			// Any missing column or failed conversion lands in the catch below, which leaves a
			// partly filled entity and only writes the message to the console.
			try
			{
				// ReturnID is the only converted number. DOB and TotalWages are kept as text, and
				// text columns holding DBNull become empty strings.
				entity.ReturnID = Convert.ToInt32(DbValue(row["ReturnID"]));
				entity.OfficeID = Convert.ToString(row["OfficeID"]);
				entity.ReturnTypeID = Convert.ToString(row["ReturnTypeID"]);
				entity.ReturnStatus = Convert.ToString(row["ReturnStatus"]);
				entity.Status = Convert.ToString(row["Status"]);
				entity.EFileStatus = Convert.ToString(row["EFileStatus"]);
				entity.ClientID = Convert.ToString(row["ClientId"]);
				entity.SSN = Convert.ToString(row["SSN"]);
				entity.FirstName = Convert.ToString(row["FirstName"]);
				entity.LastName = Convert.ToString(row["LastName"]);
				entity.Job = Convert.ToString(row["Job"]);
				entity.DoB = Convert.ToString(row["DOB"]);
				entity.Address = Convert.ToString(row["Address"]);
				entity.City = Convert.ToString(row["City"]);
				entity.State = Convert.ToString(row["State"]);
				// SpouseF and SpouseL are the column names behind SpouseFirstName and
				// SpouseLastName, and Add uses those short names, so the two lists must change
				// together.
				entity.SpouseFirstName = Convert.ToString(row["SpouseF"]);
				entity.SpouseLastName = Convert.ToString(row["SpouseL"]);
				entity.Employer = Convert.ToString(row["Employer"]);
				entity.TotalWages = Convert.ToString(row["TotalWages"]);
				
			}
			catch (Exception ex)
			{		
				Console.WriteLine(ex.Message);
			}
			return entity;		
		}

		/// <summary>
		/// Returns all records from Vw_fstest
		/// </summary>
		public IEnumerable<VwFSTest> GetPage(int pageSize, int pageNumber)
		{
			// The query is deferred: it runs on the first enumeration, and again for each new
			// enumeration.
			string sql = "SELECT * FROM [VW_FSTEST]";
			DataTable table = GetData(sql);
			foreach (DataRow row in table.Rows)
			{
				yield return ToModel(row);
			}
		}

		/// <summary>
		/// Returns the count of items in the Vw_fstest table
		/// </summary>
		public long GetSize()
		{			
			return base.GetCount(TABLE_NAME);
		}

		/// <summary>		
		/// Returns all records that match the filter
		/// </summary>
		public IEnumerable<VwFSTest> Search(FilterTables.VwFSTest filter)
		{
		    
			return this.GetPage(0,0);
			
		}

		
		/// <summary>		
		/// Get a record by id
		/// </summary>
		public VwFSTest Get(int returnID, String officeID, String returnTypeID)
		{
			string sql = "SELECT * FROM [VW_FSTEST] WHERE ";
			// String keys are quoted with single quotes doubled, so an officeID of "A'B" becomes
			// 'A''B'. A null string key compares against '' rather than NULL.
			sql += $"[ReturnID] = {returnID} AND [OfficeID] = '{officeID?.Replace("'", "''")}' AND [ReturnTypeID] = '{returnTypeID?.Replace("'", "''")}'";
			DataTable table = GetData(sql);
			if (table.Rows.Count == 0)
				return null;
			DataRow row = table.Rows[0];
			return ToModel(row);
		}

		/// <summary>		
		/// Add a new row
		/// </summary>
		public VwFSTest Add(VwFSTest Vwfstest)
		{
			// The column list here and the value list below must keep the same order and the same
			// length.
			StringBuilder sql = new StringBuilder("INSERT INTO [VW_FSTEST] (");
			sql.Append("{ReturnID}");
			sql.Append("{OfficeID}");
			sql.Append("{ReturnTypeID}");
			sql.Append("{ReturnStatus}");
			sql.Append("{Status}");
			sql.Append("{EFileStatus}");
			sql.Append("{ClientId}");
			sql.Append("{SSN}");
			sql.Append("{FirstName}");
			sql.Append("{LastName}");
			sql.Append("{Job}");
			sql.Append("{DOB}");
			sql.Append("{Address}");
			sql.Append("{City}");
			sql.Append("{State}");
			sql.Append("{SpouseF}");
			sql.Append("{SpouseL}");
			sql.Append("{Employer}");
			sql.Append("{TotalWages}");
			// Turns "{ReturnID}{OfficeID}..." into "[ReturnID], [OfficeID], ..." by replacing "}{"
			// before the single braces.
			sql.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
			sql.Append(") VALUES (");
			
			// Each value is quoted and followed by a comma and a space; null strings give ''
			// rather than NULL.
			sql.Append($"'{Vwfstest.ReturnID.ToString()}', ");
			sql.Append($"'{Vwfstest.OfficeID?.Replace("'", "''")}', ");
			sql.Append($"'{Vwfstest.ReturnTypeID?.Replace("'", "''")}', ");
			sql.Append($"'{Vwfstest.ReturnStatus?.Replace("'", "''")}', ");
			sql.Append($"'{Vwfstest.Status?.Replace("'", "''")}', ");
			sql.Append($"'{Vwfstest.EFileStatus?.Replace("'", "''")}', ");
			sql.Append($"'{Vwfstest.ClientID?.Replace("'", "''")}', ");
			sql.Append($"'{Vwfstest.SSN?.Replace("'", "''")}', ");
			sql.Append($"'{Vwfstest.FirstName?.Replace("'", "''")}', ");
			sql.Append($"'{Vwfstest.LastName?.Replace("'", "''")}', ");
			sql.Append($"'{Vwfstest.Job?.Replace("'", "''")}', ");
			sql.Append($"'{Vwfstest.DoB?.Replace("'", "''")}', ");
			sql.Append($"'{Vwfstest.Address?.Replace("'", "''")}', ");
			sql.Append($"'{Vwfstest.City?.Replace("'", "''")}', ");
			sql.Append($"'{Vwfstest.State?.Replace("'", "''")}', ");
			sql.Append($"'{Vwfstest.SpouseFirstName?.Replace("'", "''")}', ");
			sql.Append($"'{Vwfstest.SpouseLastName?.Replace("'", "''")}', ");
			sql.Append($"'{Vwfstest.Employer?.Replace("'", "''")}', ");
			sql.Append($"'{Vwfstest.TotalWages?.Replace("'", "''")}', ");
			// Removes the final comma and space before the closing parenthesis.
			sql.Length -= 2;
			sql.Append(")");
						
			// Execute.
			string sqlExec = sql.ToString();
			this.ExecuteNonQuery(sqlExec);
			
			// The caller receives null; the inserted row is not fetched back.
			return null;
		}
		
		/// <summary>		
		/// Add a new row from list
		/// </summary>
		public int Add(List<VwFSTest> list)
		{
			
			// Runs one INSERT per item. list.Count is returned, not a figure from the database,
			// and a throwing insert stops the loop with the earlier rows kept.
			foreach (VwFSTest item in list)
			{
				Add(item);
			}
			return list.Count;
		}
		
		/// <summary>		
		/// Update a row using field name and value
		/// </summary>
		public void UpdateField(int returnID, String officeID, String returnTypeID, string fieldName, string value)
		{
			// Escapes "]" in the column name and "'" in the value, so with field "Job" and value
			// "night's" the SET part reads [Job] = 'night''s'.
			string safeField = fieldName?.Replace("]", "]]");
			string safeValue = value?.Replace("'", "''");
			StringBuilder sql = new StringBuilder($"UPDATE [{TABLE_NAME}] SET [{safeField}] = '{safeValue}' WHERE ");
			sql.Append($"[ReturnID] = {returnID} AND [OfficeID] = '{officeID?.Replace("'", "''")}' AND [ReturnTypeID] = '{returnTypeID?.Replace("'", "''")}'");
			this.ExecuteNonQuery(sql.ToString());
		}

		/// <summary>		
		/// Update a row using change request
		/// </summary>
		public void UpdateField(int returnID, String officeID, String returnTypeID, ChangeRequest change)
		{
			// Passes the request's FieldName and Data through; a null request throws.
			UpdateField(returnID, officeID, returnTypeID, change.FieldName, change.Data);
		}
		
		/// <summary>		
		/// Update a row using BatchUpdate
		/// </summary>
		public void Update(int returnID, String officeID, String returnTypeID, BatchUpdateModel<VwFSTest> update)
		{
			// Issues one UPDATE per listed name, using it both as the column and as the key for
			// GetValue; an empty list issues nothing.
			foreach (var item in update.FieldUpdates)
			{
				UpdateField(returnID, officeID, returnTypeID, item, update.Item.GetValue(item));			
			}
		}

		/// <summary>		
		/// Delete a record by id
		/// </summary>
		public void Delete(int returnID, String officeID, String returnTypeID)
		{
			// Deletes all rows matching the three key values, with the string keys escaped the
			// same way as in Get.
			string sql = $"DELETE FROM [VW_FSTEST] WHERE ";
			sql += $"[ReturnID] = {returnID} AND [OfficeID] = '{officeID?.Replace("'", "''")}' AND [ReturnTypeID] = '{returnTypeID?.Replace("'", "''")}'";
			this.ExecuteNonQuery(sql);
		}
	}
}
