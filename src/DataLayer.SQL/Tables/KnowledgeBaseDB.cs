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
    /// Class to Contain all the DB Methods to Manage Knowledge_base DB
    /// </summary>
    public class KnowledgeBaseDB : BaseSQLTable
    {
        //Mapping Table Name in Database to Class.
        public const string TABLE_NAME = "KNOWLEDGE_BASE";
        /// <summary>
        /// Convert DataRow to Knowledgebase Model
        /// </summary>
        /// <param name="row">DataRow</param>
        /// <returns>jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBase</returns>
        private jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBase ToModel(DataRow row)
        {
            //Create Object
            jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBase knowledgebase = new jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBase();
            // If any conversion throws, the message is printed, and the object is returned with
            // the fields after it left at their defaults.
            try
            {
                //Set Values from DataRow
                knowledgebase.KnowledgeBaseID = Convert.ToInt32(DbValue(row["KNOWLEDGE_BASEID"]));
                // Convert.ToString turns DBNull into "", so NULL title, description, ADDINT,
                // UPDINT or NOTES read as empty strings.
                knowledgebase.KnowledgeTitle = Convert.ToString(row["KNOWLEDGE_TITLE"]);
                knowledgebase.KnowledgeDescription = Convert.ToString(row["KNOWLEDGE_DESCRIPTION"]);
                knowledgebase.AddInt = Convert.ToString(row["ADDINT"]);
                // Only the ID and date columns pass through DbValue before conversion.
                knowledgebase.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                knowledgebase.UpdateInt = Convert.ToString(row["UPDINT"]);
                knowledgebase.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                knowledgebase.Notes = Convert.ToString(row["NOTES"]);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return knowledgebase;
        }
        /// <summary>
        /// Gets List of Knowledge_base By Knowledge_base DB page By page
        /// </summary>
        /// <param name="pageSize">Size of the Page</param>
        /// <param name="pageNumber">page to Get Data For</param>
        /// <returns>IEnumerable jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBase</returns>
        public IEnumerable<jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBase> GetPage(int pageSize, int pageNumber)
        {
            // This is an iterator, so the query waits for enumeration and is repeated on every
            // enumeration.
            string sqlQuery = $"SELECT * FROM [KNOWLEDGE_BASE]";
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
            // GetCount takes TABLE_NAME, while the other queries spell out KNOWLEDGE_BASE. A
            // rename must touch both.
            return GetCount(TABLE_NAME);
        }
        /// <summary>
        /// Gets List of Knowledge_base Based on Attributes defined in Knowledgebase filter. 
        /// </summary>
        /// <param name="filter">jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.KnowledgeBase filter to Search records</param>
        /// <returns>List of jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBase</returns>
        public IEnumerable<jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBase> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.KnowledgeBase filter)
        {
            // Deferred, so no rows are read until enumeration.
            return GetPage(0, 0);
        }
        /// <summary>
        /// Get jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBase based on Key.
        /// </summary>
        /// <param name="knowledgeBaseID"></param>
        /// <returns>jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBase</returns>
        public jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBase Get(Int32 knowledgeBaseID)
        {
            //SQL Statement to Get One row by Key
            string sqlQuery = $"SELECT * FROM [KNOWLEDGE_BASE] WHERE ";
            // The Int32 key is inserted into the text as a bare number.
            sqlQuery += $"[KNOWLEDGE_BASEID] = {knowledgeBaseID}";
            
            //Execut Query
            DataTable table = GetData(sqlQuery);
            //Check if empty
            if (table.Rows.Count ==0)
            {
                // No matching row gives null.
                return null;
            }
            //Convert to Model
            DataRow row = table.Rows[0];
            // Only the first row is used if several match.
            return ToModel(row);
        }
        /// <summary>
        /// Adds jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBase to the Knowledge_base DB
        /// </summary>
        /// <param name="Knowledgebase">jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBase object to Add to DB.</param>       
        /// <returns>jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBase</returns>
        public jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBase Add(jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBase Knowledgebase)
        {
            //Create Insert Statement                            
            StringBuilder sqlQuery = new StringBuilder("INSERT INTO [KNOWLEDGE_BASE] (");        
            // Braced names become a bracketed list through the Replace below. For example,
            // "{ADDINT}{ADDDTE}" becomes "[ADDINT], [ADDDTE]". Keep this order in step with the
            // VALUES list.
            sqlQuery.Append($"{{KNOWLEDGE_BASEID}}");
            sqlQuery.Append($"{{KNOWLEDGE_TITLE}}");
            sqlQuery.Append($"{{KNOWLEDGE_DESCRIPTION}}");
            sqlQuery.Append($"{{ADDINT}}");
            sqlQuery.Append($"{{ADDDTE}}");
            sqlQuery.Append($"{{UPDINT}}");
            sqlQuery.Append($"{{UPDDTE}}");
            sqlQuery.Append($"{{NOTES}}");
            // The "}{" swap must precede the single-brace swaps. It runs before any value is
            // appended, so braces inside the description or notes are left as they are.
            sqlQuery.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sqlQuery.Append($") VALUES (");
            // The integer is sent as quoted text and converted by the server.
            sqlQuery.Append($"'{Knowledgebase.KnowledgeBaseID.ToString()}', ");
            // Doubled single quotes keep each text value inside one literal. A null text field is
            // stored as '' rather than NULL.
            sqlQuery.Append($"'{Knowledgebase.KnowledgeTitle?.Replace("'", "''")}', ");
            sqlQuery.Append($"'{Knowledgebase.KnowledgeDescription?.Replace("'", "''")}', ");
            sqlQuery.Append($"'{Knowledgebase.AddInt?.Replace("'", "''")}', ");
            // The yyyy-MM-ddTHH:mm:ss form is read the same under any SQL Server language setting.
            // Sub-second precision is lost.
            sqlQuery.Append($"'{Knowledgebase.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sqlQuery.Append($"'{Knowledgebase.UpdateInt?.Replace("'", "''")}', ");
            sqlQuery.Append($"'{Knowledgebase.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sqlQuery.Append($"'{Knowledgebase.Notes?.Replace("'", "''")}', ");
            // Removes the ", " after the NOTES value.
            sqlQuery.Length -= 2;
            sqlQuery.Append($")");
            //Execute Query
            string strSQLQuery = sqlQuery.ToString();
            ExecuteNonQuery(strSQLQuery);
            return null;
        }
        /// <summary>
        /// Adds multiple Knowledge_bases
        /// </summary>
        /// <param name="list">List of jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBase</param>
        /// <returns>int Number of records added</returns>
        public int Add(List<jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBase> list)
        {
            //Iterate Values and Add.
            foreach (jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBase Knowledgebase in list)
            {
                // Items are inserted one statement each, in list order. An exception stops the
                // loop, and list.Count is returned only when all items are sent.
                Add(Knowledgebase);
            }
            //Number of records added
            return list.Count;
        }        
        /// <summary>
        /// Update jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBase in the Knowledge_base DB using PK
        /// </summary>
        /// <param name="knowledgeBaseID">PK of jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBase to Update.</param>
        /// <param name="fieldName"> fieldName to Update</param>
        /// <param name="value">Corresponding field Value to Update</param>        
        public void UpdateField(Int32 knowledgeBaseID, string fieldName, string value)
        {
            // The field name is bracketed with "]" doubled, and the value is quoted with "'"
            // doubled. A null value is stored as '' rather than NULL.
            string sqlQuery = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sqlQuery += $"[KNOWLEDGE_BASEID] = {knowledgeBaseID}";
            ExecuteNonQuery(sqlQuery);
        }
        /// <summary>
        /// Overloaded Method to Update jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBase by FieldName Value
        /// </summary>
        /// <param name="knowledgeBaseID">Primary Key</param>
        /// <param name="change">jalneLin.Filing.CommonLayer.Core.Utility.ChangeRequest with FieldName and Value to Change 
        /// for Specified knowledgeBaseID</param>
        public void UpdateField(Int32 knowledgeBaseID, ChangeRequest change)
        {
            // change must not be null.
            UpdateField(knowledgeBaseID, change.FieldName, change.Data);
        }
        /// <summary>
        /// Update all jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBase in the Knowledge_base DB using Updated jalneLin.Filing.CommonLayer.Core.Utility.BatchUpdateModel
        /// </summary>
        /// <param name="knowledgeBaseID">Key Value to Update</param>
        /// <param name="update">jalneLin.Filing.CommonLayer.Core.Utility.BatchUpdateModel Containing updated Values to Update</param>
        public void Update(Int32 knowledgeBaseID, BatchUpdateModel<jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBase> update)
        {
            // Each field in FieldUpdates is sent as its own UPDATE, in order. An empty list does
            // nothing.
            foreach (string fieldUpdate in update.FieldUpdates)
            {
                UpdateField(knowledgeBaseID, fieldUpdate, update.Item.GetValue(fieldUpdate));
            }
        }                
        /// <summary>
        /// Deletes jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBase from the Knowledge_base DB using PK
        /// </summary>
        /// <param name="knowledgeBaseID">PK  value to Delete jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBase</param>
        public void Delete(Int32 knowledgeBaseID)
        {
            string sqlQuery = $"DELETE FROM [KNOWLEDGE_BASE] WHERE ";
            sqlQuery += $"[KNOWLEDGE_BASEID] = {knowledgeBaseID}";
            ExecuteNonQuery(sqlQuery);
        }

    }
}
