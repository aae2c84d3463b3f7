/*
 * Maps rows of the FOIA_EXTRACT table to FoiaExtract models and back. It builds T-SQL text and
 * passes it to the inherited GetData and ExecuteNonQuery. Reads go through ToModel one DataRow at
 * a time, while writes build INSERT, UPDATE or DELETE strings with every value wrapped in single
 * quotes. The list Add and the batch Update loop over the single-record Add and UpdateField, so
 * each record or field is sent as its own statement. Rows are addressed by the integer
 * FOIA_EXTRACT_ID alone.
 */
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System;
using System.Collections.Generic;
using FoiaExtractFilter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.FoiaExtract;

namespace jalneLin.Filing.DataLayer.SQL.Tables;

public class FoiaExtractDB : BaseSQLTable
{
    public const string TABLE_NAME = "FOIA_EXTRACT";

    /// <summary>
    /// Copies one row into a new FoiaExtract. Convert.ToString turns a DBNull text column into an
    /// empty string, and the ID and both dates pass through DbValue first. If a conversion throws,
    /// the message goes to the console and the item is still returned, with that property and all
    /// later ones left at their defaults.
    /// </summary>
    private FoiaExtract ToModel(System.Data.DataRow row)
    {
        FoiaExtract item = new FoiaExtract();

        try 
        { 
			item.FOIAExtractID = Convert.ToInt32(DbValue(row["FOIA_EXTRACT_ID"]));
			item.LastName = Convert.ToString(row["LAST_NAME"]);
			item.FirstName = Convert.ToString(row["FIRST_NAME"]);
			item.MiddleName = Convert.ToString(row["MIDDLE_NAME"]);
			item.Suffix = Convert.ToString(row["SUFFIX"]);
			item.DBA = Convert.ToString(row["DBA"]);
			item.BusinessAddressLine1 = Convert.ToString(row["BUS_ADDR_LINE1"]);
			item.BusinessAddressLine2 = Convert.ToString(row["BUS_ADDR_LINE2"]);
			item.BusinessAddressLine3 = Convert.ToString(row["BUS_ADDR_LINE3"]);
			item.BusinessAddressCity = Convert.ToString(row["BUS_ADDR_CITY"]);
			item.BusinessAddressState = Convert.ToString(row["BUS_ST_CODE"]);
			item.BusinessAddressZipCode = Convert.ToString(row["BUS_ADDR_ZIP"]);
			item.BusinessAddressCountry = Convert.ToString(row["BUS_CNTRY_CDE"]);
			item.Website = Convert.ToString(row["WEBSITE"]);
			item.BusinessPhoneNumber = Convert.ToString(row["BUS_PHONE_NBR"]);
			item.Profession = Convert.ToString(row["PROFESSION"]);
			item.AFSPIndicator = Convert.ToString(row["AFSP_INDICATOR"]);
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
    /// Iterator method: the SELECT runs on first enumeration, not at the call, and the whole table
    /// is loaded into one DataTable before the first item is yielded.
    /// </summary>
    public IEnumerable<FoiaExtract> GetPage(int pageSize, int pageNumber)
    {
        string commandString = "SELECT * FROM [FOIA_EXTRACT]";
        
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
    
    
    public IEnumerable<FoiaExtract> Search(FoiaExtractFilter filter)
    {
        return GetPage(0,0);
    }

    /// <summary>
    /// Retrieves a record by its primary key
    /// </summary>
    /// <returns>FoiaExtract</returns>
    public FoiaExtract Get(int foiaextractID)
    {
        string commandString = "SELECT * FROM [FOIA_EXTRACT] WHERE ";
        // The key is an int, so it is interpolated bare with no quotes.
        commandString += $"[FOIA_EXTRACT_ID] = {foiaextractID}";   
        var table = this.GetData(commandString);
        
        // Fail if no records found
        if(table.Rows.Count == 0)
        {
            return null;
        }
        
        // If several rows match, only the first is mapped.
        System.Data.DataRow row = table.Rows[0];
        
        return ToModel(row);
    }

    /// <summary>
    /// Add record to Table
    /// </summary>
    public FoiaExtract Add(FoiaExtract Foiaextract)
    {
        // Column names and values are appended in the same order, so a new column must go at the
        // matching position in both lists.
        var sb = new System.Text.StringBuilder("INSERT INTO [FOIA_EXTRACT] (");
        
		sb.Append("{FOIA_EXTRACT_ID}");
		sb.Append("{LAST_NAME}");
		sb.Append("{FIRST_NAME}");
		sb.Append("{MIDDLE_NAME}");
		sb.Append("{SUFFIX}");
		sb.Append("{DBA}");
		sb.Append("{BUS_ADDR_LINE1}");
		sb.Append("{BUS_ADDR_LINE2}");
		sb.Append("{BUS_ADDR_LINE3}");
		sb.Append("{BUS_ADDR_CITY}");
		sb.Append("{BUS_ST_CODE}");
		sb.Append("{BUS_ADDR_ZIP}");
		sb.Append("{BUS_CNTRY_CDE}");
		sb.Append("{WEBSITE}");
		sb.Append("{BUS_PHONE_NBR}");
		sb.Append("{PROFESSION}");
		sb.Append("{AFSP_INDICATOR}");
		sb.Append("{ADDINT}");
		sb.Append("{ADDDTE}");
		sb.Append("{UPDINT}");
		sb.Append("{UPDDTE}");
		sb.Append("{NOTES}");
		sb.Append("{COMMENTS}");
		// {A}{B} becomes {A], [B} after the first Replace and [A], [B] after the other two. The
		// pair replacement must run first; otherwise every brace would already be a bracket and no
		// separators would be added.
		sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
        sb.Append(") VALUES (");
        
        // Every value is a quoted literal, the int included, and the server converts it to the
        // column type. In strings ' is doubled, so it's is sent as 'it''s'. A null property makes
        // ?. yield null, which interpolates as nothing and gives ''.
        sb.Append($"'{Foiaextract.FOIAExtractID.ToString()}', ");
        sb.Append($"'{Foiaextract.LastName?.Replace("'", "''")}', ");
        sb.Append($"'{Foiaextract.FirstName?.Replace("'", "''")}', ");
        sb.Append($"'{Foiaextract.MiddleName?.Replace("'", "''")}', ");
        sb.Append($"'{Foiaextract.Suffix?.Replace("'", "''")}', ");
        sb.Append($"'{Foiaextract.DBA?.Replace("'", "''")}', ");
        sb.Append($"'{Foiaextract.BusinessAddressLine1?.Replace("'", "''")}', ");
        sb.Append($"'{Foiaextract.BusinessAddressLine2?.Replace("'", "''")}', ");
        sb.Append($"'{Foiaextract.BusinessAddressLine3?.Replace("'", "''")}', ");
        sb.Append($"'{Foiaextract.BusinessAddressCity?.Replace("'", "''")}', ");
        sb.Append($"'{Foiaextract.BusinessAddressState?.Replace("'", "''")}', ");
        sb.Append($"'{Foiaextract.BusinessAddressZipCode?.Replace("'", "''")}', ");
        sb.Append($"'{Foiaextract.BusinessAddressCountry?.Replace("'", "''")}', ");
        sb.Append($"'{Foiaextract.Website?.Replace("'", "''")}', ");
        sb.Append($"'{Foiaextract.BusinessPhoneNumber?.Replace("'", "''")}', ");
        sb.Append($"'{Foiaextract.Profession?.Replace("'", "''")}', ");
        sb.Append($"'{Foiaextract.AFSPIndicator?.Replace("'", "''")}', ");
        sb.Append($"'{Foiaextract.AddInt?.Replace("'", "''")}', ");
        // Dates go out to whole seconds as year-month-day with a T separator, and any fraction of
        // a second is dropped.
        sb.Append($"'{Foiaextract.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
        sb.Append($"'{Foiaextract.UpdateInt?.Replace("'", "''")}', ");
        sb.Append($"'{Foiaextract.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
        sb.Append($"'{Foiaextract.Notes?.Replace("'", "''")}', ");
        sb.Append($"'{Foiaextract.Comments?.Replace("'", "''")}', ");
        // Drops the trailing ", " after the last value.
        sb.Length -= 2;
        sb.Append(")");
        
        var commandString = sb.ToString();
        
        this.ExecuteNonQuery(commandString);
        
        return null;
    }

    /// <summary>
    /// Add record to Table
    /// </summary>
    public int Add(List<FoiaExtract> list)
    {
        // Items are inserted one statement at a time in list order. Inserts already sent stay in
        // place if a later one throws, and the count returned is the list length. A null list
        // throws at the foreach.
        foreach (FoiaExtract item in list)
        {
            Add(item);
        }
        
        return list.Count;
    }

    /// <summary>
    /// Update a record (updating one field)
    /// </summary>
    public void UpdateField(int foiaextractID, string fieldName, string value)
    {
        // try to update by primary key
        string commandString = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
        // In the SET clause above, ] in fieldName is doubled so the name stays one bracketed
        // identifier; for example a]b is sent as [a]]b]. The value always goes as a quoted string
        // with ' doubled, and a null value becomes ''.
        commandString += $"[FOIA_EXTRACT_ID] = {foiaextractID}";   

        this.ExecuteNonQuery(commandString);
    }
    
    /// <summary>
    /// Update a record (updating one uses the change request)
    /// </summary>
    public void UpdateField(int foiaextractID, jalneLin.Filing.CommonLayer.Core.Utility.ChangeRequest change)
    {
        UpdateField(foiaextractID, change.FieldName, change.Data);
    }

    /// <summary>
    /// Update a record (multiple updates based on the update list)
    /// </summary>
    public void Update(int foiaextractID, jalneLin.Filing.CommonLayer.Core.Utility.BatchUpdateModel<FoiaExtract> update)
    {
        // Sends one UPDATE per name in FieldUpdates, in that order, and fields sent before a
        // failure stay updated.
        foreach (string fieldName in update.FieldUpdates)
        {
            UpdateField(foiaextractID, fieldName, update.Item.GetValue(fieldName));
        }
    }

    /// <summary>
    /// Delete Record 
    /// </summary>
    public void Delete(int foiaextractID)
    {
        // try to delete by primary keys
        string commandString = $"DELETE FROM [FOIA_EXTRACT] WHERE ";
        commandString += $"[FOIA_EXTRACT_ID] = {foiaextractID}";   
        
        this.ExecuteNonQuery(commandString);   
    }
}
