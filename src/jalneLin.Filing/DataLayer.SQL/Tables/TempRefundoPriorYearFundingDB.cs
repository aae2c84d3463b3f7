/*
 * Maps rows of TEMP_REFUNDO_PRIOR_YEAR_FUNDING to TempRefundoPriorYearFunding models by building
 * SQL text and passing it to the GetData, GetCount and ExecuteNonQuery helpers. Every read goes
 * through ToModel, which copies one DataRow into a new model. Writes build INSERT, UPDATE or
 * DELETE strings with the values written inline as literals. Get, UpdateField, Update and Delete
 * all address a row by the pair TEMP_REFUNDO_PRIOR_YEAR_FUNDINGID and PR_PRIOR_YEAR_FUNDINGID. The
 * class declares no fields beyond TABLE_NAME, so its methods need no particular call order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// This object represents the properties and methods of a TempRefundoPriorYearFunding_DB
    /// </summary>
    public class TempRefundoPriorYearFundingDB : BaseSQLTable
    {
        /// <summary>
        /// GetSize and UpdateField use this constant, but the SELECT, INSERT and DELETE strings
        /// spell the table name out, so renaming the table means changing both places.
        /// </summary>
        public const string TABLE_NAME = "TEMP_REFUNDO_PRIOR_YEAR_FUNDING";
        
        /// <summary>
        /// This function converts a row to a datamodel
        /// </summary>
        TempRefundoPriorYearFunding ToModel(DataRow row)
        {
            // The model is created before the try, so a failure still returns an object rather
            // than null.
            TempRefundoPriorYearFunding model = new TempRefundoPriorYearFunding();
            // Assignments run in column order. If a column is missing or its value will not
            // convert, the message is written to the console and the model is returned anyway:
            // properties set before that point keep what was read, and later ones keep their
            // defaults.
            try
            {
                // Only the two integer keys pass through DbValue before Convert.ToInt32. Every
                // other column is taken with Convert.ToString.
                model.TempRefundoPriorYearFundingID = Convert.ToInt32(DbValue(row["TEMP_REFUNDO_PRIOR_YEAR_FUNDINGID"]));
                model.PRPriorYearFundingID = Convert.ToInt32(DbValue(row["PR_PRIOR_YEAR_FUNDINGID"]));
                model.PriorYearFundingEROEFIN = Convert.ToString(row["PRIOR_YEAR_ERO_EFIN"]);
                model.PriorYearFundingTaxpayerName = Convert.ToString(row["PRIOR_YEAR_FUNDING_TAXPAYER_NAME"]);
                model.PriorYearFundingTaxpayerSsn = Convert.ToString(row["PRIOR_YEAR_FUNDING_TAXPAYER_SSN"]);
                // The ack date, both refund amounts and the funding date are held as strings, so
                // nothing is parsed on the way in, and Add writes them back unchanged.
                model.PriorYearFundingIrsAckDate = Convert.ToString(row["PRIOR_YEAR_FUNDING_IRS_ACK_DATE"]);
                model.PriorYearFundingExpectedIrsRefundAmount = Convert.ToString(row["PRIOR_YEAR_FUNDING_EXPECTED_IRS_REFUND_AMOUNT"]);
                model.PriorYearFundingActualIrsRefundAmount = Convert.ToString(row["PRIOR_YEAR_FUNDING_ACTUAL_IRS_REFUND_AMOUNT"]);
                model.PriorYearFundingIrsFundingDate = Convert.ToString(row["PRIOR_YEAR_FUNDING_IRS_FUNDING_DATE"]);
                model.ProcessStatus = Convert.ToString(row["PROCSTAT"]);
                
            }
            catch (Exception e) { Console.WriteLine(e.Message); }
            return model;
        }
		
        /// <summary>
        /// This function gets the entire TempRefundoPriorYearFunding_DB. Use this function to create a full data dump.
        /// </summary>
        public IEnumerable<TempRefundoPriorYearFunding> GetPage(int pageSize, int pageNumber)
        {
            // This method is an iterator, so the query runs when enumeration starts, not when
            // GetPage is called. It runs again on each new enumeration.
            String sql = $"SELECT * FROM [TEMP_REFUNDO_PRIOR_YEAR_FUNDING]";
            DataTable resultTable = GetData(sql);
            foreach (DataRow row in resultTable.Rows)
            {
                // Each row is converted only as the caller advances through the sequence.
                yield return ToModel(row);
            }
        }
		
        /// <summary>
        /// This function gets the size of entire TempRefundoPriorYearFunding object 
        /// </summary>
        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        /// <summary>
        /// This function gets the full set of TempRefundoPriorYearFunding objects, ignoring the filter
        /// </summary>
        public IEnumerable<TempRefundoPriorYearFunding> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.TempRefundoPriorYearFunding filter)
        {
            // Returns the same lazy sequence as GetPage, so no query runs until the result is
            // enumerated.
            return GetPage(0,0);
        }

        /// <summary>
        /// This function gets a single TempRefundoPriorYearFunding object using a key
        /// </summary>
        public TempRefundoPriorYearFunding Get(int tempRefundoPriorYearFundingID, int prpriorYearFundingID)
        {
            String sql = $"SELECT * FROM [TEMP_REFUNDO_PRIOR_YEAR_FUNDING] WHERE ";
            // The keys are ints, so they are interpolated without quotes. For example, 7 and 12
            // give WHERE [TEMP_REFUNDO_PRIOR_YEAR_FUNDINGID] = 7 AND [PR_PRIOR_YEAR_FUNDINGID] =
            // 12.
            sql += $"[TEMP_REFUNDO_PRIOR_YEAR_FUNDINGID] = {tempRefundoPriorYearFundingID} AND [PR_PRIOR_YEAR_FUNDINGID] = {prpriorYearFundingID}";
            DataTable result = GetData(sql);
            // When no row matches, the method returns null, and callers must check for it.
            if (result.Rows.Count == 0)
                return null;
            // If several rows share the key pair, only the first one returned is used.
            DataRow row = result.Rows[0];
            return ToModel(row);
        }
		
        /// <summary>
        /// This function gets adds a TempRefundoPriorYearFunding object to the database
        /// </summary>
        public TempRefundoPriorYearFunding Add(TempRefundoPriorYearFunding Temprefundoprioryearfunding)
        {
            StringBuilder sql = new StringBuilder("INSERT INTO [TEMP_REFUNDO_PRIOR_YEAR_FUNDING] (");
            sql.Append("{TEMP_REFUNDO_PRIOR_YEAR_FUNDINGID}");
            sql.Append("{PR_PRIOR_YEAR_FUNDINGID}");
            sql.Append("{PRIOR_YEAR_ERO_EFIN}");	sql.Append("{PRIOR_YEAR_FUNDING_TAXPAYER_NAME}");	sql.Append("{PRIOR_YEAR_FUNDING_TAXPAYER_SSN}");	sql.Append("{PRIOR_YEAR_FUNDING_IRS_ACK_DATE}");	sql.Append("{PRIOR_YEAR_FUNDING_EXPECTED_IRS_REFUND_AMOUNT}");	sql.Append("{PRIOR_YEAR_FUNDING_ACTUAL_IRS_REFUND_AMOUNT}");	sql.Append("{PRIOR_YEAR_FUNDING_IRS_FUNDING_DATE}");	sql.Append("{PROCSTAT}");
            // Turns the braced names into a bracketed list. "{A}{B}{C}" becomes "{A], [B], [C}"
            // after the first Replace and "[A], [B], [C]" after the last two. "}{" must be
            // replaced first, or every brace would already be a bracket.
            sql.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sql.Append(") VALUES (");
            // Values must follow the column order above one for one (ten columns, ten values).
            // Even the int keys are quoted, for example '7'.
            sql.Append($"'{Temprefundoprioryearfunding.TempRefundoPriorYearFundingID.ToString()}', ");
            sql.Append($"'{Temprefundoprioryearfunding.PRPriorYearFundingID.ToString()}', ");
            // Apostrophes are doubled, so O'Neil is written as 'O''Neil'. A null property yields
            // null from ?., which interpolates as nothing and so writes ''.
            sql.Append($"'{Temprefundoprioryearfunding.PriorYearFundingEROEFIN?.Replace("'", "''")}', ");
            sql.Append($"'{Temprefundoprioryearfunding.PriorYearFundingTaxpayerName?.Replace("'", "''")}', ");
            sql.Append($"'{Temprefundoprioryearfunding.PriorYearFundingTaxpayerSsn?.Replace("'", "''")}', ");
            sql.Append($"'{Temprefundoprioryearfunding.PriorYearFundingIrsAckDate?.Replace("'", "''")}', ");
            sql.Append($"'{Temprefundoprioryearfunding.PriorYearFundingExpectedIrsRefundAmount?.Replace("'", "''")}', ");
            sql.Append($"'{Temprefundoprioryearfunding.PriorYearFundingActualIrsRefundAmount?.Replace("'", "''")}', ");
            sql.Append($"'{Temprefundoprioryearfunding.PriorYearFundingIrsFundingDate?.Replace("'", "''")}', ");
            sql.Append($"'{Temprefundoprioryearfunding.ProcessStatus?.Replace("'", "''")}', ");
            // Drops the ", " left after the last value, so "'X', " ends as "'X'" before the
            // closing parenthesis.
            sql.Length -= 2;
            sql.Append($")");

            string resultStr = sql.ToString();
            ExecuteNonQuery(resultStr);
            // Returns null whatever the insert did, so a caller that needs the stored row must
            // read it back with Get.
            return null;
        }

        /// <summary>
        /// This function gets adds a set TempRefundoPriorYearFunding_DB objects to the database
        /// </summary>
        public int Add(List<TempRefundoPriorYearFunding> list)
        {
            // Runs one INSERT per item, in list order. No transaction is opened here, so this
            // method does not undo items already added if a later one throws.
            foreach (TempRefundoPriorYearFunding obj in list)
            {
                Add(obj);
            }
            // Reports the list length, not the number of rows the database changed. An empty list
            // returns 0.
            return list.Count;
        }

        /// <summary>
        /// This function updates a single TempRefundoPriorYearFunding_DB object field in the database
        /// </summary>
        public void UpdateField(int tempRefundoPriorYearFundingID, int prpriorYearFundingID, string fieldName, string value)
        {
            // The field name becomes a bracketed identifier with "]" doubled, and the value
            // becomes a quoted literal with "'" doubled. For example, NOTES and it's give SET
            // [NOTES] = 'it''s'. A null value writes ''.
            String sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[TEMP_REFUNDO_PRIOR_YEAR_FUNDINGID] = {tempRefundoPriorYearFundingID} AND [PR_PRIOR_YEAR_FUNDINGID] = {prpriorYearFundingID}";
            ExecuteNonQuery(sql);
        }

        /// <summary>
        /// This function updates a single TempRefundoPriorYearFunding_DB object property in the database
        /// </summary>
        public void UpdateField(int tempRefundoPriorYearFundingID, int prpriorYearFundingID, ChangeRequest change)
        {
            // Unpacks the request into its column name and data and delegates to the string
            // overload.
            UpdateField(tempRefundoPriorYearFundingID, prpriorYearFundingID, change.FieldName, change.Data);
        }

        /// <summary>
        /// This function updates all fields in an TempRefundoPriorYearFunding_DB object in the database
        /// </summary>
        public void Update(int tempRefundoPriorYearFundingID, int prpriorYearFundingID, BatchUpdateModel<TempRefundoPriorYearFunding> update)
        {
            // Each listed field gets its own UPDATE statement, and an empty FieldUpdates runs
            // none. The same string serves as the GetValue key and as the column name, so it must
            // suit both.
            foreach (String fieldName in update.FieldUpdates)
            {
                UpdateField(tempRefundoPriorYearFundingID, prpriorYearFundingID, fieldName, update.Item.GetValue(fieldName));
            }
        }
        /// <summary>
        /// This function deletes a single TempRefundoPriorYearFunding_DB object in the database
        /// </summary>
        public void Delete(int tempRefundoPriorYearFundingID, int prpriorYearFundingID)
        {
            // Removes only rows matching both keys. A pair that matches nothing deletes nothing.
            String sql = $"DELETE FROM [TEMP_REFUNDO_PRIOR_YEAR_FUNDING] WHERE ";
            sql += $"[TEMP_REFUNDO_PRIOR_YEAR_FUNDINGID] = {tempRefundoPriorYearFundingID} AND [PR_PRIOR_YEAR_FUNDINGID] = {prpriorYearFundingID}";
            ExecuteNonQuery(sql);
        }
    }
}
