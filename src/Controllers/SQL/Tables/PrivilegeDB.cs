using System;
using System.Collections.Generic;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using PrivilegeFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Privilege;
using jalneLin.Filing.CommonLayer.Core.Utility;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// Database table Privilege
    /// </summary>
    public class PrivilegeDB : BaseSQLTable
    {
        /// <summary>
		/// Database table name
		/// </summary>
        public const string TABLE_NAME = "Privilege";

        /// <summary>
        /// Creates a instance of returned class
        /// </summary>
        /// <param name="row">Data row returned from database</param>
        /// <returns>Returns a model of database row</returns>
        private Privilege ToModel(System.Data.DataRow row)
        {
            // Created outside the try block so a bad row still returns a model.
            Privilege m = new Privilege();
            
			try
			{	            
				// Fields fill in order. A conversion that throws leaves it and the later fields at
				// their defaults.
				m.PrivilegeID = Convert.ToInt32(DbValue(row["PrivilegeId"]));
				// A DBNull column becomes an empty string through Convert.ToString, not null.
				m.Name = Convert.ToString(row["Name"]);
				m.Description = Convert.ToString(row["Description"]);
			}
			catch(Exception ex)
			{
                System.Console.WriteLine(ex.Message);
            }
            
            return m;
        }
        
        /// <summary>
		/// Gets a list of records based on page size and number
		/// </summary>
        /// <param name="pageSize">Size of each page</param>
        /// <param name="pageNumber">Page number to return</param>
        /// <returns>Enumerable list of resulting list</returns>
        public IEnumerable<Privilege> GetPage(int pageSize, int pageNumber)
        {
            // Being an iterator, this runs the query only when enumerated and again on each
            // enumeration.
            string sql = "SELECT * FROM [Privilege]";
            System.Data.DataTable dt = GetData(sql);

            foreach (System.Data.DataRow row in dt.Rows)
                yield return ToModel(row);
        }
		
		/// <summary>
		/// Return total number of records in the database
		/// </summary>
        /// <returns>Count</returns>
        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }
		
		/// <summary>
		/// Search by specific search criteria of Privilege
		/// </summary>
        /// <param name="filter">Fields to filter for</param>
        /// <returns>Enumerable list of resulting list</returns>
        public IEnumerable<Privilege> Search(PrivilegeFilter filter)
        {   
            return GetPage(0,0);
        }
		
		/// <summary>
        /// Retreives a single item from database by single or composite primary key 
        /// </summary>
        /// <param name="privilegeID">PrivilegeId</param>
        /// <returns>Model of record</returns>
        public Privilege? Get(int privilegeID)
        {
			string sql = "SELECT * FROM [Privilege] WHERE ";
            sql += $"[PrivilegeId] = {privilegeID}";
            
            System.Data.DataTable dt = GetData(sql);
            
            // An unknown key gives null. Only the first matching row is used.
            if (dt.Rows.Count == 0)
                return null;
                
            System.Data.DataRow row = dt.Rows[0];
            
            return ToModel(row);
        }
		
		/// <summary>
		/// Add a new record to the database
		/// </summary>
        /// <param name="Privilege">Record to add</param>
        /// <returns>The new inserted object</returns>
        public Privilege? Add(Privilege Privilege)
        {
            System.Text.StringBuilder sqlBuilder = new System.Text.StringBuilder("INSERT INTO [Privilege] (");
            sqlBuilder.Append("{PrivilegeId}");
            sqlBuilder.Append("{Name}");
            sqlBuilder.Append("{Description}");
            // "{PrivilegeId}{Name}{Description}" becomes "[PrivilegeId], [Name], [Description]".
            // The "}{" replace must come before the single-brace replaces.
            sqlBuilder.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sqlBuilder.Append(") VALUES (");
            // Values pair with columns by position, and the numeric key is quoted for the database
            // to convert.
            sqlBuilder.Append($"'{Privilege.PrivilegeID.ToString()}', ");
            // Quotes are doubled inside the literal. A null string is stored as empty, not NULL.
            sqlBuilder.Append($"'{Privilege.Name?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Privilege.Description?.Replace("'", "''")}', ");
            // Removes the ", " after the final value.
            sqlBuilder.Length -= 2;
            sqlBuilder.Append(")");

            string sql = sqlBuilder.ToString();
			ExecuteNonQuery(sql);
            
            return null;
        }
		
		/// <summary>
		/// Add a new record to the database in batch fashion
		/// </summary>
        /// <param name="list">List of records to insert into database</param>
        /// <returns>Total number of rows inserted</returns>
        public int Add(List<Privilege> list)
        {       
            foreach (Privilege m in list)
            {
                // Separate INSERT per record. If one throws, earlier ones stay and later ones are
                // not tried.
                Add(m);
            }
            
            // The list's size, not a database count. An empty list runs nothing.
            return list.Count;
        }
		
		/// <summary>
		/// Update a specific single readonly field by primary key(s)
		/// </summary>
        /// <param name="privilegeID"> PrivilegeId</param>
        /// <param name="fieldName">Name of field to update</param>
        /// <param name="value">Value to update with</param>
        public void UpdateField(int privilegeID, string fieldName, string value)
        {
            // "]" in the name and "'" in the value are doubled. A null value is written as an
            // empty string.
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[PrivilegeId] = {privilegeID}";
                     
            ExecuteNonQuery(sql);
        }
      
		/// <summary>
		/// Update a specific single field using change request model by primary key(s)
		/// </summary>
        /// <param name="privilegeID"> PrivilegeId</param>
        /// <param name="change">Change request model containg fields to update with</param>
        public void UpdateField(int privilegeID, ChangeRequest change)
        {
            UpdateField(privilegeID, change.FieldName, change.Data);
        }
      
		/// <summary>
		/// Batch update multiple fields of a record
		/// </summary>
        /// <param name="privilegeID"> PrivilegeId</param>
        /// <param name="update">Batch update model</param>
        public void Update(int privilegeID, BatchUpdateModel<Privilege> update)
        {
            // One UPDATE per field in list order. The last write wins for a repeated name.
            foreach (string fieldName in update.FieldUpdates)
            {
                UpdateField(privilegeID, fieldName, update.Item.GetValue(fieldName));
            }
        }
		
		
		/// <summary>
		/// Delete a specific record by primary key(s)
		/// </summary>
        /// <param name="privilegeID"> PrivilegeId</param>
        public void Delete(int privilegeID)
        {
            string sql = "DELETE FROM [Privilege] WHERE ";
            sql += $"[PrivilegeId] = {privilegeID}";
            
            ExecuteNonQuery(sql);
        }
    }
}
