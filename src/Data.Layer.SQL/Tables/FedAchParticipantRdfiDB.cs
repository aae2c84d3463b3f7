/*
 * Maps rows of the FED_ACH_PARTICIPANT_RDFI table to FedAchParticipantRdfi models and back. It
 * builds T-SQL text and hands it to GetData, GetCount or ExecuteNonQuery, which come from
 * BaseSQLTable. Reads go through ToModel, which copies each column into one property. Writes put
 * model values into the statement text as quoted literals, with any single quotes inside them
 * doubled. Rows are keyed by the integer FED_ACH_PARTICIPANT_RDFIID, which Get, UpdateField and
 * Delete put straight into the WHERE clause, and Add(list) and Update loop over the single-row
 * forms, one statement per call.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class FedAchParticipantRdfiDB : BaseSQLTable
    {
        public const string TABLE_NAME = "FED_ACH_PARTICIPANT_RDFI";

        /// <summary>
        /// Properties are filled in column order inside one try block. If a conversion throws, the
        /// properties from that column on keep their defaults, the message goes to the console and
        /// the partly filled model is still returned. Text columns use Convert.ToString, which
        /// turns a DBNull cell into an empty string.
        /// </summary>
        private FedAchParticipantRdfi ToModel(System.Data.DataRow row)
        {
            FedAchParticipantRdfi model = new();
            try
            {
                model.FedAchParticipantRdfiID = Convert.ToInt32(DbValue(row["FED_ACH_PARTICIPANT_RDFIID"]));
                model.RoutingTransitNumber = Convert.ToString(row["ROUTING_TRANSIT_NUMBER"]);
                model.ServicingFrbNumber = Convert.ToString(row["SERVICING_FRB_NUMBER"]);
                model.BankName = Convert.ToString(row["BANK_NAME"]);
                model.State = Convert.ToString(row["STATE"]);
                model.City = Convert.ToString(row["CITY"]);
                model.PhoneNumber = Convert.ToString(row["PHONE_NUMBER"]);
                model.Unknown1 = Convert.ToString(row["UNKNOWN_1"]);
                model.Unknown2 = Convert.ToString(row["UNKNOWN_2"]);
                model.Unknown3 = Convert.ToString(row["UNKNOWN_3"]);
                model.ChangeDate = Convert.ToString(row["CHANGE_DATE"]);
                model.RecordData = Convert.ToString(row["RECORD_DATA"]);
                model.AddInt = Convert.ToString(row["ADDINT"]);
                model.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                model.UpdateInt = Convert.ToString(row["UPDINT"]);
                model.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                model.Notes = Convert.ToString(row["NOTES"]);
            }
            catch (Exception x)
            {
                Console.WriteLine(x.Message);
            }
            return model;
        }

        /// <summary>
        /// This is an iterator, so the SELECT runs when enumeration starts rather than at the call,
        /// and every new enumeration runs it again over all rows of the table.
        /// </summary>
        public IEnumerable<FedAchParticipantRdfi> GetPage(int pageSize, int pageNumber)
        {
            string SQL = "SELECT * FROM [FED_ACH_PARTICIPANT_RDFI]";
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

        public IEnumerable<FedAchParticipantRdfi> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.FedAchParticipantRdfi filter)
        {
            return GetPage(0, 0);
        }

        /// <summary>
        /// Returns null when no row matches; if several rows share the ID, only the first one
        /// returned is mapped.
        /// </summary>
        public FedAchParticipantRdfi Get(int fedAchParticipantRdfiID)
        {
            string SQL = @"SELECT * FROM [FED_ACH_PARTICIPANT_RDFI] WHERE ";
            SQL += $"[FED_ACH_PARTICIPANT_RDFIID] = {fedAchParticipantRdfiID}";
            var data = GetData(SQL);
            if (data.Rows.Count == 0) return null;
            var row = data.Rows[0];

            return ToModel(row);
        }

        public FedAchParticipantRdfi Add(FedAchParticipantRdfi Fedachparticipantrdfi)
        {
            // Column names are appended as {NAME} tokens and bracketed in one pass below. Their
            // order must match the VALUES list exactly, because SQL pairs columns and values by
            // position.
            StringBuilder SQL = new StringBuilder("INSERT INTO [FED_ACH_PARTICIPANT_RDFI] (");
            SQL.Append("{FED_ACH_PARTICIPANT_RDFIID}");
            SQL.Append("{ROUTING_TRANSIT_NUMBER}");
            SQL.Append("{SERVICING_FRB_NUMBER}");
            SQL.Append("{BANK_NAME}");
            SQL.Append("{STATE}");
            SQL.Append("{CITY}");
            SQL.Append("{PHONE_NUMBER}");
            SQL.Append("{UNKNOWN_1}");
            SQL.Append("{UNKNOWN_2}");
            SQL.Append("{UNKNOWN_3}");
            SQL.Append("{CHANGE_DATE}");
            SQL.Append("{RECORD_DATA}");
            SQL.Append("{ADDINT}");
            SQL.Append("{ADDDTE}");
            SQL.Append("{UPDINT}");
            SQL.Append("{UPDDTE}");
            SQL.Append("{NOTES}");
            // Adjacent tokens become a bracketed list: "{A}{B}{C}" becomes "[A], [B], [C]". Each
            // inner "}{" pair gives "], [", and the two outer braces then give "[" and "]".
            SQL.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            SQL.Append(") VALUES (");
            SQL.Append($"'{Fedachparticipantrdfi.FedAchParticipantRdfiID.ToString()}', ");
            // A null string property interpolates as nothing, so the column receives '' rather
            // than NULL. Doubling single quotes keeps a value such as A'B inside one literal,
            // written as 'A''B'.
            SQL.Append($"'{Fedachparticipantrdfi.RoutingTransitNumber?.Replace("'", "''")}', ");
            SQL.Append($"'{Fedachparticipantrdfi.ServicingFrbNumber?.Replace("'", "''")}', ");
            SQL.Append($"'{Fedachparticipantrdfi.BankName?.Replace("'", "''")}', ");
            SQL.Append($"'{Fedachparticipantrdfi.State?.Replace("'", "''")}', ");
            SQL.Append($"'{Fedachparticipantrdfi.City?.Replace("'", "''")}', ");
            SQL.Append($"'{Fedachparticipantrdfi.PhoneNumber?.Replace("'", "''")}', ");
            SQL.Append($"'{Fedachparticipantrdfi.Unknown1?.Replace("'", "''")}', ");
            SQL.Append($"'{Fedachparticipantrdfi.Unknown2?.Replace("'", "''")}', ");
            SQL.Append($"'{Fedachparticipantrdfi.Unknown3?.Replace("'", "''")}', ");
            SQL.Append($"'{Fedachparticipantrdfi.ChangeDate?.Replace("'", "''")}', ");
            SQL.Append($"'{Fedachparticipantrdfi.RecordData?.Replace("'", "''")}', ");
            SQL.Append($"'{Fedachparticipantrdfi.AddInt?.Replace("'", "''")}', ");
            // Dates are written without fractional seconds, so reading the row back gives the
            // value truncated to whole seconds.
            SQL.Append($"'{Fedachparticipantrdfi.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            SQL.Append($"'{Fedachparticipantrdfi.UpdateInt?.Replace("'", "''")}', ");
            SQL.Append($"'{Fedachparticipantrdfi.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            SQL.Append($"'{Fedachparticipantrdfi.Notes?.Replace("'", "''")}', ");
            SQL.Length -= 2;
            SQL.Append(")");
            string sqlQuery = SQL.ToString();
            ExecuteNonQuery(sqlQuery);
            return null;
        }

        /// <summary>
        /// Items are inserted one at a time in list order, and the list length is returned. If one
        /// insert throws, the rows already inserted stay and the later items are skipped.
        /// </summary>
        public int Add(List<FedAchParticipantRdfi> list)
        {
            foreach (var l in list)
            {
                Add(l);
            }
            return list.Count;
        }

        public void UpdateField(int fedAchParticipantRdfiID, string fieldName, string value)
        {
            // The column name is bracketed with any ] doubled, so "A]B" becomes [A]]B]. The value
            // is always written as a quoted string literal, and a null value becomes ''.
            string SQL = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            SQL += $"[FED_ACH_PARTICIPANT_RDFIID] = {fedAchParticipantRdfiID}";
            ExecuteNonQuery(SQL);
        }

        public void UpdateField(int fedAchParticipantRdfiID, ChangeRequest change)
        {
            UpdateField(fedAchParticipantRdfiID, change.FieldName, change.Data);
        }

        public void Update(int fedAchParticipantRdfiID, BatchUpdateModel<FedAchParticipantRdfi> update)
        {
            // Issues one UPDATE per listed field, each using the value that update.Item gives for
            // that field name.
            foreach (string field in update.FieldUpdates)
            {
                UpdateField(fedAchParticipantRdfiID, field, update.Item.GetValue(field));
            }
        }

        public void Delete(int fedAchParticipantRdfiID)
        {
            string SQL = @"DELETE FROM [FED_ACH_PARTICIPANT_RDFI] WHERE ";
            SQL += $"[FED_ACH_PARTICIPANT_RDFIID] = {fedAchParticipantRdfiID}";
            ExecuteNonQuery(SQL);
        }
    }
}
