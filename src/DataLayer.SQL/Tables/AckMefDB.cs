/*
 * Maps rows of the ACKMEF table to AckMef models and back, using GetData plus ToModel for reads
 * and inlined SQL text through ExecuteNonQuery for writes. A row is keyed by the ACKMEFID and
 * RETURNID pair, which Get, UpdateField and Delete inline as bare integers. Besides text, integer
 * and date columns, the table carries several amounts. These are read with Convert.ToSingle and
 * written with the invariant culture, so the text sent to the server does not depend on the
 * machine's locale.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Globalization;
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class AckMefDB : BaseSQLTable
    {
        public const string TABLE_NAME = "ACKMEF";

        #region ToModel Function

        /// <summary>
        /// Copies 42 columns one by one in the order listed. A conversion that throws stops the
        /// copy, leaving that property and every later one at the values a new AckMef starts with,
        /// and the partial model is still returned.
        /// </summary>
        private AckMef ToModel(DataRow row)
        {
            AckMef model = new AckMef();

            try
            {
                // The strings are column names and differ from the property names in places, such
                // as RESERVEDIPADDRESSCD for ReservedIPAddressCode and UPDDTE for UpdateDate. A
                // column missing from the result throws here and ends the copy.
                model.AckMefID = Convert.ToInt32(DbValue(row[@"ACKMEFID"]));
                model.ReturnID = Convert.ToInt32(DbValue(row[@"RETURNID"]));
                model.AckType = Convert.ToString(row[@"ACKTYPE"]);
                model.SubmissionID = Convert.ToString(row[@"SUBMISSIONID"]);
                model.EFIN = Convert.ToString(row[@"EFIN"]);
                model.TaxYear = Convert.ToString(row[@"TAXYEAR"]);
                model.GovernmentCode = Convert.ToString(row[@"GOVERNMENTCODE"]);
                model.SubmissionType = Convert.ToString(row[@"SUBMISSIONTYPE"]);
                model.SubmissionCategory = Convert.ToString(row[@"SUBMISSIONCATEGORY"]);
                model.ElectronicPostMark = Convert.ToString(row[@"ELECTRONICPOSTMARK"]);
                model.AcceptanceStatus = Convert.ToString(row[@"ACCEPTANCESTATUS"]);
                model.ContainedAlerts = Convert.ToString(row[@"CONTAINEDALERTS"]);
                model.StatusDate = Convert.ToDateTime(DbValue(row[@"STATUSDATE"]));
                model.IRSSubmissionID = Convert.ToString(row[@"IRSSUBMISSIONID"]);
                model.StateSubmissionCopyCount = Convert.ToInt32(DbValue(row[@"STATESUBMISSIONCOPYCOUNT"]));
                model.TIN = Convert.ToString(row[@"TIN"]);
                model.IRSReceiveDate = Convert.ToDateTime(DbValue(row[@"IRSRECEIVEDATE"]));
                model.FilingTypeDescription = Convert.ToString(row[@"FILINGTYPEDESCRIPTION"]);
                model.TaxPeriodDate = Convert.ToDateTime(DbValue(row[@"TAXPERIODDATE"]));
                model.PaymentIndicator = Convert.ToString(row[@"PAYMENTINDICATOR"]);
                model.CompletedValidation = Convert.ToString(row[@"COMPLETEDVALIDATION"]);
                model.EmbeddedCRC = Convert.ToString(row[@"EMBEDDEDCRC"]);
                model.ComputedCRC = Convert.ToString(row[@"COMPUTEDCRC"]);
                // DbValue turns a NULL amount into null, which Convert.ToSingle turns into 0. So a
                // NULL and a stored zero look the same on the model.
                model.TaxableIncome = Convert.ToSingle(DbValue(row[@"TAXABLEINCOME"]));
                model.TotalTax = Convert.ToSingle(DbValue(row[@"TOTALTAX"]));
                model.NetIncomeLoss = Convert.ToSingle(DbValue(row[@"NETINCOMELOSS"]));
                model.ReservedIPAddressCode = Convert.ToString(row[@"RESERVEDIPADDRESSCD"]);
                model.ExpectedRefund = Convert.ToSingle(DbValue(row[@"EXPECTEDREFUND"]));
                model.BalanceDue = Convert.ToSingle(DbValue(row[@"BALANCEDUE"]));
                model.DateOfBirthValidityCode = Convert.ToString(row[@"DATEOFBIRTHVALIDITYCODE"]);
                model.PINPresentCode = Convert.ToString(row[@"PINPRESENTCD"]);
                model.ITINMismatchCode = Convert.ToString(row[@"ITINMISMATCHCD"]);
                model.SubmissionVersion = Convert.ToString(row[@"SUBMISSIONVERSION"]);
                model.ValidatingSchemaVersion = Convert.ToString(row[@"VALIDATINGSCHEMAVERSION"]);
                model.ExternalReferenceID = Convert.ToString(row[@"EXTERNAL_REFERENCEID"]);
                model.AckXML = Convert.ToString(row[@"ACK_XML"]);
                model.AddInt = Convert.ToString(row[@"ADDINT"]);
                model.AddDate = Convert.ToDateTime(DbValue(row[@"ADDDTE"]));
                model.UpdateInt = Convert.ToString(row[@"UPDINT"]);
                model.UpdateDate = Convert.ToDateTime(DbValue(row[@"UPDDTE"]));
                model.Comments = Convert.ToString(row[@"COMMENTS"]);
                model.Notes = Convert.ToString(row[@"NOTES"]);

            }
            catch (Exception ex)
            {
                // Something has gone wrong, let's not fail the entire app
                // because of bad data
                Console.WriteLine(ex.Message);
            }

            return model;
        }
        #endregion ToModel Function

        public IEnumerable<AckMef> GetPage(int pageSize, int pageNumber)
        {
            // For now, let's grab the whole table
            var sql = $@"SELECT * FROM [{TABLE_NAME}]";

            // Because GetPage is an iterator, the query and the DataTable fill happen only when
            // the caller starts enumerating, and again on each new enumeration.
            var dt = GetData(sql);

            foreach (DataRow row in dt.Rows)
            {
                yield return ToModel(row);
            }
        }

        /// <summary>
        /// GetCount's int is widened to long, and an empty table gives 0.
        /// </summary>
        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        /// <summary>
        /// Search hands back GetPage's lazy sequence, so the query runs when the caller enumerates,
        /// not when Search returns.
        /// </summary>
        public IEnumerable<AckMef> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.AckMef filter)
        {
            // Return all pages for now.
            return GetPage(0, 0);
        }

        public AckMef Get(int ackMefID, int returnID)
        {
            var sql = $@"SELECT * FROM [{TABLE_NAME}] WHERE ";

            // Both keys are ints and go in unquoted. For example, ackMefID 7 and returnID 12 give
            // WHERE [ACKMEFID] = 7 AND [RETURNID] = 12.
            sql += $@"[ACKMEFID] = {ackMefID} AND [RETURNID] = {returnID}";

            var dt = GetData(sql);

            // No matching row yields null rather than an empty model. With more than one match
            // only the first row is used, and the query fixes no order.
            if (dt.Rows.Count == 0)
                return null;

            var row = dt.Rows[0];
            return (ToModel(row));
        }

        public AckMef Add(AckMef Ackmef)
        {
            // Construct the query
            StringBuilder sb = new StringBuilder
                (@"INSERT INTO [ACKMEF] (");

            // Covered INSERT INTO [ACKMEF], what follows are
            // the fields that we want to set
            sb.Append($@"{{ACKMEFID}}");
            sb.Append($@"{{RETURNID}}");
            sb.Append($@"{{ACKTYPE}}");

            sb.Append($@"{{SUBMISSIONID}}");

            sb.Append($@"{{EFIN}}");

            sb.Append($@"{{TAXYEAR}}");

            sb.Append($@"{{GOVERNMENTCODE}}");

            sb.Append($@"{{SUBMISSIONTYPE}}");

            sb.Append($@"{{SUBMISSIONCATEGORY}}");

            sb.Append($@"{{ELECTRONICPOSTMARK}}");

            sb.Append($@"{{ACCEPTANCESTATUS}}");

            sb.Append($@"{{CONTAINEDALERTS}}");

            sb.Append($@"{{STATUSDATE}}");

            sb.Append($@"{{IRSSUBMISSIONID}}");

            sb.Append($@"{{STATESUBMISSIONCOPYCOUNT}}");

            sb.Append($@"{{TIN}}");

            sb.Append($@"{{IRSRECEIVEDATE}}");

            sb.Append($@"{{FILINGTYPEDESCRIPTION}}");

            sb.Append($@"{{TAXPERIODDATE}}");

            sb.Append($@"{{PAYMENTINDICATOR}}");

            sb.Append($@"{{COMPLETEDVALIDATION}}");

            sb.Append($@"{{EMBEDDEDCRC}}");

            sb.Append($@"{{COMPUTEDCRC}}");

            sb.Append($@"{{TAXABLEINCOME}}");

            sb.Append($@"{{TOTALTAX}}");

            sb.Append($@"{{NETINCOMELOSS}}");

            sb.Append($@"{{RESERVEDIPADDRESSCD}}");

            sb.Append($@"{{EXPECTEDREFUND}}");

            sb.Append($@"{{BALANCEDUE}}");

            sb.Append($@"{{DATEOFBIRTHVALIDITYCODE}}");

            sb.Append($@"{{PINPRESENTCD}}");

            sb.Append($@"{{ITINMISMATCHCD}}");

            sb.Append($@"{{SUBMISSIONVERSION}}");

            sb.Append($@"{{VALIDATINGSCHEMAVERSION}}");

            sb.Append($@"{{EXTERNAL_REFERENCEID}}");

            sb.Append($@"{{ACK_XML}}");

            sb.Append($@"{{ADDINT}}");

            sb.Append($@"{{ADDDTE}}");

            sb.Append($@"{{UPDINT}}");

            sb.Append($@"{{UPDDTE}}");

            sb.Append($@"{{COMMENTS}}");

            sb.Append($@"{{NOTES}}");
            // Each name was appended as {NAME}, with doubled braces as escapes. Swapping "}{" for
            // "], [" first and only then the remaining braces turns {ACKMEFID}{RETURNID} into
            // [ACKMEFID], [RETURNID]. Reversing the two steps would join names as "][" with no
            // comma.
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");


            sb.Append(") VALUES (");


            // These 42 values pair by position with the 42 names above, so adding a column means
            // inserting one entry at the same place in both lists and in ToModel. Integers are
            // quoted like text and converted by the server.
            sb.Append($"'{Ackmef.AckMefID.ToString()}', ");
            sb.Append($"'{Ackmef.ReturnID.ToString()}', ");
            sb.Append($"'{Ackmef.AckType?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmef.SubmissionID?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmef.EFIN?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmef.TaxYear?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmef.GovernmentCode?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmef.SubmissionType?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmef.SubmissionCategory?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmef.ElectronicPostMark?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmef.AcceptanceStatus?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmef.ContainedAlerts?.Replace("'", "''")}', ");
            // Dates are written as year-month-day, a literal T, then hours, minutes and seconds.
            // Fractions of a second are dropped.
            sb.Append($"'{Ackmef.StatusDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Ackmef.IRSSubmissionID?.Replace("'", "''")}', ");
            sb.Append($@"'{Ackmef.StateSubmissionCopyCount.ToString()}', ");
            sb.Append($"'{Ackmef.TIN?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmef.IRSReceiveDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Ackmef.FilingTypeDescription?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmef.TaxPeriodDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Ackmef.PaymentIndicator?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmef.CompletedValidation?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmef.EmbeddedCRC?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmef.ComputedCRC?.Replace("'", "''")}', ");
            // The invariant culture keeps a period as the decimal separator, so 1234.5 is written
            // 1234.5 even on a machine whose culture prints 1234,5.
            sb.Append($"'{Ackmef.TaxableIncome.ToString(CultureInfo.InvariantCulture)}', ");
            sb.Append($"'{Ackmef.TotalTax.ToString(CultureInfo.InvariantCulture)}', ");
            sb.Append($"'{Ackmef.NetIncomeLoss.ToString(CultureInfo.InvariantCulture)}', ");
            sb.Append($"'{Ackmef.ReservedIPAddressCode?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmef.ExpectedRefund.ToString(CultureInfo.InvariantCulture)}', ");
            sb.Append($"'{Ackmef.BalanceDue.ToString(CultureInfo.InvariantCulture)}', ");
            sb.Append($"'{Ackmef.DateOfBirthValidityCode?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmef.PINPresentCode?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmef.ITINMismatchCode?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmef.SubmissionVersion?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmef.ValidatingSchemaVersion?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmef.ExternalReferenceID?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmef.AckXML?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmef.AddInt?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmef.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Ackmef.UpdateInt?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmef.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Ackmef.Comments?.Replace("'", "''")}', ");
            sb.Append($"'{Ackmef.Notes?.Replace("'", "''")}', ");
            // Cuts the ", " that follows the last value so the closing parenthesis comes right
            // after it.
            sb.Length -= 2;
            sb.Append(")");
            var sqlStatementA = sb.ToString();
            ExecuteNonQuery(sqlStatementA);

            return null;
        }

        public int Add(List<AckMef> list)
        {
            // Items are inserted one at a time, each on its own connection and not in a shared
            // transaction. An exception from one insert ends the loop with the earlier rows
            // already stored.
            foreach (AckMef item in list)
            {
                Add(item);
            }

            // Returns how many items were passed in, not a row count reported by the database.
            return list.Count;
        }

        public void UpdateField(int ackMefID, int returnID, string fieldName, string value)
        {
            // The field name is bracketed with "]" doubled, so A]B becomes [A]]B]. The value is
            // always written as quoted text, so a null value sets '' rather than NULL, and amounts
            // or dates depend on the server converting the text.
            var sql = $@"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";

            sql += $@"[ACKMEFID] = {ackMefID} AND [RETURNID] = {returnID}";

            ExecuteNonQuery(sql);
        }

        public void UpdateField(int ackMefID, int returnID, ChangeRequest change)
        {
            UpdateField(ackMefID, returnID, change.FieldName, change.Data);
        }

        public void Update(int ackMefID, int returnID, BatchUpdateModel<AckMef> update)
        {
            foreach (var fieldUpdate in update.FieldUpdates)
            {
                // Each field in FieldUpdates becomes its own UPDATE statement on its own
                // connection, using the text update.Item.GetValue returns for that name. If one
                // fails, the fields before it stay changed.
                UpdateField(ackMefID, returnID, fieldUpdate, update.Item.GetValue(fieldUpdate));
            }
        }

        public void Delete(int ackMefID, int returnID)
        {
            var sql = $@"DELETE FROM [ACKMEF] WHERE ";
            sql += $@"[ACKMEFID] = {ackMefID} AND [RETURNID] = {returnID}";

            // The affected-row count from ExecuteNonQuery is dropped, so deleting a key that does
            // not exist looks the same as a successful delete.
            ExecuteNonQuery(sql);
        }
    }
}
