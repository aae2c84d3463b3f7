/*
 * Converts between rows of the Client table and Client models keyed by ClientId, running SQL built
 * here as strings through BaseSQLTable. The model's PhoneNumber is stored in the Phone column, so
 * anything that names columns, such as UpdateField, must use Phone. Add's column list and its
 * value list must stay in the same order. Get and GetPage read through GetData and ToModel,
 * GetSize counts through GetCount, and Add, UpdateField, Update and Delete write through
 * ExecuteNonQuery.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using ClientFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Client;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    public class ClientDB : BaseSQLTable
    {
        public const string TABLE_NAME = "Client";

        /// <summary>
        /// The integer columns pass through DbValue, while the seven text columns are read with
        /// Convert.ToString directly. On an exception, the message is printed and the partly filled
        /// Client is returned, with later fields left at their defaults.
        /// </summary>
        private Client? ToModel(DataRow row)
        {
            var client = new Client();
            try
            {
                client.ClientID = Convert.ToInt32(DbValue(row["ClientId"]));
                client.SSN = Convert.ToInt32(DbValue(row["SSN"]));
                client.FirstName = Convert.ToString(row["FirstName"]);
                client.LastName = Convert.ToString(row["LastName"]);
                client.PhoneNumber = Convert.ToString(row["Phone"]);
                client.Address = Convert.ToString(row["Address"]);
                client.City = Convert.ToString(row["City"]);
                client.ZipCode = Convert.ToString(row["ZipCode"]);
                client.State = Convert.ToString(row["State"]);
                client.CreatedSessionID = Convert.ToInt32(DbValue(row["CreatedSessionId"]));
                client.UpdatedSessionID = Convert.ToInt32(DbValue(row["UpdatedSessionId"]));
                
            }catch (Exception exp)
            {
                Console.WriteLine(exp.Message);
            }
            return client;
        }

        /// <summary>
        /// Enumerating the result runs SELECT * over the whole table and maps every row; each new
        /// enumeration repeats the query.
        /// </summary>
        public IEnumerable<Client> GetPage(int pageSize, int pageNumber)
        {
            string GET_CLIENT = $"SELECT * FROM [{TABLE_NAME}]";

            DataTable dt = GetData(GET_CLIENT);
            foreach (DataRow row in dt.Rows)
            {
                yield return ToModel(row);
            }
        }

        public long GetSize()
        {
            return GetCount(TABLE_NAME);
        }

        public IEnumerable<Client> Search(ClientFilter filter)
        {
            
            return GetPage(0, 0);
        }

        /// <summary>
        /// Returns null for an unknown ClientId; otherwise the first row is mapped.
        /// </summary>
        public Client? Get(int clientID)
        {
            string GET_CLIENT = $"SELECT * FROM [{TABLE_NAME}] WHERE ";
            GET_CLIENT += $"[ClientId] = {clientID}";
            DataTable dt = GetData(GET_CLIENT);
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            DataRow row = dt.Rows[0];

            return ToModel(row);
        }

        public Client? Add(Client Client)
        {
            StringBuilder sb = new StringBuilder($"INSERT INTO [{TABLE_NAME}] (");

            sb.Append($"{{ClientId}}");
            sb.Append($"{{SSN}}");
            sb.Append($"{{FirstName}}");
            sb.Append($"{{LastName}}");
            sb.Append($"{{Phone}}");
            sb.Append($"{{Address}}");
            sb.Append($"{{City}}");
            sb.Append($"{{ZipCode}}");
            sb.Append($"{{State}}");
            sb.Append($"{{CreatedSessionId}}");
            sb.Append($"{{UpdatedSessionId}}");
            // Collapses {ClientId}{SSN}...{UpdatedSessionId} into [ClientId], [SSN], ...,
            // [UpdatedSessionId]. Only the column list exists at this point, so name and address
            // text appended later keeps any braces it contains.
            sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");

            sb.Append($") VALUES (");

            // ClientId comes from the caller and is inserted as given, in quotes like every other
            // value.
            sb.Append($"'{Client.ClientID.ToString()}', ");
            sb.Append($"'{Client.SSN.ToString()}', ");
            // Single quotes in the text values are doubled, so a'b is written as 'a''b'; a null
            // value is written as ''.
            sb.Append($"'{Client.FirstName?.Replace("'", "''")}', ");
            sb.Append($"'{Client.LastName?.Replace("'", "''")}', ");
            sb.Append($"'{Client.PhoneNumber?.Replace("'", "''")}', ");
            sb.Append($"'{Client.Address?.Replace("'", "''")}', ");
            sb.Append($"'{Client.City?.Replace("'", "''")}', ");
            sb.Append($"'{Client.ZipCode?.Replace("'", "''")}', ");
            sb.Append($"'{Client.State?.Replace("'", "''")}', ");
            sb.Append($"'{Client.CreatedSessionID.ToString()}', ");
            sb.Append($"'{Client.UpdatedSessionID.ToString()}', ");

            // Cuts the final ", " so the statement ends with the UpdatedSessionId value followed
            // by ")".
            sb.Length -= 2;
            sb.Append($")");

            string sql = sb.ToString();

            ExecuteNonQuery(sql);

            return null;
        }

        //Bulk Add
        public int Add(List<Client> list)
        {
            // Sends one INSERT per item in list order and returns the number of items passed. If
            // one Add throws, the earlier items have already been inserted.
            foreach(Client item in list)
            {
                Add(item);
            }

            return list.Count;
        }
        public void UpdateField(int clientID, string fieldName, string value)
        {
            // fieldName is used as a column name, so the model's PhoneNumber must be updated as
            // Phone. Brackets in the name and quotes in the value are escaped by doubling.
            string UPDATE_CLIENT = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            UPDATE_CLIENT += $"[ClientId] = {clientID}";
            ExecuteNonQuery(UPDATE_CLIENT);
        }
        public void UpdateField(int clientID, ChangeRequest change)
        {
            UpdateField(clientID, change.FieldName, change.Data);
        }

        //Update with mutiple changes
        public void Update(int clientID, BatchUpdateModel<Client> update)
        {
            // Each name from FieldUpdates is used both to read the value through Item.GetValue and
            // as the column name passed to UpdateField.
            foreach (var field in update.FieldUpdates)
            {
                UpdateField(clientID, field, update.Item.GetValue(field));
            }
        }

        public void Delete(int clientID)
        {
            // Removes the row or rows with this ClientId.
            string DELETE_CLIENT = $"DELETE FROM [{TABLE_NAME}] WHERE ";
            DELETE_CLIENT += $"[ClientId] = {clientID}";
            ExecuteNonQuery(DELETE_CLIENT);
        }
    }
}
