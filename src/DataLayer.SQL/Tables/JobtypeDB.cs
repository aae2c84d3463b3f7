using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// Class to Contain all the DB Methods to Manage Jobtype DB
    /// </summary>
    public class JobtypeDB : BaseSQLTable
    {
        //Mapping Table Name in Database to Class.
        public const string TABLE_NAME = "JobType";
        /// <summary>
        /// Convert DataRow to Jobtype Model
        /// </summary>
        /// <param name="row">DataRow</param>
        /// <returns>jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobtype</returns>
        private jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobtype ToModel(DataRow row)
        {
            //Create Object
            jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobtype jobtype = new jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobtype();
            // If a conversion throws, only the message is printed, and the partly filled object is
            // still returned.
            try
            {
                //Set Values from DataRow
                jobtype.Type = Convert.ToInt32(DbValue(row["Type"]));
                // DBNull passes through Convert.ToString as "", so a NULL Description reads as
                // empty.
                jobtype.Description = Convert.ToString(row["Description"]);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return jobtype;
        }
        /// <summary>
        /// Gets List of Jobtype By Jobtype DB page By page
        /// </summary>
        /// <param name="pageSize">Size of the Page</param>
        /// <param name="pageNumber">page to Get Data For</param>
        /// <returns>IEnumerable jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobtype</returns>
        public IEnumerable<jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobtype> GetPage(int pageSize, int pageNumber)
        {
            // Deferred iterator: the query runs when enumeration starts, and once more for each
            // new enumeration.
            string sqlQuery = $"SELECT * FROM [JobType]";
            ;
            //Execute Query
            DataTable table = GetData(sqlQuery);
            //Iterate Rows
            foreach (DataRow row in table.Rows)
            {
                yield return ToModel(row);
            }
        }
        /// <summary>
        /// Get Row Count
        /// </summary>
        /// <returns>long</returns>
        public Int64 GetSize()
        {
            // GetCount uses TABLE_NAME, while the other statements hard-code the same name. Keep
            // them in step.
            return GetCount(TABLE_NAME);
        }
        /// <summary>
        /// Gets List of Jobtype Based on Attributes defined in Jobtype filter. 
        /// </summary>
        /// <param name="filter">jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Jobtype filter to Search records</param>
        /// <returns>List of jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobtype</returns>
        public IEnumerable<jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobtype> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Jobtype filter)
        {
            // Deferred like GetPage, so nothing is read until enumeration.
            return GetPage(0, 0);
        }
        /// <summary>
        /// Get jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobtype based on Key.
        /// </summary>
        /// <returns>jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobtype</returns>
        public jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobtype Get()
        {
            //SQL Statement to Get One row by Key
            string sqlQuery = $"SELECT * FROM [JobType]";
            sqlQuery = sqlQuery??"";
            
            //Execut Query
            DataTable table = GetData(sqlQuery);
            //Check if empty
            if (table.Rows.Count ==0)
            {
                // null when the table has no rows.
                return null;
            }
            //Convert to Model
            DataRow row = table.Rows[0];
            // With no WHERE or ORDER BY, the row returned is whichever the server yields first.
            return ToModel(row);
        }
        /// <summary>
        /// Adds jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobtype to the Jobtype DB
        /// </summary>
        /// <param name="Jobtype">jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobtype object to Add to DB.</param>       
        /// <returns>jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobtype</returns>
        public jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobtype Add(jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobtype Jobtype)
        {
            //Create Insert Statement                            
            StringBuilder sqlQuery = new StringBuilder("INSERT INTO [JobType] (");        
            // "{Type}{Description}" becomes "[Type], [Description]" after the Replace below. The
            // order here must match the VALUES order.
            sqlQuery.Append($"{{Type}}");
            sqlQuery.Append($"{{Description}}");
            // The "}{" swap must come before the single-brace swaps. Running it before the values
            // are appended keeps braces in Description intact.
            sqlQuery.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sqlQuery.Append($") VALUES (");
            // The integer is sent as quoted text and converted by the server.
            sqlQuery.Append($"'{Jobtype.Type.ToString()}', ");
            // Quotes are doubled, so it's becomes 'it''s'. A null becomes '' rather than NULL.
            sqlQuery.Append($"'{Jobtype.Description?.Replace("'", "''")}', ");
            // Removes the ", " after the last value.
            sqlQuery.Length -= 2;
            sqlQuery.Append($")");
            //Execute Query
            string strSQLQuery = sqlQuery.ToString();
            ExecuteNonQuery(strSQLQuery);
            return null;
        }
        /// <summary>
        /// Adds multiple Jobtypes
        /// </summary>
        /// <param name="list">List of jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobtype</param>
        /// <returns>int Number of records added</returns>
        public int Add(List<jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobtype> list)
        {
            //Iterate Values and Add.
            foreach (jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobtype Jobtype in list)
            {
                // Items are inserted one statement at a time. The first failure propagates and
                // skips the rest.
                Add(Jobtype);
            }
            //Number of records added
            return list.Count;
        }
    }
}
