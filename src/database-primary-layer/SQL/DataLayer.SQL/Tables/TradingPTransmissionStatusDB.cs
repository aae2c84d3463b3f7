using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.DataLayer.SQL.Tables;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// business logic for accessing TradingPTransmissionStatus table
    /// </summary>
    public class TradingPTransmissionStatusDB : BaseSQLTable
    {

        #region base CRUD

        /// <summary> 
        /// TradingPTransmissionStatus Table Name
        /// </summary>
        public const string TABLE_NAME = "TradingPTransmissionStatus";



        /// <summary> Use to translate between table and object, data source
        /// </summary>
        private TradingPTransmissionStatus ToModel(DataRow row)
        {
            TradingPTransmissionStatus obj = new TradingPTransmissionStatus();
            // If a conversion throws, the object is still returned: fields set before the failure
            // keep their values, later ones keep their defaults, and only the message goes to the
            // console.
            try
            {
                obj.TradingPTransmissionStatusID = Convert.ToInt32(DbValue(row["TradingPTransmissionStatusID"]));
                // Description skips DbValue. Convert.ToString turns a DBNull into an empty string,
                // so a null column reads back as "".
                obj.Description = Convert.ToString(row["Description"]);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);

            }


            return obj;
        }

        /// <summary> Get all records from source.
        /// </summary>
        public IEnumerable<TradingPTransmissionStatus> GetPage(int pageSize, int pageNumber)
        {
            // Get, GetPage, Add and Delete spell the table name out instead of using TABLE_NAME,
            // so renaming the table means changing both.
            string sql = "SELECT * FROM [TradingPTransmissionStatus]";
            // Being an iterator, this runs nothing until the first MoveNext, and it queries again
            // on every fresh enumeration. The whole table is loaded before the first item is
            // yielded.
            DataTable table = GetData(sql);
            foreach (DataRow row in table.Rows)
            {
                yield return ToModel(row);
            }
            yield break;
        }

        /// <summary> count all records from source.
        /// </summary>
        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }
        /// <summary> Query a collection of TradingPTransmissionStatus
        /// </summary>
        /// <param name="filter">Filter class</param>
        public IEnumerable<TradingPTransmissionStatus> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.TradingPTransmissionStatus filter)
        {



            return GetPage(0, 0);

        }

        /// <summary> Get a specific TradingPTransmissionStatus.
        /// </summary>
        public TradingPTransmissionStatus Get(int tradingPTransmissionStatusID)
        {
            string sql = "SELECT * FROM [TradingPTransmissionStatus] WHERE ";
            // The id is an int, so only its digits and sign reach the SQL text. If several rows
            // match, only the first is mapped.
            sql += $"[TradingPTransmissionStatusID] = {tradingPTransmissionStatusID}";
            var table = GetData(sql);
            //if rows is zero, return null

            if (table.Rows.Count == 0)
            {
                return null;
            }
            DataRow row = table.Rows[0];
            //return first result
            return ToModel(row);
        }

        /// <summary> Insert a new TradingPTransmissionStatus.
        /// </summary>
        public TradingPTransmissionStatus Add(TradingPTransmissionStatus Tradingptransmissionstatus)
        {
            StringBuilder sb = new StringBuilder("INSERT INTO [TradingPTransmissionStatus] (");
            // Columns go in as {A}{B} and the Replace below turns them into [A], [B]. This order
            // must match the order of the values appended after VALUES.
            sb.Append("{TradingPTransmissionStatusID}");
            sb.Append("{Description}");
            // "}{" has to be replaced before the single braces, or the separators are lost. This
            // runs before any value is appended, so braces inside Description are left alone.
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

            sb.Append(") VALUES (");
            
            // Every value is quoted, numbers included. Doubling single quotes keeps a'b inside one
            // literal as 'a''b'. A null string interpolates as nothing, so the column gets ''
            // rather than NULL.
            sb.Append($"'{Tradingptransmissionstatus.TradingPTransmissionStatusID.ToString()}', ");
            sb.Append($"'{Tradingptransmissionstatus.Description?.Replace("'", "''")}', ");
            // Drops the ", " left after the last value, so ...'x', becomes ...'x'.
            sb.Length -= 2;
            sb.Append(")");
            string query = sb.ToString();
            ExecuteNonQuery(query);

            return null;
        }

        /// <summary> Insert multiple new TradingPTransmissionStatus.
        /// </summary>
        public int Add(List<TradingPTransmissionStatus> list)
        {
            // Each item is its own INSERT. A null list throws here, and an empty one runs nothing
            // and returns 0.
            foreach(TradingPTransmissionStatus obj in list)
            {
                Add(obj);
            }
            return list.Count;

        }

        /// <summary> Update a field by name.
        /// </summary>
        public void UpdateField(int tradingPTransmissionStatusID, string fieldName, string value)
        {
            // A "]" in the field name is doubled so it stays inside the brackets: a]b becomes
            // [a]]b]. The value is always a quoted string, and a null value is written as ''
            // rather than NULL.
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[TradingPTransmissionStatusID] = {tradingPTransmissionStatusID}";
            ExecuteNonQuery(sql);
        }

        /// <summary> Update a specific field using a reference to the object
        /// </summary>
        public void UpdateField(int tradingPTransmissionStatusID, ChangeRequest change)
        {
            UpdateField(tradingPTransmissionStatusID, change.FieldName, change.Data);
        }

        /// <summary> Update multiple fields using a reference to the object
        /// </summary>
        public void Update(int tradingPTransmissionStatusID, BatchUpdateModel<TradingPTransmissionStatus> update)
        {
            // One UPDATE per listed field, in FieldUpdates order. An empty list touches nothing.
            foreach (string fieldName in update.FieldUpdates)
            {
                UpdateField(tradingPTransmissionStatusID, fieldName, update.Item.GetValue(fieldName));
            }

        }

        /// <summary> Delete a specific TradingPTransmissionStatus.
        /// </summary><param name="tradingPTransmissionStatusID">Identifier key</param>
        public void Delete(int tradingPTransmissionStatusID)
        {
            string sql = "DELETE FROM [TradingPTransmissionStatus] WHERE ";
            sql += $"[TradingPTransmissionStatusID] = {tradingPTransmissionStatusID}";
            ExecuteNonQuery(sql);
        }
        #endregion

    }

}
