/*
 * Reads and writes rows of the INT_RCB_1_RECORD table by building SQL text here and handing it to
 * the base class's GetData, GetCount and ExecuteNonQuery. Every read passes through ToModel, which
 * copies one DataRow column by column into an IntRcb1Record; GetPage streams all rows of its query
 * through it, and Get converts the first matching row. Writes inline each value as a quoted
 * literal, doubling single quotes in values and closing brackets in column names. Update runs one
 * UpdateField statement per listed field name, passing that same string both to the model's
 * GetValue and into the SQL as the column name, so it must be a name both accept. The list
 * overload of Add inserts items one at a time and returns the list's length, and because the class
 * declares no instance fields, its calls need no set order.
 */
using jalneLin.Filing.CommonLayer.Core.Utility;
using Filter = jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
    /// <summary>
    /// Maps between INT_RCB_1_RECORD rows and IntRcb1Record models. The column names written out in
    /// ToModel and Add are the contract with the table, so a renamed or added column has to change
    /// in both places, and in Add it must sit at the same position in the column list and the value
    /// list.
    /// </summary>
    public class IntRcb1RecordDB : BaseSQLTable
    {
        // SQL Table name.
        public const string TABLE_NAME = "INT_RCB_1_RECORD";

        // Convert the DataRow to an object.
        private IntRcb1Record ToModel(DataRow row)
        {
            // The model is created outside the try block so that a partly filled object still
            // exists to return if reading a column fails.
            IntRcb1Record intRcbRecord = new IntRcb1Record();

            // A failure on any column stops the copying at that point; properties after it keep
            // their default values, and the caller receives the partial model without an
            // exception.
            try
            {
                // Only the integer and date columns pass through DbValue before conversion; the
                // text columns below are handed straight to Convert.ToString.
                intRcbRecord.IntRcb1RecordID = Convert.ToInt32(DbValue(row["INT_RCB_1_RECORDID"]));
                // Convert.ToString turns a DBNull into an empty string, so a NULL text column
                // comes back as "" rather than null, and the model cannot tell the two apart.
                intRcbRecord.ProcessStatus = Convert.ToString(row["PROCSTAT"]);
                intRcbRecord.ProcessDate = Convert.ToDateTime(DbValue(row["PROCDTE"]));
                // OFFICEID is the only column besides the ID that is converted to Int32; a value
                // that cannot convert ends the copy as described above.
                intRcbRecord.OfficeID = Convert.ToInt32(DbValue(row["OFFICEID"]));
                intRcbRecord.RecordType = Convert.ToString(row["RECTYPE"]);
                intRcbRecord.SubType = Convert.ToString(row["SUBTYPE"]);
                intRcbRecord.Filler0 = Convert.ToString(row["FILLER0"]);
                intRcbRecord.Master = Convert.ToString(row["MASTER"]);
                intRcbRecord.EFIN = Convert.ToString(row["EFIN"]);
                intRcbRecord.PSSN = Convert.ToString(row["PSSN"]);
                intRcbRecord.HDRFiller = Convert.ToString(row["HDRFILLER"]);
                intRcbRecord.CheckType = Convert.ToString(row["CHKTYPE"]);
                intRcbRecord.StateTax = Convert.ToString(row["STATETAX"]);
                intRcbRecord.PrepFee = Convert.ToString(row["PREPFEE"]);
                intRcbRecord.FilingFee1 = Convert.ToString(row["FILINGFEE1"]);
                intRcbRecord.Filler1 = Convert.ToString(row["FILLER1"]);
                intRcbRecord.FinanceFee = Convert.ToString(row["FINANCEFEE"]);
                intRcbRecord.Filler2 = Convert.ToString(row["FILLER2"]);
                intRcbRecord.Wfee = Convert.ToString(row["WFEE"]);
                intRcbRecord.Sfee = Convert.ToString(row["SFEE"]);
                // Amounts and date-like columns such as GROSSAMT and CHKDATE are kept as the
                // stored text; nothing here parses, rounds or validates them.
                intRcbRecord.GrossAmount = Convert.ToString(row["GROSSAMT"]);
                intRcbRecord.CheckDate = Convert.ToString(row["CHKDATE"]);
                intRcbRecord.APR = Convert.ToString(row["APR"]);
                intRcbRecord.IsReissue = Convert.ToString(row["ISREISSUE"]);
                intRcbRecord.SSSN = Convert.ToString(row["SSSN"]);
                intRcbRecord.CHQPRNFlag = Convert.ToString(row["CHQPRNFLAG"]);
                intRcbRecord.Filler3 = Convert.ToString(row["FILLER3"]);
                intRcbRecord.PayToName = Convert.ToString(row["PAYTONAME"]);
                intRcbRecord.CHQName = Convert.ToString(row["CHQNAME"]);
                intRcbRecord.Filler4 = Convert.ToString(row["FILLER4"]);
                intRcbRecord.Street = Convert.ToString(row["STREET"]);
                intRcbRecord.City = Convert.ToString(row["CITY"]);
                intRcbRecord.State = Convert.ToString(row["STATE"]);
                intRcbRecord.ZipCode = Convert.ToString(row["ZIP"]);
                intRcbRecord.FilingFee2 = Convert.ToString(row["FILINGFEE2"]);
                intRcbRecord.ElectronicFee = Convert.ToString(row["ELECFEE"]);
                intRcbRecord.Auth = Convert.ToString(row["AUTH"]);
                intRcbRecord.RNCode = Convert.ToString(row["RNCODE"]);
                intRcbRecord.StateFee = Convert.ToString(row["STFEE"]);
                intRcbRecord.DCN = Convert.ToString(row["DCN"]);
                // The property is spelled TPFEEEFIName while the column is TPFEEEFINNAME, so a
                // search for this field needs both spellings.
                intRcbRecord.TPFEEEFIName = Convert.ToString(row["TPFEEEFINNAME"]);
                intRcbRecord.EFileFeeEFINName = Convert.ToString(row["EFFEEEFINNAME"]);
                intRcbRecord.FFEE1Name = Convert.ToString(row["FFEE1NAME"]);
                intRcbRecord.FFEE2Name = Convert.ToString(row["FFEE2NAME"]);
                intRcbRecord.CompanyBank1 = Convert.ToString(row["COBANK1"]);
                intRcbRecord.Company1Amount = Convert.ToString(row["CO1AMT"]);
                intRcbRecord.CompanyBank2 = Convert.ToString(row["COBANK2"]);
                intRcbRecord.LoanPayments = Convert.ToString(row["LOANPMTS"]);
                intRcbRecord.SoundEx = Convert.ToString(row["SOUNDEX"]);
                intRcbRecord.CardNumber = Convert.ToString(row["CARDNUMBER"]);
                intRcbRecord.CHQSeq = Convert.ToString(row["CHQSEQ"]);
                intRcbRecord.InstrumentDX = Convert.ToString(row["INSTRUMENTDX"]);
                intRcbRecord.PaymentID = Convert.ToString(row["PMTID"]);
                intRcbRecord.RecordedEFIN = Convert.ToString(row["RECEFIN"]);
                intRcbRecord.FilingFee3 = Convert.ToString(row["FILINGFEE3"]);
                intRcbRecord.CHQNetAmount = Convert.ToString(row["CHQNETAMT"]);
                intRcbRecord.IsPREAck = Convert.ToString(row["ISPREACK"]);
                intRcbRecord.Reserved01 = Convert.ToString(row["RESERVED01"]);
                intRcbRecord.Reserved02 = Convert.ToString(row["RESERVED02"]);
                intRcbRecord.IssueID = Convert.ToString(row["ISSUEID"]);
                intRcbRecord.FFEE3EFINName = Convert.ToString(row["FFEE3EFINNAME"]);
                intRcbRecord.FilingFee4 = Convert.ToString(row["FILINGFEE4"]);
                intRcbRecord.FFEE4EFINName = Convert.ToString(row["FFEE4EFINNAME"]);
                intRcbRecord.FilingFee5 = Convert.ToString(row["FILINGFEE5"]);
                intRcbRecord.FFEE5EFINName = Convert.ToString(row["FFEE5EFINNAME"]);
                intRcbRecord.FilingFee6 = Convert.ToString(row["FILINGFEE6"]);
                intRcbRecord.FFEE6EFINName = Convert.ToString(row["FFEE6EFINNAME"]);
                intRcbRecord.Reserved = Convert.ToString(row["RESERVED"]);
                intRcbRecord.RetiredSwcooffcid = Convert.ToString(row["RETIRED_SWCOOFFCID"]);
                // Several properties have longer names than their columns, as
                // DisbursementReference does for DISBREF; the string in the row indexer is the one
                // that must match the table.
                intRcbRecord.DisbursementReference = Convert.ToString(row["DISBREF"]);
                intRcbRecord.FFEE7EFINName = Convert.ToString(row["FFEE7EFINNAME"]);
                intRcbRecord.FilingFee7 = Convert.ToString(row["FILINGFEE7"]);
                intRcbRecord.Filler5 = Convert.ToString(row["FILLER5"]);
                intRcbRecord.Service1ID = Convert.ToString(row["SRVC1ID"]);
                intRcbRecord.Service1PayeeID = Convert.ToString(row["SRVC1PAYEEID"]);
                intRcbRecord.Service1Name = Convert.ToString(row["SRVC1NAME"]);
                intRcbRecord.Service1Amount = Convert.ToString(row["SRVC1AMT"]);
                intRcbRecord.Service2ID = Convert.ToString(row["SRVC2ID"]);
                intRcbRecord.Service2PayeeID = Convert.ToString(row["SRVC2PAYEEID"]);
                intRcbRecord.Service2Name = Convert.ToString(row["SRVC2NAME"]);
                intRcbRecord.Service2Amount = Convert.ToString(row["SRVC2AMT"]);
                intRcbRecord.Service3ID = Convert.ToString(row["SRVC3ID"]);
                intRcbRecord.Service3PayeeID = Convert.ToString(row["SRVC3PAYEEID"]);
                intRcbRecord.Service3Name = Convert.ToString(row["SRVC3NAME"]);
                intRcbRecord.Service3Amount = Convert.ToString(row["SRVC3AMT"]);
                intRcbRecord.PreviousService1ID = Convert.ToString(row["PRVSRVC1ID"]);
                intRcbRecord.Service1Rec = Convert.ToString(row["SRVC1REC"]);
                intRcbRecord.SWCOTaxpayerID = Convert.ToString(row["SWCOTAXPAYERID"]);
                intRcbRecord.SWCOOfficeID = Convert.ToString(row["SWCOOFFICEID"]);
                intRcbRecord.Filler6 = Convert.ToString(row["FILLER6"]);
                intRcbRecord.RecordData = Convert.ToString(row["RECORD_DATA"]);
                intRcbRecord.AddInt = Convert.ToString(row["ADDINT"]);
                // ADDINT and UPDINT are read as text, while ADDDTE and UPDDTE go through DbValue
                // and Convert.ToDateTime in the same way as PROCDTE.
                intRcbRecord.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
                intRcbRecord.UpdateInt = Convert.ToString(row["UPDINT"]);
                intRcbRecord.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
                intRcbRecord.Notes = Convert.ToString(row["NOTES"]);
            }
            catch (Exception ex)
            {
                // The exception text, for example from a column name the row does not contain or a
                // value that cannot convert, is only written to the console and is not rethrown.
                Console.WriteLine(ex.Message);
            }

            // Reached both after a full copy and after a caught failure, so a non-null result does
            // not prove that every column was read.
            return intRcbRecord;
        }

        // Returns a group of database items.
        public IEnumerable<IntRcb1Record> GetPage(
                    int pageSize,
                    int pageNumber)
        {
            // Start to assemble the SQL query.
            string sql = $"SELECT * FROM [INT_RCB_1_RECORD]";

            // Get the data.
            DataTable rows = GetData(sql);


            // Convert each row to an object and then yield it out.
            foreach (DataRow row in rows.Rows)
            {
                // Because the method uses yield return, the query does not run when GetPage is
                // called but when the result is first enumerated, and each new enumeration runs it
                // again; rows are converted one by one as the caller advances.
                yield return ToModel(row);
            }
        }

        // Returns how many items are stored in the database.
        public long GetSize()
        { 
            // Get the total count.
            return GetCount(TABLE_NAME);
        }

        // Searches for specific items in the database.
        public IEnumerable<IntRcb1Record> Search(Filter.IntRcb1Record filter)
        {
            return GetPage(0, 0);
        }

        // Gets a single record.
        public IntRcb1Record Get(Int32 intRcb1RecordID)
        {
            // Assemble the SQL.
            string sql = $"SELECT * FROM [INT_RCB_1_RECORD] WHERE ";
            // The ID is an Int32, so it is written as a bare number with no quotes; for 42 the
            // statement ends with "[INT_RCB_1_RECORDID] = 42".
            sql += $"[INT_RCB_1_RECORDID] = {intRcb1RecordID}";

            // Get the data.
            DataTable table = GetData(sql);

            // Did we get an empty table?
            if (table.Rows.Count == 0) { return null; }

            // Convert the data row into a model. We can assume there is only one row.
            DataRow row = table.Rows[0];
            // If the WHERE clause matches more than one row, only the first row returned is
            // converted and the rest are ignored.
            return ToModel(row);
        }

        // Inserts a record.
        public IntRcb1Record Add(IntRcb1Record Intrcb1record)
        {
            // The statement is built in two halves: a bracketed column list, then a VALUES list
            // whose entries must follow the columns one for one and in the same order.
            StringBuilder sql = new StringBuilder("INSERT INTO [INT_RCB_1_RECORD] (");

            // Each column is first appended wrapped in braces with no separator; the Replace call
            // after the last one turns this run into a comma-separated, bracketed list.
            sql.Append("{INT_RCB_1_RECORDID}");
            sql.Append("{PROCSTAT}");
            sql.Append("{PROCDTE}");
            sql.Append("{OFFICEID}");
            sql.Append("{RECTYPE}");
            sql.Append("{SUBTYPE}");
            sql.Append("{FILLER0}");
            sql.Append("{MASTER}");
            sql.Append("{EFIN}");
            sql.Append("{PSSN}");
            sql.Append("{HDRFILLER}");
            sql.Append("{CHKTYPE}");
            sql.Append("{STATETAX}");
            sql.Append("{PREPFEE}");
            sql.Append("{FILINGFEE1}");
            sql.Append("{FILLER1}");
            sql.Append("{FINANCEFEE}");
            sql.Append("{FILLER2}");
            sql.Append("{WFEE}");
            sql.Append("{SFEE}");
            sql.Append("{GROSSAMT}");
            sql.Append("{CHKDATE}");
            sql.Append("{APR}");
            sql.Append("{ISREISSUE}");
            sql.Append("{SSSN}");
            sql.Append("{CHQPRNFLAG}");
            sql.Append("{FILLER3}");
            sql.Append("{PAYTONAME}");
            sql.Append("{CHQNAME}");
            sql.Append("{FILLER4}");
            sql.Append("{STREET}");
            sql.Append("{CITY}");
            sql.Append("{STATE}");
            sql.Append("{ZIP}");
            sql.Append("{FILINGFEE2}");
            sql.Append("{ELECFEE}");
            sql.Append("{AUTH}");
            sql.Append("{RNCODE}");
            sql.Append("{STFEE}");
            sql.Append("{DCN}");
            sql.Append("{TPFEEEFINNAME}");
            sql.Append("{EFFEEEFINNAME}");
            sql.Append("{FFEE1NAME}");
            sql.Append("{FFEE2NAME}");
            sql.Append("{COBANK1}");
            sql.Append("{CO1AMT}");
            sql.Append("{COBANK2}");
            sql.Append("{LOANPMTS}");
            sql.Append("{SOUNDEX}");
            sql.Append("{CARDNUMBER}");
            sql.Append("{CHQSEQ}");
            sql.Append("{INSTRUMENTDX}");
            sql.Append("{PMTID}");
            sql.Append("{RECEFIN}");
            sql.Append("{FILINGFEE3}");
            sql.Append("{CHQNETAMT}");
            sql.Append("{ISPREACK}");
            sql.Append("{RESERVED01}");
            sql.Append("{RESERVED02}");
            sql.Append("{ISSUEID}");
            sql.Append("{FFEE3EFINNAME}");
            sql.Append("{FILINGFEE4}");
            sql.Append("{FFEE4EFINNAME}");
            sql.Append("{FILINGFEE5}");
            sql.Append("{FFEE5EFINNAME}");
            sql.Append("{FILINGFEE6}");
            sql.Append("{FFEE6EFINNAME}");
            sql.Append("{RESERVED}");
            sql.Append("{RETIRED_SWCOOFFCID}");
            sql.Append("{DISBREF}");
            sql.Append("{FFEE7EFINNAME}");
            sql.Append("{FILINGFEE7}");
            sql.Append("{FILLER5}");
            sql.Append("{SRVC1ID}");
            sql.Append("{SRVC1PAYEEID}");
            sql.Append("{SRVC1NAME}");
            sql.Append("{SRVC1AMT}");
            sql.Append("{SRVC2ID}");
            sql.Append("{SRVC2PAYEEID}");
            sql.Append("{SRVC2NAME}");
            sql.Append("{SRVC2AMT}");
            sql.Append("{SRVC3ID}");
            sql.Append("{SRVC3PAYEEID}");
            sql.Append("{SRVC3NAME}");
            sql.Append("{SRVC3AMT}");
            sql.Append("{PRVSRVC1ID}");
            sql.Append("{SRVC1REC}");
            sql.Append("{SWCOTAXPAYERID}");
            sql.Append("{SWCOOFFICEID}");
            sql.Append("{FILLER6}");
            sql.Append("{RECORD_DATA}");
            sql.Append("{ADDINT}");
            sql.Append("{ADDDTE}");
            sql.Append("{UPDINT}");
            sql.Append("{UPDDTE}");
            sql.Append("{NOTES}");
            // Worked example: "{A}{B}" becomes "{A], [B}" after the first Replace and "[A], [B]"
            // after the other two. The "}{" pair has to be replaced first, or it could no longer
            // be found. The rewrite runs before any value is appended, so braces inside the data
            // are never touched, and the table name in the prefix has no braces to alter.
            sql.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
            // Closes the column list and opens the value list; each value below is appended with a
            // trailing comma and space.
            sql.Append(") VALUES (");

            // The two Int32 properties, IntRcb1RecordID and OfficeID, are written inside quotes
            // like the text values, so the row's ID is whatever the caller set on the model.
            sql.Append($"'{Intrcb1record.IntRcb1RecordID.ToString()}', ");
            // Each text value has its single quotes doubled, so it's becomes 'it''s'; a null
            // property yields an empty interpolation and is stored as '' rather than NULL.
            sql.Append($"'{Intrcb1record.ProcessStatus?.Replace("'", "''")}', ");
            // Dates are written to whole seconds with a literal T between date and time, so any
            // fractional seconds on the model are not stored.
            sql.Append($"'{Intrcb1record.ProcessDate:yyyy-MM-ddTHH:mm:ss}', ");
            sql.Append($"'{Intrcb1record.OfficeID.ToString()}', ");
            sql.Append($"'{Intrcb1record.RecordType?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.SubType?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.Filler0?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.Master?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.EFIN?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.PSSN?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.HDRFiller?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.CheckType?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.StateTax?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.PrepFee?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.FilingFee1?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.Filler1?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.FinanceFee?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.Filler2?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.Wfee?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.Sfee?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.GrossAmount?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.CheckDate?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.APR?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.IsReissue?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.SSSN?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.CHQPRNFlag?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.Filler3?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.PayToName?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.CHQName?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.Filler4?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.Street?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.City?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.State?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.ZipCode?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.FilingFee2?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.ElectronicFee?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.Auth?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.RNCode?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.StateFee?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.DCN?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.TPFEEEFIName?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.EFileFeeEFINName?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.FFEE1Name?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.FFEE2Name?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.CompanyBank1?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.Company1Amount?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.CompanyBank2?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.LoanPayments?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.SoundEx?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.CardNumber?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.CHQSeq?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.InstrumentDX?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.PaymentID?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.RecordedEFIN?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.FilingFee3?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.CHQNetAmount?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.IsPREAck?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.Reserved01?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.Reserved02?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.IssueID?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.FFEE3EFINName?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.FilingFee4?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.FFEE4EFINName?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.FilingFee5?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.FFEE5EFINName?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.FilingFee6?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.FFEE6EFINName?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.Reserved?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.RetiredSwcooffcid?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.DisbursementReference?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.FFEE7EFINName?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.FilingFee7?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.Filler5?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.Service1ID?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.Service1PayeeID?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.Service1Name?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.Service1Amount?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.Service2ID?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.Service2PayeeID?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.Service2Name?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.Service2Amount?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.Service3ID?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.Service3PayeeID?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.Service3Name?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.Service3Amount?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.PreviousService1ID?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.Service1Rec?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.SWCOTaxpayerID?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.SWCOOfficeID?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.Filler6?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.RecordData?.Replace("'", "''")}', ");
            sql.Append($"'{Intrcb1record.AddInt?.Replace("'", "''")}', ");
            // The audit dates use the same seconds-only format as PROCDTE.
            sql.Append($"'{Intrcb1record.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
            sql.Append($"'{Intrcb1record.UpdateInt?.Replace("'", "''")}', ");
            // Both audit dates, and the ADDINT and UPDINT text, are taken from the model as the
            // caller set them; the insert does not fill in the current time.
            sql.Append($"'{Intrcb1record.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
            sql.Append($"'{Intrcb1record.Notes?.Replace("'", "''")}', ");
            // Every value ends in ", ", so shortening the builder by two characters removes the
            // separator after NOTES before the closing parenthesis.
            sql.Length -= 2;
            sql.Append(")");

            // The finished text runs as a single statement through the base class.
            string fields = sql.ToString();
            // The insert is only executed; nothing is read back from it.
            ExecuteNonQuery(fields);

            return null;
        }

        // Each item in the list is added individually.
        public int Add(List<IntRcb1Record> list)
        {
            // Cycle through each item.
            foreach (IntRcb1Record item in list)
            {
                // Add a single.
                Add(item);
            }

            // Return the total number of items in the list.
            return list.Count;
        }

        // Updates a field in the table.
        public void UpdateField(Int32 intRcb1RecordID, string fieldName, string value)
        {
            // Assemble the SQL
            string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
            // The column name comes from the caller and is placed inside brackets with each "]"
            // doubled, so "A]B" becomes [A]]B]. The value is always written as a quoted string
            // with its single quotes doubled, and a null value is stored as '' rather than NULL.
            // The WHERE clause limits the change to the row with this ID, and if no row matches,
            // nothing changes.
            sql += $"[INT_RCB_1_RECORDID] = {intRcb1RecordID}";

            // Run it.
            ExecuteNonQuery(sql);
        }

        // Updates a field in the table.
        public void UpdateField(Int32 intRcb1RecordID, ChangeRequest change)
        {
            // Update the table.
            UpdateField(
                intRcb1RecordID,
                change.FieldName,
                change.Data);
        }

        // Executes an Update Query
        public void Update(Int32 intRcb1RecordID, BatchUpdateModel<IntRcb1Record> update)
        {
            // Go through each updated field.
            foreach (string fieldName in update.FieldUpdates)
            {
                // Update the record.
                UpdateField(
                    intRcb1RecordID, 
                    fieldName, 
                    update.Item.GetValue(fieldName));
            }
        }

        // Deletes a record.
        public void Delete(Int32 intRcb1RecordID)
        {
            // Generate the SQL.
            string sql = $"DELETE FROM [INT_RCB_1_RECORD] WHERE ";
            // Removes every row whose ID equals the given number; with no match the statement
            // still runs and deletes nothing.
            sql += $"[INT_RCB_1_RECORDID] = {intRcb1RecordID}";

            // Run it.
            ExecuteNonQuery(sql);
        }
    }
}
