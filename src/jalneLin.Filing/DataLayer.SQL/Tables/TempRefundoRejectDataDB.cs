using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// This object represents the properties and methods of a TempRefundoRejectData_DB
    /// </summary>
    public class TempRefundoRejectDataDB : BaseSQLTable
    {
        /// <summary>
        /// TABLE_NAME is used only by GetSize. The other statements spell the table name out, so a
        /// rename has to change both places.
        /// </summary>
        public const string TABLE_NAME = "TEMP_REFUNDO_REJECT_DATA";
        
        /// <summary>
        /// This function converts a row to a datamodel
        /// </summary>
        TempRefundoRejectData ToModel(DataRow row)
        {
            TempRefundoRejectData model = new TempRefundoRejectData();
            // If a column read throws, the later field keeps its default and the partial model is
            // still returned. NULL columns become "".
            try
            {
                model.ErrorCode = Convert.ToString(row["ERROR_CODE"]);
                model.ErrorDesc = Convert.ToString(row["ERROR_DESC"]);
                
            }
            catch (Exception e) { Console.WriteLine(e.Message); }
            return model;
        }
		
        /// <summary>
        /// This function gets the entire TempRefundoRejectData_DB. Use this function to create a full data dump.
        /// </summary>
        public IEnumerable<TempRefundoRejectData> GetPage(int pageSize, int pageNumber)
        {
            // The whole table is loaded before the first row is yielded. The query runs only when
            // enumeration starts.
            String sql = $"SELECT * FROM [TEMP_REFUNDO_REJECT_DATA]";
            DataTable resultTable = GetData(sql);
            foreach (DataRow row in resultTable.Rows)
            {
                yield return ToModel(row);
            }
        }
		
        /// <summary>
        /// This function gets the size of entire TempRefundoRejectData object 
        /// </summary>
        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        /// <summary>
        /// This function gets the full set of TempRefundoRejectData objects, ignoring the filter
        /// </summary>
        public IEnumerable<TempRefundoRejectData> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.TempRefundoRejectData filter)
        {
            return GetPage(0,0);
        }

        /// <summary>
        /// This function gets a single TempRefundoRejectData object
        /// </summary>
        public TempRefundoRejectData Get()
        {
            // No key is used here, so this reads every row and returns the first, or null when the
            // table is empty. Without an ORDER BY, the server decides which row comes first.
            String sql = $"SELECT * FROM [TEMP_REFUNDO_REJECT_DATA]";
            sql = sql ?? "";
            DataTable result = GetData(sql);
            if (result.Rows.Count == 0)
                return null;
            DataRow row = result.Rows[0];
            return ToModel(row);
        }
		
        /// <summary>
        /// This function gets adds a TempRefundoRejectData object to the database
        /// </summary>
        public TempRefundoRejectData Add(TempRefundoRejectData Temprefundorejectdata)
        {
            StringBuilder sql = new StringBuilder("INSERT INTO [TEMP_REFUNDO_REJECT_DATA] (");
            sql.Append("{ERROR_CODE}");	sql.Append("{ERROR_DESC}");
            // {ERROR_CODE}{ERROR_DESC} becomes [ERROR_CODE], [ERROR_DESC]. This must run before
            // the values are appended, so braces in the data stay as they are.
            sql.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sql.Append(") VALUES (");
            // Doubled quotes keep each value inside its literal, and a null value is stored as ''.
            // The order must match the column list.
            sql.Append($"'{Temprefundorejectdata.ErrorCode?.Replace("'", "''")}', ");
            sql.Append($"'{Temprefundorejectdata.ErrorDesc?.Replace("'", "''")}', ");
            // Removes the ", " left after the last value.
            sql.Length -= 2;
            sql.Append($")");

            string resultStr = sql.ToString();
            ExecuteNonQuery(resultStr);
            return null;
        }

        /// <summary>
        /// This function gets adds a set TempRefundoRejectData_DB objects to the database
        /// </summary>
        public int Add(List<TempRefundoRejectData> list)
        {
            // One INSERT per item. An exception stops the loop with the earlier rows already
            // written, and the count returned is list.Count.
            foreach (TempRefundoRejectData obj in list)
            {
                Add(obj);
            }
            return list.Count;
        }

    }
}
