/*
 * Reads and writes rows of the OrgGroup table as Orggroup models, building SQL text and passing it
 * to the base class's GetData and ExecuteNonQuery. ToModel maps five columns by name, and Add
 * writes the same five, in the same order, as quoted literals. Get, UpdateField and Delete address
 * a row by OrgGroupId together with CreatedUserId, so a group id alone does not select a row.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using static jalneLin.Filing.DataLayer.SQL.Tables.OrggroupDB;
using OrggroupFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Orggroup;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class OrggroupDB : BaseSQLTable
    {
      
        /// <summary>
        /// Read by GetSize and UpdateField; the other statements write [OrgGroup] literally.
        /// </summary>
        public const string TABLE_NAME = "OrgGroup";

        private Orggroup ToModel(DataRow row)
        {
            Orggroup item = new Orggroup();

            try
            {  
                    item.OrgGroupID = Convert.ToInt32(DbValue(row["OrgGroupId"])); 
                    item.CreatedUserID = Convert.ToInt32(DbValue(row["CreatedUserId"])); 
                    item.Description = Convert.ToString(row["Description"]); 
                    // SharedByOffice is the only column converted to bool. If that conversion
                    // throws, UpdatedSessionID on the next line keeps its default value.
                    item.SharedByOffice = Convert.ToBoolean(DbValue(row["SharedByOffice"])); 
                    item.UpdatedSessionID = Convert.ToInt32(DbValue(row["UpdatedSessionId"])); 
            } catch (Exception x) {
                // On any failure the message goes to the console and the partly filled item is
                // still returned.
                Console.WriteLine(x.Message);
            }
            return item;
        }

        /// <summary>
        /// This is lazy: the SELECT runs when enumeration starts, and again on each new
        /// enumeration.
        /// </summary>
        public IEnumerable<Orggroup> GetPage(int pageSize, int pageNumber) {
            string sqlQuery = "SELECT * FROM [OrgGroup]";
            DataTable dt = GetData(sqlQuery);
            foreach (DataRow row in dt.Rows) {
                yield return ToModel(row);
            }
        }

        public long GetSize() {
            return base.GetCount(TABLE_NAME);
        }

        public IEnumerable<Orggroup> Search(OrggroupFilter filter) {
            return GetPage(0,0);
        }

        /// <summary>
        /// Both ids must match. Returns null when nothing matches, and the first row when several
        /// do.
        /// </summary>
        public Orggroup Get(int orgGroupID , int createdUserID ) {
            string sqlQuery = $"SELECT * FROM [OrgGroup] WHERE ";
            sqlQuery +=  $"[OrgGroupId] = {orgGroupID} AND [CreatedUserId] = {createdUserID}" ;
            DataTable dt = GetData(sqlQuery); 

            if(dt.Rows.Count == 0) {
                return null; 
            }

            DataRow row = dt.Rows[0]; 
            
            return ToModel(row);
        }

        public Orggroup Add(Orggroup Orggroup)
        {
            var sqlInsert = new StringBuilder("INSERT INTO [OrgGroup] (");
            sqlInsert.Append("{OrgGroupId}");
            sqlInsert.Append("{CreatedUserId}");
            sqlInsert.Append("{Description}"); 
			sqlInsert.Append("{SharedByOffice}"); 
			sqlInsert.Append("{UpdatedSessionId}"); 
			// Turns {OrgGroupId}{CreatedUserId}… into [OrgGroupId], [CreatedUserId], …. It runs
			// before the values are appended so that braces inside Description are left alone.
			sqlInsert.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sqlInsert.Append(") VALUES (");
            sqlInsert.Append($"'{Orggroup.OrgGroupID.ToString()}', ");
            sqlInsert.Append($"'{Orggroup.CreatedUserID.ToString()}', ");
            sqlInsert.Append($"'{Orggroup.Description?.Replace("'", "''")}', ");
            // bool.ToString() yields True or False, so the literal is 'True' or 'False', not 1 or
            // 0.
            sqlInsert.Append($"'{Orggroup.SharedByOffice.ToString()}', ");
            sqlInsert.Append($"'{Orggroup.UpdatedSessionID.ToString()}', ");
            // Drops the comma and space that follow the last value.
            sqlInsert.Length -= 2;
            sqlInsert.Append(")");
            string sqlQuery = sqlInsert.ToString();
            base.ExecuteNonQuery(sqlQuery);
            
            return null;
        }

        public int Add(List<Orggroup> list) {
            foreach (var item in list) {
                Add(item);
            }
            return list.Count();
        }

        public void UpdateField(int orgGroupID , int createdUserID ,string fieldName, string value)
        {
            // Sets one column by name to a quoted literal. For example, Description set to team's
            // group becomes [Description] = 'team''s group'. Setting OrgGroupId or CreatedUserId
            // moves the row to a new key pair.
            string sqlQuery = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";

            sqlQuery +=  $"[OrgGroupId] = {orgGroupID} AND [CreatedUserId] = {createdUserID}" ;
            base.ExecuteNonQuery(sqlQuery);
        }

        public void UpdateField(int orgGroupID , int createdUserID ,ChangeRequest change) {
            UpdateField(orgGroupID,createdUserID,change.FieldName, change.Data);
        }

        public void Update(int orgGroupID , int createdUserID ,BatchUpdateModel<Orggroup> update) {

            foreach (string key in update.FieldUpdates) {
                UpdateField(orgGroupID,createdUserID,key,update.Item.GetValue(key));
            }
        }


        public void Delete(int orgGroupID , int createdUserID ) {
            string sqlQuery = $"DELETE FROM [OrgGroup] WHERE ";
            
            sqlQuery +=  $"[OrgGroupId] = {orgGroupID} AND [CreatedUserId] = {createdUserID}" ;

            base.ExecuteNonQuery(sqlQuery);
        }

    }
}
