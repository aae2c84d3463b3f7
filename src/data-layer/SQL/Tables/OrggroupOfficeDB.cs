/*
 * Maps the OrgGroupOffice table, whose rows hold an OrgGroupId, an OfficeId and an
 * UpdatedSessionId, to Orggroupoffice models. Each of those three mapped columns is also part of
 * the WHERE clause used by Get, UpdateField and Delete, so a row is found only when all three
 * values match. Statements are built as text and run through the base class's GetData and
 * ExecuteNonQuery.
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
using static jalneLin.Filing.DataLayer.SQL.Tables.OrggroupofficeDB;
using OrggroupofficeFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Orggroupoffice;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class OrggroupofficeDB : BaseSQLTable
    {
      
        /// <summary>
        /// Read by GetSize and UpdateField; the other statements write [OrgGroupOffice] literally.
        /// </summary>
        public const string TABLE_NAME = "OrgGroupOffice";

        private Orggroupoffice ToModel(DataRow row)
        {
            Orggroupoffice item = new Orggroupoffice();

            try
            {  
                    // All three columns are integers read through DbValue. A failure prints the
                    // message and returns the item with the remaining fields at their defaults.
                    item.OrgGroupID = Convert.ToInt32(DbValue(row["OrgGroupId"])); 
                    item.OfficeID = Convert.ToInt32(DbValue(row["OfficeId"])); 
                    item.UpdatedSessionID = Convert.ToInt32(DbValue(row["UpdatedSessionId"])); 
            } catch (Exception x) {
                Console.WriteLine(x.Message);
            }
            return item;
        }

        public IEnumerable<Orggroupoffice> GetPage(int pageSize, int pageNumber) {
            string sqlQuery = "SELECT * FROM [OrgGroupOffice]";
            DataTable dt = GetData(sqlQuery);
            foreach (DataRow row in dt.Rows) {
                yield return ToModel(row);
            }
        }

        public long GetSize() {
            return base.GetCount(TABLE_NAME);
        }

        public IEnumerable<Orggroupoffice> Search(OrggroupofficeFilter filter) {
            return GetPage(0,0);
        }

        /// <summary>
        /// All three values must match, including UpdatedSessionId. Returns null on no match and
        /// the first row otherwise.
        /// </summary>
        public Orggroupoffice Get(int orgGroupID , int officeID , int updatedSessionID ) {
            string sqlQuery = $"SELECT * FROM [OrgGroupOffice] WHERE ";
            sqlQuery +=  $"[OrgGroupId] = {orgGroupID} AND [OfficeId] = {officeID} AND [UpdatedSessionId] = {updatedSessionID}" ;
            DataTable dt = GetData(sqlQuery); 

            if(dt.Rows.Count == 0) {
                return null; 
            }

            DataRow row = dt.Rows[0]; 
            
            return ToModel(row);
        }

        public Orggroupoffice Add(Orggroupoffice Orggroupoffice)
        {
            var sqlInsert = new StringBuilder("INSERT INTO [OrgGroupOffice] (");
            sqlInsert.Append("{OrgGroupId}");
            sqlInsert.Append("{OfficeId}");
            sqlInsert.Append("{UpdatedSessionId}");
            // Yields [OrgGroupId], [OfficeId], [UpdatedSessionId] before the VALUES list is added.
            sqlInsert.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sqlInsert.Append(") VALUES (");
            // Integers are written as quoted text, for example 12 as '12', in the same order as
            // the column list.
            sqlInsert.Append($"'{Orggroupoffice.OrgGroupID.ToString()}', ");
            sqlInsert.Append($"'{Orggroupoffice.OfficeID.ToString()}', ");
            sqlInsert.Append($"'{Orggroupoffice.UpdatedSessionID.ToString()}', ");
            sqlInsert.Length -= 2;
            sqlInsert.Append(")");
            string sqlQuery = sqlInsert.ToString();
            base.ExecuteNonQuery(sqlQuery);
            
            return null;
        }

        public int Add(List<Orggroupoffice> list) {
            foreach (var item in list) {
                Add(item);
            }
            return list.Count();
        }

        /// <summary>
        /// Every column is in the WHERE clause, so setting any field changes the row's key. For
        /// example, setting UpdatedSessionId to 9 on (3, 4, 8) means later calls must pass (3, 4,
        /// 9) to reach the row. The value is written as a quoted literal with quotes doubled, or as
        /// '' when null.
        /// </summary>
        public void UpdateField(int orgGroupID , int officeID , int updatedSessionID ,string fieldName, string value)
        {
            string sqlQuery = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";

            sqlQuery +=  $"[OrgGroupId] = {orgGroupID} AND [OfficeId] = {officeID} AND [UpdatedSessionId] = {updatedSessionID}" ;
            base.ExecuteNonQuery(sqlQuery);
        }

        public void UpdateField(int orgGroupID , int officeID , int updatedSessionID ,ChangeRequest change) {
            UpdateField(orgGroupID,officeID,updatedSessionID,change.FieldName, change.Data);
        }

        /// <summary>
        /// Issues one UPDATE per name in FieldUpdates, all using the key passed in. After the first
        /// change to any column, later updates in the batch no longer match the row.
        /// </summary>
        public void Update(int orgGroupID , int officeID , int updatedSessionID ,BatchUpdateModel<Orggroupoffice> update) {

            foreach (string key in update.FieldUpdates) {
                UpdateField(orgGroupID,officeID,updatedSessionID,key,update.Item.GetValue(key));
            }
        }


        /// <summary>
        /// Removes every row that matches all three values.
        /// </summary>
        public void Delete(int orgGroupID , int officeID , int updatedSessionID ) {
            string sqlQuery = $"DELETE FROM [OrgGroupOffice] WHERE ";
            
            sqlQuery +=  $"[OrgGroupId] = {orgGroupID} AND [OfficeId] = {officeID} AND [UpdatedSessionId] = {updatedSessionID}" ;

            base.ExecuteNonQuery(sqlQuery);
        }

    }
}
