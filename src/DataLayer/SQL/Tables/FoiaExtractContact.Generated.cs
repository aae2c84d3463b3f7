/*
 * Reads and writes the FOIA_EXTRACT_CONTACT table as FoiaExtractContact models by composing T-SQL
 * text for the inherited GetData and ExecuteNonQuery. Rows are identified by a composite key, the
 * integer FOIA_EXTRACT_CONTACTID plus the string CUST_ID, and every single-row method takes both.
 * ToModel handles all reads. Add, UpdateField and Delete each send one statement, and the list and
 * batch methods repeat them per item or field.
 */
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System;
using System.Collections.Generic;
using FoiaExtractContactFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.FoiaExtractContact;

namespace jalneLin.Filing.DataLayer.SQL.Tables;

public class FoiaExtractContactDB : BaseSQLTable
{
    public const string TABLE_NAME = "FOIA_EXTRACT_CONTACT";

    /// <summary>
    /// Builds one FoiaExtractContact from a row. Convert.ToString turns DBNull text columns into
    /// empty strings, while the ID and dates go through DbValue. A throwing conversion is written
    /// to the console and leaves that property and the ones after it unset on the returned item.
    /// </summary>
    private FoiaExtractContact ToModel(System.Data.DataRow row)
    {
        FoiaExtractContact item = new FoiaExtractContact();

        try 
        { 
			item.FOIAExtractContactID = Convert.ToInt32(DbValue(row["FOIA_EXTRACT_CONTACTID"]));
			item.CustID = Convert.ToString(row["CUST_ID"]);
			item.PrimaryFlag = Convert.ToString(row["PRIMARY_FLAG"]);
			item.LastName = Convert.ToString(row["LAST_NAME"]);
			item.FirstName = Convert.ToString(row["FIRST_NAME"]);
			item.MiddleName = Convert.ToString(row["MIDDLE_NAME"]);
			item.Country = Convert.ToString(row["COUNTRY_CODE"]);
			item.PhoneNumber = Convert.ToString(row["PHONE"]);
			item.AddInt = Convert.ToString(row["ADDINT"]);
			item.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
			item.UpdateInt = Convert.ToString(row["UPDINT"]);
			item.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
			item.Notes = Convert.ToString(row["NOTES"]);
			item.Comments = Convert.ToString(row["COMMENTS"]);
        }
        catch(System.Exception ex) { System.Console.WriteLine(ex.Message); }

        return item;
    }

    /// <summary>
    /// Deferred: nothing is queried until the result is enumerated, and then all rows are fetched
    /// at once.
    /// </summary>
    public IEnumerable<FoiaExtractContact> GetPage(int pageSize, int pageNumber)
    {
        string commandString = "SELECT * FROM [FOIA_EXTRACT_CONTACT]";
        
        var table = this.GetData(commandString);
        foreach (System.Data.DataRow row in table.Rows)
        {
            yield return ToModel(row);
        }
    }

    /// <summary>
    /// Get the Size of the Table from the Database
    /// </summary>
    /// <returns>number of rows in the Table</returns>
    public long GetSize()
    {
        return GetCount(TABLE_NAME);
    }
    
    
    public IEnumerable<FoiaExtractContact> Search(FoiaExtractContactFilter filter)
    {
        return GetPage(0,0);
    }

    /// <summary>
    /// Retrieves a record by its primary key
    /// </summary>
    /// <returns>FoiaExtractContact</returns>
    public FoiaExtractContact Get(int foiaextractContactID, string custID)
    {
        string commandString = "SELECT * FROM [FOIA_EXTRACT_CONTACT] WHERE ";
        // CUST_ID is text, so it is quoted with ' doubled, and a null custID compares against ''.
        // Both parts must match; with no match the method returns null.
        commandString += $"[FOIA_EXTRACT_CONTACTID] = {foiaextractContactID} AND [CUST_ID] = '{custID?.Replace("'", "''")}'";   
        var table = this.GetData(commandString);
        
        // Fail if no records found
        if(table.Rows.Count == 0)
        {
            return null;
        }
        
        System.Data.DataRow row = table.Rows[0];
        
        return ToModel(row);
    }

