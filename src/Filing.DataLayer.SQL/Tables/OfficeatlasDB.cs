/*
 * Reads and writes rows of the OfficeAtlas table as Officeatlas models through the base class
 * helpers GetData, ExecuteNonQuery and GetCount. ToModel turns a row into a model. Add,
 * UpdateField and Delete build SQL text in which text values are quoted with embedded single
 * quotes doubled. Rows are addressed by OfficeId alone, and OfficeSeqNumber is carried as a text
 * column at the end of the column list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using OfficeatlasFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Officeatlas;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;



namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class OfficeatlasDB : BaseSQLTable
    {
        public const string TABLE_NAME = "OfficeAtlas";


        /// <summary>
        /// Maps one row by column name. A missing column or failed conversion prints its message
        /// and leaves the remaining properties at their defaults, and the model is still returned.
        /// </summary>
        private Officeatlas ToModel(DataRow row)
        {
            Officeatlas ret = new Officeatlas();
            try
            {
                ret.OfficeID = Convert.ToInt32(DbValue(row["OfficeId"]));
                ret.Mailbox = Convert.ToString(row["MAILBOX"]);
                ret.TransmitterID = Convert.ToString(row["TRANSMITTERID"]);
                ret.MasterEFIN = Convert.ToString(row["MASTEREFIN"]);
                ret.EFIN = Convert.ToString(row["EFIN"]);
                ret.District = Convert.ToString(row["DISTRICT"]);
                ret.Region = Convert.ToString(row["REGION"]);
                ret.MasterMBX = Convert.ToString(row["MASTERMBX"]);
                ret.PTIN = Convert.ToString(row["PTIN"]);
                ret.LASBankCode = Convert.ToString(row["LASBNKCODE"]);
                ret.XMTUse = Convert.ToString(row["XMTUSE"]);
                ret.NTSUpdate = Convert.ToBoolean(DbValue(row["NtsUpdate"]));
                ret.QMSBankCode = Convert.ToString(row["QmsBnkCode"]);
                ret.OfficeSeqNumber = Convert.ToString(row["OfficeSeqNumber"]);                
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// Because this is an iterator, the full-table query runs only once enumeration starts, and
        /// it runs again for each enumeration.
        /// </summary>
        public IEnumerable<Officeatlas> GetPage(int pageSize, int pageNumber)
        {
            string dbCommand = "SELECT * FROM [OfficeAtlas]";
            DataTable dt = GetData(dbCommand);
            foreach (DataRow row in dt.Rows)
                yield return ToModel(row);
        }

        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        /// <summary>
        /// Returns the GetPage sequence unchanged, so it is evaluated lazily.
        /// </summary>
        public IEnumerable<Officeatlas> Search(OfficeatlasFilter filter)
        {
            return GetPage(0, 0);
        }

        /// <summary>
        /// The integer key is inlined unquoted. An empty result gives null, and otherwise only the
        /// first row is mapped.
        /// </summary>
        public Officeatlas Get(int officeID)
        {
            string ret = "SELECT * FROM [OfficeAtlas] WHERE ";
                ret += $"[OfficeId] = {officeID}";
            DataTable dt = GetData(ret);
            if (dt.Rows.Count == 0)
                return null;
            DataRow row = dt.Rows[0];
            return ToModel(row);
        }

        /// <summary>
        /// Builds one INSERT whose value list must stay in the same order as the column list. The
        /// column names become [Name], [Name], ... and each value is quoted. A null text property
        /// is stored as an empty string.
        /// </summary>
        public Officeatlas Add(Officeatlas Officeatlas)
        {
            StringBuilder sb = new StringBuilder("INSERT INTO [OfficeAtlas] (");
            sb.Append("{OfficeId}");
            sb.Append("{MAILBOX}");
            sb.Append("{TRANSMITTERID}");
            sb.Append("{MASTEREFIN}");
            sb.Append("{EFIN}");
            sb.Append("{DISTRICT}");
            sb.Append("{REGION}");
            sb.Append("{MASTERMBX}");
            sb.Append("{PTIN}");
            sb.Append("{LASBNKCODE}");
            sb.Append("{XMTUSE}");
            sb.Append("{NtsUpdate}");
            sb.Append("{QmsBnkCode}");
            sb.Append("{OfficeSeqNumber}");
            // The "}{" replacement must run first so adjacent names gain the ", " separator before
            // the remaining braces turn into brackets.
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sb.Append(") VALUES (");
               

            sb.Append($"'{Officeatlas.OfficeID.ToString()}', ");
            sb.Append($"'{Officeatlas.Mailbox?.Replace("'", "''")}', ");
            sb.Append($"'{Officeatlas.TransmitterID?.Replace("'", "''")}', ");
            sb.Append($"'{Officeatlas.MasterEFIN?.Replace("'", "''")}', ");
            sb.Append($"'{Officeatlas.EFIN?.Replace("'", "''")}', ");
            sb.Append($"'{Officeatlas.District?.Replace("'", "''")}', ");
            sb.Append($"'{Officeatlas.Region?.Replace("'", "''")}', ");
            sb.Append($"'{Officeatlas.MasterMBX?.Replace("'", "''")}', ");
            sb.Append($"'{Officeatlas.PTIN?.Replace("'", "''")}', ");
            sb.Append($"'{Officeatlas.LASBankCode?.Replace("'", "''")}', ");
            sb.Append($"'{Officeatlas.XMTUse?.Replace("'", "''")}', ");
            sb.Append($"'{Officeatlas.NTSUpdate.ToString()}', ");
            sb.Append($"'{Officeatlas.QMSBankCode?.Replace("'", "''")}', ");
            sb.Append($"'{Officeatlas.OfficeSeqNumber?.Replace("'", "''")}', ");
            // Cuts the ", " that follows OfficeSeqNumber so the list closes cleanly.
            sb.Length -= 2;
            sb.Append(")");
            string ret = sb.ToString();
            ExecuteNonQuery(ret);
            return null;
        }

        /// <summary>
        /// Inserts each item with its own statement and returns the list's count.
        /// </summary>
        public int Add(List<Officeatlas> list)
        {
            foreach (Officeatlas Officeatlas in list)
                Add(Officeatlas);
            return list.Count;
        }

        /// <summary>
        /// The column name is bracketed with ] doubled, and the value is written as quoted text: ''
        /// when null, with quotes doubled.
        /// </summary>
        public void UpdateField(int officeID, string fieldName, string value)
        {
            string ret = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
                ret += $"[OfficeId] = {officeID}";
            ExecuteNonQuery(ret);
        }

        public void UpdateField(int officeID, ChangeRequest change)
        {
            UpdateField(officeID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Issues one UPDATE per field in FieldUpdates, in that order, with values from GetValue.
        /// </summary>
        public void Update(int officeID, BatchUpdateModel<Officeatlas> update)
        {
            foreach (string fieldName in update.FieldUpdates)
                UpdateField(officeID, fieldName, update.Item.GetValue(fieldName));
        }

        /// <summary>
        /// Deletes all rows carrying this OfficeId.
        /// </summary>
        public void Delete(int officeID)
        {
            string ret = "DELETE FROM [OfficeAtlas] WHERE ";
                ret += $"[OfficeId] = {officeID}";
            ExecuteNonQuery(ret);
        }
    }
}
