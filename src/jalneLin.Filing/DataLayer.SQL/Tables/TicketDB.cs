/*
 * Reads and writes rows of the TICKET table as Ticket models, building SQL text and passing it to
 * the GetData, GetCount and ExecuteNonQuery helpers. ToModel is where a DataRow becomes a Ticket,
 * and GetPage, Search and Get all go through it. Get, both UpdateField overloads, Update and
 * Delete filter on TICKETID, OFFICEID and RETURNID together, so a caller must supply all three.
 * Add writes all thirty columns in one fixed order, with text quoted inline and dates in a fixed
 * pattern.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using jalneLin.Filing.CommonLayer.Core.Utility;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// This object represents the properties and methods of a Ticket_DB
    /// </summary>
    public class TicketDB : BaseSQLTable
    {
        /// <summary>
        /// GetSize and UpdateField use this constant, while the SELECT, INSERT and DELETE strings
        /// spell TICKET out, so a rename touches both.
        /// </summary>
        public const string TABLE_NAME = "TICKET";
        
        /// <summary>
        /// This function converts a row to a datamodel
        /// </summary>
        Ticket ToModel(DataRow row)
        {
            // The model is created outside the try, so a failed read still returns a Ticket rather
            // than null.
            Ticket model = new Ticket();
            // Columns are copied in order. The first missing column or value that will not convert
            // ends the copy: its message goes to the console, earlier properties keep their
            // values, and later ones stay at their defaults.
            try
            {
                model.TicketID = Convert.ToInt32(DbValue(row["TICKETID"]));
                model.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
                model.ReturnID = Convert.ToInt32(DbValue(row["RETURNID"]));
                model.EFIN = Convert.ToString(row["EFIN"]);
                // PRIORITY, like KNOWLEDGEBASE_ID and TECH_LEVEL below, passes through DbValue
                // before Convert.ToInt32.
                model.Priority = Convert.ToInt32(DbValue(row["PRIORITY"]));
                model.TicketStatusCode = Convert.ToString(row["TICKET_STATUS_CODE"]);
                model.ShortDescription = Convert.ToString(row["SHORT_DESCRIPTION"]);
                model.TicketCategoryCode = Convert.ToString(row["TICKET_CATEGORY_CODE"]);
                model.TicketDescription = Convert.ToString(row["TICKET_DESCRIPTION"]);
                model.AssignedDepartment = Convert.ToString(row["ASSIGNED_DEPARTMENT"]);
                model.AssignedByInt = Convert.ToString(row["ASSIGNED_BY_INT"]);
                model.AssignedToInt = Convert.ToString(row["ASSIGNED_TO_INT"]);
                // Every date column passes through DbValue before Convert.ToDateTime.
                model.AssignedDate = Convert.ToDateTime(DbValue(row["ASSIGNED_DATE"]));
                model.ResolvedDate = Convert.ToDateTime(DbValue(row["RESOLVED_DATE"]));
                model.FirstName = Convert.ToString(row["FIRST_NAME"]);
                model.LastName = Convert.ToString(row["LAST_NAME"]);
                // Some property names differ from their columns: PhoneNumber reads PHONE,
                // EmailAddress reads EMAIL_ADDR, AddDate reads ADDDTE and UpdateInt reads UPDINT.
                // Keep this mapping and the INSERT list in step.
                model.PhoneNumber = Convert.ToString(row["PHONE"]);
                model.SecPhone = Convert.ToString(row["SEC_PHONE"]);
                model.EmailAddress = Convert.ToString(row["EMAIL_ADDR"]);
                model.TicketSsn = Convert.ToString(row["TICKET_SSN"]);
                model.KnowledgebaseID = Convert.ToInt32(DbValue(row["KNOWLEDGEBASE_ID"]));
                model.FileName = Convert.ToString(row["FILE_NAME"]);
                model.FilePath = Convert.ToString(row["FILE_PATH"]);
                model.TechLevel = Convert.ToInt32(DbValue(row["TECH_LEVEL"]));
                model.Comments = Convert.ToString(row["COMMENTS"]);
                model.AddInt = Convert.ToString(row["ADDINT"]);
                model.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                model.UpdateInt = Convert.ToString(row["UPDINT"]);
                model.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                model.Notes = Convert.ToString(row["NOTES"]);
                
            }
            catch (Exception e) { Console.WriteLine(e.Message); }
            return model;
        }
		
        /// <summary>
        /// This function gets the entire Ticket_DB. Use this function to create a full data dump.
        /// </summary>
        public IEnumerable<Ticket> GetPage(int pageSize, int pageNumber)
        {
            // As an iterator, this method queries nothing until enumeration starts, and it queries
            // again each time the sequence is enumerated afresh.
            String sql = $"SELECT * FROM [TICKET]";
            DataTable resultTable = GetData(sql);
            foreach (DataRow row in resultTable.Rows)
            {
                yield return ToModel(row);
            }
        }
		
        /// <summary>
        /// This function gets the size of entire Ticket object 
        /// </summary>
        public long GetSize()
        {
            // Passes TABLE_NAME to GetCount and returns its result as the table size.
            return GetCount(TABLE_NAME);
        }

        /// <summary>
        /// This function gets the full set of Ticket objects, ignoring the filter
        /// </summary>
        public IEnumerable<Ticket> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.Ticket filter)
        {
            // Returns GetPage's lazy sequence, so the query waits until the caller enumerates it.
            return GetPage(0,0);
        }

        /// <summary>
        /// Fetches one ticket by its three-part key. The int keys are interpolated unquoted, for
        /// example WHERE [TICKETID] = 5 AND [OFFICEID] = 2 AND [RETURNID] = 9.
        /// </summary>
        public Ticket Get(int ticketID, int officeID, int returnID)
        {
            String sql = $"SELECT * FROM [TICKET] WHERE ";
            sql += $"[TICKETID] = {ticketID} AND [OFFICEID] = {officeID} AND [RETURNID] = {returnID}";
            DataTable result = GetData(sql);
            // When no row matches all three keys, the method returns null, which callers must
            // handle.
            if (result.Rows.Count == 0)
                return null;
            // If more than one row matches, only the first is converted.
            DataRow row = result.Rows[0];
            return ToModel(row);
        }
		
        /// <summary>
        /// This function gets adds a Ticket object to the database
        /// </summary>
        public Ticket Add(Ticket Ticket)
        {
            StringBuilder sql = new StringBuilder("INSERT INTO [TICKET] (");
            sql.Append("{TICKETID}");
            sql.Append("{OFFICEID}");
            sql.Append("{RETURNID}");
            sql.Append("{EFIN}");	sql.Append("{PRIORITY}");	sql.Append("{TICKET_STATUS_CODE}");	sql.Append("{SHORT_DESCRIPTION}");	sql.Append("{TICKET_CATEGORY_CODE}");	sql.Append("{TICKET_DESCRIPTION}");	sql.Append("{ASSIGNED_DEPARTMENT}");	sql.Append("{ASSIGNED_BY_INT}");	sql.Append("{ASSIGNED_TO_INT}");	sql.Append("{ASSIGNED_DATE}");	sql.Append("{RESOLVED_DATE}");	sql.Append("{FIRST_NAME}");	sql.Append("{LAST_NAME}");	sql.Append("{PHONE}");	sql.Append("{SEC_PHONE}");	sql.Append("{EMAIL_ADDR}");	sql.Append("{TICKET_SSN}");	sql.Append("{KNOWLEDGEBASE_ID}");	sql.Append("{FILE_NAME}");	sql.Append("{FILE_PATH}");	sql.Append("{TECH_LEVEL}");	sql.Append("{COMMENTS}");	sql.Append("{ADDINT}");	sql.Append("{ADDDTE}");	sql.Append("{UPDINT}");	sql.Append("{UPDDTE}");	sql.Append("{NOTES}");
            // Rewrites "{TICKETID}{OFFICEID}" as "[TICKETID], [OFFICEID]". "}{" is replaced before
            // the lone braces, or the commas would never appear.
            sql.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            sql.Append(") VALUES (");
            // The thirty values below must match the thirty columns above in the same order.
            // Numbers are quoted too, for example '5'.
            sql.Append($"'{Ticket.TicketID.ToString()}', ");
            sql.Append($"'{Ticket.OfficeID.ToString()}', ");
            sql.Append($"'{Ticket.ReturnID.ToString()}', ");
            sql.Append($"'{Ticket.EFIN?.Replace("'", "''")}', ");
            sql.Append($"'{Ticket.Priority.ToString()}', ");
			// Apostrophes are doubled in each text value. A null property interpolates as nothing
			// and is written as ''.
			sql.Append($"'{Ticket.TicketStatusCode?.Replace("'", "''")}', ");
			sql.Append($"'{Ticket.ShortDescription?.Replace("'", "''")}', ");
			sql.Append($"'{Ticket.TicketCategoryCode?.Replace("'", "''")}', ");
			sql.Append($"'{Ticket.TicketDescription?.Replace("'", "''")}', ");
			sql.Append($"'{Ticket.AssignedDepartment?.Replace("'", "''")}', ");
			sql.Append($"'{Ticket.AssignedByInt?.Replace("'", "''")}', ");
			sql.Append($"'{Ticket.AssignedToInt?.Replace("'", "''")}', ");
			// Dates use the pattern yyyy-MM-ddTHH:mm:ss, so fractions of a second are dropped and
			// no time zone is written.
			sql.Append($"'{Ticket.AssignedDate:yyyy-MM-ddTHH:mm:ss}', ");
			sql.Append($"'{Ticket.ResolvedDate:yyyy-MM-ddTHH:mm:ss}', ");
			sql.Append($"'{Ticket.FirstName?.Replace("'", "''")}', ");
			sql.Append($"'{Ticket.LastName?.Replace("'", "''")}', ");
			sql.Append($"'{Ticket.PhoneNumber?.Replace("'", "''")}', ");
			sql.Append($"'{Ticket.SecPhone?.Replace("'", "''")}', ");
			sql.Append($"'{Ticket.EmailAddress?.Replace("'", "''")}', ");
			sql.Append($"'{Ticket.TicketSsn?.Replace("'", "''")}', ");
			sql.Append($"'{Ticket.KnowledgebaseID.ToString()}', ");
			sql.Append($"'{Ticket.FileName?.Replace("'", "''")}', ");
			sql.Append($"'{Ticket.FilePath?.Replace("'", "''")}', ");
			sql.Append($"'{Ticket.TechLevel.ToString()}', ");
            sql.Append($"'{Ticket.Comments?.Replace("'", "''")}', ");
            sql.Append($"'{Ticket.AddInt?.Replace("'", "''")}', ");
            sql.Append($"'{Ticket.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sql.Append($"'{Ticket.UpdateInt?.Replace("'", "''")}', ");
            sql.Append($"'{Ticket.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sql.Append($"'{Ticket.Notes?.Replace("'", "''")}', ");
            // Cuts the trailing ", " after NOTES so the list can be closed with ")".
            sql.Length -= 2;
            sql.Append($")");

            string resultStr = sql.ToString();
            ExecuteNonQuery(resultStr);
            // Always returns null, so a caller wanting the stored ticket must call Get with its
            // three keys.
            return null;
        }

        /// <summary>
        /// This function gets adds a set Ticket_DB objects to the database
        /// </summary>
        public int Add(List<Ticket> list)
        {
            // Each ticket is inserted by its own statement in list order, and this method opens no
            // transaction around the loop.
            foreach (Ticket obj in list)
            {
                Add(obj);
            }
            // Returns how many items were passed, 0 for an empty list, not how many rows the
            // database reports.
            return list.Count;
        }

        /// <summary>
        /// This function updates a single Ticket_DB object field in the database
        /// </summary>
        public void UpdateField(int ticketID, int officeID, int returnID, string fieldName, string value)
        {
            // The column name is bracketed with "]" doubled, and the value is quoted with "'"
            // doubled. For example, COMMENTS with it's gives SET [COMMENTS] = 'it''s'. A null
            // value writes ''.
            String sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            sql += $"[TICKETID] = {ticketID} AND [OFFICEID] = {officeID} AND [RETURNID] = {returnID}";
            ExecuteNonQuery(sql);
        }

        /// <summary>
        /// This function updates a single Ticket_DB object property in the database
        /// </summary>
        public void UpdateField(int ticketID, int officeID, int returnID, ChangeRequest change)
        {
            // Delegates with the request's FieldName and Data and the same three keys.
            UpdateField(ticketID, officeID, returnID, change.FieldName, change.Data);
        }

        /// <summary>
        /// This function updates all fields in an Ticket_DB object in the database
        /// </summary>
        public void Update(int ticketID, int officeID, int returnID, BatchUpdateModel<Ticket> update)
        {
            // Issues one UPDATE per named field, none for an empty list. Each name is used both as
            // the GetValue key and as the column name, so it must be the column name, for example
            // PHONE rather than PhoneNumber.
            foreach (String fieldName in update.FieldUpdates)
            {
                UpdateField(ticketID, officeID, returnID, fieldName, update.Item.GetValue(fieldName));
            }
        }
        /// <summary>
        /// This function deletes a single Ticket_DB object in the database
        /// </summary>
        public void Delete(int ticketID, int officeID, int returnID)
        {
            // A row is deleted only when all three keys match. If none matches, nothing is
            // removed.
            String sql = $"DELETE FROM [TICKET] WHERE ";
            sql += $"[TICKETID] = {ticketID} AND [OFFICEID] = {officeID} AND [RETURNID] = {returnID}";
            ExecuteNonQuery(sql);
        }
    }
}
