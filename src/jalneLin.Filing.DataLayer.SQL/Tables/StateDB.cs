/*
 * Maps STATE rows to State models, keyed by the single integer STATEID. SQL is built as text and
 * run through the inherited GetData, GetCount and ExecuteNonQuery. Get and GetPage map fetched
 * rows with ToModel, Add writes all twenty-three columns in one INSERT, and updates go one field
 * per statement. The model's StateAbbreviation lives in the column named STATE, which shares its
 * name with the table.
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
	public class StateDB : BaseSQLTable
	{
		/* Constants */
		public const string TABLE_NAME = "STATE";
	
	
		/* Methods */
		private State ToModel(DataRow row)
		{
			State model = new State();
			// The seven date columns and the integer and float columns pass through DbValue before
			// conversion; the string columns do not. A conversion failure is written to the
			// console, and the model is returned with the fields read so far.
			try
			{
                model.StateID = System.Convert.ToInt32(DbValue(row["STATEID"]));
                model.StateTax = System.Convert.ToString(row["STATE_TAX"]);
                // The abbreviation is read from the STATE column, not from STATENAME, which feeds
                // StateName below.
                model.StateAbbreviation = System.Convert.ToString(row["STATE"]);
                model.StateName = System.Convert.ToString(row["STATENAME"]);
                model.StateStatus = System.Convert.ToString(row["STATE_STATUS"]);
                model.ContactPhone = System.Convert.ToString(row["CONTACT_PHONE"]);
                model.ContactName = System.Convert.ToString(row["CONTACT_NAME"]);
                model.ContactEmailAddress = System.Convert.ToString(row["CONTACT_EMAIL_ADDRESS"]);
                model.AtsApprovalDate = System.Convert.ToDateTime(DbValue(row["ATS_APPROVAL_DATE"]));
                model.RegistrationBeginDate = System.Convert.ToDateTime(DbValue(row["REGISTRATION_BEGIN_DATE"]));
                model.RegistrationEndDate = System.Convert.ToDateTime(DbValue(row["REGISTRATION_END_DATE"]));
                model.TestingDeadlineDate = System.Convert.ToDateTime(DbValue(row["TESTING_DEADLINE_DATE"]));
                model.TestingInitialSubmissionDate = System.Convert.ToDateTime(DbValue(row["TESTING_INITIAL_SUBMISSION_DATE"]));
                model.Country = System.Convert.ToString(row["COUNTRY"]);
                model.AddInt = System.Convert.ToString(row["ADDINT"]);
                model.AddDate = System.Convert.ToDateTime(DbValue(row["ADDDTE"]));
                model.UpdateInt = System.Convert.ToString(row["UPDINT"]);
                model.UpdateDate = System.Convert.ToDateTime(DbValue(row["UPDDTE"]));
                model.Comments = System.Convert.ToString(row["COMMENTS"]);
                model.Notes = System.Convert.ToString(row["NOTES"]);
				model.ALLOW_RESUBMIT = System.Convert.ToString(row["ALLOW_RESUBMIT"]);
                model.ReturnTypeID = System.Convert.ToInt32(DbValue(row["RETURN_TYPE_ID"]));
                // SCHEMA_ID is read as a float with ToSingle, and Add writes it back using the
                // invariant culture.
                model.SchemaId = System.Convert.ToSingle(DbValue(row["SCHEMA_ID"]));
			}
			catch (System.Exception ex)
			{
                System.Console.WriteLine(ex.Message);
			}

			return model;
		}
	
		/// <summary>
		/// A deferred iterator: the SELECT runs only when the result is enumerated, once per
		/// enumeration.
		/// </summary>
		public IEnumerable<State> GetPage(int pageSize, int pageNumber)
		{
			string sql = @"SELECT * FROM [STATE]";
			DataTable table = GetData(sql);

			foreach (DataRow row in table.Rows)
			{
				yield return ToModel(row);
			}
		}
		
		public long GetSize()
		{
			return GetCount(TABLE_NAME);
		}
		
		public IEnumerable<State> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.State filter)
		{
			return GetPage(0, 0);
		}
	
		public State Get(int stateID)
		{
			string sql = @"SELECT * FROM [STATE] WHERE ";
				   sql += $"[STATEID] = {stateID}";
			
			DataTable table = this.GetData(sql);

			// An unknown ID returns null, and only the first matching row is mapped.
			if (table.Rows.Count == 0)
			{
				return null;
			}

			DataRow row = table.Rows[0];
			return ToModel(row);
		}

		public State Add(State State)
		{
			StringBuilder value = new StringBuilder("INSERT INTO [STATE] (");
			// Column names are appended in the same order as the twenty-three values below, so the
			// two lists must change together.
			value.Append("{STATEID}");
			value.Append("{STATE_TAX}");
            value.Append("{STATE}");
            value.Append("{STATENAME}");
            value.Append("{STATE_STATUS}");
            value.Append("{CONTACT_PHONE}");
            value.Append("{CONTACT_NAME}");
            value.Append("{CONTACT_EMAIL_ADDRESS}");
            value.Append("{ATS_APPROVAL_DATE}");
            value.Append("{REGISTRATION_BEGIN_DATE}");
            value.Append("{REGISTRATION_END_DATE}");
            value.Append("{TESTING_DEADLINE_DATE}");
            value.Append("{TESTING_INITIAL_SUBMISSION_DATE}");
            value.Append("{COUNTRY}");
            value.Append("{ADDINT}");
            value.Append("{ADDDTE}");
            value.Append("{UPDINT}");
            value.Append("{UPDDTE}");
            value.Append("{COMMENTS}");
            value.Append("{NOTES}");
			value.Append("{ALLOW_RESUBMIT}");
            value.Append("{RETURN_TYPE_ID}");
            value.Append("{SCHEMA_ID}");			
            // Replacing "}{" with "], [" before the lone braces turns {STATEID}{STATE_TAX} into
            // [STATEID], [STATE_TAX].
            value.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
			value.Append(") VALUES (");
			value.Append($"'{State.StateID.ToString()}', ");
			value.Append($"'{State.StateTax?.Replace("'", "''")}', ");
			value.Append($"'{State.StateAbbreviation?.Replace("'", "''")}', ");
			value.Append($"'{State.StateName?.Replace("'", "''")}', ");
			value.Append($"'{State.StateStatus?.Replace("'", "''")}', ");
			value.Append($"'{State.ContactPhone?.Replace("'", "''")}', ");
			value.Append($"'{State.ContactName?.Replace("'", "''")}', ");
			value.Append($"'{State.ContactEmailAddress?.Replace("'", "''")}', ");
			// All seven dates use yyyy-MM-ddTHH:mm:ss, so any fraction of a second is lost on
			// insert.
			value.Append($"'{State.AtsApprovalDate:yyyy-MM-ddTHH:mm:ss}', ");
			value.Append($"'{State.RegistrationBeginDate:yyyy-MM-ddTHH:mm:ss}', ");
			value.Append($"'{State.RegistrationEndDate:yyyy-MM-ddTHH:mm:ss}', ");
			value.Append($"'{State.TestingDeadlineDate:yyyy-MM-ddTHH:mm:ss}', ");
			value.Append($"'{State.TestingInitialSubmissionDate:yyyy-MM-ddTHH:mm:ss}', ");
			value.Append($"'{State.Country?.Replace("'", "''")}', ");
			value.Append($"'{State.AddInt?.Replace("'", "''")}', ");
			value.Append($"'{State.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
			value.Append($"'{State.UpdateInt?.Replace("'", "''")}', ");
			value.Append($"'{State.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
			value.Append($"'{State.Comments?.Replace("'", "''")}', ");
			value.Append($"'{State.Notes?.Replace("'", "''")}', ");
			value.Append($"'{State.ALLOW_RESUBMIT?.Replace("'", "''")}', ");
			value.Append($"'{State.ReturnTypeID.ToString()}', ");
			// The invariant culture keeps a dot as the decimal separator, so 1.5 is written '1.5'
			// whatever the current culture.
			value.Append($"'{State.SchemaId.ToString(CultureInfo.InvariantCulture)}', ");
			// Removes the trailing ", " left after the last value.
			value.Length -= 2;
			value.Append(")");
			string sql = value.ToString();

			this.ExecuteNonQuery(sql);
            return null;
		}
		
		/// <summary>
		/// Inserts each item with the single-item Add, in list order, and returns list.Count.
		/// </summary>
		public int Add(List<State> list)
		{
			foreach (var item in list)
			{
				Add(item);
			}
		
			return list.Count;
		}
	
		public void UpdateField(int stateID, string fieldName, string value)
		{
			// The column name is bracketed with any ] doubled, and the value is always a quoted
			// string with apostrophes doubled, so a date column gets whatever text the caller
			// passes.
			string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
				   sql += $"[STATEID] = {stateID}";
			
			this.ExecuteNonQuery(sql);
		}

		public void UpdateField(int stateID, ChangeRequest change)
		{
			this.UpdateField(stateID, change.FieldName, change.Data);
		}

		/// <summary>
		/// Issues one UPDATE per name listed in FieldUpdates, with each value taken from
		/// update.Item.GetValue for that name.
		/// </summary>
		public void Update(int stateID, BatchUpdateModel<State> update)
		{
			foreach (string key in update.FieldUpdates)
			{ 
				this.UpdateField(stateID, key, update.Item.GetValue(key)); 
			}
		}

		/// <summary>
		/// Removes rows whose STATEID matches; an unmatched ID sends a statement that deletes
		/// nothing.
		/// </summary>
		public void Delete(int stateID)
		{
			string sql = @"DELETE FROM [STATE] WHERE ";
			       sql += $"[STATEID] = {stateID}";
			
			this.ExecuteNonQuery(sql);
		}
	}
}
