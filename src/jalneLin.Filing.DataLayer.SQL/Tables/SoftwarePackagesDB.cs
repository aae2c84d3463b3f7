/*
 * Maps SOFTWARE_PACKAGES rows, which carry a package's prices, credits and fee amounts, to
 * SoftwarePackages models. Rows are addressed by SOFTWARE_PACKAGESID together with
 * ServiceBureauId, and Get, UpdateField, Update and Delete take both keys in that order. SQL is
 * composed as text and run through the inherited GetData, GetCount and ExecuteNonQuery. Reads map
 * each row with ToModel, Add writes all thirty columns in one INSERT, and float columns are
 * formatted with the invariant culture when inserted.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
	public class SoftwarePackagesDB : BaseSQLTable
	{
		/* Constants */
		public const string TABLE_NAME = "SOFTWARE_PACKAGES";
	
	
		/* Methods */
		private SoftwarePackages ToModel(DataRow row)
		{
			SoftwarePackages model = new SoftwarePackages();
			// Float columns are read with Convert.ToSingle, and the two counts, PACKAGE_CREDITS
			// and AUDIT_PROTECTION_FEE_SPLIT_ERO_PERCENT, with ToInt32, all after DbValue. If any
			// conversion throws, the message is written to the console and the fields after it
			// keep the model's defaults.
			try
			{
                model.SoftwarePackagesID = System.Convert.ToInt32(DbValue(row["SOFTWARE_PACKAGESID"]));
                // The ServiceBureauId column is spelled in mixed case, unlike the rest. The same
                // spelling is used in the INSERT list and in every WHERE clause.
                model.ServiceBureauID = System.Convert.ToInt32(DbValue(row["ServiceBureauId"]));
                model.PackageCode = System.Convert.ToString(row["PACKAGE_CODE"]);
                model.PackageDesc = System.Convert.ToString(row["PACKAGE_DESC"]);
                model.MoreDetail = System.Convert.ToString(row["MORE_DETAIL"]);
                model.Active = System.Convert.ToString(row["ACTIVE"]);
                model.PayPerReturn = System.Convert.ToString(row["PAY_PER_RETURN"]);
                // PACKAGE_PRICE and the other fee columns are single-precision floats here, so a
                // value such as 0.1 is held only approximately.
                model.PackagePrice = System.Convert.ToSingle(DbValue(row["PACKAGE_PRICE"]));
                model.EfileCreditPrice = System.Convert.ToSingle(DbValue(row["EFILE_CREDIT_PRICE"]));
                model.EfileCreditAddon = System.Convert.ToSingle(DbValue(row["EFILE_CREDIT_ADDON"]));
                model.PackageCredits = System.Convert.ToInt32(DbValue(row["PACKAGE_CREDITS"]));
                model.TechFee = System.Convert.ToSingle(DbValue(row["TECH_FEE"]));
                model.TranFee = System.Convert.ToSingle(DbValue(row["TRAN_FEE"]));
                model.ServiceBureauFee = System.Convert.ToSingle(DbValue(row["SERVICE_BUREAU_FEE"]));
                model.SoftwareFee = System.Convert.ToSingle(DbValue(row["SOFTWARE_FEE"]));
                model.TransmitterFee = System.Convert.ToSingle(DbValue(row["TRANSMITTER_FEE"]));
                model.DocumentPrepFee = System.Convert.ToSingle(DbValue(row["DOCUMENT_PREP_FEE"]));
                model.AuditProtectionFee = System.Convert.ToSingle(DbValue(row["AUDIT_PROTECTION_FEE"]));
                model.AuditProtectionFeeAddon = System.Convert.ToSingle(DbValue(row["AUDIT_PROTECTION_FEE_ADDON"]));
                model.AuditProtectionFeeSplit = System.Convert.ToString(row["AUDIT_PROTECTION_FEE_SPLIT"]);
                model.AuditProtectionFeeSplitType = System.Convert.ToString(row["AUDIT_PROTECTION_FEE_SPLIT_TYPE"]);
                model.AuditProtectionFeeSplitEroPercent = System.Convert.ToInt32(DbValue(row["AUDIT_PROTECTION_FEE_SPLIT_ERO_PERCENT"]));
                model.AuditProtectionFeeSplitEroFixedAmount = System.Convert.ToSingle(DbValue(row["AUDIT_PROTECTION_FEE_SPLIT_ERO_FIXED_AMOUNT"]));
                model.TransmitterPortionOfAuditProtectionFee = System.Convert.ToSingle(DbValue(row["TRANSMITTER_PORTION_OF_AUDIT_PROTECTION_FEE"]));
                model.AddInt = System.Convert.ToString(row["ADDINT"]);
                model.AddDate = System.Convert.ToDateTime(DbValue(row["ADDDTE"]));
                model.UpdateInt = System.Convert.ToString(row["UPDINT"]);
                model.UpdateDate = System.Convert.ToDateTime(DbValue(row["UPDDTE"]));
                model.Comments = System.Convert.ToString(row["COMMENTS"]);
                model.Notes = System.Convert.ToString(row["NOTES"]);
			}
			catch (System.Exception ex)
			{
                System.Console.WriteLine(ex.Message);
			}

			return model;
		}
	
		/// <summary>
		/// Runs lazily: nothing is queried until the sequence is enumerated, and each new
		/// enumeration queries again.
		/// </summary>
		public IEnumerable<SoftwarePackages> GetPage(int pageSize, int pageNumber)
		{
			string sql = @"SELECT * FROM [SOFTWARE_PACKAGES]";
			DataTable table = GetData(sql);

			foreach (DataRow row in table.Rows)
			{
				yield return ToModel(row);
			}
		}
		
		/// <summary>
		/// Returns the inherited GetCount result for TABLE_NAME as a long.
		/// </summary>
		public long GetSize()
		{
			return GetCount(TABLE_NAME);
		}
		
		public IEnumerable<SoftwarePackages> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.SoftwarePackages filter)
		{
			return GetPage(0, 0);
		}
	
		/// <summary>
		/// Both keys must match. No match yields null, and only the first of several matches is
		/// mapped.
		/// </summary>
		public SoftwarePackages Get(int softwarePackagesID, int serviceBureauID)
		{
			string sql = @"SELECT * FROM [SOFTWARE_PACKAGES] WHERE ";
				   sql += $"[SOFTWARE_PACKAGESID] = {softwarePackagesID} AND [ServiceBureauId] = {serviceBureauID}";
			
			DataTable table = this.GetData(sql);

			if (table.Rows.Count == 0)
			{
				return null;
			}

			DataRow row = table.Rows[0];
			return ToModel(row);
		}

		public SoftwarePackages Add(SoftwarePackages Softwarepackages)
		{
			StringBuilder value = new StringBuilder("INSERT INTO [SOFTWARE_PACKAGES] (");
			
			
			
			/* Populate Values */
            value.Append("{SOFTWARE_PACKAGESID}");
            // Thirty braced names, matched one to one with the thirty values appended below.
            // Inserting a column means adding both entries at the same position.
            value.Append("{ServiceBureauId}");
            value.Append("{PACKAGE_CODE}");
            value.Append("{PACKAGE_DESC}");
            value.Append("{MORE_DETAIL}");
            value.Append("{ACTIVE}");
            value.Append("{PAY_PER_RETURN}");
            value.Append("{PACKAGE_PRICE}");
            value.Append("{EFILE_CREDIT_PRICE}");
            value.Append("{EFILE_CREDIT_ADDON}");
            value.Append("{PACKAGE_CREDITS}");
            value.Append("{TECH_FEE}");
            value.Append("{TRAN_FEE}");
            value.Append("{SERVICE_BUREAU_FEE}");
            value.Append("{SOFTWARE_FEE}");
            value.Append("{TRANSMITTER_FEE}");
            value.Append("{DOCUMENT_PREP_FEE}");
            value.Append("{AUDIT_PROTECTION_FEE}");
            value.Append("{AUDIT_PROTECTION_FEE_ADDON}");
            value.Append("{AUDIT_PROTECTION_FEE_SPLIT}");
            value.Append("{AUDIT_PROTECTION_FEE_SPLIT_TYPE}");
            value.Append("{AUDIT_PROTECTION_FEE_SPLIT_ERO_PERCENT}");
            value.Append("{AUDIT_PROTECTION_FEE_SPLIT_ERO_FIXED_AMOUNT}");
            value.Append("{TRANSMITTER_PORTION_OF_AUDIT_PROTECTION_FEE}");
            value.Append("{ADDINT}");
            value.Append("{ADDDTE}");
            value.Append("{UPDINT}");
            value.Append("{UPDDTE}");
            value.Append("{COMMENTS}");
            value.Append("{NOTES}");
            // Order matters: "}{" is replaced first, giving {A], [B}, and then the lone braces
            // become brackets, giving [A], [B].
            value.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
			value.Append(") VALUES (");
			
			value.Append($"'{Softwarepackages.SoftwarePackagesID.ToString()}', ");
			value.Append($"'{Softwarepackages.ServiceBureauID.ToString()}', ");
			// Strings are quoted with inner apostrophes doubled, and a null property produces
			// empty quotes.
			value.Append($"'{Softwarepackages.PackageCode?.Replace("'", "''")}', ");
			value.Append($"'{Softwarepackages.PackageDesc?.Replace("'", "''")}', ");
			value.Append($"'{Softwarepackages.MoreDetail?.Replace("'", "''")}', ");
			value.Append($"'{Softwarepackages.Active?.Replace("'", "''")}', ");
			value.Append($"'{Softwarepackages.PayPerReturn?.Replace("'", "''")}', ");
			// InvariantCulture fixes the decimal point, so a price of 12.5 is written '12.5' even
			// when the current culture uses a comma as the decimal separator.
			value.Append($"'{Softwarepackages.PackagePrice.ToString(CultureInfo.InvariantCulture)}', ");
			value.Append($"'{Softwarepackages.EfileCreditPrice.ToString(CultureInfo.InvariantCulture)}', ");
			value.Append($"'{Softwarepackages.EfileCreditAddon.ToString(CultureInfo.InvariantCulture)}', ");
			// The integer counts use plain ToString and are quoted like every other value.
			value.Append($"'{Softwarepackages.PackageCredits.ToString()}', ");
			value.Append($"'{Softwarepackages.TechFee.ToString(CultureInfo.InvariantCulture)}', ");
			value.Append($"'{Softwarepackages.TranFee.ToString(CultureInfo.InvariantCulture)}', ");
			value.Append($"'{Softwarepackages.ServiceBureauFee.ToString(CultureInfo.InvariantCulture)}', ");
			value.Append($"'{Softwarepackages.SoftwareFee.ToString(CultureInfo.InvariantCulture)}', ");
			value.Append($"'{Softwarepackages.TransmitterFee.ToString(CultureInfo.InvariantCulture)}', ");
			value.Append($"'{Softwarepackages.DocumentPrepFee.ToString(CultureInfo.InvariantCulture)}', ");
			value.Append($"'{Softwarepackages.AuditProtectionFee.ToString(CultureInfo.InvariantCulture)}', ");
			value.Append($"'{Softwarepackages.AuditProtectionFeeAddon.ToString(CultureInfo.InvariantCulture)}', ");
			value.Append($"'{Softwarepackages.AuditProtectionFeeSplit?.Replace("'", "''")}', ");
			value.Append($"'{Softwarepackages.AuditProtectionFeeSplitType?.Replace("'", "''")}', ");
			// The ERO percent is an integer and is written without culture formatting, while the
			// fixed amount beside it is a float and uses the invariant culture.
			value.Append($"'{Softwarepackages.AuditProtectionFeeSplitEroPercent.ToString()}', ");
			value.Append($"'{Softwarepackages.AuditProtectionFeeSplitEroFixedAmount.ToString(CultureInfo.InvariantCulture)}', ");
			value.Append($"'{Softwarepackages.TransmitterPortionOfAuditProtectionFee.ToString(CultureInfo.InvariantCulture)}', ");
			value.Append($"'{Softwarepackages.AddInt?.Replace("'", "''")}', ");
			// Dates go out as yyyy-MM-ddTHH:mm:ss, dropping fractional seconds and any time zone.
			value.Append($"'{Softwarepackages.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
			value.Append($"'{Softwarepackages.UpdateInt?.Replace("'", "''")}', ");
			value.Append($"'{Softwarepackages.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
			value.Append($"'{Softwarepackages.Comments?.Replace("'", "''")}', ");
			value.Append($"'{Softwarepackages.Notes?.Replace("'", "''")}', ");
			// Cuts the ", " after the NOTES value so the closing parenthesis follows it directly.
			value.Length -= 2;
			value.Append(")");
			string sql = value.ToString();

			this.ExecuteNonQuery(sql);
            return null;
		}
		
		/// <summary>
		/// Inserts each item in turn with the single-item Add and returns list.Count; an empty list
		/// sends nothing.
		/// </summary>
		public int Add(List<SoftwarePackages> list)
		{
			foreach (var item in list)
			{
				Add(item);
			}
		
			return list.Count;
		}
	
		public void UpdateField(int softwarePackagesID, int serviceBureauID, string fieldName, string value)
		{
			// The column name is bracketed with any ] doubled; for example, A]B becomes [A]]B].
			// The value is always a quoted string, so numeric columns receive text such as '12.5'.
			string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
				   sql += $"[SOFTWARE_PACKAGESID] = {softwarePackagesID} AND [ServiceBureauId] = {serviceBureauID}";
			
			this.ExecuteNonQuery(sql);
		}

		/// <summary>
		/// Forwards the ChangeRequest's FieldName and Data to the string overload.
		/// </summary>
		public void UpdateField(int softwarePackagesID, int serviceBureauID, ChangeRequest change)
		{
			this.UpdateField(softwarePackagesID, serviceBureauID, change.FieldName, change.Data);
		}

		/// <summary>
		/// Sends one UPDATE per FieldUpdates name, reading each value through update.Item.GetValue.
		/// Two changed fee fields mean two statements for the same key pair.
		/// </summary>
		public void Update(int softwarePackagesID, int serviceBureauID, BatchUpdateModel<SoftwarePackages> update)
		{
			foreach (string key in update.FieldUpdates)
			{ 
				this.UpdateField(softwarePackagesID, serviceBureauID, key, update.Item.GetValue(key)); 
			}
		}

		/// <summary>
		/// Deletes only rows that match both the package ID and the ServiceBureauId value.
		/// </summary>
		public void Delete(int softwarePackagesID, int serviceBureauID)
		{
			string sql = @"DELETE FROM [SOFTWARE_PACKAGES] WHERE ";
			       sql += $"[SOFTWARE_PACKAGESID] = {softwarePackagesID} AND [ServiceBureauId] = {serviceBureauID}";
			
			this.ExecuteNonQuery(sql);
		}
	}
}
