using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// This object represents the properties and methods of a TempTpgRejectData_DB
    /// </summary>
    public class TempTpgRejectDataDB : BaseSQLTable
    {
        public const string TABLE_NAME = "TEMP_TPG_REJECT_DATA";
        
        /// <summary>
        /// This function converts a row to a datamodel
        /// </summary>
        TempTpgRejectData ToModel(DataRow row)
        {
            TempTpgRejectData model = new TempTpgRejectData();
            try
            {
                model.ErrorCode = Convert.ToString(row["ERROR_CODE"]);
                model.ErrorDesc = Convert.ToString(row["ERROR_DESC"]);
                
            }
            catch (Exception e) { Console.WriteLine(e.Message); }
            return model;
        }
		
        /// <summary>
        /// This function gets the entire TempTpgRejectData_DB. Use this function to create a full data dump.
        /// </summary>
        public IEnumerable<TempTpgRejectData> GetPage(int pageSize, int pageNumber)
        {
            String sql = $"SELECT * FROM [TEMP_TPG_REJECT_DATA]";
            DataTable resultTable = GetData(sql);
            foreach (DataRow row in resultTable.Rows)
            {
                yield return ToModel(row);
            }
        }
		
        /// <summary>
        /// This function gets the size of entire TempTpgRejectData object 
        /// </summary>
        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        /// <summary>
        /// This function gets the full set of TempTpgRejectData objects, ignoring the filter
        /// </summary>
        public IEnumerable<TempTpgRejectData> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.TempTpgRejectData filter)
        {
            return GetPage(0,0);
        }

        /// <summary>
        /// This function gets a single TempTpgRejectData object
        /// </summary>
        public TempTpgRejectData Get()
        {
            String sql = $"SELECT * FROM [TEMP_TPG_REJECT_DATA]";
            sql = sql ?? "";
            DataTable result = GetData(sql);
            if (result.Rows.Count == 0)
                return null;
            DataRow row = result.Rows[0];
            return ToModel(row);
        }
		
        /// <summary>
        /// This function gets adds a TempTpgRejectData object to the database
        /// </summary>
        public TempTpgRejectData Add(TempTpgRejectData Temptpgrejectdata)
        {
            StringBuilder sql = new StringBuilder("INSERT INTO [TEMP_TPG_REJECT_DATA] (");
            sql.Append("{ERROR_CODE}");	sql.Append("{ERROR_DESC}");
            sql.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sql.Append(") VALUES (");
            sql.Append($"'{Temptpgrejectdata.ErrorCode?.Replace("'", "''")}', ");
            sql.Append($"'{Temptpgrejectdata.ErrorDesc?.Replace("'", "''")}', ");
            sql.Length -= 2;
            sql.Append($")");

            string resultStr = sql.ToString();
            ExecuteNonQuery(resultStr);
            return null;
        }

        /// <summary>
        /// This function gets adds a set TempTpgRejectData_DB objects to the database
        /// </summary>
        public int Add(List<TempTpgRejectData> list)
        {
            foreach (TempTpgRejectData obj in list)
            {
                Add(obj);
            }
            return list.Count;
        }

    }
}
