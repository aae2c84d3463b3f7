/*
 * Maps rows of the TEMP_RDLC_CP_TOTAL_OFFICE_FEE_PAYMENTS table to
 * TempRdlcCpTotalOfficeFeePayments models and back. Every SQL statement is built as text and run
 * through the BaseSQLTable helpers GetData, ExecuteNonQuery and GetCount. Reads pass each returned
 * row through the private ToModel converter. Writes build INSERT, UPDATE or DELETE strings and
 * double single quotes in text values. Get, UpdateField and Delete find a row by the three-column
 * key of record id, OFFICEID and SERVICE_BUREAUID. The list Add and the batch Update loop over the
 * single-row methods, so each row or field costs one statement.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Globalization;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// This type supports the TEMP_RDLC_CP_TOTAL_OFFICE_FEE_PAYMENTS SQL Server table
    /// </summary>
	public class TempRdlcCpTotalOfficeFeePaymentsDB : BaseSQLTable
    {

        #region Members

		/// <summary>
		/// GetSize and UpdateField use this constant, while the other statements spell the table
		/// name out in their query text, so a rename must change both places.
		/// </summary>
		public const string TABLE_NAME = "TEMP_RDLC_CP_TOTAL_OFFICE_FEE_PAYMENTS";

        #endregion

        #region Private Methods

        /// <summary>
        /// Converts a DataRow to an instance of TempRdlcCpTotalOfficeFeePayments
        /// </summary>
        private TempRdlcCpTotalOfficeFeePayments ToModel(DataRow row)
        {
            TempRdlcCpTotalOfficeFeePayments model = new TempRdlcCpTotalOfficeFeePayments();

            // If a column is missing or fails to convert, the assignments after it are skipped and
            // the message is written to the console. The model is still returned, with those later
            // fields left at their defaults.
            try
            {
                model.TempRdlcCpTotalOfficeFeePaymentsid = Convert.ToInt32(DbValue(row["TEMP_RDLC_CP_TOTAL_OFFICE_FEE_PAYMENTSID"]));
                model.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
                model.ServiceBureauiD = Convert.ToInt32(DbValue(row["SERVICE_BUREAUID"]));
                model.EFIN = Convert.ToString(row["EFIN"]);
                
                model.Bank = Convert.ToInt32(DbValue(row["BANK"]));
                model.PrimarySSN = Convert.ToString(row["PRIMARY_SSN"]);
                // The three fee columns are read as float, and Add writes them back with the
                // invariant culture.
                model.TaxPrepFee = Convert.ToSingle(DbValue(row["TAX_PREP_FEE"]));
                model.TechTranFee = Convert.ToSingle(DbValue(row["TECH_TRAN_FEE"]));
                model.ServiceBureauFee = Convert.ToSingle(DbValue(row["SERVICE_BUREAU_FEE"]));
                model.ProcessStatus = Convert.ToString(row["PROCSTAT"]);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return model;
        }

       
        #endregion
        
        #region Public Method

		/// <summary>
		/// Because this is an iterator, the query runs only when the caller starts enumerating, and
		/// again on each new enumeration.
		/// </summary>
		public IEnumerable<TempRdlcCpTotalOfficeFeePayments> GetPage(int pageSize, int pageNumber)
        {
            var query = @"SELECT * FROM [TEMP_RDLC_CP_TOTAL_OFFICE_FEE_PAYMENTS]";

            var result = GetData(query);
            foreach(DataRow row in result.Rows)
            {
                yield return ToModel(row);
            }
        }
        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

		public IEnumerable<TempRdlcCpTotalOfficeFeePayments> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.TempRdlcCpTotalOfficeFeePayments filter)
        {
            return GetPage(0,0);
        }

		public TempRdlcCpTotalOfficeFeePayments Get(int tempRdlcCpTotalOfficeFeePaymentsid, int officeID, int serviceBureauiD)
        {
            var query = @"SELECT * FROM [TEMP_RDLC_CP_TOTAL_OFFICE_FEE_PAYMENTS] WHERE ";
			// All three integer keys must match. For id 7, office 12 and bureau 3 the clause reads
			// [TEMP_RDLC_CP_TOTAL_OFFICE_FEE_PAYMENTSID] = 7 AND [OFFICEID] = 12 AND
			// [SERVICE_BUREAUID] = 3.
			query += $"[TEMP_RDLC_CP_TOTAL_OFFICE_FEE_PAYMENTSID] = {tempRdlcCpTotalOfficeFeePaymentsid} AND [OFFICEID] = {officeID} AND [SERVICE_BUREAUID] = {serviceBureauiD}";

            var result = GetData(query);
            // No match gives null. With several matches, whichever row comes first in the result
            // is converted.
            if (result.Rows.Count == 0) return null;
            var model = result.Rows[0];

            return ToModel(model);
        }
        public TempRdlcCpTotalOfficeFeePayments Add(TempRdlcCpTotalOfficeFeePayments Temprdlccptotalofficefeepayments)
        {
            StringBuilder sb = new StringBuilder(@"INSERT INTO [TEMP_RDLC_CP_TOTAL_OFFICE_FEE_PAYMENTS] (");

            // The INSERT pairs columns with values by position, so this column order must match
            // the order of the values appended below.
            sb.Append("{TEMP_RDLC_CP_TOTAL_OFFICE_FEE_PAYMENTSID}");
            sb.Append("{OFFICEID}");
            sb.Append("{SERVICE_BUREAUID}");
            sb.Append("{EFIN}");
            
            sb.Append("{BANK}");
            sb.Append("{PRIMARY_SSN}");
            sb.Append("{TAX_PREP_FEE}");
            sb.Append("{TECH_TRAN_FEE}");
            sb.Append("{SERVICE_BUREAU_FEE}");
            sb.Append("{PROCSTAT}");
            // Turns the brace-wrapped names into a bracketed list: {A}{B} becomes {A], [B} after
            // the first replace and [A], [B] after the other two. The table prefix has no braces,
            // so it is left alone.
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

            // Build the Values 
            sb.Append( ") VALUES (");

			// Every value, numbers included, is written as a quoted literal, and SQL Server
			// converts it to the column type.
			sb.Append($"'{Temprdlccptotalofficefeepayments.TempRdlcCpTotalOfficeFeePaymentsid.ToString()}', ");
			sb.Append($"'{Temprdlccptotalofficefeepayments.OfficeID.ToString()}', ");
			sb.Append($"'{Temprdlccptotalofficefeepayments.ServiceBureauiD.ToString()}', ");
			// Single quotes are doubled, so ab'c is written as 'ab''c'. A null string interpolates
			// as nothing and is stored as the empty literal '' rather than NULL.
			sb.Append($"'{Temprdlccptotalofficefeepayments.EFIN?.Replace("'", "''")}', ");
			sb.Append($"'{Temprdlccptotalofficefeepayments.Bank.ToString()}', ");

			sb.Append($"'{Temprdlccptotalofficefeepayments.PrimarySSN?.Replace("'", "''")}', ");
			// The invariant culture keeps 12.5 as 12.5 even under a culture that would format it
			// as 12,5.
			sb.Append($"'{Temprdlccptotalofficefeepayments.TaxPrepFee.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Temprdlccptotalofficefeepayments.TechTranFee.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Temprdlccptotalofficefeepayments.ServiceBureauFee.ToString(CultureInfo.InvariantCulture)}', ");
			sb.Append($"'{Temprdlccptotalofficefeepayments.ProcessStatus?.Replace("'", "''")}', ");
			sb.Length -= 2;
			sb.Append(")");
            var query = sb.ToString();

            ExecuteNonQuery(query);

            return null;
        }
        public int Add(List<TempRdlcCpTotalOfficeFeePayments> list)
        {
            foreach (var model in list)
            {
                Add(model);
            }
            // The result counts the items passed in, so an empty list returns 0 without touching
            // the database.
            return list.Count;
        }


		public void UpdateField(int tempRdlcCpTotalOfficeFeePaymentsid, int officeID, int serviceBureauiD, string fieldName, string value)
        {
            // The field name is bracketed with any ] doubled, so A]B becomes [A]]B]. The value is
            // always a quoted string with its single quotes doubled.
            var update = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
			update += $"[TEMP_RDLC_CP_TOTAL_OFFICE_FEE_PAYMENTSID] = {tempRdlcCpTotalOfficeFeePaymentsid} AND [OFFICEID] = {officeID} AND [SERVICE_BUREAUID] = {serviceBureauiD}";
            ExecuteNonQuery(update);
        }

        public void UpdateField(int tempRdlcCpTotalOfficeFeePaymentsid, int officeID, int serviceBureauiD, ChangeRequest change)
        {
            UpdateField(tempRdlcCpTotalOfficeFeePaymentsid, officeID, serviceBureauiD, change.FieldName, change.Data);
        }

		public void Update(int tempRdlcCpTotalOfficeFeePaymentsid, int officeID, int serviceBureauiD, BatchUpdateModel<TempRdlcCpTotalOfficeFeePayments> update)
        {
            // Each name in FieldUpdates becomes its own UPDATE, carrying the value taken from
            // update.Item, so an empty list issues no statement.
            foreach (var field in update.FieldUpdates)
            {
                UpdateField(tempRdlcCpTotalOfficeFeePaymentsid, officeID, serviceBureauiD, field, update.Item.GetValue(field));
            }
        }
       
		public void Delete(int tempRdlcCpTotalOfficeFeePaymentsid, int officeID, int serviceBureauiD)
        {
            var delete = "DELETE FROM [TEMP_RDLC_CP_TOTAL_OFFICE_FEE_PAYMENTS] WHERE ";
			delete += $"[TEMP_RDLC_CP_TOTAL_OFFICE_FEE_PAYMENTSID] = {tempRdlcCpTotalOfficeFeePaymentsid} AND [OFFICEID] = {officeID} AND [SERVICE_BUREAUID] = {serviceBureauiD}";
            ExecuteNonQuery(delete);
        }

        #endregion

    }
}
