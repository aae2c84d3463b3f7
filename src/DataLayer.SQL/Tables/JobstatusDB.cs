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
    /// Class to Contain all the DB Methods to Manage Jobstatus DB
    /// </summary>
    public class JobstatusDB : BaseSQLTable
    {
        //Mapping Table Name in Database to Class.
        public const string TABLE_NAME = "JobStatus";
        /// <summary>
        /// Convert DataRow to Jobstatus Model
        /// </summary>
        /// <param name="row">DataRow</param>
        /// <returns>jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobstatus</returns>
        private jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobstatus ToModel(DataRow row)
        {
            //Create Object
            jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobstatus jobstatus = new jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobstatus();
            // If a conversion throws, only the message is logged, and the object is returned with
            // the remaining fields at their defaults.
            try
            {
                //Set Values from DataRow
                jobstatus.Status = Convert.ToInt32(DbValue(row["Status"]));
                // Convert.ToString maps DBNull to "", so a NULL Description is read as an empty
                // string.
                jobstatus.Description = Convert.ToString(row["Description"]);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return jobstatus;
        }
        /// <summary>
        /// Gets List of Jobstatus By Jobstatus DB page By page
        /// </summary>
        /// <param name="pageSize">Size of the Page</param>
        /// <param name="pageNumber">page to Get Data For</param>
        /// <returns>IEnumerable jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobstatus</returns>
        public IEnumerable<jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobstatus> GetPage(int pageSize, int pageNumber)
        {
            // As an iterator, this sends the query only when enumeration begins, and again on
            // every further enumeration.
            string sqlQuery = $"SELECT * FROM [JobStatus]";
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
            // TABLE_NAME has to stay equal to the table name written out in the other queries of
            // this class.
            return GetCount(TABLE_NAME);
        }
        /// <summary>
        /// Gets List of Jobstatus Based on Attributes defined in Jobstatus filter. 
        /// </summary>
        /// <param name="filter">jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Jobstatus filter to Search records</param>
        /// <returns>List of jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobstatus</returns>
        public IEnumerable<jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobstatus> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Jobstatus filter)
        {
            // The result is deferred, so nothing is read until it is enumerated.
            return GetPage(0, 0);
        }
        /// <summary>
        /// Get jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobstatus based on Key.
        /// </summary>
        /// <returns>jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobstatus</returns>
        public jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobstatus Get()
        {
            //SQL Statement to Get One row by Key
            string sqlQuery = $"SELECT * FROM [JobStatus]";
            sqlQuery = sqlQuery??"";
            
            //Execut Query
            DataTable table = GetData(sqlQuery);
            //Check if empty
            if (table.Rows.Count ==0)
            {
                // An empty table gives null.
                return null;
            }
            //Convert to Model
            DataRow row = table.Rows[0];
            // No key or ORDER BY is applied, so this is whichever row the server returns first.
            return ToModel(row);
        }
        /// <summary>
        /// Adds jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobstatus to the Jobstatus DB
        /// </summary>
        /// <param name="Jobstatus">jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobstatus object to Add to DB.</param>       
        /// <returns>jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobstatus</returns>
        public jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobstatus Add(jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobstatus Jobstatus)
        {
            //Create Insert Statement                            
            StringBuilder sqlQuery = new StringBuilder("INSERT INTO [JobStatus] (");        
            // Names are braced here. The Replace below turns "{Status}{Description}" into
            // "[Status], [Description]". The order must match the values appended below.
            sqlQuery.Append($"{{Status}}");
            sqlQuery.Append($"{{Description}}");
            // "}{" must be replaced before the single braces. This runs before any value is added,
            // so braces in Description are left as they are.
            sqlQuery.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sqlQuery.Append($") VALUES (");
            // The integer is sent quoted, for example '3', and the server converts it.
            sqlQuery.Append($"'{Jobstatus.Status.ToString()}', ");
            // Doubling single quotes keeps the text inside one literal. A null Description is
            // written as '' rather than NULL.
            sqlQuery.Append($"'{Jobstatus.Description?.Replace("'", "''")}', ");
            // Drops the trailing ", " after the last value.
            sqlQuery.Length -= 2;
            sqlQuery.Append($")");
            //Execute Query
            string strSQLQuery = sqlQuery.ToString();
            ExecuteNonQuery(strSQLQuery);
            return null;
        }
        /// <summary>
        /// Adds multiple Jobstatuss
        /// </summary>
        /// <param name="list">List of jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobstatus</param>
        /// <returns>int Number of records added</returns>
        public int Add(List<jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobstatus> list)
        {
            //Iterate Values and Add.
            foreach (jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobstatus Jobstatus in list)
            {
                // One INSERT per item, in list order. An exception stops the loop, and the
                // returned count is simply list.Count.
                Add(Jobstatus);
            }
            //Number of records added
            return list.Count;
        }
    }
}
