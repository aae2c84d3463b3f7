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
    /// business logic for accessing TradingPTransmissionType table
    /// </summary>
    public class TradingPTransmissionTypeDB : BaseSQLTable
    {

        #region base CRUD

        /// <summary> 
        /// TradingPTransmissionType Table Name
        /// </summary>
        public const string TABLE_NAME = "TradingPTransmissionType";



        /// <summary> Use to translate between table and object, data source
        /// </summary>
        private TradingPTransmissionType ToModel(DataRow row)
        {
            TradingPTransmissionType obj = new TradingPTransmissionType();
            // A failed conversion leaves the rest of the object at its defaults. The message is
            // written to the console and the object is returned all the same.
            try
            {
                obj.TransmissionTypeID = Convert.ToInt32(DbValue(row["TransmissionTypeID"]));
                // Convert.ToString maps DBNull to "", so a null Description never reaches the
                // model as null.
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
        public IEnumerable<TradingPTransmissionType> GetPage(int pageSize, int pageNumber)
        {
            // The key column here is TransmissionTypeID, not a name built from the class. Get,
            // Add, UpdateField and Delete all depend on that spelling.
            string sql = "SELECT * FROM [TradingPTransmissionType]";
            // Nothing executes until the result is enumerated, and each new enumeration repeats
            // the query against the whole table.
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
        /// <summary> Query a collection of TradingPTransmissionType
        /// </summary>
        /// <param name="filter">Filter class</param>
        public IEnumerable<TradingPTransmissionType> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.TradingPTransmissionType filter)
        {



            return GetPage(0, 0);

        }

        /// <summary> Get a specific TradingPTransmissionType.
        /// </summary>
        public TradingPTransmissionType Get(int transmissionTypeID)
        {
            string sql = "SELECT * FROM [TradingPTransmissionType] WHERE ";
            // Only an int is interpolated, so the WHERE clause holds just a number. When more than
            // one row matches, the first one wins.
            sql += $"[TransmissionTypeID] = {transmissionTypeID}";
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

        /// <summary> Insert a new TradingPTransmissionType.
        /// </summary>
        public TradingPTransmissionType Add(TradingPTransmissionType Tradingptransmissiontype)
        {
            StringBuilder sb = new StringBuilder("INSERT INTO [TradingPTransmissionType] (");
            // The braces are placeholders that the Replace below rewrites into bracketed names:
            // {A}{B} becomes [A], [B]. The value order after VALUES must follow this column order.
            sb.Append("{TransmissionTypeID}");
            sb.Append("{Description}");
            // The order matters: "}{" first, then the lone braces. The Replace also has to run
            // before the values are added, or braces in Description would be rewritten too.
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

            sb.Append(") VALUES (");
            
            // The id is quoted like the text values. Single quotes in Description are doubled so
            // a'b is sent as 'a''b'. A null Description is stored as an empty string.
            sb.Append($"'{Tradingptransmissiontype.TransmissionTypeID.ToString()}', ");
            sb.Append($"'{Tradingptransmissiontype.Description?.Replace("'", "''")}', ");
            // Removes the trailing ", " of the last value before the closing parenthesis.
            sb.Length -= 2;
            sb.Append(")");
            string query = sb.ToString();
            ExecuteNonQuery(query);

            return null;
        }

        /// <summary> Insert multiple new TradingPTransmissionType.
        /// </summary>
        public int Add(List<TradingPTransmissionType> list)
        {
            // Items are inserted one statement at a time. A null list throws at the foreach.
            foreach(TradingPTransmissionType obj in list)
            {
                Add(obj);
            }
            return list.Count;

        }

        /// <summary> Update a field by name.
        /// </summary>
        public void UpdateField(int transmissionTypeID, string fieldName, string value)
        {
            // A "]" in fieldName is doubled so the name cannot end the bracket early. Every value
            // is sent as quoted text, and null becomes ''.
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[TransmissionTypeID] = {transmissionTypeID}";
            ExecuteNonQuery(sql);
        }

        /// <summary> Update a specific field using a reference to the object
        /// </summary>
        public void UpdateField(int transmissionTypeID, ChangeRequest change)
        {
            UpdateField(transmissionTypeID, change.FieldName, change.Data);
        }

        /// <summary> Update multiple fields using a reference to the object
        /// </summary>
        public void Update(int transmissionTypeID, BatchUpdateModel<TradingPTransmissionType> update)
        {
            // Each field named in FieldUpdates gets its own UPDATE, in list order.
            foreach (string fieldName in update.FieldUpdates)
            {
                UpdateField(transmissionTypeID, fieldName, update.Item.GetValue(fieldName));
            }

        }

        /// <summary> Delete a specific TradingPTransmissionType.
        /// </summary><param name="transmissionTypeID">Identifier key</param>
        public void Delete(int transmissionTypeID)
        {
            string sql = "DELETE FROM [TradingPTransmissionType] WHERE ";
            sql += $"[TransmissionTypeID] = {transmissionTypeID}";
            ExecuteNonQuery(sql);
        }
        #endregion

    }

}
