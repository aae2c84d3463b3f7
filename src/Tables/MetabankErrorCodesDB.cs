/*
 * Reads and writes rows of METABANK_ERROR_CODES as MetabankErrorCodes models, keyed by the single
 * METABANK_ERROR_CODESID column. ToModel turns a DataRow into a model for GetPage and Get, and
 * Add, UpdateField and Delete send one text SQL statement each through ExecuteNonQuery. TABLE_NAME
 * is used only by GetSize and UpdateField; the other queries spell the table name out, so a rename
 * touches both places.
 */
namespace jalneLin.Filing.DataLayer.SQL.Tables
{
  using System.Text;
  using jalneLin.Filing.CommonLayer.Core.Utility;
  using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;

  public class MetabankErrorCodesDB : BaseSQLTable
  {
    public const string TABLE_NAME = "METABANK_ERROR_CODES";
    /// <summary>
    /// Integer and date columns pass through DbValue before conversion, while text columns go
    /// straight to Convert.ToString; a throw stops filling and the partial item is returned.
    /// </summary>
    private MetabankErrorCodes ToModel(System.Data.DataRow row)
    {
      MetabankErrorCodes item = new MetabankErrorCodes();
      try
      {
item.MetabankErrorCodesID =System.Convert.ToInt32(DbValue(row["METABANK_ERROR_CODESID"]));
item.ErrorCode =System.Convert.ToString(row["ERROR_CODE"]);
item.ErrorDescription =System.Convert.ToString(row["ERROR_DESCRIPTION"]);
item.RecordType =System.Convert.ToString(row["RECORD_TYPE"]);
item.AddInt =System.Convert.ToString(row["ADDINT"]);
item.AddDate =System.Convert.ToDateTime(DbValue(row["ADDDTE"]));
item.UpdateInt =System.Convert.ToString(row["UPDINT"]);
item.UpdateDate =System.Convert.ToDateTime(DbValue(row["UPDDTE"]));
item.Notes =System.Convert.ToString(row["NOTES"]);
      }
      catch (System.Exception ex)
      {
        System.Console.WriteLine(ex.Message);
      }
      return item;
    }
public System.Collections.Generic.IEnumerable<MetabankErrorCodes> GetPage(int pageSize, int pageNumber)
        {
            string query = "SELECT * FROM [METABANK_ERROR_CODES]";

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

        /// <summary>
        /// Returns the same deferred sequence as GetPage, so nothing is queried until it is
        /// enumerated.
        /// </summary>
        public System.Collections.Generic.IEnumerable<MetabankErrorCodes> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.MetabankErrorCodes filter)
        {
            return GetPage(0, 0);
        }

        public MetabankErrorCodes Get(int metabankErrorCodesID)
        {
            string query = "SELECT * FROM [METABANK_ERROR_CODES] WHERE ";
                        // The key is an int, so it is written into the WHERE clause without
                        // quotes.
                        query += $"[METABANK_ERROR_CODESID] = {metabankErrorCodesID}";
            System.Data.DataTable dt = GetData(query);

            if (dt.Rows.Count == 0)
            {
                return null;
            }

            System.Data.DataRow row = dt.Rows[0];
            return ToModel(row);
        }

        public MetabankErrorCodes Add(MetabankErrorCodes Metabankerrorcodes)
        {
            StringBuilder insertQuery = new StringBuilder("INSERT INTO [METABANK_ERROR_CODES] (");
insertQuery.Append("{METABANK_ERROR_CODESID}");
insertQuery.Append("{ERROR_CODE}");
insertQuery.Append("{ERROR_DESCRIPTION}");
insertQuery.Append("{RECORD_TYPE}");
insertQuery.Append("{ADDINT}");
insertQuery.Append("{ADDDTE}");
insertQuery.Append("{UPDINT}");
insertQuery.Append("{UPDDTE}");
insertQuery.Append("{NOTES}");
insertQuery.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
insertQuery.Append(") VALUES (");
// Every value, numeric ones included, is sent as a quoted literal followed by ", ", leaving the
// server to convert it to the column type.
insertQuery.Append($"'{Metabankerrorcodes.MetabankErrorCodesID.ToString()}', ");
// Text fields double each single quote; a null field becomes '' because a null interpolates as
// nothing.
insertQuery.Append($"'{Metabankerrorcodes.ErrorCode?.Replace("'", "''")}', ");
insertQuery.Append($"'{Metabankerrorcodes.ErrorDescription?.Replace("'", "''")}', ");
insertQuery.Append($"'{Metabankerrorcodes.RecordType?.Replace("'", "''")}', ");
insertQuery.Append($"'{Metabankerrorcodes.AddInt?.Replace("'", "''")}', ");
// Dates are written as yyyy-MM-ddTHH:mm:ss, so fractional seconds are not kept.
insertQuery.Append($"'{Metabankerrorcodes.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
insertQuery.Append($"'{Metabankerrorcodes.UpdateInt?.Replace("'", "''")}', ");
insertQuery.Append($"'{Metabankerrorcodes.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
insertQuery.Append($"'{Metabankerrorcodes.Notes?.Replace("'", "''")}', ");
insertQuery.Length -= 2;
insertQuery.Append(")");

            string query = insertQuery.ToString();
            ExecuteNonQuery(query);
            return null;
        }

        /// <summary>
        /// Inserts one item per statement; a throw stops the loop with earlier items written, and
        /// an empty list returns 0 without touching the database.
        /// </summary>
        public int Add(System.Collections.Generic.List<MetabankErrorCodes> list)
        {
            foreach (MetabankErrorCodes m in list)
            {
                Add(m);
            }

            return list.Count;
        }

        public void UpdateField(int metabankErrorCodesID, string fieldName, string value)
        {
            string query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
                        query += $"[METABANK_ERROR_CODESID] = {metabankErrorCodesID}";
            ExecuteNonQuery(query);
        }

        public void UpdateField(int metabankErrorCodesID, ChangeRequest change)
        {
            UpdateField(metabankErrorCodesID, change.FieldName, change.Data);
        }

        public void Update(int metabankErrorCodesID, BatchUpdateModel<MetabankErrorCodes> update)
        {
            foreach (string fieldName in update.FieldUpdates)
            {
                // One UPDATE per name in FieldUpdates, with the value read from the item by that
                // name; a failure partway leaves earlier fields changed.
                UpdateField(metabankErrorCodesID, fieldName, update.Item.GetValue(fieldName));
            }
        }

        public void Delete(int metabankErrorCodesID)
        {
            string query = "DELETE FROM [METABANK_ERROR_CODES] WHERE ";
                            query += $"[METABANK_ERROR_CODESID] = {metabankErrorCodesID}";
            ExecuteNonQuery(query);
        }
  }
}
