using System;
using System.Collections.Generic;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using PrintsetFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Printset;
using jalneLin.Filing.CommonLayer.Core.Utility;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// Database table PrintSet
    /// </summary>
    public class PrintsetDB : BaseSQLTable
    {
        /// <summary>
		/// Database table name
		/// </summary>
        public const string TABLE_NAME = "PrintSet";

        /// <summary>
        /// Creates a instance of returned class
        /// </summary>
        /// <param name="row">Data row returned from database</param>
        /// <returns>Returns a model of database row</returns>
        private Printset ToModel(System.Data.DataRow row)
        {
            // Created outside the try block so a failing row still produces a model.
            Printset m = new Printset();
            
			try
			{	            
				// If a conversion throws, that field and the ones after it keep their defaults, so
				// the order of these lines matters.
				m.PrintSetID = Convert.ToInt32(DbValue(row["PrintSetId"]));
				m.Description = Convert.ToString(row["Description"]);
				// The bit column goes through DbValue before Convert.ToBoolean, the same as the
				// integer columns.
				m.IsPredefined = Convert.ToBoolean(DbValue(row["IsPredefined"]));
				m.CreatedUserID = Convert.ToInt32(DbValue(row["CreatedUserId"]));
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
        public IEnumerable<Printset> GetPage(int pageSize, int pageNumber)
        {
            // An iterator, so the query runs when enumeration starts and again for each new
            // enumeration.
            string sql = "SELECT * FROM [PrintSet]";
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
		/// Search by specific search criteria of Printset
		/// </summary>
        /// <param name="filter">Fields to filter for</param>
        /// <returns>Enumerable list of resulting list</returns>
        public IEnumerable<Printset> Search(PrintsetFilter filter)
        {   
            return GetPage(0,0);
        }
		
		/// <summary>
        /// Retreives a single item from database by single or composite primary key 
        /// </summary>
        /// <param name="printSetID">printsetid</param>
        /// <returns>Model of record</returns>
        public Printset? Get(int printSetID)
        {
			string sql = "SELECT * FROM [PrintSet] WHERE ";
            sql += $"[PrintSetId] = {printSetID}";
            
            System.Data.DataTable dt = GetData(sql);
            
            // A missing key returns null. Only the first matching row is mapped.
            if (dt.Rows.Count == 0)
                return null;
                
            System.Data.DataRow row = dt.Rows[0];
            
            return ToModel(row);
        }
		
		/// <summary>
		/// Add a new record to the database
		/// </summary>
        /// <param name="Printset">Record to add</param>
        /// <returns>The new inserted object</returns>
        public Printset? Add(Printset Printset)
        {
            System.Text.StringBuilder sqlBuilder = new System.Text.StringBuilder("INSERT INTO [PrintSet] (");
            sqlBuilder.Append("{PrintSetId}");
            sqlBuilder.Append("{Description}");
            sqlBuilder.Append("{IsPredefined}");
            sqlBuilder.Append("{CreatedUserId}");
            // "{PrintSetId}{Description}" becomes "{PrintSetId], [Description}" and then
            // "[PrintSetId], [Description]". The "}{" step must run first.
            sqlBuilder.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sqlBuilder.Append(") VALUES (");
            // Values follow the column list by position. Numbers are quoted and converted by the
            // database.
            sqlBuilder.Append($"'{Printset.PrintSetID.ToString()}', ");
            sqlBuilder.Append($"'{Printset.Description?.Replace("'", "''")}', ");
            // bool.ToString gives "True" or "False", which SQL Server converts to 1 or 0 for a bit
            // column.
            sqlBuilder.Append($"'{Printset.IsPredefined.ToString()}', ");
            sqlBuilder.Append($"'{Printset.CreatedUserID.ToString()}', ");
            // Trims the ", " after the last value.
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
        public int Add(List<Printset> list)
        {       
            foreach (Printset m in list)
            {
                // Separate INSERT per record. A throw leaves earlier records inserted and skips
                // the rest.
                Add(m);
            }
            
            // The input list's size, not a database count. An empty list sends nothing.
            return list.Count;
        }
		
		/// <summary>
		/// Update a specific single readonly field by primary key(s)
		/// </summary>
        /// <param name="printSetID"> printsetid</param>
        /// <param name="fieldName">Name of field to update</param>
        /// <param name="value">Value to update with</param>
        public void UpdateField(int printSetID, string fieldName, string value)
        {
            // "]" in the field name and "'" in the value are doubled. A null value is stored as an
            // empty string.
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[PrintSetId] = {printSetID}";
                     
            ExecuteNonQuery(sql);
        }
      
		/// <summary>
		/// Update a specific single field using change request model by primary key(s)
		/// </summary>
        /// <param name="printSetID"> printsetid</param>
        /// <param name="change">Change request model containg fields to update with</param>
        public void UpdateField(int printSetID, ChangeRequest change)
        {
            UpdateField(printSetID, change.FieldName, change.Data);
        }
      
		/// <summary>
		/// Batch update multiple fields of a record
		/// </summary>
        /// <param name="printSetID"> printsetid</param>
        /// <param name="update">Batch update model</param>
        public void Update(int printSetID, BatchUpdateModel<Printset> update)
        {
            // One UPDATE per field in list order. A repeated name ends with its last value.
            foreach (string fieldName in update.FieldUpdates)
            {
                UpdateField(printSetID, fieldName, update.Item.GetValue(fieldName));
            }
        }
		
		
		/// <summary>
		/// Delete a specific record by primary key(s)
		/// </summary>
        /// <param name="printSetID"> printsetid</param>
        public void Delete(int printSetID)
        {
            string sql = "DELETE FROM [PrintSet] WHERE ";
            sql += $"[PrintSetId] = {printSetID}";
            
            ExecuteNonQuery(sql);
        }
    }
}
