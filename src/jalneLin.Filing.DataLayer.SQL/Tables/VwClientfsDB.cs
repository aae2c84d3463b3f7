/*
 * Maps rows of VW_CLIENTFS to VwClientfs objects and back, building SQL text by hand and passing
 * it to GetData, GetCount or ExecuteNonQuery from BaseSQLTable. A row is identified by four values
 * together: ReturnID, OfficeID, ReturnTypeID and InvoiceID. Get, UpdateField, Update and Delete
 * each repeat the same WHERE clause over those four values. Reads go through ToModel, which maps
 * several columns to differently named properties, and Add writes the properties back to the same
 * columns. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Linq;
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class VwClientfsDB : BaseSQLTable
    {
        /// <summary>
        /// Only GetSize and UpdateField read this constant; GetPage, Get, Add and Delete spell the
        /// name out, so a rename has to touch both.
        /// </summary>
        public const string TABLE_NAME = "VW_CLIENTFS";

        #region Instance Methods

        #region To Model

        /// <summary>
        /// Builds one VwClientfs from a row by column name. ReturnID, OfficeID, ReturnTypeID,
        /// Status and ClientId pass through DbValue and Convert.ToInt32. Every other column,
        /// amounts and counts included, is read as a string with Convert.ToString, which gives an
        /// empty string for DBNull. A missing or unconvertible column stops the copying at that
        /// point and its message goes to the console. The partly filled object is then returned.
        /// </summary>
        private VwClientfs ToModel(DataRow row)
        {

            VwClientfs Vwclientfs = new VwClientfs();
            try
            {

                Vwclientfs.ReturnID =  Convert.ToInt32(DbValue(row["ReturnID"]));

                Vwclientfs.OfficeID =  Convert.ToInt32(DbValue(row["OfficeID"]));

                Vwclientfs.ReturnTypeID =  Convert.ToInt32(DbValue(row["ReturnTypeID"]));

                // InvoiceID is kept as text while the other three key parts are integers, which is
                // why the key clauses below quote only this one.
                Vwclientfs.InvoiceID = Convert.ToString(row["InvoiceID"]);

                Vwclientfs.ReturnStatus = Convert.ToString(row["ReturnStatus"]);

                // Status is converted to an int, unlike ReturnStatus and EFileStatus, which stay
                // text.
                Vwclientfs.Status =  Convert.ToInt32(DbValue(row["Status"]));

                Vwclientfs.EFileStatus = Convert.ToString(row["EFileStatus"]);

                Vwclientfs.ClientID =  Convert.ToInt32(DbValue(row["ClientId"]));

                Vwclientfs.AddressLine1 = Convert.ToString(row["AddressLine1"]);

                Vwclientfs.AdjustedGrossIncomeAmt = Convert.ToString(row["AdjustedGrossIncomeAmt"]);

                Vwclientfs.AmountOwedAmt = Convert.ToString(row["AmountOwedAmt"]);

                Vwclientfs.City = Convert.ToString(row["City"]);

                // Several properties differ in name from their columns, as here and in
                // RefundAmount, TotalExemptionsCount and the phone numbers. UpdateField and Update
                // need the column name, such as IndividualReturnFilingStatusCd, not the property
                // name.
                Vwclientfs.IndividualReturnFilingStatusCode = Convert.ToString(row["IndividualReturnFilingStatusCd"]);

                Vwclientfs.PrimaryFirstName = Convert.ToString(row["PrimaryFirstName"]);

                Vwclientfs.PrimaryLastName = Convert.ToString(row["PrimaryLastName"]);

                Vwclientfs.PrimarySSN = Convert.ToString(row["PrimarySSN"]);

                Vwclientfs.RefundAmount = Convert.ToString(row["RefundAmt"]);

                Vwclientfs.SpouseFirstName = Convert.ToString(row["SpouseFirstName"]);

                Vwclientfs.SpouseLastName = Convert.ToString(row["SpouseLastName"]);

                Vwclientfs.State = Convert.ToString(row["State"]);

                Vwclientfs.TotalExemptionsCount = Convert.ToString(row["TotalExemptionsCnt"]);

                Vwclientfs.TotalIncomeAmount = Convert.ToString(row["TotalIncomeAmt"]);

                Vwclientfs.TotalPaymentsAmount = Convert.ToString(row["TotalPaymentsAmt"]);

                Vwclientfs.TotalTaxAmount = Convert.ToString(row["TotalTaxAmt"]);

                Vwclientfs.WagesSalariesAndTipsAmount = Convert.ToString(row["WagesSalariesAndTipsAmt"]);

                Vwclientfs.ZIPCode = Convert.ToString(row["ZIPCode"]);

                Vwclientfs.FormName = Convert.ToString(row["FormName"]);

                Vwclientfs.DaytimePhoneNumber = Convert.ToString(row["DaytimePhoneNumber"]);

                Vwclientfs.PreparerPersonName = Convert.ToString(row["PreparerPersonName"]);

                Vwclientfs.PreparerFirmName = Convert.ToString(row["PreparerFirmName"]);

                Vwclientfs.ReturnRefundOrBalanceDue = Convert.ToString(row["ReturnRefundOrBalanceDue"]);

                Vwclientfs.RefundAnticipationLoanCode = Convert.ToString(row["RefundAnticipationLoanCd"]);

                Vwclientfs.PrimaryEmailAddress = Convert.ToString(row["PrimaryEmailAddress"]);

                Vwclientfs.PrimaryCellPhoneNumber = Convert.ToString(row["PrimaryCellPhone"]);

                Vwclientfs.PrimaryWorkPhoneNumber = Convert.ToString(row["PrimaryWorkPhone"]);

                Vwclientfs.SpouseWorkPhoneNumber = Convert.ToString(row["SpouseWorkPhone"]);

                Vwclientfs.SpouseCellPhoneNumber = Convert.ToString(row["SpouseCellPhone"]);

                Vwclientfs.PreparerID = Convert.ToString(row["PreparerId"]);

                Vwclientfs.DisbursementCode = Convert.ToString(row["DisbursementCd"]);

                Vwclientfs.PhoneNumber = Convert.ToString(row["PhoneNumber"]);

                Vwclientfs.PartnershipEmailAddress = Convert.ToString(row["PartnershipEmail"]);

                Vwclientfs.PrincipalBusinessActivity = Convert.ToString(row["PrincipalBusinessActivity"]);

                Vwclientfs.PrincipalProductOrService = Convert.ToString(row["PrincipalProductOrService"]);

                Vwclientfs.USReturnPartnershipName = Convert.ToString(row["USReturnPartnershipName"]);

                Vwclientfs.USReturnPartnershipAddress = Convert.ToString(row["USReturnPartnershipAddress"]);

                Vwclientfs.USReturnEmployeeIDNumber = Convert.ToString(row["UsReturnEmployeeIdNumber"]);

                Vwclientfs.PartnershipZipCode = Convert.ToString(row["PartnershipZip"]);

                Vwclientfs.PartnershipCity = Convert.ToString(row["PartnershipCity"]);

                Vwclientfs.PartnershipState = Convert.ToString(row["PartnershipState"]);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return Vwclientfs;

        }
        #endregion

        #region Get Methods

        /// <summary>
        /// Get all VwClientfs; page size and page number are not applied.
        /// </summary>
        /// <param name="pageSize">Max number of items per page.</param>
        /// <param name="pageNumber">Page number.</param>
        /// <returns>VwClientfs Page.</returns>
        public IEnumerable<VwClientfs> GetPage(int pageSize, int pageNumber)
        {
            string query = "SELECT * FROM [VW_CLIENTFS]";

            // As an iterator, GetPage sends this query only when enumeration starts, and again for
            // each new enumeration.
            var dataTable = GetData(query);

            foreach (DataRow dataRow in dataTable.Rows)
            {

                yield return ToModel(dataRow);

            }

        }

        /// <summary>
        ///  Get count of VwClientfs
        /// </summary>
        /// <returns> Number of rows in VwClientfs.</returns>
        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }






        /// <summary>
        /// Search for VwClientfs; the filter is not applied and all VwClientfs are returned.
        /// </summary>
        /// <param name="filter">VwClientfs Filter.</param>
        /// <returns>List of VwClientfs.</returns>
        public IEnumerable<VwClientfs> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.VwClientfs filter)
        {

            // Returns the same deferred sequence GetPage builds, over every row.
            return GetPage(0, 0);
        }



        /// <summary>
        /// Get VwClientfs specified by Return ID, Office ID, Return Type ID, Invoice ID.
        /// </summary>
        /// <param name="returnID">Return ID.</param>
        /// <param name="officeID">Office ID.</param>
        /// <param name="returnTypeID">Return Type ID.</param>
        /// <param name="invoiceID">Invoice ID.</param>
        /// <returns>VwClientfs with specified Return ID, Office ID, Return Type ID, Invoice ID.</returns>
        public VwClientfs Get(int returnID, int officeID, int returnTypeID, string invoiceID)
        {
            string query = "SELECT * FROM [VW_CLIENTFS] WHERE ";

            // The three integer parts are written as bare numbers and InvoiceID as a quoted
            // literal with single quotes doubled. Get(10, 3, 2, "A'1") adds [ReturnID] = 10 AND
            // [OfficeID] = 3 AND [ReturnTypeID] = 2 AND [InvoiceID] = 'A''1'. A null invoiceID
            // becomes '', which matches only rows whose InvoiceID is an empty string.
            query += $"[ReturnID] = {returnID} AND [OfficeID] = {officeID} AND [ReturnTypeID] = {returnTypeID} AND [InvoiceID] = '{invoiceID?.Replace("'", "''")}'";

            var dataTable = GetData(query);
            // Null when no row has all four values; otherwise only the first matching row is
            // converted.
            if (dataTable.Rows.Count == 0) return null;
                DataRow dataRow = dataTable.Rows[0];

            return ToModel(dataRow);
        }
        #endregion

        #region Add Methods

        /// <summary>
        /// Add a VwClientfs.
        /// </summary>
        /// <param name="Vwclientfs">VwClientfs.</param>
        /// <returns>null.</returns>
        public VwClientfs Add(VwClientfs Vwclientfs)
        {

            StringBuilder builder = new StringBuilder("INSERT INTO [VW_CLIENTFS] (");

            // These 49 names must stay in the same order as the 49 values appended below, because
            // the INSERT pairs them by position. Adding a column means adding a line in both
            // lists.
            builder.Append("{ReturnID}");
            builder.Append("{OfficeID}");
            builder.Append("{ReturnTypeID}");
            builder.Append("{InvoiceID}");
            builder.Append("{ReturnStatus}");
            builder.Append("{Status}");
            builder.Append("{EFileStatus}");
            builder.Append("{ClientId}");
            builder.Append("{AddressLine1}");
            builder.Append("{AdjustedGrossIncomeAmt}");
            builder.Append("{AmountOwedAmt}");
            builder.Append("{City}");
            builder.Append("{IndividualReturnFilingStatusCd}");
            builder.Append("{PrimaryFirstName}");
            builder.Append("{PrimaryLastName}");
            builder.Append("{PrimarySSN}");
            builder.Append("{RefundAmt}");
            builder.Append("{SpouseFirstName}");
            builder.Append("{SpouseLastName}");
            builder.Append("{State}");
            builder.Append("{TotalExemptionsCnt}");
            builder.Append("{TotalIncomeAmt}");
            builder.Append("{TotalPaymentsAmt}");
            builder.Append("{TotalTaxAmt}");
            builder.Append("{WagesSalariesAndTipsAmt}");
            builder.Append("{ZIPCode}");
            builder.Append("{FormName}");
            builder.Append("{DaytimePhoneNumber}");
            builder.Append("{PreparerPersonName}");
            builder.Append("{PreparerFirmName}");
            builder.Append("{ReturnRefundOrBalanceDue}");
            builder.Append("{RefundAnticipationLoanCd}");
            builder.Append("{PrimaryEmailAddress}");
            builder.Append("{PrimaryCellPhone}");
            builder.Append("{PrimaryWorkPhone}");
            builder.Append("{SpouseWorkPhone}");
            builder.Append("{SpouseCellPhone}");
            builder.Append("{PreparerId}");
            builder.Append("{DisbursementCd}");
            builder.Append("{PhoneNumber}");
            builder.Append("{PartnershipEmail}");
            builder.Append("{PrincipalBusinessActivity}");
            builder.Append("{PrincipalProductOrService}");
            builder.Append("{USReturnPartnershipName}");
            builder.Append("{USReturnPartnershipAddress}");
            builder.Append("{UsReturnEmployeeIdNumber}");
            builder.Append("{PartnershipZip}");
            builder.Append("{PartnershipCity}");
            builder.Append("{PartnershipState}");
            // Replacing '}{' first turns each joint into '], [' before the remaining outer braces
            // become brackets, giving [ReturnID], [OfficeID] and so on up to [PartnershipState].
            builder.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

			builder.Append(") VALUES (");
            // Integer properties are quoted like the text ones, so ReturnID 10 is sent as '10',
            // and converting it to the column's type is left to the database.
            builder.Append($"'{Vwclientfs.ReturnID.ToString()}', ");
            builder.Append($"'{Vwclientfs.OfficeID.ToString()}', ");
            builder.Append($"'{Vwclientfs.ReturnTypeID.ToString()}', ");
            // Text values have single quotes doubled. A null property yields '' because ?. returns
            // null and null interpolates as empty text, so nulls arrive as empty strings rather
            // than NULL.
            builder.Append($"'{Vwclientfs.InvoiceID?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.ReturnStatus?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.Status.ToString()}', ");
            builder.Append($"'{Vwclientfs.EFileStatus?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.ClientID.ToString()}', ");
            builder.Append($"'{Vwclientfs.AddressLine1?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.AdjustedGrossIncomeAmt?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.AmountOwedAmt?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.City?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.IndividualReturnFilingStatusCode?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.PrimaryFirstName?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.PrimaryLastName?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.PrimarySSN?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.RefundAmount?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.SpouseFirstName?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.SpouseLastName?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.State?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.TotalExemptionsCount?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.TotalIncomeAmount?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.TotalPaymentsAmount?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.TotalTaxAmount?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.WagesSalariesAndTipsAmount?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.ZIPCode?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.FormName?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.DaytimePhoneNumber?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.PreparerPersonName?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.PreparerFirmName?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.ReturnRefundOrBalanceDue?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.RefundAnticipationLoanCode?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.PrimaryEmailAddress?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.PrimaryCellPhoneNumber?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.PrimaryWorkPhoneNumber?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.SpouseWorkPhoneNumber?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.SpouseCellPhoneNumber?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.PreparerID?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.DisbursementCode?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.PhoneNumber?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.PartnershipEmailAddress?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.PrincipalBusinessActivity?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.PrincipalProductOrService?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.USReturnPartnershipName?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.USReturnPartnershipAddress?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.USReturnEmployeeIDNumber?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.PartnershipZipCode?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.PartnershipCity?.Replace("'", "''")}', ");
            builder.Append($"'{Vwclientfs.PartnershipState?.Replace("'", "''")}', ");
            // Trims the ', ' after the last value so the closing parenthesis follows it directly.
            builder.Length -= 2;
            builder.Append(")");

            string insertQuery = builder.ToString();

            ExecuteNonQuery(insertQuery);

			return null;

        }

        /// <summary>
        /// Add list of VwClientfs.
        /// </summary>
        /// <param name="list">The list of VwClientfs.</param>
        /// <returns>Number of VwClientfs in the list.</returns>
        public int Add(List<VwClientfs> list)
        {
            // Sends one INSERT per item in list order. A throw stops the loop and leaves earlier
            // inserts in place, and the return is list.Count whatever the database did.
            foreach (var Vwclientfs in list) Add(Vwclientfs);
            return list.Count;
        }


        #endregion

        #region Update Methods

        /// <summary>
        /// Update single field in VwClientfs.
        /// </summary>
        /// <param name="returnID">ReturnID.</param>
        /// <param name="officeID">OfficeID.</param>
        /// <param name="returnTypeID">ReturnTypeID.</param>
        /// <param name="invoiceID">InvoiceID.</param>
        /// <param name="fieldName">Name of fieldName in db.</param>
        /// <param name="value">the new string value of the field.</param>
        public void UpdateField(int returnID,int officeID,int returnTypeID,string invoiceID, string fieldName, string value)
        {
            // fieldName is bracket-quoted with any ] doubled and must be a column name such as
            // RefundAmt, not the property name RefundAmount. value is always written as a quoted
            // string, or '' when null.
            string updateQuery = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";

            // Uses the same four-part key as Get, so every row matching all four values is
            // updated; if none match, nothing changes.
            updateQuery += $"[ReturnID] = {returnID} AND [OfficeID] = {officeID} AND [ReturnTypeID] = {returnTypeID} AND [InvoiceID] = '{invoiceID?.Replace("'", "''")}'";

            ExecuteNonQuery(updateQuery);
        }


        /// <summary>
        /// Update single field in VwClientfs.
        /// </summary>
        /// <param name="returnID">ReturnID.</param>
        /// <param name="officeID">OfficeID.</param>
        /// <param name="returnTypeID">ReturnTypeID.</param>
        /// <param name="invoiceID">InvoiceID.</param>
        /// <param name="change">an update field.</param>
        public void UpdateField(int returnID,int officeID,int returnTypeID,string invoiceID, ChangeRequest change)
        {
            // Forwards FieldName and Data unchanged; a null change throws before any SQL is built.
            UpdateField(returnID,officeID,returnTypeID,invoiceID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Update batch of changes to VwClientfs.
        /// </summary>
        /// <param name="returnID">ReturnID.</param>
        /// <param name="officeID">OfficeID.</param>
        /// <param name="returnTypeID">ReturnTypeID.</param>
        /// <param name="invoiceID">InvoiceID.</param>
        /// <param name="update">the changes to update.</param>
        public void Update(int returnID,int officeID,int returnTypeID,string invoiceID, BatchUpdateModel<VwClientfs> update)
        {
            // Each entry in FieldUpdates becomes its own UPDATE with the same key, so three field
            // names mean three statements run one after another. Each entry serves both as the SET
            // column and as the key given to GetValue on update.Item.
            foreach (var fieldUpdate in update.FieldUpdates)
            {
                UpdateField(returnID,officeID,returnTypeID,invoiceID,  fieldUpdate, update.Item.GetValue(fieldUpdate));
            }
        }
        #endregion

        #region Delete Methods
        /// <summary>
        /// Delete a VwClientfs by Return ID, Office ID, Return Type ID, Invoice ID.
        /// </summary>
        /// <param name="returnID">ReturnID.</param>
        /// <param name="officeID">OfficeID.</param>
        /// <param name="returnTypeID">ReturnTypeID.</param>
        /// <param name="invoiceID">InvoiceID.</param>
        public void Delete(int returnID,int officeID,int returnTypeID,string invoiceID)
        {
            string delete = "DELETE FROM [VW_CLIENTFS] WHERE ";

            // Deletes every row matching all four key values, quoting InvoiceID as Get does; a
            // null invoiceID targets rows whose InvoiceID is ''.
            delete += $"[ReturnID] = {returnID} AND [OfficeID] = {officeID} AND [ReturnTypeID] = {returnTypeID} AND [InvoiceID] = '{invoiceID?.Replace("'", "''")}'";

            ExecuteNonQuery(delete);
        }
        #endregion
        #endregion
    }
}
