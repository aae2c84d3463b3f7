/*
 * Moves OfficeRCB rows between the database and Officercb models. Reads select whole rows and pass
 * each DataRow through ToModel. Add builds one quoted INSERT, UpdateField and Update change one
 * column per statement, and Delete removes rows. Unlike the refund table, rows here are keyed on
 * OfficeId alone, and Get, UpdateField and Delete filter only on it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class OfficercbDB : BaseSQLTable
    {
        public const string TABLE_NAME = "OfficeRCB";

        #region Functions

        /// <summary>
        /// Converts a DataRow to an appropriate Model.
        /// </summary>
        /// <param name="row">The data row.</param>
        private Officercb ToModel(DataRow row)
        {
            // The model is created before the try, so a conversion failure still returns an object
            // with the properties set up to that point.
            Officercb model = new Officercb();

            try
            {
                // Column names are mixed case and some differ from their properties: Zip feeds
                // ZipCode, DOB feeds DoB, and SBFee feeds ServiceBureauFEE, which this model holds
                // as a string.
                model.OfficeID = Convert.ToInt32(DbValue(row["OfficeId"]));
                model.MasterEFIN = Convert.ToString(row["MasterEFin"]);
                model.OwnerFirstName = Convert.ToString(row["OwnerFirstName"]);
                model.OwnerLastName = Convert.ToString(row["OwnerLastName"]);
                model.Address = Convert.ToString(row["Address"]);
                model.Address2 = Convert.ToString(row["Address2"]);
                model.City = Convert.ToString(row["City"]);
                model.ZipCode = Convert.ToString(row["Zip"]);
                model.State = Convert.ToString(row["State"]);
                model.SSN = Convert.ToString(row["SSN"]);
                model.DoB = Convert.ToString(row["DOB"]);
                model.EFINOwnerFirstName = Convert.ToString(row["EFINOwnerFirstName"]);
                model.EFINOwnerLastName = Convert.ToString(row["EFINOwnerLastName"]);
                model.ServiceBureauFEE = Convert.ToString(row["SBFee"]);
                // SubmittedTime and Status go through DbValue before conversion, while text
                // columns go straight to Convert.ToString, which turns DBNull into an empty
                // string.
                model.SubmittedTime = Convert.ToDateTime(DbValue(row["SubmittedTime"]));
                model.SubmittedXML = Convert.ToString(row["SubmittedXml"]);
                model.AckXml = Convert.ToString(row["AckXml"]);
                model.Status = Convert.ToInt32(DbValue(row["Status"]));
                model.CheckPrintEmail = Convert.ToString(row["CheckPrintEmail"]);
                model.IPAddress = Convert.ToString(row["IPAddress"]);
            }
            catch (Exception ex)
            {
                // A missing column or failed conversion only writes its message to the console,
                // and the partly filled model is still returned.
                Console.WriteLine(ex.Message);
            }

            return model;
        }

        #region Queries



        /// <summary>
        /// An iterator: the SELECT runs when enumeration starts and again on each new enumeration.
        /// </summary>
        public IEnumerable<Officercb> GetPage(int pageSize, int pageNumber)
        {
            String sqlText = "SELECT * FROM [" + TABLE_NAME + "]";

            DataTable table = GetData(sqlText);

            foreach (DataRow row in table.Rows)
            {
                yield return ToModel(row);
            }
        }

        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        /// <summary>
        /// Returns the same lazy sequence as GetPage(0, 0), so it yields every row.
        /// </summary>
        public IEnumerable<Officercb> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Officercb filter)
        {
            return GetPage(0, 0);
        }

        /// <summary>
        /// Matches on OfficeId only. Returns null when no row is found and maps only the first row
        /// otherwise.
        /// </summary>
        public Officercb Get(int officeID)
        {
            String sqlText = "SELECT * FROM [" + TABLE_NAME + "] WHERE ";
            sqlText += "[OfficeId] = " + officeID;

            DataTable table = GetData(sqlText);

            if (table.Rows.Count == 0)
            {
                  return null;
            }

            DataRow row = table.Rows[0];

            return ToModel(row);
        }

        /// <summary>
        /// The column list and VALUES list each have 20 entries, matched by position. The
        /// brace-to-bracket Replace chain and the two-character trim work as in the refund table's
        /// Add.
        /// </summary>
        public Officercb Add(Officercb Officercb)
        {
            StringBuilder sql = new StringBuilder("INSERT INTO [" + TABLE_NAME + "] (");

            sql.Append("{OfficeId}");
            sql.Append("{MasterEFin}");
            sql.Append("{OwnerFirstName}");
            sql.Append("{OwnerLastName}");
            sql.Append("{Address}");
            sql.Append("{Address2}");
            sql.Append("{City}");
            sql.Append("{Zip}");
            sql.Append("{State}");
            sql.Append("{SSN}");
            sql.Append("{DOB}");
            sql.Append("{EFINOwnerFirstName}");
            sql.Append("{EFINOwnerLastName}");
            sql.Append("{SBFee}");
            sql.Append("{SubmittedTime}");
            sql.Append("{SubmittedXml}");
            sql.Append("{AckXml}");
            sql.Append("{Status}");
            sql.Append("{CheckPrintEmail}");
            sql.Append("{IPAddress}");
            sql.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

            sql.Append(") VALUES (");

            sql.Append($"'{Officercb.OfficeID.ToString()}', ");
            sql.Append($"'{Officercb.MasterEFIN?.Replace("'", "''")}', ");
            sql.Append($"'{Officercb.OwnerFirstName?.Replace("'", "''")}', ");
            sql.Append($"'{Officercb.OwnerLastName?.Replace("'", "''")}', ");
            sql.Append($"'{Officercb.Address?.Replace("'", "''")}', ");
            sql.Append($"'{Officercb.Address2?.Replace("'", "''")}', ");
            sql.Append($"'{Officercb.City?.Replace("'", "''")}', ");
            sql.Append($"'{Officercb.ZipCode?.Replace("'", "''")}', ");
            sql.Append($"'{Officercb.State?.Replace("'", "''")}', ");
            sql.Append($"'{Officercb.SSN?.Replace("'", "''")}', ");
            sql.Append($"'{Officercb.DoB?.Replace("'", "''")}', ");
            sql.Append($"'{Officercb.EFINOwnerFirstName?.Replace("'", "''")}', ");
            sql.Append($"'{Officercb.EFINOwnerLastName?.Replace("'", "''")}', ");
            sql.Append($"'{Officercb.ServiceBureauFEE?.Replace("'", "''")}', ");
            // SubmittedTime is written as yyyy-MM-ddTHH:mm:ss, so fractional seconds are not
            // stored.
            sql.Append($"'{Officercb.SubmittedTime:yyyy-MM-ddTHH:mm:ss}', ");
            sql.Append($"'{Officercb.SubmittedXML?.Replace("'", "''")}', ");
            sql.Append($"'{Officercb.AckXml?.Replace("'", "''")}', ");
            sql.Append($"'{Officercb.Status.ToString()}', ");

            sql.Append($"'{Officercb.CheckPrintEmail?.Replace("'", "''")}', ");
            sql.Append($"'{Officercb.IPAddress?.Replace("'", "''")}', ");
            // Cuts the final comma and space before the closing parenthesis.
            sql.Length -= 2;
            sql.Append(")");

            string sqlText = sql.ToString();

            ExecuteNonQuery(sqlText);

            // Returns null in every case; the inserted row can be read back with Get.
            return null;
        }

        /// <summary>
        /// Inserts in list order and returns list.Count. An exception stops the loop with earlier
        /// rows already inserted.
        /// </summary>
        public int Add(List<Officercb> list)
        {
            foreach (Officercb officercb in list)
            {
                Add(officercb);
            }

            return list.Count;
        }

        /// <summary>
        /// Doubles each ] in the column name and each ' in the value, so the value is always sent
        /// as a quoted string literal.
        /// </summary>
        public void UpdateField(int officeID, string fieldName, string value)
        {
            string sqlText = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";

            sqlText += "[OfficeId] = " + officeID;

            ExecuteNonQuery(sqlText);
        }

        public void UpdateField(int officeID, ChangeRequest change)
        {
            UpdateField(officeID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Sends one UPDATE per field name, reading each value through update.Item.GetValue.
        /// </summary>
        public void Update(int officeID, BatchUpdateModel<Officercb> update)
        {
            foreach (string fieldUpdate in update.FieldUpdates)
            {
                UpdateField(officeID, fieldUpdate, update.Item.GetValue(fieldUpdate));
            }
        }

        /// <summary>
        /// Deletes the specified office i.d.
        /// </summary>
        /// <param name="officeID">The office i.d.</param>
        public void Delete(int officeID)
        {
            String sqlText = "DELETE FROM [" + TABLE_NAME + "] WHERE ";

            sqlText += "[OfficeId] = " + officeID;

            ExecuteNonQuery(sqlText);
        }

        #endregion // Queries

        #endregion // Functions
    }
}
