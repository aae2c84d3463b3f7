/*
 * Maps the YESNO table to YesNo models and back, using SQL text run by the BaseSQLTable helpers.
 * Reads fetch rows with GetData and convert each one through ToModel. Writes build INSERT, UPDATE
 * and DELETE strings with quoted, quote-doubled values. The multi-row methods loop over the
 * single-row ones.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    ///<summary>
    ///SQL Table accessor for YesNo
    ///</summary>
    public class YesNoDB : BaseSQLTable
    {
        public const string TABLE_NAME = "YESNO";

        /// <summary>
        /// A conversion error is printed and the partly filled model is still returned. For
        /// example, if converting INTEGER_VALUE throws, IntegerValue keeps its default while the
        /// four earlier fields are set.
        /// </summary>
        private YesNo ToModel(DataRow row)
        {
            YesNo yesno = new YesNo();
            try
            {
                yesno.YesNoID = Convert.ToInt32(DbValue(row["YESNOID"]));
                yesno.Value = Convert.ToString(row["VALUE"]);
                yesno.Description = Convert.ToString(row["DESCRIPTION"]);
                yesno.Color = Convert.ToString(row["COLOR"]);
                yesno.IntegerValue = Convert.ToInt32(DbValue(row["INTEGER_VALUE"]));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return yesno;
        }

        /// <summary>
        /// Fetches the whole table in one query, run lazily when enumeration starts.
        /// </summary>
        public IEnumerable<YesNo> GetPage(int pageSize, int pageNumber)
        {
            string sql = "SELECT * FROM [YESNO]";
            var data = GetData(sql);
            foreach (DataRow row in data.Rows)
            {
                yield return ToModel(row);
            }
        }

        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<YesNo> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.YesNo filter)
        {
            return GetPage(0, 0);
        }

        /// <summary>
        /// Returns null when no row has the ID; otherwise returns the first matching row.
        /// </summary>
        public YesNo Get(int yesNoID)
        {
            string sql = "SELECT * FROM [YESNO] WHERE ";

            sql += $"[YESNOID] = {yesNoID}";

            var data = GetData(sql);
            if (data.Rows.Count == 0)
            {
                return null;
            }
            var row = data.Rows[0];
            return ToModel(row);
        }

        /// <summary>
        /// Writes five names and five values in the same order; IntegerValue goes in as a quoted
        /// number such as '1'.
        /// </summary>
        public YesNo Add(YesNo Yesno)
        {
            StringBuilder names = new StringBuilder("INSERT INTO [YESNO] (");

            names.Append("{YESNOID}");
            names.Append("{VALUE}");
            names.Append("{DESCRIPTION}");
            names.Append("{COLOR}");
            names.Append("{INTEGER_VALUE}");
            // Swapping the braces yields [YESNOID], [VALUE], [DESCRIPTION], [COLOR],
            // [INTEGER_VALUE]. This is done before any value text is added.
            names.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

            names.Append(") VALUES (");

            names.Append($"'{Yesno.YesNoID.ToString()}', ");
            names.Append($"'{Yesno.Value?.Replace("'", "''")}', ");
            names.Append($"'{Yesno.Description?.Replace("'", "''")}', ");
            names.Append($"'{Yesno.Color?.Replace("'", "''")}', ");
            names.Append($"'{Yesno.IntegerValue.ToString()}', ");

            // Cuts the ', ' after the last value.
            names.Length -= 2;
            names.Append(")");
            string sql = names.ToString();
            ExecuteNonQuery(sql);
            return null;
        }

        /// <summary>
        /// Inserts the items one by one and returns the number of items passed, which is 0 for an
        /// empty list.
        /// </summary>
        public int Add(List<YesNo> list)
        {
            foreach (var item in list)
            {
                Add(item);
            }
            return list.Count;
        }

        public void UpdateField(int yesNoID, string fieldName, string value)
        {
            // Field COLOR, value red and ID 2 give UPDATE [YESNO] SET [COLOR] = 'red' WHERE
            // [YESNOID] = 2; any ] in the name and ' in the value are doubled.
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[YESNOID] = {yesNoID}";
            ExecuteNonQuery(sql);
        }

        public void UpdateField(int yesNoID, ChangeRequest change)
        {
            UpdateField(yesNoID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Each field name in FieldUpdates becomes its own UpdateField call, in order.
        /// </summary>
        public void Update(int yesNoID, BatchUpdateModel<YesNo> update)
        {
            foreach (var item in update.FieldUpdates)
            {
                UpdateField(yesNoID, item, update.Item.GetValue(item));
            }
        }

        /// <summary>
        /// Removes the rows with this ID without reporting how many.
        /// </summary>
        public void Delete(int yesNoID)
        {
            string sql = "DELETE FROM [YESNO] WHERE ";
            sql += $"[YESNOID] = {yesNoID}";
            ExecuteNonQuery(sql);
        }
    }

}
