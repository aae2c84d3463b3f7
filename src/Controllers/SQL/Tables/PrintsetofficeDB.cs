using System;
using System.Collections.Generic;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using PrintsetofficeFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Printsetoffice;
using jalneLin.Filing.CommonLayer.Core.Utility;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// Database table PrintSetOffice
    /// </summary>
    public class PrintsetofficeDB : BaseSQLTable
    {
        /// <summary>
		/// Database table name
		/// </summary>
        public const string TABLE_NAME = "PrintSetOffice";

        /// <summary>
        /// Creates a instance of returned class
        /// </summary>
        /// <param name="row">Data row returned from database</param>
        /// <returns>Returns a model of database row</returns>
        private Printsetoffice ToModel(System.Data.DataRow row)
        {
            // Created before the try block, so a failed conversion still returns an object.
            Printsetoffice m = new Printsetoffice();
            
			try
			{	            
				// A throw here or below leaves that field and the later ones at their defaults.
				m.OfficeID = Convert.ToInt32(DbValue(row["OfficeId"]));
				m.PrintSetId = Convert.ToInt32(DbValue(row["PrintSetId"]));
				m.IsDefault = Convert.ToBoolean(DbValue(row["IsDefault"]));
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
        public IEnumerable<Printsetoffice> GetPage(int pageSize, int pageNumber)
        {
            // Iterator: the query runs only on enumeration, once per enumeration, and fetches
            // every row first.
            string sql = "SELECT * FROM [PrintSetOffice]";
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
		/// Search by specific search criteria of Printsetoffice
		/// </summary>
        /// <param name="filter">Fields to filter for</param>
        /// <returns>Enumerable list of resulting list</returns>
        public IEnumerable<Printsetoffice> Search(PrintsetofficeFilter filter)
        {   
            return GetPage(0,0);
        }
		
		/// <summary>
        /// Retreives a single item from database by single or composite primary key 
        /// </summary>
        /// <param name="officeID">OfficeId</param>
        /// <param name="printSetId">PrintSetId</param>
        /// <returns>Model of record</returns>
        public Printsetoffice? Get(int officeID, int printSetId)
        {
			string sql = "SELECT * FROM [PrintSetOffice] WHERE ";
            // The key has two parts, and a row matches only when both OfficeId and PrintSetId are
            // equal.
            sql += $"[OfficeId] = {officeID} AND [PrintSetId] = {printSetId}";
            
            System.Data.DataTable dt = GetData(sql);
            
            // No matching pair returns null. Otherwise the first row is mapped.
            if (dt.Rows.Count == 0)
                return null;
                
            System.Data.DataRow row = dt.Rows[0];
            
            return ToModel(row);
        }
		
		/// <summary>
		/// Add a new record to the database
		/// </summary>
        /// <param name="Printsetoffice">Record to add</param>
        /// <returns>The new inserted object</returns>
        public Printsetoffice? Add(Printsetoffice Printsetoffice)
        {
            System.Text.StringBuilder sqlBuilder = new System.Text.StringBuilder("INSERT INTO [PrintSetOffice] (");
            sqlBuilder.Append("{OfficeId}");
            sqlBuilder.Append("{PrintSetId}");
            sqlBuilder.Append("{IsDefault}");
            // Replacing "}{" first gives "[OfficeId], [PrintSetId], [IsDefault]". Converting the
            // single braces first would lose the separators.
            sqlBuilder.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sqlBuilder.Append(") VALUES (");
            // Both key parts are supplied by the caller and written explicitly. Values pair with
            // the columns by position.
            sqlBuilder.Append($"'{Printsetoffice.OfficeID.ToString()}', ");
            sqlBuilder.Append($"'{Printsetoffice.PrintSetId.ToString()}', ");
            // "True" or "False" from bool.ToString is converted by SQL Server to a bit value.
            sqlBuilder.Append($"'{Printsetoffice.IsDefault.ToString()}', ");
            // Drops the trailing ", " after the last value.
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
        public int Add(List<Printsetoffice> list)
        {       
            foreach (Printsetoffice m in list)
            {
                // Each record is its own INSERT. A failure leaves earlier rows inserted and stops
                // the loop.
                Add(m);
            }
            
            // Returns the input count, not a database count. An empty list runs no statement.
            return list.Count;
        }
		
		/// <summary>
		/// Update a specific single readonly field by primary key(s)
		/// </summary>
        /// <param name="officeID"> OfficeId</param>
        /// <param name="printSetId"> PrintSetId</param>
        /// <param name="fieldName">Name of field to update</param>
        /// <param name="value">Value to update with</param>
        public void UpdateField(int officeID, int printSetId, string fieldName, string value)
        {
            // "]" and "'" are doubled in the field name and value. A null value becomes an empty
            // string.
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            // Both key parts must match, so only the row for this office and print set is changed.
            sql += $"[OfficeId] = {officeID} AND [PrintSetId] = {printSetId}";
                     
            ExecuteNonQuery(sql);
        }
      
		/// <summary>
		/// Update a specific single field using change request model by primary key(s)
		/// </summary>
        /// <param name="officeID"> OfficeId</param>
        /// <param name="printSetId"> PrintSetId</param>
        /// <param name="change">Change request model containg fields to update with</param>
        public void UpdateField(int officeID, int printSetId, ChangeRequest change)
        {
            UpdateField(officeID, printSetId, change.FieldName, change.Data);
        }
      
		/// <summary>
		/// Batch update multiple fields of a record
		/// </summary>
        /// <param name="officeID"> OfficeId</param>
        /// <param name="printSetId"> PrintSetId</param>
        /// <param name="update">Batch update model</param>
        public void Update(int officeID, int printSetId, BatchUpdateModel<Printsetoffice> update)
        {
            // One statement per field in list order. Duplicate names leave the last value.
            foreach (string fieldName in update.FieldUpdates)
            {
                UpdateField(officeID, printSetId, fieldName, update.Item.GetValue(fieldName));
            }
        }
		
		
		/// <summary>
		/// Delete a specific record by primary key(s)
		/// </summary>
        /// <param name="officeID"> OfficeId</param>
        /// <param name="printSetId"> PrintSetId</param>
        public void Delete(int officeID, int printSetId)
        {
            string sql = "DELETE FROM [PrintSetOffice] WHERE ";
            // Deletes only the row matching both key parts. The ExecuteNonQuery result is not
            // checked.
            sql += $"[OfficeId] = {officeID} AND [PrintSetId] = {printSetId}";
            
            ExecuteNonQuery(sql);
        }
    }
}