    /// <summary>
    /// Add record to Table
    /// </summary>
    public FoiaExtractContact Add(FoiaExtractContact Foiaextractcontact)
    {
        var sb = new System.Text.StringBuilder("INSERT INTO [FOIA_EXTRACT_CONTACT] (");
        
		// These fourteen names and the fourteen values after VALUES must line up one to one, in
		// the same order.
		sb.Append("{FOIA_EXTRACT_CONTACTID}");
		sb.Append("{CUST_ID}");
		sb.Append("{PRIMARY_FLAG}");
		sb.Append("{LAST_NAME}");
		sb.Append("{FIRST_NAME}");
		sb.Append("{MIDDLE_NAME}");
		sb.Append("{COUNTRY_CODE}");
		sb.Append("{PHONE}");
		sb.Append("{ADDINT}");
		sb.Append("{ADDDTE}");
		sb.Append("{UPDINT}");
		sb.Append("{UPDDTE}");
		sb.Append("{NOTES}");
		sb.Append("{COMMENTS}");
		// Converts {A}{B} to [A], [B] by first replacing each }{ junction with ], [ and then
		// replacing the outer braces.
		sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
        sb.Append(") VALUES (");
        
        // The ID is quoted like the text fields. String values have ' doubled, and a null one is
        // sent as ''.
        sb.Append($"'{Foiaextractcontact.FOIAExtractContactID.ToString()}', ");
        sb.Append($"'{Foiaextractcontact.CustID?.Replace("'", "''")}', ");
        sb.Append($"'{Foiaextractcontact.PrimaryFlag?.Replace("'", "''")}', ");
        sb.Append($"'{Foiaextractcontact.LastName?.Replace("'", "''")}', ");
        sb.Append($"'{Foiaextractcontact.FirstName?.Replace("'", "''")}', ");
        sb.Append($"'{Foiaextractcontact.MiddleName?.Replace("'", "''")}', ");
        sb.Append($"'{Foiaextractcontact.Country?.Replace("'", "''")}', ");
        sb.Append($"'{Foiaextractcontact.PhoneNumber?.Replace("'", "''")}', ");
        sb.Append($"'{Foiaextractcontact.AddInt?.Replace("'", "''")}', ");
        // Dates keep whole seconds only, in year-month-day order with a T between date and time.
        sb.Append($"'{Foiaextractcontact.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
        sb.Append($"'{Foiaextractcontact.UpdateInt?.Replace("'", "''")}', ");
        sb.Append($"'{Foiaextractcontact.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
        sb.Append($"'{Foiaextractcontact.Notes?.Replace("'", "''")}', ");
        sb.Append($"'{Foiaextractcontact.Comments?.Replace("'", "''")}', ");
        // Cuts the final ", " before the closing parenthesis.
        sb.Length -= 2;
        sb.Append(")");
        
        var commandString = sb.ToString();
        
        this.ExecuteNonQuery(commandString);
        
        return null;
    }

    /// <summary>
    /// Add record to Table
    /// </summary>
    public int Add(List<FoiaExtractContact> list)
    {
        // Each item is a separate INSERT in list order. The return value is the list length, and
        // items inserted before a thrown exception remain.
        foreach (FoiaExtractContact item in list)
        {
            Add(item);
        }
        
        return list.Count;
    }

    /// <summary>
    /// Update a record (updating one field)
    /// </summary>
    public void UpdateField(int foiaextractContactID, string custID, string fieldName, string value)
    {
        // try to update by primary key
        string commandString = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
        // The SET clause above brackets fieldName with ] doubled and sends value as a quoted
        // string. This WHERE part narrows the update to one ID and CUST_ID pair.
        commandString += $"[FOIA_EXTRACT_CONTACTID] = {foiaextractContactID} AND [CUST_ID] = '{custID?.Replace("'", "''")}'";   

        this.ExecuteNonQuery(commandString);
    }
    
    /// <summary>
    /// Update a record (updating one uses the change request)
    /// </summary>
    public void UpdateField(int foiaextractContactID, string custID, jalneLin.Filing.CommonLayer.Core.Utility.ChangeRequest change)
    {
        UpdateField(foiaextractContactID, custID, change.FieldName, change.Data);
    }

    /// <summary>
    /// Update a record (multiple updates based on the update list)
    /// </summary>
    public void Update(int foiaextractContactID, string custID, jalneLin.Filing.CommonLayer.Core.Utility.BatchUpdateModel<FoiaExtractContact> update)
    {
        // Issues one UPDATE per listed field name, in FieldUpdates order, each with the same
        // composite key.
        foreach (string fieldName in update.FieldUpdates)
        {
            UpdateField(foiaextractContactID, custID, fieldName, update.Item.GetValue(fieldName));
        }
    }

    /// <summary>
    /// Delete Record 
    /// </summary>
    public void Delete(int foiaextractContactID, string custID)
    {
        // try to delete by primary keys
        string commandString = $"DELETE FROM [FOIA_EXTRACT_CONTACT] WHERE ";
        // Removes rows matching both key parts, with custID quoted the same way as in Get.
        commandString += $"[FOIA_EXTRACT_CONTACTID] = {foiaextractContactID} AND [CUST_ID] = '{custID?.Replace("'", "''")}'";   
        
        this.ExecuteNonQuery(commandString);   
    }
}
