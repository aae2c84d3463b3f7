using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// This object represents the properties and methods of a TempRejectedReturnsAckRuleNumbers_DB
    /// </summary>
    public class TempRejectedReturnsAckRuleNumbersDB : BaseSQLTable
    {
        /// <summary>
        /// TABLE_NAME is used only by GetSize and UpdateField. The other statements spell the table
        /// name out.
        /// </summary>
        public const string TABLE_NAME = "TEMP_REJECTED_RETURNS_ACK_RULE_NUMBERS";
        
        /// <summary>
        /// This function converts a row to a datamodel
        /// </summary>
        TempRejectedReturnsAckRuleNumbers ToModel(DataRow row)
        {
            TempRejectedReturnsAckRuleNumbers model = new TempRejectedReturnsAckRuleNumbers();
            // Columns are read in order. A throwing read leaves the later properties at their
            // defaults, and the partial model is still returned.
            try
            {
                model.TempRejectedReturnsAckRuleNumbersID = Convert.ToInt32(DbValue(row["TEMP_REJECTED_RETURNS_ACK_RULE_NUMBERSID"]));
                model.ReturnID = Convert.ToInt32(DbValue(row["RETURN_ID"]));
                model.OfficeID = Convert.ToInt32(DbValue(row["OFFICE_ID"]));
                model.ReturnType = Convert.ToString(row["RETURN_TYPE"]);
                // NULL text columns come back as "", because Convert.ToString turns DBNull into an
                // empty string.
                model.RuleNumbers = Convert.ToString(row["RULE_NUMBERS"]);
                model.AckResponse = Convert.ToString(row["ACK_RESPONSE"]);
                model.ApproximateAckDateTime = Convert.ToDateTime(DbValue(row["APPROXIMATE_ACK_DATE_TIME"]));
                model.ProcessStatus = Convert.ToString(row["PROCSTAT"]);
                
            }
            catch (Exception e) { Console.WriteLine(e.Message); }
            return model;
        }
		
        /// <summary>
        /// This function gets the entire TempRejectedReturnsAckRuleNumbers_DB. Use this function to create a full data dump.
        /// </summary>
        public IEnumerable<TempRejectedReturnsAckRuleNumbers> GetPage(int pageSize, int pageNumber)
        {
            // The whole table is loaded into a DataTable before the first row is yielded, and the
            // query only runs once enumeration begins.
            String sql = $"SELECT * FROM [TEMP_REJECTED_RETURNS_ACK_RULE_NUMBERS]";
            DataTable resultTable = GetData(sql);
            foreach (DataRow row in resultTable.Rows)
            {
                yield return ToModel(row);
            }
        }
		
        /// <summary>
        /// This function gets the size of entire TempRejectedReturnsAckRuleNumbers object 
        /// </summary>
        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        /// <summary>
        /// This function gets the full set of TempRejectedReturnsAckRuleNumbers objects, ignoring the filter
        /// </summary>
        public IEnumerable<TempRejectedReturnsAckRuleNumbers> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.TempRejectedReturnsAckRuleNumbers filter)
        {
            return GetPage(0,0);
        }

        /// <summary>
        /// This function gets a single TempRejectedReturnsAckRuleNumbers object using a key
        /// </summary>
        public TempRejectedReturnsAckRuleNumbers Get(int tempRejectedReturnsAckRuleNumbersID, int returnID, int officeID)
        {
            String sql = $"SELECT * FROM [TEMP_REJECTED_RETURNS_ACK_RULE_NUMBERS] WHERE ";
            // The row is identified by all three key columns together. The ints are written
            // straight into the text.
            sql += $"[TEMP_REJECTED_RETURNS_ACK_RULE_NUMBERSID] = {tempRejectedReturnsAckRuleNumbersID} AND [RETURN_ID] = {returnID} AND [OFFICE_ID] = {officeID}";
            DataTable result = GetData(sql);
            // No match gives null. If several rows match, the first one returned is used.
            if (result.Rows.Count == 0)
                return null;
            DataRow row = result.Rows[0];
            return ToModel(row);
        }
		
        /// <summary>
        /// This function gets adds a TempRejectedReturnsAckRuleNumbers object to the database
        /// </summary>
        public TempRejectedReturnsAckRuleNumbers Add(TempRejectedReturnsAckRuleNumbers Temprejectedreturnsackrulenumbers)
        {
            StringBuilder sql = new StringBuilder("INSERT INTO [TEMP_REJECTED_RETURNS_ACK_RULE_NUMBERS] (");
            sql.Append("{TEMP_REJECTED_RETURNS_ACK_RULE_NUMBERSID}");
            sql.Append("{RETURN_ID}");
            sql.Append("{OFFICE_ID}");
            sql.Append("{RETURN_TYPE}");	sql.Append("{RULE_NUMBERS}");	sql.Append("{ACK_RESPONSE}");	sql.Append("{APPROXIMATE_ACK_DATE_TIME}");	sql.Append("{PROCSTAT}");
            // Tokens such as {RETURN_ID}{OFFICE_ID} become [RETURN_ID], [OFFICE_ID]. The "}{" step
            // must come first, and all of this runs before any value text is appended.
            sql.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sql.Append(") VALUES (");
            // Values follow the column list position by position. The three key ints are also
            // quoted.
            sql.Append($"'{Temprejectedreturnsackrulenumbers.TempRejectedReturnsAckRuleNumbersID.ToString()}', ");
            sql.Append($"'{Temprejectedreturnsackrulenumbers.ReturnID.ToString()}', ");
            sql.Append($"'{Temprejectedreturnsackrulenumbers.OfficeID.ToString()}', ");
            // Doubling single quotes keeps each value in one literal. A null string is written as
            // '' rather than NULL.
            sql.Append($"'{Temprejectedreturnsackrulenumbers.ReturnType?.Replace("'", "''")}', ");
            sql.Append($"'{Temprejectedreturnsackrulenumbers.RuleNumbers?.Replace("'", "''")}', ");
            sql.Append($"'{Temprejectedreturnsackrulenumbers.AckResponse?.Replace("'", "''")}', ");
            // The date is written as text in the pattern yyyy-MM-ddTHH:mm:ss, so fractional
            // seconds and any time zone are dropped.
            sql.Append($"'{Temprejectedreturnsackrulenumbers.ApproximateAckDateTime:yyyy-MM-ddTHH:mm:ss}', ");
            sql.Append($"'{Temprejectedreturnsackrulenumbers.ProcessStatus?.Replace("'", "''")}', ");
            // Removes the trailing ", " after the last value.
            sql.Length -= 2;
            sql.Append($")");

            string resultStr = sql.ToString();
            ExecuteNonQuery(resultStr);
            return null;
        }

        /// <summary>
        /// This function gets adds a set TempRejectedReturnsAckRuleNumbers_DB objects to the database
        /// </summary>
        public int Add(List<TempRejectedReturnsAckRuleNumbers> list)
        {
            // Items are inserted one at a time. A failure stops the loop with earlier rows kept,
            // and the count returned is list.Count.
            foreach (TempRejectedReturnsAckRuleNumbers obj in list)
            {
                Add(obj);
            }
            return list.Count;
        }

        /// <summary>
        /// This function updates a single TempRejectedReturnsAckRuleNumbers_DB object field in the database
        /// </summary>
        public void UpdateField(int tempRejectedReturnsAckRuleNumbersID, int returnID, int officeID, string fieldName, string value)
        {
            // Doubling "]" keeps the field name one bracketed identifier. The value is always a
            // quoted string, and a null value becomes ''.
            String sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[TEMP_REJECTED_RETURNS_ACK_RULE_NUMBERSID] = {tempRejectedReturnsAckRuleNumbersID} AND [RETURN_ID] = {returnID} AND [OFFICE_ID] = {officeID}";
            ExecuteNonQuery(sql);
        }

        /// <summary>
        /// This function updates a single TempRejectedReturnsAckRuleNumbers_DB object property in the database
        /// </summary>
        public void UpdateField(int tempRejectedReturnsAckRuleNumbersID, int returnID, int officeID, ChangeRequest change)
        {
            UpdateField(tempRejectedReturnsAckRuleNumbersID, returnID, officeID, change.FieldName, change.Data);
        }

        /// <summary>
        /// This function updates all fields in an TempRejectedReturnsAckRuleNumbers_DB object in the database
        /// </summary>
        public void Update(int tempRejectedReturnsAckRuleNumbersID, int returnID, int officeID, BatchUpdateModel<TempRejectedReturnsAckRuleNumbers> update)
        {
            // One UPDATE per field name, each matched on all three key columns.
            foreach (String fieldName in update.FieldUpdates)
            {
                UpdateField(tempRejectedReturnsAckRuleNumbersID, returnID, officeID, fieldName, update.Item.GetValue(fieldName));
            }
        }
        /// <summary>
        /// This function deletes a single TempRejectedReturnsAckRuleNumbers_DB object in the database
        /// </summary>
        public void Delete(int tempRejectedReturnsAckRuleNumbersID, int returnID, int officeID)
        {
            String sql = $"DELETE FROM [TEMP_REJECTED_RETURNS_ACK_RULE_NUMBERS] WHERE ";
            // All three key columns must match. When no row matches, nothing is deleted.
            sql += $"[TEMP_REJECTED_RETURNS_ACK_RULE_NUMBERSID] = {tempRejectedReturnsAckRuleNumbersID} AND [RETURN_ID] = {returnID} AND [OFFICE_ID] = {officeID}";
            ExecuteNonQuery(sql);
        }
    }
}
