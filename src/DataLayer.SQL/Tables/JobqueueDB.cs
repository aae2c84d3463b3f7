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
    /// Class to Contain all the DB Methods to Manage Jobqueue DB
    /// </summary>
    public class JobqueueDB : BaseSQLTable
    {
        //Mapping Table Name in Database to Class.
        public const string TABLE_NAME = "JobQueue";
        /// <summary>
        /// Convert DataRow to Jobqueue Model
        /// </summary>
        /// <param name="row">DataRow</param>
        /// <returns>jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobqueue</returns>
        private jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobqueue ToModel(DataRow row)
        {
            //Create Object
            jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobqueue jobqueue = new jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobqueue();
            // Fields are set in the order below. If any conversion throws, only the message is
            // written to the console, the later fields keep their defaults, and the partly filled
            // object is still returned.
            try
            {
                //Set Values from DataRow
                jobqueue.JobID = Convert.ToInt32(DbValue(row["JobId"]));
                jobqueue.JobType = Convert.ToInt32(DbValue(row["JobType"]));
                jobqueue.JobStatus = Convert.ToInt32(DbValue(row["JobStatus"]));
                // String columns are read without DbValue, and Convert.ToString turns DBNull into
                // an empty string, so a NULL RecdXml comes back as "" rather than null.
                jobqueue.RecordedXML = Convert.ToString(row["RecdXml"]);
                jobqueue.UpdatedSessionID = Convert.ToInt32(DbValue(row["UpdatedSessionId"]));
                jobqueue.Timestamp = Convert.ToDateTime(DbValue(row["Timestamp"]));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return jobqueue;
        }
        /// <summary>
        /// Gets List of Jobqueue By Jobqueue DB page By page
        /// </summary>
        /// <param name="pageSize">Size of the Page</param>
        /// <param name="pageNumber">page to Get Data For</param>
        /// <returns>IEnumerable jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobqueue</returns>
        public IEnumerable<jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobqueue> GetPage(int pageSize, int pageNumber)
        {
            // This is an iterator, so the query runs only when enumeration starts, and it runs
            // again each time the result is enumerated.
            string sqlQuery = $"SELECT * FROM [JobQueue]";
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
            // GetCount is given TABLE_NAME, but the other statements spell the table name out, so
            // a rename must change both.
            return GetCount(TABLE_NAME);
        }
        /// <summary>
        /// Gets List of Jobpage Based on Attributes defined in Jobqueue filter. 
        /// </summary>
        /// <param name="filter">jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Jobqueue filter to Search records</param>
        /// <returns>List of jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobqueue</returns>
        public IEnumerable<jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobqueue> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Jobqueue filter)
        {
            // The result is deferred like GetPage, so nothing is read until the caller enumerates
            // it.
            return GetPage(0, 0);
        }
        /// <summary>
        /// Get jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobqueue based on Key.
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns>jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobqueue</returns>
        public jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobqueue Get(Int32 jobID)
        {
            //SQL Statement to Get One row by Key
            string sqlQuery = $"SELECT * FROM [JobQueue] WHERE ";
            // jobID is an Int32 written straight into the text, so it needs no quotes.
            sqlQuery += $"[JobId] = {jobID}";
            
            //Execut Query
            DataTable table = GetData(sqlQuery);
            //Check if empty
            if (table.Rows.Count ==0)
            {
                // A key with no row gives null, not an exception, so callers must check.
                return null;
            }
            //Convert to Model
            DataRow row = table.Rows[0];
            // If more than one row matched, only the first is used.
            return ToModel(row);
        }
        /// <summary>
        /// Adds jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobqueue to the Jobqueue DB
        /// </summary>
        /// <param name="Jobqueue">jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobqueue object to Add to DB.</param>       
        /// <returns>jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobqueue</returns>
        public jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobqueue Add(jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobqueue Jobqueue)
        {
            //Create Insert Statement                            
            StringBuilder sqlQuery = new StringBuilder("INSERT INTO [JobQueue] (");        
            // Each column name is wrapped in braces here. The Replace below turns
            // "{JobId}{JobType}" into "{JobId], [JobType}" and then "[JobId], [JobType]". The
            // column order must match the VALUES order below.
            sqlQuery.Append($"{{JobId}}");
            sqlQuery.Append($"{{JobType}}");
            sqlQuery.Append($"{{JobStatus}}");
            sqlQuery.Append($"{{RecdXml}}");
            sqlQuery.Append($"{{UpdatedSessionId}}");
            sqlQuery.Append($"{{Timestamp}}");
            // The "}{" replacement has to run first, because once braces become brackets the
            // boundary between names is gone. It also runs before any value is appended, so braces
            // inside RecdXml are left as they are.
            sqlQuery.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sqlQuery.Append($") VALUES (");
            // Integers are sent as quoted text, for example '42', and rely on the server
            // converting them to the column type.
            sqlQuery.Append($"'{Jobqueue.JobID.ToString()}', ");
            sqlQuery.Append($"'{Jobqueue.JobType.ToString()}', ");
            sqlQuery.Append($"'{Jobqueue.JobStatus.ToString()}', ");
            // Single quotes are doubled so that it's becomes 'it''s' and stays one literal. A null
            // string interpolates as nothing, so the column gets '' rather than NULL.
            sqlQuery.Append($"'{Jobqueue.RecordedXML?.Replace("'", "''")}', ");
            sqlQuery.Append($"'{Jobqueue.UpdatedSessionID.ToString()}', ");
            // SQL Server reads this yyyy-MM-ddTHH:mm:ss form the same way whatever its language or
            // date-format setting. Fractions of a second are dropped.
            sqlQuery.Append($"'{Jobqueue.Timestamp:yyyy-MM-ddTHH:mm:ss}', ");
            // Removes the ", " left after the last value, so "'5', " becomes "'5'".
            sqlQuery.Length -= 2;
            sqlQuery.Append($")");
            //Execute Query
            string strSQLQuery = sqlQuery.ToString();
            ExecuteNonQuery(strSQLQuery);
            return null;
        }
        /// <summary>
        /// Adds multiple Jobqueues
        /// </summary>
        /// <param name="list">List of jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobqueue</param>
        /// <returns>int Number of records added</returns>
        public int Add(List<jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobqueue> list)
        {
            //Iterate Values and Add.
            foreach (jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobqueue Jobqueue in list)
            {
                // Each item is sent as its own INSERT, in list order. If one throws, the exception
                // propagates and later items are not attempted. The count returned is the list
                // length, not a figure from the server.
                Add(Jobqueue);
            }
            //Number of records added
            return list.Count;
        }        
        /// <summary>
        /// Update jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobqueue in the Jobqueue DB using PK
        /// </summary>
        /// <param name="jobID">PK of jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobqueue to Update.</param>
        /// <param name="fieldName"> fieldName to Update</param>
        /// <param name="value">Corresponding field Value to Update</param>        
        public void UpdateField(Int32 jobID, string fieldName, string value)
        {
            // The field name goes inside brackets with any "]" doubled, so a]b becomes [a]]b]. The
            // value is quoted with single quotes doubled. A null value is written as '' rather
            // than NULL.
            string sqlQuery = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sqlQuery += $"[JobId] = {jobID}";
            ExecuteNonQuery(sqlQuery);
        }
        /// <summary>
        /// Overloaded Method to Update jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobqueue by FieldName Value
        /// </summary>
        /// <param name="jobID">Primary Key</param>
        /// <param name="change">jalneLin.Filing.CommonLayer.Core.Utility.ChangeRequest with FieldName and Value to Change 
        /// for Specified JobID</param>
        public void UpdateField(Int32 jobID, ChangeRequest change)
        {
            // change must not be null. Its FieldName and Data pass straight through.
            UpdateField(jobID, change.FieldName, change.Data);
        }
        /// <summary>
        /// Update all jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobqueue in the Jobqueue DB using Updated jalneLin.Filing.CommonLayer.Core.Utility.BatchUpdateModel
        /// </summary>
        /// <param name="jobID">Key Value to Update</param>
        /// <param name="update">jalneLin.Filing.CommonLayer.Core.Utility.BatchUpdateModel Containing updated Values to Update</param>
        public void Update(Int32 jobID, BatchUpdateModel<jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobqueue> update)
        {
            // Each listed field goes out as a separate UPDATE, in the order of FieldUpdates. An
            // empty list sends nothing.
            foreach (string fieldUpdate in update.FieldUpdates)
            {
                UpdateField(jobID, fieldUpdate, update.Item.GetValue(fieldUpdate));
            }
        }                
        /// <summary>
        /// Deletes jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobqueue from the Jobqueue DB using PK
        /// </summary>
        /// <param name="jobID">PK  value to Delete jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.Jobqueue</param>
        public void Delete(Int32 jobID)
        {
            string sqlQuery = $"DELETE FROM [JobQueue] WHERE ";
            sqlQuery += $"[JobId] = {jobID}";
            ExecuteNonQuery(sqlQuery);
        }

    }
}
