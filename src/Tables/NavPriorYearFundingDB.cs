/*
 * Maps NAV_PRIOR_YEAR_FUNDING rows to NavPriorYearFunding models and writes them back, keyed by
 * NAV_PRIOR_YEAR_FUNDINGID. GetPage and Get run a SELECT through GetData and convert each row with
 * ToModel; Add, UpdateField, Update and Delete build SQL text and run it with ExecuteNonQuery.
 * GetSize leaves the counting to the base class's GetCount.
 */
namespace jalneLin.Filing.DataLayer.SQL.Tables
{
  using System.Text;
  using jalneLin.Filing.CommonLayer.Core.Utility;
  using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;

  public class NavPriorYearFundingDB : BaseSQLTable
  {
    public const string TABLE_NAME = "NAV_PRIOR_YEAR_FUNDING";
    /// <summary>
    /// EFIN and both application counts go through DbValue and Convert.ToInt32; if one throws, the
    /// console gets the message and fields after it keep their defaults.
    /// </summary>
    private NavPriorYearFunding ToModel(System.Data.DataRow row)
    {
      NavPriorYearFunding item = new NavPriorYearFunding();
      try
      {
item.NavPriorYearFundingID =System.Convert.ToInt32(DbValue(row["NAV_PRIOR_YEAR_FUNDINGID"]));
item.EFIN =System.Convert.ToInt32(DbValue(row["EFIN"]));
item.OfficeName =System.Convert.ToString(row["OFFICE_NAME"]);
item.BankApplicationCount =System.Convert.ToInt32(DbValue(row["BANK_APPLICATION_COUNT"]));
item.FundedBankApplicationCount =System.Convert.ToInt32(DbValue(row["FUNDED_BANK_APPLICATION_COUNT"]));
      }
      catch (System.Exception ex)
      {
        System.Console.WriteLine(ex.Message);
      }
      return item;
    }
public System.Collections.Generic.IEnumerable<NavPriorYearFunding> GetPage(int pageSize, int pageNumber)
        {
            string query = "SELECT * FROM [NAV_PRIOR_YEAR_FUNDING]";

            System.Data.DataTable dt = GetData(query);

            foreach (System.Data.DataRow row in dt.Rows)
            {
                yield return ToModel(row);
            }
        }
        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public System.Collections.Generic.IEnumerable<NavPriorYearFunding> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.NavPriorYearFunding filter)
        {
            return GetPage(0, 0);
        }

        /// <summary>
        /// Returns null when no row has this ID, otherwise the first matching row.
        /// </summary>
        public NavPriorYearFunding Get(int navPriorYearFundingID)
        {
            string query = "SELECT * FROM [NAV_PRIOR_YEAR_FUNDING] WHERE ";
                        query += $"[NAV_PRIOR_YEAR_FUNDINGID] = {navPriorYearFundingID}";
            System.Data.DataTable dt = GetData(query);

            if (dt.Rows.Count == 0)
            {
                return null;
            }

            System.Data.DataRow row = dt.Rows[0];
            return ToModel(row);
        }

        public NavPriorYearFunding Add(NavPriorYearFunding Navprioryearfunding)
        {
            StringBuilder insertQuery = new StringBuilder("INSERT INTO [NAV_PRIOR_YEAR_FUNDING] (");
insertQuery.Append("{NAV_PRIOR_YEAR_FUNDINGID}");
insertQuery.Append("{EFIN}");
insertQuery.Append("{OFFICE_NAME}");
insertQuery.Append("{BANK_APPLICATION_COUNT}");
insertQuery.Append("{FUNDED_BANK_APPLICATION_COUNT}");
// Turns "{EFIN}{OFFICE_NAME}" into "[EFIN], [OFFICE_NAME]": the "}{" pairs become separators
// first, then the outer braces become brackets.
insertQuery.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
insertQuery.Append(") VALUES (");
                        insertQuery.Append($"'{Navprioryearfunding.NavPriorYearFundingID.ToString()}', ");
                        insertQuery.Append($"'{Navprioryearfunding.EFIN.ToString()}', ");
                        // OFFICE_NAME is the only text column, so it alone has its quotes doubled;
                        // a value like It's becomes 'It''s'.
                        insertQuery.Append($"'{Navprioryearfunding.OfficeName?.Replace("'", "''")}', ");
                        insertQuery.Append($"'{Navprioryearfunding.BankApplicationCount.ToString()}', ");
                        insertQuery.Append($"'{Navprioryearfunding.FundedBankApplicationCount.ToString()}', ");
// Removes the ", " that follows the last value so the VALUES list ends at its last value.
insertQuery.Length -= 2;
insertQuery.Append(")");

            string query = insertQuery.ToString();
            ExecuteNonQuery(query);
            return null;
        }

        /// <summary>
        /// Calls Add once per item in list order and returns list.Count; a null list throws before
        /// any insert.
        /// </summary>
        public int Add(System.Collections.Generic.List<NavPriorYearFunding> list)
        {
            foreach (NavPriorYearFunding m in list)
            {
                Add(m);
            }

            return list.Count;
        }

        public void UpdateField(int navPriorYearFundingID, string fieldName, string value)
        {
            // The field name is bracketed with "]" doubled and the value quoted with "'" doubled,
            // so setting OFFICE_NAME to It's for ID 7 runs UPDATE [NAV_PRIOR_YEAR_FUNDING] SET
            // [OFFICE_NAME] = 'It''s' WHERE [NAV_PRIOR_YEAR_FUNDINGID] = 7.
            string query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
                        query += $"[NAV_PRIOR_YEAR_FUNDINGID] = {navPriorYearFundingID}";
            ExecuteNonQuery(query);
        }

        public void UpdateField(int navPriorYearFundingID, ChangeRequest change)
        {
            UpdateField(navPriorYearFundingID, change.FieldName, change.Data);
        }

        public void Update(int navPriorYearFundingID, BatchUpdateModel<NavPriorYearFunding> update)
        {
            foreach (string fieldName in update.FieldUpdates)
            {
                UpdateField(navPriorYearFundingID, fieldName, update.Item.GetValue(fieldName));
            }
        }

        /// <summary>
        /// Deletes by ID alone; a missing ID runs without matching any row.
        /// </summary>
        public void Delete(int navPriorYearFundingID)
        {
            string query = "DELETE FROM [NAV_PRIOR_YEAR_FUNDING] WHERE ";
                            query += $"[NAV_PRIOR_YEAR_FUNDINGID] = {navPriorYearFundingID}";
            ExecuteNonQuery(query);
        }
  }
}
