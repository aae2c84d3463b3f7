/*
 * Reads and writes rows of the OfficeAtlas_backup table as OfficeatlasBackup models, building SQL
 * text and handing it to the base class GetData, ExecuteNonQuery and GetCount. ToModel maps a row
 * into a model, and Add builds an INSERT with matching column and value lists. Get, UpdateField
 * and Delete address rows by OfficeId alone. Text values are quoted, with embedded single quotes
 * doubled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using OfficeatlasBackupFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.OfficeatlasBackup;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;



namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class OfficeatlasBackupDB : BaseSQLTable
    {
        public const string TABLE_NAME = "OfficeAtlas_backup";


        /// <summary>
        /// Fills a new model column by column. If a column is missing or a conversion fails, the
        /// message is printed and the partly filled model is returned, with the remaining
        /// properties at their defaults.
        /// </summary>
        private OfficeatlasBackup ToModel(DataRow row)
        {
            OfficeatlasBackup ret = new OfficeatlasBackup();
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
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// Because this is an iterator, the whole table is queried when enumeration begins, once
        /// per enumeration.
        /// </summary>
        public IEnumerable<OfficeatlasBackup> GetPage(int pageSize, int pageNumber)
        {
            string dbCommand = "SELECT * FROM [OfficeAtlas_backup]";
            DataTable dt = GetData(dbCommand);
            foreach (DataRow row in dt.Rows)
                yield return ToModel(row);
        }

        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        /// <summary>
        /// Hands back the lazy GetPage sequence.
        /// </summary>
        public IEnumerable<OfficeatlasBackup> Search(OfficeatlasBackupFilter filter)
        {
            return GetPage(0, 0);
        }

        /// <summary>
        /// OfficeId is an int, so it is inlined without quotes. A missing row yields null, and only
        /// the first of several matches is mapped.
        /// </summary>
        public OfficeatlasBackup Get(int officeID)
        {
            string ret = "SELECT * FROM [OfficeAtlas_backup] WHERE ";
                ret += $"[OfficeId] = {officeID}";
            DataTable dt = GetData(ret);
            if (dt.Rows.Count == 0)
                return null;
            DataRow row = dt.Rows[0];
            return ToModel(row);
        }

        /// <summary>
        /// Column names go in as {Name} and are turned into a bracketed, comma-separated list. The
        /// values follow in the same order, each one quoted. Null text is stored as an empty
        /// string, and NtsUpdate is written as True or False.
        /// </summary>
        public OfficeatlasBackup Add(OfficeatlasBackup Officeatlasbackup)
        {
            StringBuilder sb = new StringBuilder("INSERT INTO [OfficeAtlas_backup] (");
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
            // Replacing "}{" before the single braces turns {OfficeId}{MAILBOX} into [OfficeId],
            // [MAILBOX].
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sb.Append(") VALUES (");
               

            sb.Append($"'{Officeatlasbackup.OfficeID.ToString()}', ");
            sb.Append($"'{Officeatlasbackup.Mailbox?.Replace("'", "''")}', ");
            sb.Append($"'{Officeatlasbackup.TransmitterID?.Replace("'", "''")}', ");
            sb.Append($"'{Officeatlasbackup.MasterEFIN?.Replace("'", "''")}', ");
            sb.Append($"'{Officeatlasbackup.EFIN?.Replace("'", "''")}', ");
            sb.Append($"'{Officeatlasbackup.District?.Replace("'", "''")}', ");
            sb.Append($"'{Officeatlasbackup.Region?.Replace("'", "''")}', ");
            sb.Append($"'{Officeatlasbackup.MasterMBX?.Replace("'", "''")}', ");
            sb.Append($"'{Officeatlasbackup.PTIN?.Replace("'", "''")}', ");
            sb.Append($"'{Officeatlasbackup.LASBankCode?.Replace("'", "''")}', ");
            sb.Append($"'{Officeatlasbackup.XMTUse?.Replace("'", "''")}', ");
            sb.Append($"'{Officeatlasbackup.NTSUpdate.ToString()}', ");
            sb.Append($"'{Officeatlasbackup.QMSBankCode?.Replace("'", "''")}', ");
            // Removes the trailing comma and space left by the last value.
            sb.Length -= 2;
            sb.Append(")");
            string ret = sb.ToString();
            ExecuteNonQuery(ret);
            return null;
        }

        /// <summary>
        /// Runs one INSERT per record, in list order, and returns the list length.
        /// </summary>
        public int Add(List<OfficeatlasBackup> list)
        {
            foreach (OfficeatlasBackup Officeatlasbackup in list)
                Add(Officeatlasbackup);
            return list.Count;
        }

        /// <summary>
        /// The column name is bracketed with any ] doubled. The value is always a quoted literal,
        /// written as '' when null.
        /// </summary>
        public void UpdateField(int officeID, string fieldName, string value)
        {
            string ret = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
                ret += $"[OfficeId] = {officeID}";
            ExecuteNonQuery(ret);
        }

        /// <summary>
        /// Passes the request's FieldName and Data to the text overload.
        /// </summary>
        public void UpdateField(int officeID, ChangeRequest change)
        {
            UpdateField(officeID, change.FieldName, change.Data);
        }

        /// <summary>
        /// Issues one UPDATE per name in FieldUpdates, using the item's GetValue for each value. An
        /// empty list issues nothing.
        /// </summary>
        public void Update(int officeID, BatchUpdateModel<OfficeatlasBackup> update)
        {
            foreach (string fieldName in update.FieldUpdates)
                UpdateField(officeID, fieldName, update.Item.GetValue(fieldName));
        }

        /// <summary>
        /// Deletes every row with this OfficeId.
        /// </summary>
        public void Delete(int officeID)
        {
            string ret = "DELETE FROM [OfficeAtlas_backup] WHERE ";
                ret += $"[OfficeId] = {officeID}";
            ExecuteNonQuery(ret);
        }
    }
}
