/*
 * Maps rows of the VENDORS table to Vendors objects and back, building each SQL statement as text
 * and handing it to GetData, GetCount or ExecuteNonQuery from the BaseSQLTable base class. Reads
 * go through ToModel: GetPage, Search and Get fetch rows and convert each one. Add, UpdateField,
 * Update and Delete write values straight into INSERT, UPDATE or DELETE text keyed on VENDORSID.
 * The class keeps no state of its own between calls, so the calls need no particular order.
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
    public class VendorsDB : BaseSQLTable
    {
        /// <summary>
        /// Only GetSize and UpdateField use this constant; the SELECT, INSERT and DELETE text below
        /// spells the name out, so renaming the table means changing both.
        /// </summary>
        public const string TABLE_NAME = "VENDORS";

        #region Instance Methods

        #region To Model

        /// <summary>
        /// Copies one row into a new Vendors by column name. String columns go through
        /// Convert.ToString, which turns DBNull into an empty string, while the ID and both date
        /// columns pass through DbValue first. An exception, such as a missing column, stops the
        /// copying at that column and its message goes to the console. The object is still
        /// returned, with the fields filled so far and defaults for the rest.
        /// </summary>
        private Vendors ToModel(DataRow row)
        {

            Vendors Vendors = new Vendors();
            try
            {

                Vendors.VendorsID =  Convert.ToInt32(DbValue(row["VENDORSID"]));

                Vendors.VendorCode = Convert.ToString(row["VENDOR_CODE"]);

                Vendors.VendorName = Convert.ToString(row["VENDOR_NAME"]);

                Vendors.ContactFirstName = Convert.ToString(row["CONTACT_FIRST_NAME"]);

                Vendors.ContactLastName = Convert.ToString(row["CONTACT_LAST_NAME"]);

                Vendors.Address1 = Convert.ToString(row["ADDRESS_1"]);

                Vendors.Address2 = Convert.ToString(row["ADDRESS_2"]);

                Vendors.City = Convert.ToString(row["CITY"]);

                Vendors.State = Convert.ToString(row["STATE"]);

                Vendors.ZipCode = Convert.ToString(row["ZIP"]);

                Vendors.PhoneNumber = Convert.ToString(row["PHONE"]);

                Vendors.EmailAddress = Convert.ToString(row["EMAIL_ADDRESS"]);

                Vendors.Active = Convert.ToString(row["ACTIVE"]);

                Vendors.AddInt = Convert.ToString(row["ADDINT"]);

                Vendors.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));

                Vendors.UpdateInt = Convert.ToString(row["UPDINT"]);

                Vendors.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));

                Vendors.Comments = Convert.ToString(row["COMMENTS"]);

                Vendors.Notes = Convert.ToString(row["NOTES"]);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return Vendors;

        }
        #endregion

        #region Get Methods

        /// <summary>
        /// Get all Vendors; page size and page number are not applied.
        /// </summary>
        /// <param name="pageSize">Max number of items per page.</param>
        /// <param name="pageNumber">Page number.</param>
        /// <returns>Vendors Page.</returns>
        public IEnumerable<Vendors> GetPage(int pageSize, int pageNumber)
        {
            string query = "SELECT * FROM [VENDORS]";

            // GetPage is an iterator, so this query runs only when the result is first enumerated,
            // not when GetPage is called, and each new enumeration runs it again.
            var dataTable = GetData(query);

            foreach (DataRow dataRow in dataTable.Rows)
            {

                yield return ToModel(dataRow);

            }

        }

        /// <summary>
        ///  Get count of Vendors
        /// </summary>
        /// <returns> Number of rows in Vendors.</returns>
        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }






        /// <summary>
        /// Search for Vendors; the filter is not applied and all Vendors are returned.
        /// </summary>
        /// <param name="filter">Vendors Filter.</param>
        /// <returns>List of Vendors.</returns>
        public IEnumerable<Vendors> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Vendors filter)
        {

            // The result is the same deferred GetPage sequence.
            return GetPage(0, 0);
        }



        /// <summary>
        /// Get Vendors specified by Vendors ID.
        /// </summary>
        /// <param name="vendorsID">Vendors ID.</param>
        /// <returns>Vendors with specified Vendors ID.</returns>
        public Vendors Get(int vendorsID)
        {
            string query = "SELECT * FROM [VENDORS] WHERE ";

            // For vendorsID 42 the text becomes SELECT * FROM [VENDORS] WHERE [VENDORSID] = 42,
            // with the int written as a bare number.
            query += $"[VENDORSID] = {vendorsID}";

            var dataTable = GetData(query);
            // No matching row gives null; if several rows match, only the first is converted.
            if (dataTable.Rows.Count == 0) return null;
                DataRow dataRow = dataTable.Rows[0];

            return ToModel(dataRow);
        }
        #endregion

        #region Add Methods

        /// <summary>
        /// Add a Vendors.
        /// </summary>
        /// <param name="Vendors">Vendors.</param>
        /// <returns>null.</returns>
        public Vendors Add(Vendors Vendors)
        {

            StringBuilder builder = new StringBuilder("INSERT INTO [VENDORS] (");

            // These 19 names must stay in the same order as the 19 values appended below, because
            // the INSERT pairs columns and values by position.
            builder.Append("{VENDORSID}");
            builder.Append("{VENDOR_CODE}");
            builder.Append("{VENDOR_NAME}");
            builder.Append("{CONTACT_FIRST_NAME}");
            builder.Append("{CONTACT_LAST_NAME}");
            builder.Append("{ADDRESS_1}");
            builder.Append("{ADDRESS_2}");
            builder.Append("{CITY}");
            builder.Append("{STATE}");
            builder.Append("{ZIP}");
            builder.Append("{PHONE}");
            builder.Append("{EMAIL_ADDRESS}");
            builder.Append("{ACTIVE}");
            builder.Append("{ADDINT}");
            builder.Append("{ADDDTE}");
            builder.Append("{UPDINT}");
            builder.Append("{UPDDTE}");
            builder.Append("{COMMENTS}");
            builder.Append("{NOTES}");
            // '}{' is replaced first so each joint becomes a separator before the outer braces
            // turn into brackets: {VENDORSID}{VENDOR_CODE} becomes [VENDORSID], [VENDOR_CODE].
            builder.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

			builder.Append(") VALUES (");
            // Every value, the integer ID included, is written as a quoted literal. Inner single
            // quotes are doubled, so O'Brien becomes 'O''Brien'. A null string gives '' because ?.
            // yields null, which interpolates as nothing.
            builder.Append($"'{Vendors.VendorsID.ToString()}', ");
            builder.Append($"'{Vendors.VendorCode?.Replace("'", "''")}', ");
            builder.Append($"'{Vendors.VendorName?.Replace("'", "''")}', ");
            builder.Append($"'{Vendors.ContactFirstName?.Replace("'", "''")}', ");
            builder.Append($"'{Vendors.ContactLastName?.Replace("'", "''")}', ");
            builder.Append($"'{Vendors.Address1?.Replace("'", "''")}', ");
            builder.Append($"'{Vendors.Address2?.Replace("'", "''")}', ");
            builder.Append($"'{Vendors.City?.Replace("'", "''")}', ");
            builder.Append($"'{Vendors.State?.Replace("'", "''")}', ");
            builder.Append($"'{Vendors.ZipCode?.Replace("'", "''")}', ");
            builder.Append($"'{Vendors.PhoneNumber?.Replace("'", "''")}', ");
            builder.Append($"'{Vendors.EmailAddress?.Replace("'", "''")}', ");
            builder.Append($"'{Vendors.Active?.Replace("'", "''")}', ");
            builder.Append($"'{Vendors.AddInt?.Replace("'", "''")}', ");
            // Dates use a fixed pattern ending at seconds, so any fraction of a second is not
            // sent.
            builder.Append($"'{Vendors.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            builder.Append($"'{Vendors.UpdateInt?.Replace("'", "''")}', ");
            builder.Append($"'{Vendors.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            builder.Append($"'{Vendors.Comments?.Replace("'", "''")}', ");
            builder.Append($"'{Vendors.Notes?.Replace("'", "''")}', ");
            // Drops the ', ' left after the last value so the closing parenthesis follows it
            // directly.
            builder.Length -= 2;
            builder.Append(")");

            string insertQuery = builder.ToString();

            ExecuteNonQuery(insertQuery);

			return null;

        }

        /// <summary>
        /// Add list of Vendors.
        /// </summary>
        /// <param name="list">The list of Vendors.</param>
        /// <returns>Number of Vendors in the list.</returns>
        public int Add(List<Vendors> list)
        {
            // Each item is a separate INSERT. If one throws, the loop stops and earlier rows stay
            // inserted. The return is the list size, not a count confirmed by the database.
            foreach (var Vendors in list) Add(Vendors);
            return list.Count;
        }


        #endregion

        #region Update Methods

        /// <summary>
        /// Update single field in Vendors.
        /// </summary>
        /// <param name="vendorsID">VENDORSID.</param>
        /// <param name="fieldName">Name of fieldName in db.</param>
        /// <param name="value">the new string value of the field.</param>
        public void UpdateField(int vendorsID, string fieldName, string value)
        {
            // The column name is bracket-quoted with any ] doubled, and the value is always a
            // quoted string literal. UpdateField(7, "CITY", "X") runs UPDATE [VENDORS] SET [CITY]
            // = 'X' WHERE [VENDORSID] = 7, and a null value writes ''.
            string updateQuery = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";

            updateQuery += $"[VENDORSID] = {vendorsID}";

            ExecuteNonQuery(updateQuery);
        }


        /// <summary>
        /// Update single field in Vendors.
        /// </summary>
        /// <param name="vendorsID">VENDORSID.</param>
        /// <param name="change">an update field.</param>
        public void UpdateField(int vendorsID, ChangeRequest change)
        {
            UpdateField(vendorsID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Update batch of changes to Vendors.
        /// </summary>
        /// <param name="vendorsID">VENDORSID.</param>
        /// <param name="update">the changes to update.</param>
        public void Update(int vendorsID, BatchUpdateModel<Vendors> update)
        {
            foreach (var fieldUpdate in update.FieldUpdates)
            {
                // Each name in FieldUpdates is used both as the SET column and as the key passed
                // to GetValue on update.Item, and each name issues its own UPDATE statement.
                UpdateField(vendorsID,  fieldUpdate, update.Item.GetValue(fieldUpdate));
            }
        }
        #endregion

        #region Delete Methods
        /// <summary>
        /// Delete a Vendors by Vendors ID.
        /// </summary>
        /// <param name="vendorsID">VENDORSID.</param>
        public void Delete(int vendorsID)
        {
            string delete = "DELETE FROM [VENDORS] WHERE ";

            // Removes every row whose VENDORSID equals the ID; with no match the table is left
            // unchanged.
            delete += $"[VENDORSID] = {vendorsID}";

            ExecuteNonQuery(delete);
        }
        #endregion
        #endregion
    }
}
