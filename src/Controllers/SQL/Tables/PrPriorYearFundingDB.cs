/*
 * Maps the PR_PRIOR_YEAR_FUNDING table to PrPriorYearFunding models and back by building SQL text
 * and passing it to the GetData, GetCount and ExecuteNonQuery helpers inherited from BaseSQLTable.
 * Reads turn each returned DataRow into a model through ToModel. Writes build INSERT, UPDATE or
 * DELETE text whose column names must match the table exactly, including the spaces inside some of
 * them. Records are addressed by the integer PR_PRIOR_YEAR_FUNDINGID key, and the class keeps no
 * state between calls, so each method issues its own statements independently.
 */
using System;
using System.Collections.Generic;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using PrPriorYearFundingFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.PrPriorYearFunding;
using jalneLin.Filing.CommonLayer.Core.Utility;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// Database table PR_PRIOR_YEAR_FUNDING
    /// </summary>
    public class PrPriorYearFundingDB : BaseSQLTable
    {
        /// <summary>
		/// Database table name
		/// </summary>
        public const string TABLE_NAME = "PR_PRIOR_YEAR_FUNDING";

        /// <summary>
        /// Creates a instance of returned class
        /// </summary>
        /// <param name="row">Data row returned from database</param>
        /// <returns>Returns a model of database row</returns>
        private PrPriorYearFunding ToModel(System.Data.DataRow row)
        {
            // The model is created before the try block so that a caller still gets an object,
            // possibly only partly filled, when a column read fails.
            PrPriorYearFunding m = new PrPriorYearFunding();
            
			try
			{	            
				// Only the key goes through DbValue and an integer conversion; every other column
				// is read as text with Convert.ToString, which turns a DBNull cell into an empty
				// string.
				m.PRPriorYearFundingID = Convert.ToInt32(DbValue(row["PR_PRIOR_YEAR_FUNDINGID"]));
				m.TransmitterEFIN = Convert.ToString(row["Transmitter EFIN"]);
				// The column name ends with a space and must match the INSERT column list in Add
				// character for character, or the lookup throws.
				m.PartnerProductCode = Convert.ToString(row["Partner Product Code "]);
				m.SSBEFIN = Convert.ToString(row["SSB EFIN"]);
				m.SubSSBEFIN = Convert.ToString(row["Sub SSB EFIN"]);
				m.ServiceBureauEFIN = Convert.ToString(row["SB EFIN"]);
				m.EROEFIN = Convert.ToString(row["ERO EFIN"]);
				m.EROBusinessOwnerName = Convert.ToString(row["ERO Business Owner Name"]);
				m.EROBusinessName = Convert.ToString(row["ERO Business Name"]);
				m.EFINOwnerName = Convert.ToString(row["EFIN Owner Name"]);
				m.OfficeID = Convert.ToString(row["Office ID"]);
				m.PTIN = Convert.ToString(row["PTIN"]);
				m.ApplicationReferenceNumber = Convert.ToString(row["Application Reference Number"]);
				m.TaxpayerName = Convert.ToString(row["Taxpayer Name"]);
				m.SSN = Convert.ToString(row["SSN"]);
				m.ProductName = Convert.ToString(row["Product Name"]);
				m.ApplicationCreatedDate = Convert.ToString(row["Application Created Date"]);
				m.IRSACKDate = Convert.ToString(row["IRS ACK Date"]);
				m.ExpectedACHDate = Convert.ToString(row["Expected ACH Date"]);
				m.ApplicationStatus = Convert.ToString(row["Application Status"]);
				m.ExpectedIRSRefundAmount = Convert.ToString(row["Expected IRS Refund Amount"]);
				m.ActualIRSRefundAmount = Convert.ToString(row["Actual IRS Refund Amount"]);
				m.IRSFundingDate = Convert.ToString(row["IRS Funding Date"]);
				m.ExpectedStateRefundAmount = Convert.ToString(row["Expected State Refund Amount"]);
				m.ActualStateRefundAmount = Convert.ToString(row["Actual State Refund Amount"]);
				m.SitePreparationFee = Convert.ToString(row["Site Preparation Fee"]);
				m.DisbursementType = Convert.ToString(row["Disbursement Type"]);
				m.DANCheckNumber = Convert.ToString(row["DAN Check Number"]);
				m.FCAApplied = Convert.ToString(row["FCA Applied"]);
				// This name also ends with a space, matching the "{FCA Approved }" entry in Add.
				m.FCAApproved = Convert.ToString(row["FCA Approved "]);
				m.FCALoanAmount = Convert.ToString(row["FCA Loan Amount"]);
				// The column name starts with a digit, which is why the INSERT in Add wraps every
				// name in square brackets.
				m.Prefix1040 = Convert.ToString(row["1040 Prefix"]);
			}
			catch(Exception ex)
			{
                // Any exception from the reads above stops the remaining assignments, writes only
                // its message to the console, and does not reach the caller.
                System.Console.WriteLine(ex.Message);
            }
            
            return m;
        }
        
        /// <summary>
		/// Gets a list of records based on page size and number
		/// </summary>
        /// <param name="pageSize">Size of each page</param>
        /// <param name="pageNumber">Page number to return</param>
        /// <returns>Enumerable list of resulting list</returns>
        public IEnumerable<PrPriorYearFunding> GetPage(int pageSize, int pageNumber)
        {
            // The statement selects every row and column of the table, and ToModel reads the
            // columns by name.
            string sql = "SELECT * FROM [PR_PRIOR_YEAR_FUNDING]";
            System.Data.DataTable dt = GetData(sql);

            // Because the method uses yield return, the query does not run until the caller starts
            // enumerating the result, and it runs again on every new enumeration.
            foreach (System.Data.DataRow row in dt.Rows)
                yield return ToModel(row);
        }
		
		/// <summary>
		/// Return total number of records in the database
		/// </summary>
        /// <returns>Count</returns>
        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }
		
		/// <summary>
		/// Search by specific search criteria of PrPriorYearFunding
		/// </summary>
        /// <param name="filter">Fields to filter for</param>
        /// <returns>Enumerable list of resulting list</returns>
        public IEnumerable<PrPriorYearFunding> Search(PrPriorYearFundingFilter filter)
        {   
            // The value is handed back straight from GetPage, so it is enumerated lazily in the
            // same way.
            return GetPage(0,0);
        }
		
		/// <summary>
        /// Retreives a single item from database by single or composite primary key 
        /// </summary>
        /// <param name="prpriorYearFundingID">PR_PRIOR_YEAR_FUNDINGId</param>
        /// <returns>Model of record</returns>
        public PrPriorYearFunding? Get(int prpriorYearFundingID)
        {
			// The key is an int, so interpolating it cannot add anything but digits and an
			// optional minus sign to the statement.
			string sql = "SELECT * FROM [PR_PRIOR_YEAR_FUNDING] WHERE ";
            sql += $"[PR_PRIOR_YEAR_FUNDINGID] = {prpriorYearFundingID}";
            
            System.Data.DataTable dt = GetData(sql);
            
            // A key with no matching row yields null rather than an exception.
            if (dt.Rows.Count == 0)
                return null;
                
            // Only the first row is converted; any further rows returned for the same key are not
            // read.
            System.Data.DataRow row = dt.Rows[0];
            
            return ToModel(row);
        }
		
		/// <summary>
		/// Add a new record to the database
		/// </summary>
        /// <param name="Prprioryearfunding">Record to add</param>
        /// <returns>The new inserted object</returns>
        public PrPriorYearFunding? Add(PrPriorYearFunding Prprioryearfunding)
        {
            // Builds one INSERT statement in two halves: the bracketed column list, then one
            // quoted literal per column in the same order, 32 of each.
            System.Text.StringBuilder sqlBuilder = new System.Text.StringBuilder("INSERT INTO [PR_PRIOR_YEAR_FUNDING] (");
            sqlBuilder.Append("{PR_PRIOR_YEAR_FUNDINGID}");
            sqlBuilder.Append("{Transmitter EFIN}");
            // This column name ends with a space and is kept exactly as in ToModel.
            sqlBuilder.Append("{Partner Product Code }");
            sqlBuilder.Append("{SSB EFIN}");
            sqlBuilder.Append("{Sub SSB EFIN}");
            sqlBuilder.Append("{SB EFIN}");
            sqlBuilder.Append("{ERO EFIN}");
            sqlBuilder.Append("{ERO Business Owner Name}");
            sqlBuilder.Append("{ERO Business Name}");
            sqlBuilder.Append("{EFIN Owner Name}");
            sqlBuilder.Append("{Office ID}");
            sqlBuilder.Append("{PTIN}");
            sqlBuilder.Append("{Application Reference Number}");
            sqlBuilder.Append("{Taxpayer Name}");
            sqlBuilder.Append("{SSN}");
            sqlBuilder.Append("{Product Name}");
            sqlBuilder.Append("{Application Created Date}");
            sqlBuilder.Append("{IRS ACK Date}");
            sqlBuilder.Append("{Expected ACH Date}");
            sqlBuilder.Append("{Application Status}");
            sqlBuilder.Append("{Expected IRS Refund Amount}");
            sqlBuilder.Append("{Actual IRS Refund Amount}");
            sqlBuilder.Append("{IRS Funding Date}");
            sqlBuilder.Append("{Expected State Refund Amount}");
            sqlBuilder.Append("{Actual State Refund Amount}");
            sqlBuilder.Append("{Site Preparation Fee}");
            sqlBuilder.Append("{Disbursement Type}");
            sqlBuilder.Append("{DAN Check Number}");
            sqlBuilder.Append("{FCA Applied}");
            sqlBuilder.Append("{FCA Approved }");
            sqlBuilder.Append("{FCA Loan Amount}");
            // The final entry needs brackets because the name begins with a digit and contains a
            // space.
            sqlBuilder.Append("{1040 Prefix}");
            // The order of the replacements matters: "}{" is replaced first so that "{A}{B}"
            // becomes "[A], [B]"; replacing single braces first would give "[A][B]" with no comma
            // between the names.
            sqlBuilder.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sqlBuilder.Append(") VALUES (");
            // Every value, the integer key included, is written as a single-quoted literal
            // followed by ", " so that all entries share one format.
            sqlBuilder.Append($"'{Prprioryearfunding.PRPriorYearFundingID.ToString()}', ");
            // Each single quote is doubled, so O'Neil becomes 'O''Neil'; a null property makes ?.
            // yield null, which interpolates as nothing, so the column receives '' rather than
            // NULL.
            sqlBuilder.Append($"'{Prprioryearfunding.TransmitterEFIN?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Prprioryearfunding.PartnerProductCode?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Prprioryearfunding.SSBEFIN?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Prprioryearfunding.SubSSBEFIN?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Prprioryearfunding.ServiceBureauEFIN?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Prprioryearfunding.EROEFIN?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Prprioryearfunding.EROBusinessOwnerName?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Prprioryearfunding.EROBusinessName?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Prprioryearfunding.EFINOwnerName?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Prprioryearfunding.OfficeID?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Prprioryearfunding.PTIN?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Prprioryearfunding.ApplicationReferenceNumber?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Prprioryearfunding.TaxpayerName?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Prprioryearfunding.SSN?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Prprioryearfunding.ProductName?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Prprioryearfunding.ApplicationCreatedDate?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Prprioryearfunding.IRSACKDate?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Prprioryearfunding.ExpectedACHDate?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Prprioryearfunding.ApplicationStatus?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Prprioryearfunding.ExpectedIRSRefundAmount?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Prprioryearfunding.ActualIRSRefundAmount?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Prprioryearfunding.IRSFundingDate?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Prprioryearfunding.ExpectedStateRefundAmount?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Prprioryearfunding.ActualStateRefundAmount?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Prprioryearfunding.SitePreparationFee?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Prprioryearfunding.DisbursementType?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Prprioryearfunding.DANCheckNumber?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Prprioryearfunding.FCAApplied?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Prprioryearfunding.FCAApproved?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Prprioryearfunding.FCALoanAmount?.Replace("'", "''")}', ");
            sqlBuilder.Append($"'{Prprioryearfunding.Prefix1040?.Replace("'", "''")}', ");
            // Removing two characters drops the ", " after the last value, turning "..., 'x', "
            // into "..., 'x'" before the closing parenthesis.
            sqlBuilder.Length -= 2;
            sqlBuilder.Append(")");

            string sql = sqlBuilder.ToString();
			ExecuteNonQuery(sql);
            
            // The method always returns null, even when the INSERT succeeds.
            return null;
        }
		
		/// <summary>
		/// Add a new record to the database in batch fashion
		/// </summary>
        /// <param name="list">List of records to insert into database</param>
        /// <returns>Total number of rows inserted</returns>
        public int Add(List<PrPriorYearFunding> list)
        {       
            // Records are inserted one at a time in list order, each as its own statement; an
            // empty list sends nothing.
            foreach (PrPriorYearFunding m in list)
            {
                Add(m);
            }
            
            // The result is the number of items in the list, not a row count reported by the
            // database.
            return list.Count;
        }
		
		/// <summary>
		/// Update a specific single readonly field by primary key(s)
		/// </summary>
        /// <param name="prpriorYearFundingID"> PR_PRIOR_YEAR_FUNDINGId</param>
        /// <param name="fieldName">Name of field to update</param>
        /// <param name="value">Value to update with</param>
        public void UpdateField(int prpriorYearFundingID, string fieldName, string value)
        {
            // The field name is wrapped in brackets with any "]" doubled, so "a]b" becomes [a]]b];
            // the value is quoted with single quotes doubled, and a null value becomes ''.
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            // The WHERE clause limits the change to the row with this key; a key with no row
            // changes nothing.
            sql += $"[PR_PRIOR_YEAR_FUNDINGID] = {prpriorYearFundingID}";
                     
            // One statement is executed for each call, so updating several fields means several
            // round trips.
            ExecuteNonQuery(sql);
        }
      
		/// <summary>
		/// Update a specific single field using change request model by primary key(s)
		/// </summary>
        /// <param name="prpriorYearFundingID"> PR_PRIOR_YEAR_FUNDINGId</param>
        /// <param name="change">Change request model containg fields to update with</param>
        public void UpdateField(int prpriorYearFundingID, ChangeRequest change)
        {
            // Passes the change request's field name and data unchanged to the string overload
            // above.
            UpdateField(prpriorYearFundingID, change.FieldName, change.Data);
        }
      
		/// <summary>
		/// Batch update multiple fields of a record
		/// </summary>
        /// <param name="prpriorYearFundingID"> PR_PRIOR_YEAR_FUNDINGId</param>
        /// <param name="update">Batch update model</param>
        public void Update(int prpriorYearFundingID, BatchUpdateModel<PrPriorYearFunding> update)
        {
            // Each named field becomes a separate UPDATE through UpdateField, in the order
            // FieldUpdates lists them.
            foreach (string fieldName in update.FieldUpdates)
            {
                // The new value is read from update.Item by field name, so the names in
                // FieldUpdates must be ones GetValue accepts and the column names UpdateField will
                // write.
                UpdateField(prpriorYearFundingID, fieldName, update.Item.GetValue(fieldName));
            }
        }
		
		
		/// <summary>
		/// Delete a specific record by primary key(s)
		/// </summary>
        /// <param name="prpriorYearFundingID"> PR_PRIOR_YEAR_FUNDINGId</param>
        public void Delete(int prpriorYearFundingID)
        {
            // Removes at most the rows whose key equals the given value; with no match the
            // statement deletes nothing.
            string sql = "DELETE FROM [PR_PRIOR_YEAR_FUNDING] WHERE ";
            sql += $"[PR_PRIOR_YEAR_FUNDINGID] = {prpriorYearFundingID}";
            
            // Runs through the same ExecuteNonQuery helper as the insert and update methods.
            ExecuteNonQuery(sql);
        }
    }
}
