/*
 * Maps the Event table to the Event model through the BaseSQLTable helpers, with rows keyed by the
 * EventId column. Reads run GetData and convert rows with ToModel, and writes build SQL text for
 * ExecuteNonQuery. Text values are single-quoted with inner quotes doubled. The list and batch
 * methods reuse the single-row operations.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.DataLayer.SQL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using EventFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Event;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class EventDB : BaseSQLTable
    {
        /// <summary>
        /// GetSize and UpdateField use this constant; the other queries write Event into their text
        /// directly.
        /// </summary>
        public const String TABLE_NAME = "Event";

        /// <summary>
        /// The column is read as EventId while the property is EventID. A conversion error is
        /// printed, and the partly filled model is returned.
        /// </summary>
        private Event ToModel(DataRow row)
        {
            var model = new Event();

            try
            {
                model.EventID = Convert.ToInt32(DbValue(row["EventId"]));
                model.EventType = Convert.ToString(row["EventType"]);
                model.Description = Convert.ToString(row["Description"]);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return model;
        }

        /// <summary>
        /// Because of yield, the query runs only once enumeration starts, and it runs again each
        /// time the result is enumerated.
        /// </summary>
        public IEnumerable<Event> GetPage(int pageSize, int pageNumber)
        {
            var query = "SELECT * FROM [Event]";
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

        public IEnumerable<Event> Search(EventFilter filter)
        {
            return GetPage(0, 0);
        }

        /// <summary>
        /// Looks up the first row whose EventId equals the argument and returns null when nothing
        /// matches.
        /// </summary>
        public Event? Get(Int32 eventID)
        {
            var query = "SELECT * FROM [Event] WHERE ";
            query += $"[EventId] = {eventID}";
            var data = GetData(query);
            if (data.Rows.Count == 0)
            {
                return null;
            }
            var row = data.Rows[0];
            return ToModel(row);
        }

        public Event Add(Event Event)
        {
            var query = new StringBuilder("INSERT INTO [Event] (");
            query.Append("{EventId}");
            query.Append("{EventType}");
            query.Append("{Description}");
            // Yields [EventId], [EventType], [Description]: each }{ becomes "], [" and the leading
            // and trailing braces become brackets.
            query.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            query.Append(") VALUES (");
            query.Append($"'{Event.EventID.ToString()}', ");
            query.Append($"'{Event.EventType?.Replace("'", "''")}', ");
            // EventType and Description both have each ' doubled before being quoted.
            query.Append($"'{Event.Description?.Replace("'", "''")}', ");
            // Removes the ", " left after Description.
            query.Length -= 2;
            query.Append(")");

            var queryString = query.ToString();
            ExecuteNonQuery(queryString);
            return null;
        }

        /// <summary>
        /// One INSERT per item in order. Returns the count of items passed in, and any inserts
        /// before a throwing item stay executed.
        /// </summary>
        public int Add(List<Event> list)
        {
            foreach (var item in list)
            {
                Add(item);
            }

            return list.Count;
        }

        public void UpdateField(Int32 eventID, String fieldName, String value)
        {
            // Sets the bracketed column, with ] doubled in its name, to the quoted value, with '
            // doubled, for the row whose EventId matches.
            var query = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            query += $"[EventId] = {eventID}";
            ExecuteNonQuery(query);
        }

        public void UpdateField(Int32 eventID, ChangeRequest change)
        {
            UpdateField(eventID, change.FieldName, change.Data);
        }

        public void Update(Int32 eventID, BatchUpdateModel<Event> update)
        {
            // Runs a separate UPDATE for each field name, with its value read through
            // update.Item.GetValue.
            foreach (var fieldName in update.FieldUpdates)
            {
                UpdateField(eventID, fieldName, update.Item.GetValue(fieldName));
            }
        }

        public void Delete(Int32 eventID)
        {
            var query = "DELETE FROM [Event] WHERE ";
            // Deletes by the EventId column, which is spelled differently from the model's EventID
            // property.
            query += $"[EventId] = {eventID}";
            ExecuteNonQuery(query);
        }
    }
}
