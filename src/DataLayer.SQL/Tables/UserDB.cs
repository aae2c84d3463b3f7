/*
 * Maps rows of the [User] table to and from User models through the inherited GetData,
 * ExecuteNonQuery and GetCount helpers. Reads load a DataTable and pass each DataRow through
 * ToModel. Writes build INSERT, UPDATE or DELETE text by concatenation, doubling single quotes in
 * string values. Get, UpdateField and Delete address a row by the UserId and LoginId pair, and the
 * list Add and batch Update loop over the single-row methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class UserDB : BaseSQLTable 
    { 
		/// <summary>
		/// Used only by GetSize and UpdateField; the other statements spell [User] out, so a rename
		/// must change both.
		/// </summary>
		public const string TABLE_NAME = "User";

       	/// <summary>
       	/// Reads each column by name, so a result set missing one raises ArgumentException, which
       	/// the catch below absorbs. Numeric, boolean and date columns pass through DbValue before
       	/// conversion; string columns go straight to Convert.ToString, which turns DBNull into an
       	/// empty string.
       	/// </summary>
       	private User ToModel(DataRow row)
        {
			User model = new User();
			// On any exception the message goes to the console and the partly filled model is
			// still returned. For example, a failed SSN conversion leaves UserID through LastName
			// set and every later field at its default.
			try
			{
				model.UserID = Convert.ToInt32(DbValue(row["UserId"]));
				model.LoginId = Convert.ToString(row["LoginId"]);
				model.Password = Convert.ToString(row["Password"]);
				model.FirstName = Convert.ToString(row["FirstName"]);
				model.LastName = Convert.ToString(row["LastName"]);
				model.SSN = Convert.ToInt32(DbValue(row["SSN"]));
				model.EmailAddress = Convert.ToString(row["Email"]);
				model.PhoneNumber = Convert.ToString(row["Phone"]);
				model.PTIN = Convert.ToString(row["PTIN"]);
				model.EROPIN = Convert.ToString(row["EROPIN"]);
				model.SelfEmployed = Convert.ToBoolean(DbValue(row["SelfEmployed"]));
				model.DefaultOfficeId = Convert.ToInt32(DbValue(row["DefaultOfficeId"]));
				model.IsServiceBureauUser = Convert.ToBoolean(DbValue(row["IsSvbUser"]));
				model.IsActive = Convert.ToBoolean(DbValue(row["IsActive"]));
				model.IsPredefined = Convert.ToBoolean(DbValue(row["IsPredefined"]));
				model.UpdatedSessionID = Convert.ToInt32(DbValue(row["UpdatedSessionId"]));
				model.PreferedLanguage = Convert.ToString(row["PreferedLanguage"]);
				model.SecurityQuestion = Convert.ToString(row["SecurityQuestion"]);
				model.SecurityAnswer = Convert.ToString(row["SecurityAnswer"]);
				model.ServiceBureauID = Convert.ToInt32(DbValue(row["ServiceBureauId"]));
				model.TimeStamp = Convert.ToDateTime(DbValue(row["TimeStamp"]));
				model.EULA = Convert.ToString(row["EULA"]);
				model.InvalidLogins = Convert.ToInt32(DbValue(row["InvalidLogins"]));
				model.InterviewStartupMode = Convert.ToBoolean(DbValue(row["InterviewStartupMode"]));
				model.NavID = Convert.ToString(row["NAVID"]);
				model.SecurityLevel = Convert.ToInt32(DbValue(row["SECURITY_LEVEL"]));
				model.SecurityGroup = Convert.ToString(row["SECURITY_GROUP"]);
				model.LastLogin = Convert.ToDateTime(DbValue(row["LASTLOGIN"]));
				model.BrowserInfo = Convert.ToString(row["BROWSER_INFO"]);
				model.IPAddress = Convert.ToString(row["IP_ADDRESS"]);
				model.PrimaryOfficeLogin = Convert.ToInt32(DbValue(row["PRIMARY_OFFICE_LOGIN"]));
				model.ClientPortalLoginAllowed = Convert.ToInt32(DbValue(row["CLIENT_PORTAL_LOGIN_ALLOWED"]));
				model.ClientPortalLastLogin = Convert.ToDateTime(DbValue(row["CLIENT_PORTAL_LAST_LOGIN"]));
				model.PasswordResetCount = Convert.ToInt32(DbValue(row["PASSWORD_RESET_COUNT"]));
				model.AddInt = Convert.ToString(row["ADDINT"]);
				model.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
				model.UpdateInt = Convert.ToString(row["UPDINT"]);
				model.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
				model.Notes = Convert.ToString(row["NOTES"]);
				model.Comments = Convert.ToString(row["COMMENTS"]);
				model.AllowedIP = Convert.ToString(row["AllowedIP"]);
				model.PermIgnoreButton = Convert.ToInt32(DbValue(row["PERM_IGNORE_BUTTON"]));
				model.PreparerType = Convert.ToString(row["PREPARER_TYPE"]);
				// TWO_FACTOR_ENABLED and LOCKOUT_ENABLED are read as text, not booleans.
				model.TwoFactorEnabled = Convert.ToString(row["TWO_FACTOR_ENABLED"]);
				model.TwoFactorCommunicationMethod = Convert.ToString(row["TWO_FACTOR_COMMUNICATION_METHOD"]);
				model.LockoutEnabled = Convert.ToString(row["LOCKOUT_ENABLED"]);
				model.AccessFailedCount = Convert.ToInt32(DbValue(row["ACCESS_FAILED_COUNT"]));
				model.LockoutEndDate = Convert.ToDateTime(DbValue(row["LOCKOUT_END_DATE"]));
				model.LastSuccessfulTwoFactorLogin = Convert.ToDateTime(DbValue(row["LAST_SUCCESSFUL_TWO_FACTOR_LOGIN"]));
			} catch (System.Exception e)
            {
				System.Console.WriteLine(e.Message);
			}
			
			return model;
        }


		
        /// <summary>
        /// As an iterator, the SELECT runs only when enumeration starts and runs again on each new
        /// enumeration. The whole result is loaded into a DataTable before the first User is
        /// yielded.
        /// </summary>
        public IEnumerable<User> GetPage(int pageSize, int pageNumber)
        {
			string SQL = "SELECT * FROM [User]";

			DataTable table = GetData(SQL);

			foreach( DataRow row in table.Rows)
            {
				yield return ToModel(row);
            }
		}

		public long GetSize()
        {
			return GetCount(TABLE_NAME);
		}

        public IEnumerable<User> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.User filter)
        {
            return GetPage(0,0);
        }

        /// <summary>
        /// userID is written into the SQL as digits; loginId has each ' doubled, so it's becomes
        /// 'it''s', and a null loginId yields [LoginId] = ''. With several matches only the first
        /// row is mapped; with none, null is returned.
        /// </summary>
        public User Get(int userID, string loginId)
        {
			string SQL = $"SELECT * FROM [User] WHERE ";
			SQL += $"[UserId] = {userID}";
			SQL += " AND ";
			SQL += $"[LoginId] = '{loginId?.Replace("'", "''")}'";


			DataTable table = GetData(SQL);

			if (table.Rows.Count == 0)
				return null;

			DataRow row = table.Rows[0];
			return ToModel(row);
		}

		/// <summary>
		/// The column list and the value list are two parallel sequences of 49 entries, so adding
		/// or reordering a column means editing both at the same position. The method returns null,
		/// not the inserted row.
		/// </summary>
		public User Add(User User)
        {
			StringBuilder SQL = new StringBuilder("INSERT INTO [User] (");
			SQL.Append("{UserId}");
			SQL.Append("{LoginId}");
			SQL.Append("{Password}");
			SQL.Append("{FirstName}");
			SQL.Append("{LastName}");
			SQL.Append("{SSN}");
			SQL.Append("{Email}");
			SQL.Append("{Phone}");
			SQL.Append("{PTIN}");
			SQL.Append("{EROPIN}");
			SQL.Append("{SelfEmployed}");
			SQL.Append("{DefaultOfficeId}");
			SQL.Append("{IsSvbUser}");
			SQL.Append("{IsActive}");
			SQL.Append("{IsPredefined}");
			SQL.Append("{UpdatedSessionId}");
			SQL.Append("{PreferedLanguage}");
			SQL.Append("{SecurityQuestion}");
			SQL.Append("{SecurityAnswer}");
			SQL.Append("{ServiceBureauId}");
			SQL.Append("{TimeStamp}");
			SQL.Append("{EULA}");
			SQL.Append("{InvalidLogins}");
			SQL.Append("{InterviewStartupMode}");
			SQL.Append("{NAVID}");
			SQL.Append("{SECURITY_LEVEL}");
			SQL.Append("{SECURITY_GROUP}");
			SQL.Append("{LASTLOGIN}");
			SQL.Append("{BROWSER_INFO}");
			SQL.Append("{IP_ADDRESS}");
			SQL.Append("{PRIMARY_OFFICE_LOGIN}");
			SQL.Append("{CLIENT_PORTAL_LOGIN_ALLOWED}");
			SQL.Append("{CLIENT_PORTAL_LAST_LOGIN}");
			SQL.Append("{PASSWORD_RESET_COUNT}");
			SQL.Append("{ADDINT}");
			SQL.Append("{ADDDTE}");
			SQL.Append("{UPDINT}");
			SQL.Append("{UPDDTE}");
			SQL.Append("{NOTES}");
			SQL.Append("{COMMENTS}");
			SQL.Append("{AllowedIP}");
			SQL.Append("{PERM_IGNORE_BUTTON}");
			SQL.Append("{PREPARER_TYPE}");
			SQL.Append("{TWO_FACTOR_ENABLED}");
			SQL.Append("{TWO_FACTOR_COMMUNICATION_METHOD}");
			SQL.Append("{LOCKOUT_ENABLED}");
			SQL.Append("{ACCESS_FAILED_COUNT}");
			SQL.Append("{LOCKOUT_END_DATE}");
			SQL.Append("{LAST_SUCCESSFUL_TWO_FACTOR_LOGIN}");
			// Turns the brace-wrapped names into a bracketed list, e.g. {UserId}{LoginId} becomes
			// [UserId], [LoginId]. It rewrites the whole builder, so it must run before values are
			// appended, or braces inside data would change too.
			SQL.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
			SQL.Append(") VALUES (");
			// Every value, numbers and booleans included, is sent as a quoted literal for SQL
			// Server to convert; bool.ToString gives True or False. A null string becomes ''
			// rather than NULL.
			SQL.Append($"'{User.UserID.ToString()}', ");
			SQL.Append($"'{User.LoginId?.Replace("'", "''")}', ");
			SQL.Append($"'{User.Password?.Replace("'", "''")}', ");
			SQL.Append($"'{User.FirstName?.Replace("'", "''")}', ");
			SQL.Append($"'{User.LastName?.Replace("'", "''")}', ");
			SQL.Append($"'{User.SSN.ToString()}', ");
			SQL.Append($"'{User.EmailAddress?.Replace("'", "''")}', ");
			SQL.Append($"'{User.PhoneNumber?.Replace("'", "''")}', ");
			SQL.Append($"'{User.PTIN?.Replace("'", "''")}', ");
			SQL.Append($"'{User.EROPIN?.Replace("'", "''")}', ");
			SQL.Append($"'{User.SelfEmployed.ToString()}', ");
			SQL.Append($"'{User.DefaultOfficeId.ToString()}', ");
			SQL.Append($"'{User.IsServiceBureauUser.ToString()}', ");
			SQL.Append($"'{User.IsActive.ToString()}', ");
			SQL.Append($"'{User.IsPredefined.ToString()}', ");
			SQL.Append($"'{User.UpdatedSessionID.ToString()}', ");
			SQL.Append($"'{User.PreferedLanguage?.Replace("'", "''")}', ");
			SQL.Append($"'{User.SecurityQuestion?.Replace("'", "''")}', ");
			SQL.Append($"'{User.SecurityAnswer?.Replace("'", "''")}', ");
			SQL.Append($"'{User.ServiceBureauID.ToString()}', ");
			// The fixed ISO 8601 pattern keeps the literal independent of the current culture;
			// fractional seconds are dropped.
			SQL.Append($"'{User.TimeStamp:yyyy-MM-ddTHH:mm:ss}', ");
			SQL.Append($"'{User.EULA?.Replace("'", "''")}', ");
			SQL.Append($"'{User.InvalidLogins.ToString()}', ");
			SQL.Append($"'{User.InterviewStartupMode.ToString()}', ");
			SQL.Append($"'{User.NavID?.Replace("'", "''")}', ");
			SQL.Append($"'{User.SecurityLevel.ToString()}', ");
			SQL.Append($"'{User.SecurityGroup?.Replace("'", "''")}', ");
			SQL.Append($"'{User.LastLogin:yyyy-MM-ddTHH:mm:ss}', ");
			SQL.Append($"'{User.BrowserInfo?.Replace("'", "''")}', ");
			SQL.Append($"'{User.IPAddress?.Replace("'", "''")}', ");
			SQL.Append($"'{User.PrimaryOfficeLogin.ToString()}', ");
			SQL.Append($"'{User.ClientPortalLoginAllowed.ToString()}', ");
			SQL.Append($"'{User.ClientPortalLastLogin:yyyy-MM-ddTHH:mm:ss}', ");
			SQL.Append($"'{User.PasswordResetCount.ToString()}', ");
			SQL.Append($"'{User.AddInt?.Replace("'", "''")}', ");
			SQL.Append($"'{User.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
			SQL.Append($"'{User.UpdateInt?.Replace("'", "''")}', ");
			SQL.Append($"'{User.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
			SQL.Append($"'{User.Notes?.Replace("'", "''")}', ");
			SQL.Append($"'{User.Comments?.Replace("'", "''")}', ");
			SQL.Append($"'{User.AllowedIP?.Replace("'", "''")}', ");
			SQL.Append($"'{User.PermIgnoreButton.ToString()}', ");
			SQL.Append($"'{User.PreparerType?.Replace("'", "''")}', ");
			SQL.Append($"'{User.TwoFactorEnabled?.Replace("'", "''")}', ");
			SQL.Append($"'{User.TwoFactorCommunicationMethod?.Replace("'", "''")}', ");
			SQL.Append($"'{User.LockoutEnabled?.Replace("'", "''")}', ");
			SQL.Append($"'{User.AccessFailedCount.ToString()}', ");

			SQL.Append($"'{User.LockoutEndDate:yyyy-MM-ddTHH:mm:ss}', ");
			SQL.Append($"'{User.LastSuccessfulTwoFactorLogin:yyyy-MM-ddTHH:mm:ss}', ");
			// Strips the ", " left after the final value.
			SQL.Length -= 2;
			SQL.Append(")");

			string SQLQuery = SQL.ToString();

			ExecuteNonQuery(SQLQuery);

			return null;
		}

        /// <summary>
        /// Inserts in list order, one statement per item, and returns the number of items passed.
        /// If one insert throws, earlier rows stay and the rest are not attempted.
        /// </summary>
        public int Add(List<User> list)
        {
            foreach (var user in list)
                Add(user);
            return list.Count;
		}

		#region "Updates"

		/// <summary>
		/// The column name is bracketed with any ] doubled, so a]b becomes [a]]b]. The value is
		/// always a quoted string with ' doubled.
		/// </summary>
		public void UpdateField(int userID, string loginId, string fieldName, string value)
        {
			string SQL = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
			SQL += $"[UserId] = {userID}";
			SQL += " AND ";
			SQL += $"[LoginId] = '{loginId?.Replace("'", "''")}'";
			ExecuteNonQuery(SQL);
		}

		public void UpdateField(int userID, string loginId, ChangeRequest change)
        {
			UpdateField(userID, loginId, change.FieldName, change.Data);
		}

		/// <summary>
		/// Sends one UPDATE per name in FieldUpdates, taking each value from update.Item.GetValue;
		/// a failure partway leaves the earlier fields updated.
		/// </summary>
		public void Update(int userID, string loginId, BatchUpdateModel<User> update)
        {
			foreach (string field in update.FieldUpdates)
            {
				UpdateField(userID, loginId, field, update.Item.GetValue(field));
			}
        }
		#endregion

		/// <summary>
		/// Removes every row matching the UserId and LoginId pair.
		/// </summary>
		public void Delete(int userID, string loginId)
        {
			string SQL = $"DELETE FROM [User] WHERE ";
			SQL += $"[UserId] = {userID}";
			SQL += " AND ";
			SQL += $"[LoginId] = '{loginId?.Replace("'", "''")}'";
			ExecuteNonQuery(SQL);
		}
	}
}
