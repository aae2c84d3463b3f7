/*
 * Maps rows of the Office table to and from Office models by building SQL text and passing it to
 * the base class helpers GetData, ExecuteNonQuery and GetCount. Reads go through ToModel, which
 * copies each column into a new Office. Writes build INSERT, UPDATE and DELETE statements in which
 * text values are wrapped in single quotes, with any embedded quotes doubled. Get, UpdateField and
 * Delete all address a row by the pair OfficeId and UserDefOfficeId and build the same WHERE
 * clause from it. Update and the list form of Add repeat the single-item calls, issuing one
 * statement per field or per record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Globalization;
using OfficeFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Office;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;



namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class OfficeDB : BaseSQLTable
    {
        /// <summary>
        /// Table name passed to GetCount and used in UpdateField. The other statements spell
        /// [Office] out literally, so renaming the table means changing both this constant and
        /// those strings.
        /// </summary>
        public const string TABLE_NAME = "Office";


        /// <summary>
        /// Copies one result row into a new Office, reading each column by name. Numeric, boolean
        /// and date columns pass through DbValue before conversion. Text columns go straight to
        /// Convert.ToString, which yields an empty string for DBNull.
        /// </summary>
        private Office ToModel(DataRow row)
        {
            Office ret = new Office();
            // If a column is missing or a value does not convert, the exception message goes to
            // the console and the model is still returned. Every property after the failing one
            // keeps its default, so one bad column silently blanks the rest.
            try
            {
                ret.OfficeID = Convert.ToInt32(DbValue(row["OfficeId"]));
                ret.UserDefOfficeID = Convert.ToString(row["UserDefOfficeId"]);
                ret.EFIN = Convert.ToString(row["EFIN"]);
                ret.OfficeName = Convert.ToString(row["OfficeName"]);
                ret.Address1 = Convert.ToString(row["Address1"]);
                ret.Address2 = Convert.ToString(row["Address2"]);
                ret.City = Convert.ToString(row["City"]);
                ret.State = Convert.ToString(row["State"]);
                ret.ServiceBureauID = Convert.ToInt32(DbValue(row["ServiceBureauId"]));
                ret.ZipCode = Convert.ToString(row["ZIP"]);
                ret.EmailAddress = Convert.ToString(row["EMail"]);
                ret.PhoneNumber = Convert.ToString(row["Phone"]);
                ret.Fax = Convert.ToString(row["Fax"]);
                ret.ContactFirstName = Convert.ToString(row["ContactFName"]);
                ret.ContactLastNames = Convert.ToString(row["ContactLNames"]);
                ret.BankName = Convert.ToString(row["BankName"]);
                ret.RTN = Convert.ToString(row["RTN"]);
                ret.AccountNumber = Convert.ToString(row["AccountNumber"]);
                ret.SavingsOrChecking = Convert.ToBoolean(DbValue(row["SavingsOrChecking"]));
                ret.TradingPID = Convert.ToInt32(DbValue(row["TradingPId"]));
                ret.TradingPStatus = Convert.ToInt32(DbValue(row["TradingPStatus"]));
                ret.OfficeType = Convert.ToString(row["OfficeType"]);
                ret.EIN = Convert.ToInt32(DbValue(row["EIN"]));
                ret.SSNIfNoEIN = Convert.ToInt32(DbValue(row["SsnIfNoEIN"]));
                ret.StateEIN = Convert.ToInt32(DbValue(row["StateEIN"]));
                ret.IsActive = Convert.ToBoolean(DbValue(row["IsActive"]));
                ret.UpdatedSessionID = Convert.ToInt32(DbValue(row["UpdatedSessionId"]));   
                ret.PhoneNumber2 = Convert.ToString(row["Phone2"]);
                ret.ParentOfficeId = Convert.ToInt32(DbValue(row["Parent_OfficeId"]));
                ret.SalesPerson = Convert.ToString(row["SalesPerson"]);
                ret.Status = Convert.ToString(row["Status"]);
                ret.StartYear = Convert.ToInt32(DbValue(row["StartYear"]));
                ret.CreatedDate = Convert.ToDateTime(DbValue(row["CreatedDate"]));
                ret.CreatedBy = Convert.ToInt32(DbValue(row["CreatedBy"]));
                ret.UpdatedDate = Convert.ToDateTime(DbValue(row["UpdatedDate"]));
                ret.UpdatedBy = Convert.ToInt32(DbValue(row["UpdatedBy"]));
                ret.DeletedDate = Convert.ToDateTime(DbValue(row["DeletedDate"]));
                ret.DeletedBy = Convert.ToInt32(DbValue(row["DeletedBy"]));
                ret.IsDeleted = Convert.ToBoolean(DbValue(row["IsDeleted"]));
                ret.TaxYear = Convert.ToInt32(DbValue(row["TaxYear"]));
                ret.ImportId = Convert.ToInt32(DbValue(row["ImportId"]));
                ret.ImportDate = Convert.ToDateTime(DbValue(row["ImportDate"]));
                ret.TrackingNumber = Convert.ToString(row["TrackingNumber"]);
                // Money columns are read as single-precision floats.
                ret.SoftwareFee = Convert.ToSingle(DbValue(row["SOFTWARE_FEE"]));
                ret.AtlasData = Convert.ToString(row["AtlasData"]);
                ret.RCBData = Convert.ToString(row["RCBData"]);
                ret.RefundoData = Convert.ToString(row["REFUNDODATA"]);
                ret.SoftwarePurchasePrice = Convert.ToSingle(DbValue(row["SOFTWARE_PURCHASE_PRICE"]));
                ret.SoftwarePackage = Convert.ToString(row["SOFTWARE_PACKAGE"]);
                // The logo is kept as the raw column object, with no conversion. Add writes it
                // back only when it is a byte array.
                ret.OfficeLogo = row["OFFICE_LOGO"];
                ret.PreviousSoftware = Convert.ToString(row["PREVIOUS_SOFTWARE"]);
                ret.PreviousSoftwareBackupFilename = Convert.ToString(row["PREVIOUS_SOFTWARE_BACKUP_FILENAME"]);
                ret.ConversionBackupDate = Convert.ToDateTime(DbValue(row["CONVERSION_BACKUP_DATE"]));
                ret.ConversionUploadDate = Convert.ToDateTime(DbValue(row["CONVERSION_UPLOAD_DATE"]));
                ret.SignatureCredit = Convert.ToInt32(DbValue(row["SignCredit"]));
                ret.CanChangeSb = Convert.ToString(row["Can_Change_SB"]);
                ret.PathwardData = Convert.ToString(row["PathwardData"]);
                ret.EfileReturnCredits = Convert.ToInt32(DbValue(row["EFILE_RETURN_CREDITS"]));
                ret.PayPerReturnSoftwarePackage = Convert.ToString(row["PAY_PER_RETURN_SOFTWARE_PACKAGE"]);
                ret.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                ret.UpdateInt = Convert.ToString(row["UPDINT"]);
                ret.AddInt = Convert.ToString(row["ADDINT"]);
                ret.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                ret.Notes = Convert.ToString(row["NOTES"]);
                ret.Comments = Convert.ToString(row["COMMENTS"]);
                ret.SoftwarePackageFees = Convert.ToString(row["SOFTWARE_PACKAGE_FEES"]);
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// Reads the whole table into a DataTable and yields one model per row. Because this is an
        /// iterator, the query runs when enumeration starts rather than when GetPage is called, and
        /// it runs again on each new enumeration.
        /// </summary>
        public IEnumerable<Office> GetPage(int pageSize, int pageNumber)
        {
            string dbCommand = "SELECT * FROM [Office]";
            DataTable dt = GetData(dbCommand);
            foreach (DataRow row in dt.Rows)
                yield return ToModel(row);
        }

        /// <summary>
        /// The row count comes from the base class GetCount for TABLE_NAME.
        /// </summary>
        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        /// <summary>
        /// Returns the GetPage sequence, so this result is also evaluated lazily.
        /// </summary>
        public IEnumerable<Office> Search(OfficeFilter filter)
        {
            return GetPage(0, 0);
        }

        /// <summary>
        /// Looks up one office by both key columns. The integer is inlined as is. The text key has
        /// its single quotes doubled, so Joe's becomes 'Joe''s' inside the literal. A null key
        /// becomes '' and matches only an empty UserDefOfficeId.
        /// </summary>
        public Office Get(int officeID, string userDefOfficeID)
        {
            string ret = "SELECT * FROM [Office] WHERE ";
                ret += $"[OfficeId] = {officeID} AND [UserDefOfficeId] = '{userDefOfficeID?.Replace("'", "''")}'";
            DataTable dt = GetData(ret);
            // No match yields null. When several rows match, only the first is mapped.
            if (dt.Rows.Count == 0)
                return null;
            DataRow row = dt.Rows[0];
            return ToModel(row);
        }

        /// <summary>
        /// Builds and runs one INSERT covering every column that ToModel reads, listing the column
        /// names first and then the values in the same order. If a value is moved without its
        /// column, every later value shifts into the wrong column.
        /// </summary>
        public Office Add(Office Office)
        {
            StringBuilder sb = new StringBuilder("INSERT INTO [Office] (");
            // Each column name is appended wrapped in braces; the braces are converted to
            // bracketed identifiers after the list is complete.
            sb.Append("{OfficeId}");
            sb.Append("{UserDefOfficeId}");
            sb.Append("{EFIN}");
            sb.Append("{OfficeName}");
            sb.Append("{Address1}");
            sb.Append("{Address2}");
            sb.Append("{City}");
            sb.Append("{State}");
            sb.Append("{ServiceBureauId}");
            sb.Append("{ZIP}");
            sb.Append("{EMail}");
            sb.Append("{Phone}");
            sb.Append("{Fax}");
            sb.Append("{ContactFName}");
            sb.Append("{ContactLNames}");
            sb.Append("{BankName}");
            sb.Append("{RTN}");
            sb.Append("{AccountNumber}");
            sb.Append("{SavingsOrChecking}");
            sb.Append("{TradingPId}");
            sb.Append("{TradingPStatus}");
            sb.Append("{OfficeType}");
            sb.Append("{EIN}");
            sb.Append("{SsnIfNoEIN}");
            sb.Append("{StateEIN}");
            sb.Append("{IsActive}");
            sb.Append("{UpdatedSessionId}");
            sb.Append("{Phone2}");
            sb.Append("{Parent_OfficeId}");
            sb.Append("{SalesPerson}");
            sb.Append("{Status}");
            sb.Append("{StartYear}");
            sb.Append("{CreatedDate}");
            sb.Append("{CreatedBy}");
            sb.Append("{UpdatedDate}");
            sb.Append("{UpdatedBy}");
            sb.Append("{DeletedDate}");
            sb.Append("{DeletedBy}");
            sb.Append("{IsDeleted}");
            sb.Append("{TaxYear}");
            sb.Append("{ImportId}");
            sb.Append("{ImportDate}");
            sb.Append("{TrackingNumber}");
            sb.Append("{SOFTWARE_FEE}");
            sb.Append("{AtlasData}");
            sb.Append("{RCBData}");
            sb.Append("{REFUNDODATA}");
            sb.Append("{SOFTWARE_PURCHASE_PRICE}");
            sb.Append("{SOFTWARE_PACKAGE}");
            sb.Append("{OFFICE_LOGO}");
            sb.Append("{PREVIOUS_SOFTWARE}");
            sb.Append("{PREVIOUS_SOFTWARE_BACKUP_FILENAME}");
            sb.Append("{CONVERSION_BACKUP_DATE}");
            sb.Append("{CONVERSION_UPLOAD_DATE}");
            sb.Append("{SignCredit}");
            sb.Append("{Can_Change_SB}");
            sb.Append("{PathwardData}");
            sb.Append("{EFILE_RETURN_CREDITS}");
            sb.Append("{PAY_PER_RETURN_SOFTWARE_PACKAGE}");
            sb.Append("{UPDDTE}");
            sb.Append("{UPDINT}");
            sb.Append("{ADDINT}");
            sb.Append("{ADDDTE}");
            sb.Append("{NOTES}");
            sb.Append("{COMMENTS}");
            sb.Append("{SOFTWARE_PACKAGE_FEES}");
            // "}{" must be replaced first so that each boundary becomes a separator:
            // {OfficeId}{UserDefOfficeId} turns into [OfficeId], [UserDefOfficeId]. At this point
            // only the column list contains braces, so the opening text is untouched. Values
            // appended later are not rewritten.
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sb.Append(") VALUES (");
            // Every value, numbers included, is written as a quoted literal followed by a comma
            // and a space. A null string property interpolates as nothing, so it is stored as an
            // empty string rather than NULL.
            sb.Append($"'{Office.OfficeID.ToString()}', ");
            sb.Append($"'{Office.UserDefOfficeID?.Replace("'", "''")}', ");
            sb.Append($"'{Office.EFIN?.Replace("'", "''")}', ");
            sb.Append($"'{Office.OfficeName?.Replace("'", "''")}', ");
            sb.Append($"'{Office.Address1?.Replace("'", "''")}', ");
            sb.Append($"'{Office.Address2?.Replace("'", "''")}', ");
            sb.Append($"'{Office.City?.Replace("'", "''")}', ");
            sb.Append($"'{Office.State?.Replace("'", "''")}', ");
            sb.Append($"'{Office.ServiceBureauID.ToString()}', ");
            sb.Append($"'{Office.ZipCode?.Replace("'", "''")}', ");
            sb.Append($"'{Office.EmailAddress?.Replace("'", "''")}', ");
            sb.Append($"'{Office.PhoneNumber?.Replace("'", "''")}', ");
            sb.Append($"'{Office.Fax?.Replace("'", "''")}', ");
            sb.Append($"'{Office.ContactFirstName?.Replace("'", "''")}', ");
            sb.Append($"'{Office.ContactLastNames?.Replace("'", "''")}', ");
            sb.Append($"'{Office.BankName?.Replace("'", "''")}', ");
            sb.Append($"'{Office.RTN?.Replace("'", "''")}', ");
            sb.Append($"'{Office.AccountNumber?.Replace("'", "''")}', ");
            // Booleans are written as the text True or False.
            sb.Append($"'{Office.SavingsOrChecking.ToString()}', ");
            sb.Append($"'{Office.TradingPID.ToString()}', ");
            sb.Append($"'{Office.TradingPStatus.ToString()}', ");
            sb.Append($"'{Office.OfficeType?.Replace("'", "''")}', ");
            sb.Append($"'{Office.EIN.ToString()}', ");
            sb.Append($"'{Office.SSNIfNoEIN.ToString()}', ");
            sb.Append($"'{Office.StateEIN.ToString()}', ");
            sb.Append($"'{Office.IsActive.ToString()}', ");
            sb.Append($"'{Office.UpdatedSessionID.ToString()}', ");
            sb.Append($"'{Office.PhoneNumber2?.Replace("'", "''")}', ");
            sb.Append($"'{Office.ParentOfficeId.ToString()}', ");
            sb.Append($"'{Office.SalesPerson?.Replace("'", "''")}', ");
            sb.Append($"'{Office.Status?.Replace("'", "''")}', ");
            sb.Append($"'{Office.StartYear.ToString()}', ");
            // Dates use a fixed ISO-style pattern that does not depend on the current culture.
            // Fractions of a second are dropped, so 14:07:09.250 is stored as 14:07:09.
            sb.Append($"'{Office.CreatedDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Office.CreatedBy.ToString()}', ");
            sb.Append($"'{Office.UpdatedDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Office.UpdatedBy.ToString()}', ");
            sb.Append($"'{Office.DeletedDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Office.DeletedBy.ToString()}', ");
            sb.Append($"'{Office.IsDeleted.ToString()}', ");
            sb.Append($"'{Office.TaxYear.ToString()}', ");
            sb.Append($"'{Office.ImportId.ToString()}', ");
            
            sb.Append($"'{Office.ImportDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Office.TrackingNumber?.Replace("'", "''")}', ");
            // Floats use the invariant culture, so the decimal separator is always a dot: 12.5,
            // never 12,5.
            sb.Append($"'{Office.SoftwareFee.ToString(CultureInfo.InvariantCulture)}', ");
            sb.Append($"'{Office.AtlasData?.Replace("'", "''")}', ");
            sb.Append($"'{Office.RCBData?.Replace("'", "''")}', ");
            sb.Append($"'{Office.RefundoData?.Replace("'", "''")}', ");
            sb.Append($"'{Office.SoftwarePurchasePrice.ToString(CultureInfo.InvariantCulture)}', ");
            sb.Append($"'{Office.SoftwarePackage?.Replace("'", "''")}', ");
            // The logo is written unquoted as a hexadecimal binary literal, so bytes 0x1F and 0xA0
            // become 0x1FA0. A logo that is null or not a byte array is treated as an empty array
            // and written as a bare 0x.
            sb.Append($"0x{Convert.ToHexString(Office.OfficeLogo as byte[] ?? [])}, ");
            sb.Append($"'{Office.PreviousSoftware?.Replace("'", "''")}', ");
            sb.Append($"'{Office.PreviousSoftwareBackupFilename?.Replace("'", "''")}', ");
            sb.Append($"'{Office.ConversionBackupDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Office.ConversionUploadDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Office.SignatureCredit.ToString()}', ");
            sb.Append($"'{Office.CanChangeSb?.Replace("'", "''")}', ");
            sb.Append($"'{Office.PathwardData?.Replace("'", "''")}', ");
            sb.Append($"'{Office.EfileReturnCredits.ToString()}', ");

            sb.Append($"'{Office.PayPerReturnSoftwarePackage?.Replace("'", "''")}', ");
            sb.Append($"'{Office.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Office.UpdateInt?.Replace("'", "''")}', ");
            sb.Append($"'{Office.AddInt?.Replace("'", "''")}', ");
            sb.Append($"'{Office.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sb.Append($"'{Office.Notes?.Replace("'", "''")}', ");
            sb.Append($"'{Office.Comments?.Replace("'", "''")}', ");
            sb.Append($"'{Office.SoftwarePackageFees?.Replace("'", "''")}', ");
            // Drops the trailing comma and space after the last value before the list is closed.
            sb.Length -= 2;
            sb.Append(")");
            string ret = sb.ToString();
            ExecuteNonQuery(ret);
            return null;
        }

        /// <summary>
        /// Inserts each record with its own INSERT statement, in list order, and returns the number
        /// of items in the list. A null list throws before any insert runs.
        /// </summary>
        public int Add(List<Office> list)
        {
            foreach (Office Office in list)
                Add(Office);
            return list.Count;
        }

        /// <summary>
        /// Sets one column of the office addressed by both keys. The column name is placed in
        /// brackets with any ] doubled. The value is always written as a quoted text literal with
        /// quotes doubled, and a null value is written as ''.
        /// </summary>
        public void UpdateField(int officeID, string userDefOfficeID, string fieldName, string value)
        {
            string ret = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
                ret += $"[OfficeId] = {officeID} AND [UserDefOfficeId] = '{userDefOfficeID?.Replace("'", "''")}'";
            ExecuteNonQuery(ret);
        }

        /// <summary>
        /// Forwards the FieldName and Data of a ChangeRequest to the text overload.
        /// </summary>
        public void UpdateField(int officeID, string userDefOfficeID, ChangeRequest change)
        {
            UpdateField(officeID, userDefOfficeID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Writes each field named in FieldUpdates with its own UPDATE statement, taking the value
        /// from the item via GetValue. Fields are written in the order FieldUpdates lists them, and
        /// an empty list issues no statement.
        /// </summary>
        public void Update(int officeID, string userDefOfficeID, BatchUpdateModel<Office> update)
        {
            foreach (string fieldName in update.FieldUpdates)
                UpdateField(officeID, userDefOfficeID, fieldName, update.Item.GetValue(fieldName));
        }

        /// <summary>
        /// Deletes the rows that match both keys, quoting the text key the same way Get does.
        /// </summary>
        public void Delete(int officeID, string userDefOfficeID)
        {
            string ret = "DELETE FROM [Office] WHERE ";
                ret += $"[OfficeId] = {officeID} AND [UserDefOfficeId] = '{userDefOfficeID?.Replace("'", "''")}'";
            ExecuteNonQuery(ret);
        }
    }
}
