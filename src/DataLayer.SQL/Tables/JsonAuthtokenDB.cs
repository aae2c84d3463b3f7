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
    /// Class to Contain all the DB Methods to Manage Json_authtoken DB
    /// </summary>
    public class JsonAuthtokenDB : BaseSQLTable
    {
        //Mapping Table Name in Database to Class.
        public const string TABLE_NAME = "JSON_AUTHTOKEN";
        /// <summary>
        /// Convert DataRow to Jsonauthtoken Model
        /// </summary>
        /// <param name="row">DataRow</param>
        /// <returns>jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.JsonAuthtoken</returns>
        private jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.JsonAuthtoken ToModel(DataRow row)
        {
            //Create Object
            jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.JsonAuthtoken jsonauthtoken = new jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.JsonAuthtoken();
            // A conversion that throws is logged to the console only. Later fields stay at their
            // defaults, and the object is still returned.
            try
            {
                //Set Values from DataRow
                jsonauthtoken.JsonAuthTokenID = Convert.ToInt32(DbValue(row["JSON_AUTHTOKENID"]));
                // Text columns skip DbValue, and Convert.ToString maps DBNull to "", so NULL
                // CLIENT, AUTHTOKEN, TOKEN_ACTIVE, ADDINT, UPDINT, NOTES and COMMENTS all read as
                // empty strings.
                jsonauthtoken.Client = Convert.ToString(row["CLIENT"]);
                jsonauthtoken.AuthToken = Convert.ToString(row["AUTHTOKEN"]);
                // The date columns go through DbValue before Convert.ToDateTime, unlike the text
                // columns.
                jsonauthtoken.TokenExpires = Convert.ToDateTime(DbValue(row["TOKEN_EXPIRES"]));
                jsonauthtoken.TokenActive = Convert.ToString(row["TOKEN_ACTIVE"]);
                jsonauthtoken.AddInt = Convert.ToString(row["ADDINT"]);
                jsonauthtoken.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                jsonauthtoken.UpdateInt = Convert.ToString(row["UPDINT"]);
                jsonauthtoken.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                jsonauthtoken.Notes = Convert.ToString(row["NOTES"]);
                jsonauthtoken.Comments = Convert.ToString(row["COMMENTS"]);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return jsonauthtoken;
        }
        /// <summary>
        /// Gets List of Json_authtoken By Json_authtoken DB page By page
        /// </summary>
        /// <param name="pageSize">Size of the Page</param>
        /// <param name="pageNumber">page to Get Data For</param>
        /// <returns>IEnumerable jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.JsonAuthtoken</returns>
        public IEnumerable<jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.JsonAuthtoken> GetPage(int pageSize, int pageNumber)
        {
            // As an iterator, this runs the query only once enumeration starts, and again on each
            // later enumeration.
            string sqlQuery = $"SELECT * FROM [JSON_AUTHTOKEN]";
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
            // TABLE_NAME must match the table name written out in the other statements of this
            // class.
            return GetCount(TABLE_NAME);
        }
        /// <summary>
        /// Gets List of Json_authtoken Based on Attributes defined in Jsonauthtoken filter. 
        /// </summary>
        /// <param name="filter">jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.JsonAuthtoken filter to Search records</param>
        /// <returns>List of jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.JsonAuthtoken</returns>
        public IEnumerable<jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.JsonAuthtoken> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.JsonAuthtoken filter)
        {
            // Deferred: nothing is read until the caller enumerates the result.
            return GetPage(0, 0);
        }
        /// <summary>
        /// Get jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.JsonAuthtoken based on Key.
        /// </summary>
        /// <param name="jsonAuthTokenID"></param>
        /// <returns>jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.JsonAuthtoken</returns>
        public jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.JsonAuthtoken Get(Int32 jsonAuthTokenID)
        {
            //SQL Statement to Get One row by Key
            string sqlQuery = $"SELECT * FROM [JSON_AUTHTOKEN] WHERE ";
            // The Int32 key is written into the text without quotes.
            sqlQuery += $"[JSON_AUTHTOKENID] = {jsonAuthTokenID}";
            
            //Execut Query
            DataTable table = GetData(sqlQuery);
            //Check if empty
            if (table.Rows.Count ==0)
            {
                // A missing key gives null, not an exception.
                return null;
            }
            //Convert to Model
            DataRow row = table.Rows[0];
            // Only the first matching row is converted.
            return ToModel(row);
        }
        /// <summary>
        /// Adds jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.JsonAuthtoken to the Json_authtoken DB
        /// </summary>
        /// <param name="Jsonauthtoken">jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.JsonAuthtoken object to Add to DB.</param>       
        /// <returns>jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.JsonAuthtoken</returns>
        public jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.JsonAuthtoken Add(jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.JsonAuthtoken Jsonauthtoken)
        {
            //Create Insert Statement                            
            StringBuilder sqlQuery = new StringBuilder("INSERT INTO [JSON_AUTHTOKEN] (");        
            // Each name is braced here, and the Replace below joins them. For example,
            // "{CLIENT}{AUTHTOKEN}" becomes "[CLIENT], [AUTHTOKEN]". The eleven names must stay in
            // the same order as the eleven values below.
            sqlQuery.Append($"{{JSON_AUTHTOKENID}}");
            sqlQuery.Append($"{{CLIENT}}");
            sqlQuery.Append($"{{AUTHTOKEN}}");
            sqlQuery.Append($"{{TOKEN_EXPIRES}}");
            sqlQuery.Append($"{{TOKEN_ACTIVE}}");
            sqlQuery.Append($"{{ADDINT}}");
            sqlQuery.Append($"{{ADDDTE}}");
            sqlQuery.Append($"{{UPDINT}}");
            sqlQuery.Append($"{{UPDDTE}}");
            sqlQuery.Append($"{{NOTES}}");
            sqlQuery.Append($"{{COMMENTS}}");
            // "}{" must be swapped before the lone braces, or the separators are lost. It runs
            // before the values are appended, so braces inside AUTHTOKEN, NOTES or COMMENTS are
            // left as they are.
            sqlQuery.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sqlQuery.Append($") VALUES (");
            // The integer key is sent quoted and converted by the server.
            sqlQuery.Append($"'{Jsonauthtoken.JsonAuthTokenID.ToString()}', ");
            // Every text value has its single quotes doubled to stay one literal. A null
            // interpolates as nothing and is stored as '' rather than NULL.
            sqlQuery.Append($"'{Jsonauthtoken.Client?.Replace("'", "''")}', ");
            sqlQuery.Append($"'{Jsonauthtoken.AuthToken?.Replace("'", "''")}', ");
            // Dates use yyyy-MM-ddTHH:mm:ss, which SQL Server reads the same under any language or
            // date-format setting. Fractions of a second are dropped.
            sqlQuery.Append($"'{Jsonauthtoken.TokenExpires:yyyy-MM-ddTHH:mm:ss}', ");
            sqlQuery.Append($"'{Jsonauthtoken.TokenActive?.Replace("'", "''")}', ");
            sqlQuery.Append($"'{Jsonauthtoken.AddInt?.Replace("'", "''")}', ");
            sqlQuery.Append($"'{Jsonauthtoken.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sqlQuery.Append($"'{Jsonauthtoken.UpdateInt?.Replace("'", "''")}', ");
            sqlQuery.Append($"'{Jsonauthtoken.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sqlQuery.Append($"'{Jsonauthtoken.Notes?.Replace("'", "''")}', ");
            sqlQuery.Append($"'{Jsonauthtoken.Comments?.Replace("'", "''")}', ");
            // Cuts the ", " left after COMMENTS.
            sqlQuery.Length -= 2;
            sqlQuery.Append($")");
            //Execute Query
            string strSQLQuery = sqlQuery.ToString();
            ExecuteNonQuery(strSQLQuery);
            return null;
        }
        /// <summary>
        /// Adds multiple Json_authtokens
        /// </summary>
        /// <param name="list">List of jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.JsonAuthtoken</param>
        /// <returns>int Number of records added</returns>
        public int Add(List<jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.JsonAuthtoken> list)
        {
            //Iterate Values and Add.
            foreach (jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.JsonAuthtoken Jsonauthtoken in list)
            {
                // One INSERT per item, in list order. The first exception ends the loop, and the
                // returned count is the list length.
                Add(Jsonauthtoken);
            }
            //Number of records added
            return list.Count;
        }        
        /// <summary>
        /// Update jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.JsonAuthtoken in the Json_authtoken DB using PK
        /// </summary>
        /// <param name="jsonAuthTokenID">PK of jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.JsonAuthtoken to Update.</param>
        /// <param name="fieldName"> fieldName to Update</param>
        /// <param name="value">Corresponding field Value to Update</param>        
        public void UpdateField(Int32 jsonAuthTokenID, string fieldName, string value)
        {
            // "]" in the field name is doubled so the name stays inside its brackets, and "'" in
            // the value is doubled so it stays one literal. A null value is written as '' rather
            // than NULL.
            string sqlQuery = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sqlQuery += $"[JSON_AUTHTOKENID] = {jsonAuthTokenID}";
            ExecuteNonQuery(sqlQuery);
        }
        /// <summary>
        /// Overloaded Method to Update jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.JsonAuthtoken by FieldName Value
        /// </summary>
        /// <param name="jsonAuthTokenID">Primary Key</param>
        /// <param name="change">jalneLin.Filing.CommonLayer.Core.Utility.ChangeRequest with FieldName and Value to Change 
        /// for Specified jsonAuthTokenID</param>
        public void UpdateField(Int32 jsonAuthTokenID, ChangeRequest change)
        {
            // change must be non-null. Its FieldName and Data are passed on unchanged.
            UpdateField(jsonAuthTokenID, change.FieldName, change.Data);
        }
        /// <summary>
        /// Update all jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.JsonAuthtoken in the Json_authtoken DB using Updated jalneLin.Filing.CommonLayer.Core.Utility.BatchUpdateModel
        /// </summary>
        /// <param name="jsonAuthTokenID">Key Value to Update</param>
        /// <param name="update">jalneLin.Filing.CommonLayer.Core.Utility.BatchUpdateModel Containing updated Values to Update</param>
        public void Update(Int32 jsonAuthTokenID, BatchUpdateModel<jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.JsonAuthtoken> update)
        {
            // Each field is sent as a separate UPDATE, in the order of FieldUpdates. An empty list
            // sends nothing.
            foreach (string fieldUpdate in update.FieldUpdates)
            {
                UpdateField(jsonAuthTokenID, fieldUpdate, update.Item.GetValue(fieldUpdate));
            }
        }                
        /// <summary>
        /// Deletes jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.JsonAuthtoken from the Json_authtoken DB using PK
        /// </summary>
        /// <param name="jsonAuthTokenID">PK  value to Delete jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.JsonAuthtoken</param>
        public void Delete(Int32 jsonAuthTokenID)
        {
            string sqlQuery = $"DELETE FROM [JSON_AUTHTOKEN] WHERE ";
            sqlQuery += $"[JSON_AUTHTOKENID] = {jsonAuthTokenID}";
            ExecuteNonQuery(sqlQuery);
        }

    }
}
