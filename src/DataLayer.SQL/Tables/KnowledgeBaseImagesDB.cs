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
    /// Class to Contain all the DB Methods to Manage Knowledge_base_images DB
    /// </summary>
    public class KnowledgeBaseImagesDB : BaseSQLTable
    {
        //Mapping Table Name in Database to Class.
        public const string TABLE_NAME = "KNOWLEDGE_BASE_IMAGES";
        /// <summary>
        /// Convert DataRow to Knowledgebaseimages Model
        /// </summary>
        /// <param name="row">DataRow</param>
        /// <returns>jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBaseImages</returns>
        private jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBaseImages ToModel(DataRow row)
        {
            //Create Object
            jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBaseImages knowledgebaseimages = new jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBaseImages();
            // A throwing conversion is only printed. Later fields keep their defaults, and the
            // object is still returned.
            try
            {
                //Set Values from DataRow
                knowledgebaseimages.KnowledgeBaseImagesID = Convert.ToInt32(DbValue(row["KNOWLEDGE_BASE_IMAGESID"]));
                knowledgebaseimages.KnowledgeBaseID = Convert.ToInt32(DbValue(row["KNOWLEDGE_BASEID"]));
                // Convert.ToString maps DBNull to "", so NULL text columns read as empty strings.
                knowledgebaseimages.ImageTitle = Convert.ToString(row["IMAGE_TITLE"]);
                knowledgebaseimages.ImageContentType = Convert.ToString(row["IMAGE_CONTENT_TYPE"]);
                // A plain cast: a null result gives a null ImageData, and any non-byte[] value
                // throws InvalidCastException.
                knowledgebaseimages.ImageData = (byte[])(DbValue(row["IMAGE_DATA"]));
                knowledgebaseimages.AddInt = Convert.ToString(row["ADDINT"]);
                knowledgebaseimages.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                knowledgebaseimages.UpdateInt = Convert.ToString(row["UPDINT"]);
                knowledgebaseimages.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                knowledgebaseimages.Notes = Convert.ToString(row["NOTES"]);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return knowledgebaseimages;
        }
        /// <summary>
        /// Gets List of Knowledge_base_images By Knowledge_base_images DB page By page
        /// </summary>
        /// <param name="pageSize">Size of the Page</param>
        /// <param name="pageNumber">page to Get Data For</param>
        /// <returns>IEnumerable jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBaseImages</returns>
        public IEnumerable<jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBaseImages> GetPage(int pageSize, int pageNumber)
        {
            // This is an iterator, so the query runs on enumeration and again on each
            // re-enumeration. With image data in every row, each run reads all the blobs.
            string sqlQuery = $"SELECT * FROM [KNOWLEDGE_BASE_IMAGES]";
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
            // TABLE_NAME has to equal the table name written out in the other statements here.
            return GetCount(TABLE_NAME);
        }
        /// <summary>
        /// Gets List of Knowledge_base_images Based on Attributes defined in Knowledgebaseimages filter. 
        /// </summary>
        /// <param name="filter">jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.KnowledgeBaseImages filter to Search records</param>
        /// <returns>List of jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBaseImages</returns>
        public IEnumerable<jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBaseImages> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.KnowledgeBaseImages filter)
        {
            // Deferred, so nothing is read until the result is enumerated.
            return GetPage(0, 0);
        }
        /// <summary>
        /// Get jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBaseImages based on Key.
        /// </summary>
        /// <param name="knowledgeBaseImagesID"></param>
        /// <param name="knowledgeBaseID"></param>
        /// <returns>jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBaseImages</returns>
        public jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBaseImages Get(Int32 knowledgeBaseImagesID, Int32 knowledgeBaseID)
        {
            //SQL Statement to Get One row by Key
            string sqlQuery = $"SELECT * FROM [KNOWLEDGE_BASE_IMAGES] WHERE ";
            // The key has two parts, and both must match. An image ID paired with another
            // KNOWLEDGE_BASEID finds nothing.
            sqlQuery += $"[KNOWLEDGE_BASE_IMAGESID] = {knowledgeBaseImagesID} AND [KNOWLEDGE_BASEID] = {knowledgeBaseID}";
            
            //Execut Query
            DataTable table = GetData(sqlQuery);
            //Check if empty
            if (table.Rows.Count ==0)
            {
                // No match gives null.
                return null;
            }
            //Convert to Model
            DataRow row = table.Rows[0];
            // Only the first matching row is used.
            return ToModel(row);
        }
        /// <summary>
        /// Adds jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBaseImages to the Knowledge_base_images DB
        /// </summary>
        /// <param name="Knowledgebaseimages">jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBaseImages object to Add to DB.</param>       
        /// <returns>jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBaseImages</returns>
        public jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBaseImages Add(jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBaseImages Knowledgebaseimages)
        {
            //Create Insert Statement                            
            StringBuilder sqlQuery = new StringBuilder("INSERT INTO [KNOWLEDGE_BASE_IMAGES] (");        
            // "{IMAGE_TITLE}{IMAGE_CONTENT_TYPE}" becomes "[IMAGE_TITLE], [IMAGE_CONTENT_TYPE]"
            // after the Replace below. The ten names must follow the order of the ten values.
            sqlQuery.Append($"{{KNOWLEDGE_BASE_IMAGESID}}");
            sqlQuery.Append($"{{KNOWLEDGE_BASEID}}");
            sqlQuery.Append($"{{IMAGE_TITLE}}");
            sqlQuery.Append($"{{IMAGE_CONTENT_TYPE}}");
            sqlQuery.Append($"{{IMAGE_DATA}}");
            sqlQuery.Append($"{{ADDINT}}");
            sqlQuery.Append($"{{ADDDTE}}");
            sqlQuery.Append($"{{UPDINT}}");
            sqlQuery.Append($"{{UPDDTE}}");
            sqlQuery.Append($"{{NOTES}}");
            // "}{" is replaced before the lone braces so the separators survive. This runs before
            // the values are added, so braces in titles or notes are left as they are.
            sqlQuery.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sqlQuery.Append($") VALUES (");
            // Integers are sent as quoted text and converted by the server.
            sqlQuery.Append($"'{Knowledgebaseimages.KnowledgeBaseImagesID.ToString()}', ");
            sqlQuery.Append($"'{Knowledgebaseimages.KnowledgeBaseID.ToString()}', ");
            // Single quotes are doubled inside each literal. A null string is stored as '' rather
            // than NULL.
            sqlQuery.Append($"'{Knowledgebaseimages.ImageTitle?.Replace("'", "''")}', ");
            sqlQuery.Append($"'{Knowledgebaseimages.ImageContentType?.Replace("'", "''")}', ");
            // Bytes go in as an unquoted binary literal. For example, bytes 0A and FF give 0x0AFF.
            // Each byte takes two characters, so a 1000-byte image adds 2002 characters to the
            // statement. A null ImageData becomes an empty array and is written as just 0x.
            sqlQuery.Append($"0x{Convert.ToHexString(Knowledgebaseimages.ImageData ?? [])}, ");
            sqlQuery.Append($"'{Knowledgebaseimages.AddInt?.Replace("'", "''")}', ");
            // The yyyy-MM-ddTHH:mm:ss form is read the same under any SQL Server language setting.
            // Fractions of a second are dropped.
            sqlQuery.Append($"'{Knowledgebaseimages.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sqlQuery.Append($"'{Knowledgebaseimages.UpdateInt?.Replace("'", "''")}', ");
            sqlQuery.Append($"'{Knowledgebaseimages.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sqlQuery.Append($"'{Knowledgebaseimages.Notes?.Replace("'", "''")}', ");
            // Removes the ", " after the NOTES value.
            sqlQuery.Length -= 2;
            sqlQuery.Append($")");
            //Execute Query
            string strSQLQuery = sqlQuery.ToString();
            ExecuteNonQuery(strSQLQuery);
            return null;
        }
        /// <summary>
        /// Adds multiple Knowledge_base_imagess
        /// </summary>
        /// <param name="list">List of jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBaseImages</param>
        /// <returns>int Number of records added</returns>
        public int Add(List<jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBaseImages> list)
        {
            //Iterate Values and Add.
            foreach (jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBaseImages Knowledgebaseimages in list)
            {
                // One INSERT per item, in list order. The first exception ends the loop, and the
                // returned count is the list length.
                Add(Knowledgebaseimages);
            }
            //Number of records added
            return list.Count;
        }        
        /// <summary>
        /// Update jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBaseImages in the Knowledge_base_images DB using PK
        /// </summary>
        /// <param name="knowledgeBaseImagesID">PK of jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBaseImages to Update.</param>
        /// <param name="knowledgeBaseID">PK of jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBaseImages to Update.</param>
        /// <param name="fieldName"> fieldName to Update</param>
        /// <param name="value">Corresponding field Value to Update</param>        
        public void UpdateField(Int32 knowledgeBaseImagesID, Int32 knowledgeBaseID, string fieldName, string value)
        {
            // "]" in the name and "'" in the value are doubled so each stays inside its
            // delimiters. A null value is written as '' rather than NULL.
            string sqlQuery = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            // Both key parts must match for the row to change.
            sqlQuery += $"[KNOWLEDGE_BASE_IMAGESID] = {knowledgeBaseImagesID} AND [KNOWLEDGE_BASEID] = {knowledgeBaseID}";
            ExecuteNonQuery(sqlQuery);
        }
        /// <summary>
        /// Overloaded Method to Update jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBaseImages by FieldName Value
        /// </summary>
        /// <param name="knowledgeBaseImagesID">Primary Key</param>
        /// <param name="knowledgeBaseID">Primary Key</param>
        /// <param name="change">jalneLin.Filing.CommonLayer.Core.Utility.ChangeRequest with FieldName and Value to Change 
        /// for Specified knowledgeBaseImagesID, knowledgeBaseID</param>
        public void UpdateField(Int32 knowledgeBaseImagesID, Int32 knowledgeBaseID, ChangeRequest change)
        {
            // change must not be null.
            UpdateField(knowledgeBaseImagesID, knowledgeBaseID, change.FieldName, change.Data);
        }
        /// <summary>
        /// Update all jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBaseImages in the Knowledge_base_images DB using Updated jalneLin.Filing.CommonLayer.Core.Utility.BatchUpdateModel
        /// </summary>
        /// <param name="knowledgeBaseImagesID">Key Value to Update</param>
        /// <param name="knowledgeBaseID">Key Value to Update</param>
        /// <param name="update">jalneLin.Filing.CommonLayer.Core.Utility.BatchUpdateModel Containing updated Values to Update</param>
        public void Update(Int32 knowledgeBaseImagesID, Int32 knowledgeBaseID, BatchUpdateModel<jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBaseImages> update)
        {
            // Each field is sent as a separate UPDATE, in the order of FieldUpdates. An empty list
            // sends nothing.
            foreach (string fieldUpdate in update.FieldUpdates)
            {
                UpdateField(knowledgeBaseImagesID, knowledgeBaseID, fieldUpdate, update.Item.GetValue(fieldUpdate));
            }
        }                
        /// <summary>
        /// Deletes jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBaseImages from the Knowledge_base_images DB using PK
        /// </summary>
        /// <param name="knowledgeBaseImagesID">PK  value to Delete jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBaseImages</param>
        /// <param name="knowledgeBaseID">PK  value to Delete jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables.KnowledgeBaseImages</param>
        public void Delete(Int32 knowledgeBaseImagesID, Int32 knowledgeBaseID)
        {
            string sqlQuery = $"DELETE FROM [KNOWLEDGE_BASE_IMAGES] WHERE ";
            // Both key parts must match, or nothing is removed.
            sqlQuery += $"[KNOWLEDGE_BASE_IMAGESID] = {knowledgeBaseImagesID} AND [KNOWLEDGE_BASEID] = {knowledgeBaseID}";
            ExecuteNonQuery(sqlQuery);
        }

    }
}
