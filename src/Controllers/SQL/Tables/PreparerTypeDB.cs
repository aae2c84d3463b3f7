using System;
using System.Collections.Generic;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using PreparerTypeFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.PreparerType;
using jalneLin.Filing.CommonLayer.Core.Utility;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// Database table PREPARER_TYPE
    /// </summary>
    public class PreparerTypeDB : BaseSQLTable
    {
        /// <summary>
		/// Database table name
		/// </summary>
        public const string TABLE_NAME = "PREPARER_TYPE";

        /// <summary>
        /// Creates a instance of returned class
        /// </summary>
        /// <param name="row">Data row returned from database</param>
        /// <returns>Returns a model of database row</returns>
        private PreparerType ToModel(System.Data.DataRow row)
        {
            // The model exists before the try block, so a failed conversion still returns an
            // object.
            PreparerType m = new PreparerType();
            
			try
			{	            
				// Conversions run top to bottom. When one throws, that field and all the ones
				// below keep their defaults.
				m.PreparerTypeID = Convert.ToInt32(DbValue(row["PREPARER_TYPEID"]));
				// Convert.ToString maps a DBNull column to an empty string, so text properties are
				// never null after a read.
				m.ValueType = Convert.ToString(row["VALUE_TYPE"]);
				m.Description = Convert.ToString(row["DESCRIPTION"]);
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
        public IEnumerable<PreparerType> GetPage(int pageSize, int pageNumber)
        {
            // Because this is an iterator, the SELECT runs only when enumeration begins and
            // repeats on each enumeration.
            string sql = "SELECT * FROM [PREPARER_TYPE]";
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
		/// Search by specific search criteria of PreparerType
		/// </summary>
        /// <param name="filter">Fields to filter for</param>
        /// <returns>Enumerable list of resulting list</returns>
        public IEnumerable<PreparerType> Search(PreparerTypeFilter filter)
        {   
            return GetPage(0,0);
        }
		
		/// <summary>
        /// Retreives a single item from database by single or composite primary key 
        /// </summary>
        /// <param name="preparerTypeID">PreparerTypeId</param>
        /// <returns>Model of record</returns>
        public PreparerType? Get(int preparerTypeID)
        {
			string sql = "SELECT * FROM [PREPARER_TYPE] WHERE ";
            sql += $"[PREPARER_TYPEID] = {preparerTypeID}";
            
            System.Data.DataTable dt = GetData(sql);
            
            // No match returns null. With several matches, the first row wins.
            if (dt.Rows.Count == 0)
                return null;
                
            System.Data.DataRow row = dt.Rows[0];
            
            return ToModel(row);
        }
		
		/// <summary>
		/// Add a new record to the database
		/// </summary>
        /// <param name="Preparertype">Record to add</param>
        /// <returns>The new inserted object</returns>
        public PreparerType? Add(PreparerType Preparertype)
        {
            System.Text.StringBuilder sqlBuilder = new System.Text.StringBuilder("INSERT INTO [PREPARER_TYPE] (");
            sqlBuilder.Append("{PREPARER_TYPEID}");
            sqlBuilder.Append("{VALUE_TYPE}");
            sqlBuilder.Append("{DESCRIPTION}");
            sqlBuilder.Append("{ADDINT}");
            sqlBuilder.Append("{ADDDTE}");
            sqlBuilder.Append("{UPDINT}");
            sqlBuilder.Append("{UPDDTE}");
            sqlBuilder.Append("{NOTES}");
            // Replacing "}{" first turns "{PREPARER_TYPEID}{VALUE_TYPE}" into "[PREPARER_TYPEID],
            // [VALUE_TYPE]" once the lone braces are converted. Doing the braces first would drop
            // the commas.
            sqlBuilder.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sqlBuilder.Append(") VALUES (");
            // Values line up with the columns by position, so both lists must stay in the same
            // order.
            sqlBuilder.Append($"'{Preparertype.PreparerTypeID.ToString()}', ");
            // Quotes are doubled inside the literal. A null string is written as an empty string
            // rather than NULL.
            sqlBuilder.Append($"'{Preparertype.ValueType?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Preparertype.Description?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Preparertype.AddInt?.Replace("'", "''")}', ");
            // The format omits fractional seconds and offset, so only whole seconds are stored.
            sqlBuilder.Append($"'{Preparertype.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sqlBuilder.Append($"'{Preparertype.UpdateInt?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Preparertype.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sqlBuilder.Append($"'{Preparertype.Notes?.Replace("'", "''")}', ");
            // Removes the ", " left after the last value.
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
        public int Add(List<PreparerType> list)
        {       
            foreach (PreparerType m in list)
            {
                // Each record runs as its own INSERT. A failure stops the loop and leaves earlier
                // rows in place.
                Add(m);
            }
            
            // Counts the records passed in, not rows the database reports. An empty list runs
            // nothing.
            return list.Count;
        }
		
		/// <summary>
		/// Update a specific single readonly field by primary key(s)
		/// </summary>
        /// <param name="preparerTypeID"> PreparerTypeId</param>
        /// <param name="fieldName">Name of field to update</param>
        /// <param name="value">Value to update with</param>
        public void UpdateField(int preparerTypeID, string fieldName, string value)
        {
            // The field name and value are escaped by doubling "]" and "'" respectively. A null
            // value is stored as an empty string.
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[PREPARER_TYPEID] = {preparerTypeID}";
                     
            ExecuteNonQuery(sql);
        }
      
		/// <summary>
		/// Update a specific single field using change request model by primary key(s)
		/// </summary>
        /// <param name="preparerTypeID"> PreparerTypeId</param>
        /// <param name="change">Change request model containg fields to update with</param>
        public void UpdateField(int preparerTypeID, ChangeRequest change)
        {
            UpdateField(preparerTypeID, change.FieldName, change.Data);
        }
      
		/// <summary>
		/// Batch update multiple fields of a record
		/// </summary>
        /// <param name="preparerTypeID"> PreparerTypeId</param>
        /// <param name="update">Batch update model</param>
        public void Update(int preparerTypeID, BatchUpdateModel<PreparerType> update)
        {
            // Fields are written one statement at a time in list order. A duplicate name means the
            // later write stands.
            foreach (string fieldName in update.FieldUpdates)
            {
                UpdateField(preparerTypeID, fieldName, update.Item.GetValue(fieldName));
            }
        }
		
		
		/// <summary>
		/// Delete a specific record by primary key(s)
		/// </summary>
        /// <param name="preparerTypeID"> PreparerTypeId</param>
        public void Delete(int preparerTypeID)
        {
            string sql = "DELETE FROM [PREPARER_TYPE] WHERE ";
            sql += $"[PREPARER_TYPEID] = {preparerTypeID}";
            
            ExecuteNonQuery(sql);
        }
    }
}
