/*
 * Maps the ErrorAnalysisLocation table, keyed by LocationID, to its model through the BaseSQLTable
 * helpers. Rows read with GetData are converted one by one in ToModel. Inserts, updates and
 * deletes are composed as SQL text and run with ExecuteNonQuery. Location text is quoted with any
 * ' doubled. The list and batch methods call the single-row versions in a loop.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.DataLayer.SQL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using ErrorAnalysisLocationFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.ErrorAnalysisLocation;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class ErrorAnalysisLocationDB : BaseSQLTable
    {
        /// <summary>
        /// Used by GetSize and UpdateField; the remaining queries name the table directly in their
        /// text.
        /// </summary>
        public const String TABLE_NAME = "ErrorAnalysisLocation";

        /// <summary>
        /// If a conversion throws, its message is printed and the model is returned anyway, with
        /// the fields that were not reached left at their defaults.
        /// </summary>
        private ErrorAnalysisLocation ToModel(DataRow row)
        {
            var model = new ErrorAnalysisLocation();

            try
            {
                model.LocationID = Convert.ToInt32(DbValue(row["LocationID"]));
                model.Location = Convert.ToString(row["Location"]);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return model;
        }

        /// <summary>
        /// Runs lazily through yield: GetData is called when enumeration begins, and again for each
        /// new enumeration.
        /// </summary>
        public IEnumerable<ErrorAnalysisLocation> GetPage(int pageSize, int pageNumber)
        {
            var query = "SELECT * FROM [ErrorAnalysisLocation]";
            var data = GetData(query);
            foreach (DataRow row in data.Rows)
            {
                yield return ToModel(row);
            }
        }

        public Int64 GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<ErrorAnalysisLocation> Search(ErrorAnalysisLocationFilter filter)
        {
            return GetPage(0, 0);
        }

        /// <summary>
        /// Returns the first row with this LocationID, or null if no row has it.
        /// </summary>
        public ErrorAnalysisLocation? Get(Int32 locationID)
        {
            var query = "SELECT * FROM [ErrorAnalysisLocation] WHERE ";
            query += $"[LocationID] = {locationID}";
            var data = GetData(query);
            if (data.Rows.Count == 0)
            {
                return null;
            }
            var row = data.Rows[0];
            return ToModel(row);
        }

        public ErrorAnalysisLocation Add(ErrorAnalysisLocation Erroranalysislocation)
        {
            var query = new StringBuilder("INSERT INTO [ErrorAnalysisLocation] (");
            query.Append("{LocationID}");
            query.Append("{Location}");
            // Example: {LocationID}{Location} becomes {LocationID], [Location}, and then
            // [LocationID], [Location] once the remaining braces are swapped for brackets.
            query.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            query.Append(") VALUES (");
            query.Append($"'{Erroranalysislocation.LocationID.ToString()}', ");
            // Quotes inside Location are doubled, so x'y becomes 'x''y'.
            query.Append($"'{Erroranalysislocation.Location?.Replace("'", "''")}', ");
            // Trims the separator written after the final value.
            query.Length -= 2;
            query.Append(")");

            var queryString = query.ToString();
            ExecuteNonQuery(queryString);
            return null;
        }

        /// <summary>
        /// Returns list.Count after one Add per item. A throw midway stops the loop, and the
        /// earlier rows have already been inserted.
        /// </summary>
        public int Add(List<ErrorAnalysisLocation> list)
        {
            foreach (var item in list)
            {
                Add(item);
            }

            return list.Count;
        }

        public void UpdateField(Int32 locationID, String fieldName, String value)
        {
            // The column name is bracketed with ] doubled, and value is always quoted as text with
            // ' doubled, for the row with this LocationID.
            var query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            query += $"[LocationID] = {locationID}";
            ExecuteNonQuery(query);
        }

        public void UpdateField(Int32 locationID, ChangeRequest change)
        {
            UpdateField(locationID, change.FieldName, change.Data);
        }

        public void Update(Int32 locationID, BatchUpdateModel<ErrorAnalysisLocation> update)
        {
            // Each name in FieldUpdates becomes its own UPDATE, using the value returned by
            // update.Item.GetValue for that name.
            foreach (var fieldName in update.FieldUpdates)
            {
                UpdateField(locationID, fieldName, update.Item.GetValue(fieldName));
            }
        }

        public void Delete(Int32 locationID)
        {
            var query = "DELETE FROM [ErrorAnalysisLocation] WHERE ";
            query += $"[LocationID] = {locationID}";
            ExecuteNonQuery(query);
        }
    }
}
