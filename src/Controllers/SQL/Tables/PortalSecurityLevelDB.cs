using System;
using System.Collections.Generic;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using PortalSecurityLevelFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.PortalSecurityLevel;
using jalneLin.Filing.CommonLayer.Core.Utility;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// Database table PORTAL_SECURITY_LEVEL
    /// </summary>
    public class PortalSecurityLevelDB : BaseSQLTable
    {
        /// <summary>
		/// Database table name
		/// </summary>
        public const string TABLE_NAME = "PORTAL_SECURITY_LEVEL";

        /// <summary>
        /// Creates a instance of returned class
        /// </summary>
        /// <param name="row">Data row returned from database</param>
        /// <returns>Returns a model of database row</returns>
        private PortalSecurityLevel ToModel(System.Data.DataRow row)
        {
            // The model is created before the try block, so the caller always gets an object back
            // even when a column conversion fails part way.
            PortalSecurityLevel m = new PortalSecurityLevel();
            
			try
			{	            
				// Assignments run in column order. If one throws, that field and every field after
				// it keep the model's defaults, so reordering these lines changes which values
				// survive a bad row.
				m.PortalSecurityLevelID = Convert.ToInt32(DbValue(row["PORTAL_SECURITY_LEVELID"]));
				m.SecurityLevel = Convert.ToInt32(DbValue(row["SECURITY_LEVEL"]));
				// Convert.ToString turns a DBNull text column into an empty string, so these
				// properties are never null after a read.
				m.Description = Convert.ToString(row["DESCRIPTION"]);
				m.MoreDetailDescription = Convert.ToString(row["MORE_DETAIL_DESCRIPTION"]);
				m.AddInt = Convert.ToString(row["ADDINT"]);
				m.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
				m.UpdateInt = Convert.ToString(row["UPDINT"]);
				m.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
				m.Notes = Convert.ToString(row["NOTES"]);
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
        public IEnumerable<PortalSecurityLevel> GetPage(int pageSize, int pageNumber)
        {
            // This method is an iterator, so the query runs only when enumeration starts and runs
            // again on every new enumeration. The whole table is loaded into the DataTable before
            // the first model is yielded.
            string sql = "SELECT * FROM [PORTAL_SECURITY_LEVEL]";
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
		/// Search by specific search criteria of PortalSecurityLevel
		/// </summary>
        /// <param name="filter">Fields to filter for</param>
        /// <returns>Enumerable list of resulting list</returns>
        public IEnumerable<PortalSecurityLevel> Search(PortalSecurityLevelFilter filter)
        {   
            return GetPage(0,0);
        }
		
		/// <summary>
        /// Retreives a single item from database by single or composite primary key 
        /// </summary>
        /// <param name="portalSecurityLevelID">PortalSecurityLevelId</param>
        /// <returns>Model of record</returns>
        public PortalSecurityLevel? Get(int portalSecurityLevelID)
        {
			string sql = "SELECT * FROM [PORTAL_SECURITY_LEVEL] WHERE ";
            // The key is an int, so it interpolates as plain digits with no quoting.
            sql += $"[PORTAL_SECURITY_LEVELID] = {portalSecurityLevelID}";
            
            System.Data.DataTable dt = GetData(sql);
            
            // A missing key returns null rather than throwing. If several rows match, only the
            // first is mapped.
            if (dt.Rows.Count == 0)
                return null;
                
            System.Data.DataRow row = dt.Rows[0];
            
            return ToModel(row);
        }
		
		/// <summary>
		/// Add a new record to the database
		/// </summary>
        /// <param name="Portalsecuritylevel">Record to add</param>
        /// <returns>The new inserted object</returns>
        public PortalSecurityLevel? Add(PortalSecurityLevel Portalsecuritylevel)
        {
            // Column names are written as {NAME} placeholders and turned into a bracketed,
            // comma-separated list in one pass below.
            System.Text.StringBuilder sqlBuilder = new System.Text.StringBuilder("INSERT INTO [PORTAL_SECURITY_LEVEL] (");
            sqlBuilder.Append("{PORTAL_SECURITY_LEVELID}");
            sqlBuilder.Append("{SECURITY_LEVEL}");
            sqlBuilder.Append("{DESCRIPTION}");
            sqlBuilder.Append("{MORE_DETAIL_DESCRIPTION}");
            sqlBuilder.Append("{ADDINT}");
            sqlBuilder.Append("{ADDDTE}");
            sqlBuilder.Append("{UPDINT}");
            sqlBuilder.Append("{UPDDTE}");
            sqlBuilder.Append("{NOTES}");
            // Order matters here. "}{" is rewritten first, so "{A}{B}" becomes "{A], [B}" and then
            // "[A], [B]". Converting the single braces first would leave no join to find, and a
            // column name containing a brace would break the list.
            sqlBuilder.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sqlBuilder.Append(") VALUES (");
            // Values pair with columns by position, so this list must keep the same order as the
            // column list. Numbers are quoted, and the database converts them to the column type.
            sqlBuilder.Append($"'{Portalsecuritylevel.PortalSecurityLevelID.ToString()}', ");
            sqlBuilder.Append($"'{Portalsecuritylevel.SecurityLevel.ToString()}', ");
            // Single quotes are doubled to stay inside the literal. A null property interpolates
            // as nothing, so it is stored as an empty string rather than NULL.
            sqlBuilder.Append($"'{Portalsecuritylevel.Description?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Portalsecuritylevel.MoreDetailDescription?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Portalsecuritylevel.AddInt?.Replace("'", "''")}', ");
            // The yyyy-MM-ddTHH:mm:ss form carries no fractional seconds or offset, so those parts
            // of the value are not written.
            sqlBuilder.Append($"'{Portalsecuritylevel.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sqlBuilder.Append($"'{Portalsecuritylevel.UpdateInt?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Portalsecuritylevel.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sqlBuilder.Append($"'{Portalsecuritylevel.Notes?.Replace("'", "''")}', ");
            // Every value ends with ", ", and trimming two characters removes the last separator
            // before the closing ")".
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
        public int Add(List<PortalSecurityLevel> list)
        {       
            foreach (PortalSecurityLevel m in list)
            {
                // Each record is sent as its own statement. If one throws, the records before it
                // stay inserted and the rest are not attempted.
                Add(m);
            }
            
            // This is the number of records passed in, not a count reported by the database. An
            // empty list returns 0 without running any statement.
            return list.Count;
        }
		
		/// <summary>
		/// Update a specific single readonly field by primary key(s)
		/// </summary>
        /// <param name="portalSecurityLevelID"> PortalSecurityLevelId</param>
        /// <param name="fieldName">Name of field to update</param>
        /// <param name="value">Value to update with</param>
        public void UpdateField(int portalSecurityLevelID, string fieldName, string value)
        {
            // The field name is bracketed with "]" doubled, and the value is quoted with "'"
            // doubled. A null value is written as an empty string.
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[PORTAL_SECURITY_LEVELID] = {portalSecurityLevelID}";
                     
            ExecuteNonQuery(sql);
        }
      
		/// <summary>
		/// Update a specific single field using change request model by primary key(s)
		/// </summary>
        /// <param name="portalSecurityLevelID"> PortalSecurityLevelId</param>
        /// <param name="change">Change request model containg fields to update with</param>
        public void UpdateField(int portalSecurityLevelID, ChangeRequest change)
        {
            UpdateField(portalSecurityLevelID, change.FieldName, change.Data);
        }
      
		/// <summary>
		/// Batch update multiple fields of a record
		/// </summary>
        /// <param name="portalSecurityLevelID"> PortalSecurityLevelId</param>
        /// <param name="update">Batch update model</param>
        public void Update(int portalSecurityLevelID, BatchUpdateModel<PortalSecurityLevel> update)
        {
            // One UPDATE runs per listed field, in list order, so a name listed twice ends with
            // the later write. An empty list runs nothing.
            foreach (string fieldName in update.FieldUpdates)
            {
                UpdateField(portalSecurityLevelID, fieldName, update.Item.GetValue(fieldName));
            }
        }
		
		
		/// <summary>
		/// Delete a specific record by primary key(s)
		/// </summary>
        /// <param name="portalSecurityLevelID"> PortalSecurityLevelId</param>
        public void Delete(int portalSecurityLevelID)
        {
            string sql = "DELETE FROM [PORTAL_SECURITY_LEVEL] WHERE ";
            sql += $"[PORTAL_SECURITY_LEVELID] = {portalSecurityLevelID}";
            
            // The result of ExecuteNonQuery is discarded, so deleting a key that does not exist
            // gives no signal here.
            ExecuteNonQuery(sql);
        }
    }
}
