/*
 * Reads and writes INT_REFUNDO_3_RECORD rows as IntRefundo3Record objects by building SQL strings
 * and running them through GetData, GetCount and ExecuteNonQuery on the same instance. ToModel
 * converts rows on the read side. Add, UpdateField and Delete build statements keyed on
 * INT_REFUNDO_3_RECORDID, and the list Add and batch Update repeat those single-row calls.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;

using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using Filter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class IntRefundo3RecordDB : BaseSQLTable
    {
        /// <summary>
        /// Read only by GetSize and UpdateField; the other statements repeat the table name
        /// literally.
        /// </summary>
        public const string TABLE_NAME = "INT_REFUNDO_3_RECORD";

        /// <summary>
        /// The ID, PROCDTE, OFFICEID, ADDDTE and UPDDTE columns go through DbValue and become int
        /// or DateTime. The rest, including both SPA date-time stamps, are kept as strings.
        /// </summary>
        private IntRefundo3Record ToModel(DataRow row)
        {
            IntRefundo3Record item = new IntRefundo3Record();
            // A failed column read or conversion is caught and printed, and the model is returned
            // with only the fields assigned before the failure.
            try
            {
	            item.IntRefundo3RecordID = Convert.ToInt32(DbValue(row["INT_REFUNDO_3_RECORDID"]));
	            item.ProcessStatus = Convert.ToString(row["PROCSTAT"]);
	            item.ProcessDate = Convert.ToDateTime(DbValue(row["PROCDTE"]));
	            item.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
	            item.Type = Convert.ToString(row["TYPE"]);
	            item.SubType = Convert.ToString(row["SUBTYPE"]);
	            item.MasterEfin = Convert.ToString(row["MASTER_EFIN"]);
	            item.TaxOfficeEfin = Convert.ToString(row["TAX_OFFICE_EFIN"]);
	            item.Filler0 = Convert.ToString(row["FILLER0"]);
	            item.TransmitterTrackingID = Convert.ToString(row["TRANSMITTER_TRACKING_ID"]);
	            item.PreAuthorizedDebit = Convert.ToString(row["PRE_AUTHORIZED_DEBIT"]);
	            item.EroOfficeStatus = Convert.ToString(row["ERO_OFFICE_STATUS"]);
	            item.EroProductStatus = Convert.ToString(row["ERO_PRODUCT_STATUS"]);
	            item.EroCardProcessingStatus = Convert.ToString(row["ERO_CARD_PROCESSING_STATUS"]);
	            item.ProductAp = Convert.ToString(row["PRODUCT_AP"]);
	            item.ProductBp = Convert.ToString(row["PRODUCT_BP"]);
	            item.ProductPp = Convert.ToString(row["PRODUCT_PP"]);
	            item.SpaIndicator = Convert.ToString(row["SPA_INDICATOR"]);
	            item.SpaAmountRequested = Convert.ToString(row["SPA_AMOUNT_REQUESTED"]);
	            item.SpaAgreementDateTimeStamp = Convert.ToString(row["SPA_AGREEMENT_DATE_TIME_STAMP"]);
	            item.ApprovedSpaAmount = Convert.ToString(row["APPROVED_SPA_AMOUNT"]);
	            item.SpaStatus = Convert.ToString(row["SPA_STATUS"]);
	            item.SpaApprovalDateTimeStamp = Convert.ToString(row["SPA_APPROVAL_DATE_TIME_STAMP"]);
	            item.ProductEroAdv = Convert.ToString(row["PRODUCT_ERO_ADV"]);
	            item.RecordData = Convert.ToString(row["RECORD_DATA"]);
	            item.AddInt = Convert.ToString(row["ADDINT"]);
	            item.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
	            item.UpdateInt = Convert.ToString(row["UPDINT"]);
	            item.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
	            item.Notes = Convert.ToString(row["NOTES"]);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return item;
        }

        /// <summary>
        /// The single SELECT runs lazily, when enumeration starts, and is repeated for each
        /// separate enumeration of the returned sequence.
        /// </summary>
        public IEnumerable<IntRefundo3Record> GetPage(int pageSize, int pageNumber)
        {
            string sql = @"SELECT * FROM [INT_REFUNDO_3_RECORD]";

            DataTable table = this.GetData(sql);
            foreach (DataRow row in table.Rows)
            {
                yield return ToModel(row);
            }
        }

        public long GetSize()
        {
            return this.GetCount(TABLE_NAME);
        }

        public IEnumerable<IntRefundo3Record> Search(Filter.IntRefundo3Record filter)
        {
            return this.GetPage(0, 0);
        }

        /// <summary>
        /// Yields null for an unknown ID; if more than one row matches, only the first is mapped.
        /// </summary>
        public IntRefundo3Record Get(int intRefundo3RecordID)
        {
            string sql = @"SELECT * FROM [INT_REFUNDO_3_RECORD] WHERE ";
            sql += $"[INT_REFUNDO_3_RECORDID] = {intRefundo3RecordID}";
            DataTable table = this.GetData(sql);
            if (table.Rows.Count == 0)
            {
                return null;
            }
            DataRow row = table.Rows[0];
            return ToModel(row);
        }

        /// <summary>
        /// Inserts thirty columns, the ID among them. Column names and values are paired only by
        /// their order in the two lists, so both lists must change together.
        /// </summary>
        public IntRefundo3Record Add(IntRefundo3Record Intrefundo3record)
        {
            StringBuilder sb = new StringBuilder("INSERT INTO [INT_REFUNDO_3_RECORD] (");
	            sb.Append("{INT_REFUNDO_3_RECORDID}");
	            sb.Append("{PROCSTAT}");
	            sb.Append("{PROCDTE}");
	            sb.Append("{OFFICEID}");
	            sb.Append("{TYPE}");
	            sb.Append("{SUBTYPE}");
	            sb.Append("{MASTER_EFIN}");
	            sb.Append("{TAX_OFFICE_EFIN}");
	            sb.Append("{FILLER0}");
	            sb.Append("{TRANSMITTER_TRACKING_ID}");
	            sb.Append("{PRE_AUTHORIZED_DEBIT}");
	            sb.Append("{ERO_OFFICE_STATUS}");
	            sb.Append("{ERO_PRODUCT_STATUS}");
	            sb.Append("{ERO_CARD_PROCESSING_STATUS}");
	            sb.Append("{PRODUCT_AP}");
	            sb.Append("{PRODUCT_BP}");
	            sb.Append("{PRODUCT_PP}");
	            sb.Append("{SPA_INDICATOR}");
	            sb.Append("{SPA_AMOUNT_REQUESTED}");
	            sb.Append("{SPA_AGREEMENT_DATE_TIME_STAMP}");
	            sb.Append("{APPROVED_SPA_AMOUNT}");
	            sb.Append("{SPA_STATUS}");
	            sb.Append("{SPA_APPROVAL_DATE_TIME_STAMP}");
	            sb.Append("{PRODUCT_ERO_ADV}");
	            sb.Append("{RECORD_DATA}");
	            sb.Append("{ADDINT}");
	            sb.Append("{ADDDTE}");
	            sb.Append("{UPDINT}");
	            sb.Append("{UPDDTE}");
	            sb.Append("{NOTES}");
	            // Converts {A}{B} into [A], [B]: the "}{" seams become "], [" first, and then the
	            // outer braces become brackets.
	            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sb.Append(") VALUES (");
            sb.Append($"'{Intrefundo3record.IntRefundo3RecordID.ToString()}', ");
            // Quotes are doubled inside each literal. A null string property ends up as '', not
            // NULL.
            sb.Append($"'{Intrefundo3record.ProcessStatus?.Replace("'", "''")}', ");
            // Seconds resolution with a literal T separator; anything finer than a second is lost.
            sb.Append($"'{Intrefundo3record.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrefundo3record.OfficeID.ToString()}', ");
            sb.Append($"'{Intrefundo3record.Type?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo3record.SubType?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo3record.MasterEfin?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo3record.TaxOfficeEfin?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo3record.Filler0?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo3record.TransmitterTrackingID?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo3record.PreAuthorizedDebit?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo3record.EroOfficeStatus?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo3record.EroProductStatus?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo3record.EroCardProcessingStatus?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo3record.ProductAp?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo3record.ProductBp?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo3record.ProductPp?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo3record.SpaIndicator?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo3record.SpaAmountRequested?.Replace("'", "''")}', ");
            // This stamp is text in the model, so it is escaped and quoted like any other string
            // rather than formatted as a date.
            sb.Append($"'{Intrefundo3record.SpaAgreementDateTimeStamp?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo3record.ApprovedSpaAmount?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo3record.SpaStatus?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo3record.SpaApprovalDateTimeStamp?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo3record.ProductEroAdv?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo3record.RecordData?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo3record.AddInt?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo3record.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrefundo3record.UpdateInt?.Replace("'", "''")}', ");
            sb.Append($"'{Intrefundo3record.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Intrefundo3record.Notes?.Replace("'", "''")}', ");
            // Removes the final ", " so the VALUES list closes cleanly.
            sb.Length -= 2;
            sb.Append(")");
            string query = sb.ToString();
            this.ExecuteNonQuery(query);
            return null;
        }

        /// <summary>
        /// One INSERT per record, in list order. The result is simply list.Count, and an exception
        /// stops the loop with earlier inserts already applied.
        /// </summary>
        public int Add(List<IntRefundo3Record> list)
        {
            foreach (IntRefundo3Record IntRefundo3RecordID in list)
            {
                this.Add(IntRefundo3RecordID);
            }
            return list.Count;
        }

        public void UpdateField(int intRefundo3RecordID, string fieldName, string value)
        {
            // The column name is wrapped in brackets with ] doubled, and the value becomes an
            // escaped text literal, or '' when null.
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[INT_REFUNDO_3_RECORDID] = {intRefundo3RecordID}";
            this.ExecuteNonQuery(sql);
        }

        public void UpdateField(int intRefundo3RecordID, ChangeRequest change)
        {
            this.UpdateField(intRefundo3RecordID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Each field name in FieldUpdates is used both for GetValue and as the SQL column, giving
        /// one UPDATE per field.
        /// </summary>
        public void Update(int intRefundo3RecordID, BatchUpdateModel<IntRefundo3Record> update)
        {
            foreach (string field in update.FieldUpdates)
            {
                this.UpdateField(intRefundo3RecordID, field, update.Item.GetValue(field));
            }
        }

        public void Delete(int intRefundo3RecordID)
        {
            // Zero matching rows is not treated as an error; the statement just affects nothing.
            string sql = @"DELETE FROM [INT_REFUNDO_3_RECORD] WHERE ";
            sql += $"[INT_REFUNDO_3_RECORDID] = {intRefundo3RecordID}";
            this.ExecuteNonQuery(sql);
        }
    }
}
