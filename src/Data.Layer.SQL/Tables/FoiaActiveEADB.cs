/*
 * Converts FOIA_ACTIVE_EA rows into FoiaActiveEA models, and writes models back as INSERT, UPDATE
 * and DELETE statements built as text for BaseSQLTable to run. Several property names differ from
 * their columns, such as PhoneNumber for PHONE and AddressLine1 to AddressLine3 for ADDRESS1 to
 * ADDRESS3. ToModel and Add therefore each hold the mapping between the two. The single-row
 * methods key on FOIA_ACTIVE_EAID, and the list and batch methods loop over them.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class FoiaActiveEADB : BaseSQLTable
    {
        public const string TABLE_NAME = "FOIA_ACTIVE_EA";

        /// <summary>
        /// A failed conversion leaves the remaining properties at their defaults, prints the
        /// message and still returns the model. Text columns that hold DBNull come back as empty
        /// strings.
        /// </summary>
        private FoiaActiveEA ToModel(System.Data.DataRow row)
        {
            FoiaActiveEA model = new();
            try
            {
                model.FOIAActiveEAID = Convert.ToInt32(DbValue(row["FOIA_ACTIVE_EAID"]));
                model.FirstName = Convert.ToString(row["FIRST_NAME"]);
                model.LastName = Convert.ToString(row["LAST_NAME"]);
                model.PhoneNumber = Convert.ToString(row["PHONE"]);
                model.AddressLine1 = Convert.ToString(row["ADDRESS1"]);
                model.AddressLine2 = Convert.ToString(row["ADDRESS2"]);
                model.AddressLine3 = Convert.ToString(row["ADDRESS3"]);
                model.City = Convert.ToString(row["CITY"]);
                model.State = Convert.ToString(row["STATE"]);
                model.ZipCode = Convert.ToString(row["ZIPCODE"]);
                model.Country = Convert.ToString(row["COUNTRY"]);
                model.AddInt = Convert.ToString(row["ADDINT"]);
                model.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                model.UpdateInt = Convert.ToString(row["UPDINT"]);
                model.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                model.Notes = Convert.ToString(row["NOTES"]);
                model.Comments = Convert.ToString(row["COMMENTS"]);
            }
            catch (Exception x)
            {
                Console.WriteLine(x.Message);
            }
            return model;
        }

        /// <summary>
        /// A deferred query that fetches all rows each time it is enumerated.
        /// </summary>
        public IEnumerable<FoiaActiveEA> GetPage(int pageSize, int pageNumber)
        {
            string SQL = "SELECT * FROM [FOIA_ACTIVE_EA]";
            var data = GetData(SQL);
            foreach (System.Data.DataRow dr in data.Rows)
            {
                yield return ToModel(dr);
            }
        }

        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<FoiaActiveEA> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.FoiaActiveEA filter)
        {
            return GetPage(0, 0);
        }

        /// <summary>
        /// Returns null if no row matches, and the first row if several do.
        /// </summary>
        public FoiaActiveEA Get(int foiaactiveEAID)
        {
            string SQL = @"SELECT * FROM [FOIA_ACTIVE_EA] WHERE ";
            SQL += $"[FOIA_ACTIVE_EAID] = {foiaactiveEAID}";
            var data = GetData(SQL);
            if (data.Rows.Count == 0) return null;
            var row = data.Rows[0];

            return ToModel(row);
        }

        public FoiaActiveEA Add(FoiaActiveEA Foiaactiveea)
        {
            StringBuilder SQL = new StringBuilder("INSERT INTO [FOIA_ACTIVE_EA] (");
            // Names must line up one-for-one with the VALUES entries below. The column names go
            // here, not the property names, for example PHONE rather than PhoneNumber.
            SQL.Append("{FOIA_ACTIVE_EAID}");
            SQL.Append("{FIRST_NAME}");
            SQL.Append("{LAST_NAME}");
            SQL.Append("{PHONE}");
            SQL.Append("{ADDRESS1}");
            SQL.Append("{ADDRESS2}");
            SQL.Append("{ADDRESS3}");
            SQL.Append("{CITY}");
            SQL.Append("{STATE}");
            SQL.Append("{ZIPCODE}");
            SQL.Append("{COUNTRY}");
            SQL.Append("{ADDINT}");
            SQL.Append("{ADDDTE}");
            SQL.Append("{UPDINT}");
            SQL.Append("{UPDDTE}");
            SQL.Append("{NOTES}");
            SQL.Append("{COMMENTS}");
            // Converts "{FIRST_NAME}{LAST_NAME}" into "[FIRST_NAME], [LAST_NAME]".
            SQL.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            SQL.Append(") VALUES (");
            SQL.Append($"'{Foiaactiveea.FOIAActiveEAID.ToString()}', ");
            // A null string becomes '' because the null-conditional Replace gives null and
            // interpolation prints nothing for it.
            SQL.Append($"'{Foiaactiveea.FirstName?.Replace("'", "''")}', ");
            SQL.Append($"'{Foiaactiveea.LastName?.Replace("'", "''")}', ");
            SQL.Append($"'{Foiaactiveea.PhoneNumber?.Replace("'", "''")}', ");
            SQL.Append($"'{Foiaactiveea.AddressLine1?.Replace("'", "''")}', ");
            SQL.Append($"'{Foiaactiveea.AddressLine2?.Replace("'", "''")}', ");
            SQL.Append($"'{Foiaactiveea.AddressLine3?.Replace("'", "''")}', ");
            SQL.Append($"'{Foiaactiveea.City?.Replace("'", "''")}', ");
            SQL.Append($"'{Foiaactiveea.State?.Replace("'", "''")}', ");
            SQL.Append($"'{Foiaactiveea.ZipCode?.Replace("'", "''")}', ");
            SQL.Append($"'{Foiaactiveea.Country?.Replace("'", "''")}', ");
            SQL.Append($"'{Foiaactiveea.AddInt?.Replace("'", "''")}', ");
            SQL.Append($"'{Foiaactiveea.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            SQL.Append($"'{Foiaactiveea.UpdateInt?.Replace("'", "''")}', ");
            SQL.Append($"'{Foiaactiveea.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            SQL.Append($"'{Foiaactiveea.Notes?.Replace("'", "''")}', ");
            SQL.Append($"'{Foiaactiveea.Comments?.Replace("'", "''")}', ");
            // Cuts the trailing ", " after the Comments value.
            SQL.Length -= 2;
            SQL.Append(")");
            string sqlQuery = SQL.ToString();
            ExecuteNonQuery(sqlQuery);
            return null;
        }

        /// <summary>
        /// Inserts each item in turn and returns the list length. An exception stops the loop, and
        /// the inserts for earlier items are kept.
        /// </summary>
        public int Add(List<FoiaActiveEA> list)
        {
            foreach (var l in list)
            {
                Add(l);
            }
            return list.Count;
        }

        public void UpdateField(int foiaactiveEAID, string fieldName, string value)
        {
            // fieldName must be a column name such as PHONE, not a property name. It is bracketed
            // with any ] doubled, and the value is sent as a quoted literal with any single quotes
            // doubled.
            string SQL = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            SQL += $"[FOIA_ACTIVE_EAID] = {foiaactiveEAID}";
            ExecuteNonQuery(SQL);
        }

        public void UpdateField(int foiaactiveEAID, ChangeRequest change)
        {
            UpdateField(foiaactiveEAID, change.FieldName, change.Data);
        }

        public void Update(int foiaactiveEAID, BatchUpdateModel<FoiaActiveEA> update)
        {
            // Runs one UPDATE for each field named in FieldUpdates.
            foreach (string field in update.FieldUpdates)
            {
                UpdateField(foiaactiveEAID, field, update.Item.GetValue(field));
            }
        }

        /// <summary>
        /// Removes any row whose ID matches.
        /// </summary>
        public void Delete(int foiaactiveEAID)
        {
            string SQL = @"DELETE FROM [FOIA_ACTIVE_EA] WHERE ";
            SQL += $"[FOIA_ACTIVE_EAID] = {foiaactiveEAID}";
            ExecuteNonQuery(SQL);
        }
    }
}
