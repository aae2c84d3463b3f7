/*
 * Maps rows of the FOIA_EXTRACT_MASTER SQL table to FoiaExtractMaster models and back, using plain
 * SQL text that is run through the query helpers GetData, ExecuteNonQuery and GetCount inherited
 * from BaseSQLTable. Reads (GetPage, Search, Get) run a SELECT into a DataTable and turn each
 * DataRow into a model through ToModel. Writes build INSERT, UPDATE or DELETE text by string
 * concatenation. Text values are escaped by doubling single quotes, and the column name in
 * UpdateField by doubling closing brackets. A row is addressed by the pair FOIA_EXTRACT_MASTERID
 * and CUST_ID, and every keyed method uses both.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using jalneLin.Filing.CommonLayer.Data.Model.SQL.Tables;
using jalneLin.Filing.CommonLayer.Core.Utility;

namespace jalneLin.Filing.DataLayer.SQL.Tables
{
	/// <summary>
	/// Table gateway for FOIA_EXTRACT_MASTER. It holds no instance state of its own, so each call
	/// builds its SQL from scratch, and the calls can be made in any order.
	/// </summary>
	public class FoiaExtractMasterDB : BaseSQLTable
	{
		/// <summary>
		/// Only GetSize and UpdateField use this constant. The other statements spell the table
		/// name out literally, so renaming the table means editing those strings as well.
		/// </summary>
		public const string TABLE_NAME = "FOIA_EXTRACT_MASTER";

		/// <summary>
		/// Builds one model from one DataRow by reading every column by name. If a column is
		/// missing from the row or a conversion throws, the catch stops the copying at that point.
		/// The model is still returned, with the properties set so far filled in and the rest left
		/// at their defaults. A row from a narrower SELECT therefore yields a partly filled model
		/// rather than an exception.
		/// </summary>
		private FoiaExtractMaster ToModel(System.Data.DataRow row)
		{
			// The model is created before the try block so that the return after the catch always
			// has an object to hand back.
			FoiaExtractMaster model = new FoiaExtractMaster();
			try
			{
				// The key column is first passed through the base class's DbValue and then
				// converted to int. A value that does not fit in Int32 makes Convert.ToInt32
				// throw, which ends the mapping here.
				model.FOIAExtractMasterID = Convert.ToInt32(DbValue(row["FOIA_EXTRACT_MASTERID"]));
				// Text columns are read with Convert.ToString on the raw cell. A database NULL
				// arrives as DBNull.Value, which converts to an empty string, so callers see ""
				// rather than null for missing text.
				model.CustID = Convert.ToString(row["CUST_ID"]);
				model.LegalName = Convert.ToString(row["LEGAL_NAME"]);
				model.DbaName = Convert.ToString(row["DBA_NAME"]);
				model.EROOpt = Convert.ToString(row["ERO_OPT"]);
				// Effective dates in each group are kept as strings, not parsed into DateTime.
				// Whatever text the database returns is passed through as it is.
				model.EROEffDate = Convert.ToString(row["ERO_EFFDT"]);
				model.ERO1040 = Convert.ToString(row["ERO_1040"]);
				model.ERO1040Mef = Convert.ToString(row["ERO_1040_MEF"]);
				model.ERO1040Nr = Convert.ToString(row["ERO_1040NR"]);
				model.ERO1041 = Convert.ToString(row["ERO_1041"]);
				model.ERO1065 = Convert.ToString(row["ERO_1065"]);
				model.ERO1120 = Convert.ToString(row["ERO_1120"]);
				model.ERO1120Pol = Convert.ToString(row["ERO_1120POL"]);
				model.ERO940 = Convert.ToString(row["ERO_940"]);
				model.ERO941 = Convert.ToString(row["ERO_941"]);
				model.ERO94X = Convert.ToString(row["ERO_94X"]);
				model.ERO990 = Convert.ToString(row["ERO_990"]);
				model.ERO2290 = Convert.ToString(row["ERO_2290"]);
				model.ERO720 = Convert.ToString(row["ERO_720"]);
				model.ERO8849 = Convert.ToString(row["ERO_8849"]);
				model.EROEtd = Convert.ToString(row["ERO_ETD"]);
				// The TRMT group repeats the ERO layout of an option, an effective date and one
				// column per form code. It adds TRMT_STATEACK, which the ERO group does not have.
				model.TrmtOpt = Convert.ToString(row["TRMT_OPT"]);
				model.TrmtEffectiveDate = Convert.ToString(row["TRMT_EFFDT"]);
				model.Trmt1040 = Convert.ToString(row["TRMT_1040"]);
				model.Trmt1040Mef = Convert.ToString(row["TRMT_1040_MEF"]);
				model.Trmt1040Nr = Convert.ToString(row["TRMT_1040NR"]);
				model.Trmt1041 = Convert.ToString(row["TRMT_1041"]);
				model.Trmt1065 = Convert.ToString(row["TRMT_1065"]);
				model.Trmt1120 = Convert.ToString(row["TRMT_1120"]);
				model.Trmt1120Pol = Convert.ToString(row["TRMT_1120POL"]);
				model.Trmt940 = Convert.ToString(row["TRMT_940"]);
				model.Trmt941 = Convert.ToString(row["TRMT_941"]);
				model.Trmt94X = Convert.ToString(row["TRMT_94X"]);
				model.Trmt990 = Convert.ToString(row["TRMT_990"]);
				model.Trmt2290 = Convert.ToString(row["TRMT_2290"]);
				model.Trmt720 = Convert.ToString(row["TRMT_720"]);
				model.Trmt8849 = Convert.ToString(row["TRMT_8849"]);
				model.TrmtEtd = Convert.ToString(row["TRMT_ETD"]);
				model.TrmtStateAck = Convert.ToString(row["TRMT_STATEACK"]);
				// The SWDV group has the same shape as TRMT, including its own STATEACK column at
				// the end.
				model.SwdvOpt = Convert.ToString(row["SWDV_OPT"]);
				model.SwdvEffectiveDate = Convert.ToString(row["SWDV_EFFDT"]);
				model.Swdv1040 = Convert.ToString(row["SWDV_1040"]);
				model.Swdv1040Mef = Convert.ToString(row["SWDV_1040_MEF"]);
				model.Swdv1040Nr = Convert.ToString(row["SWDV_1040NR"]);
				model.Swdv1041 = Convert.ToString(row["SWDV_1041"]);
				model.Swdv1065 = Convert.ToString(row["SWDV_1065"]);
				model.Swdv1120 = Convert.ToString(row["SWDV_1120"]);
				model.Swdv1120Pol = Convert.ToString(row["SWDV_1120POL"]);
				model.Swdv940 = Convert.ToString(row["SWDV_940"]);
				model.Swdv941 = Convert.ToString(row["SWDV_941"]);
				model.Swdv94X = Convert.ToString(row["SWDV_94X"]);
				model.Swdv990 = Convert.ToString(row["SWDV_990"]);
				model.Swdv2290 = Convert.ToString(row["SWDV_2290"]);
				model.Swdv720 = Convert.ToString(row["SWDV_720"]);
				model.Swdv8849 = Convert.ToString(row["SWDV_8849"]);
				model.SwdvEtd = Convert.ToString(row["SWDV_ETD"]);
				model.SwdvStateAck = Convert.ToString(row["SWDV_STATEACK"]);
				// The ISP, RA, OLF and LGTX groups that follow repeat the ERO shape, with no
				// STATEACK column.
				model.ISPOpt = Convert.ToString(row["ISP_OPT"]);
				model.ISPEffectiveDate = Convert.ToString(row["ISP_EFFDT"]);
				model.ISP1040 = Convert.ToString(row["ISP_1040"]);
				model.ISP1040Mef = Convert.ToString(row["ISP_1040_MEF"]);
				model.ISP1040Nr = Convert.ToString(row["ISP_1040NR"]);
				model.ISP1041 = Convert.ToString(row["ISP_1041"]);
				model.ISP1065 = Convert.ToString(row["ISP_1065"]);
				model.ISP1120 = Convert.ToString(row["ISP_1120"]);
				model.ISP1120Pol = Convert.ToString(row["ISP_1120POL"]);
				model.ISP940 = Convert.ToString(row["ISP_940"]);
				model.ISP941 = Convert.ToString(row["ISP_941"]);
				model.ISP94X = Convert.ToString(row["ISP_94X"]);
				model.ISP990 = Convert.ToString(row["ISP_990"]);
				model.ISP2290 = Convert.ToString(row["ISP_2290"]);
				model.ISP720 = Convert.ToString(row["ISP_720"]);
				model.ISP8849 = Convert.ToString(row["ISP_8849"]);
				model.ISPEtd = Convert.ToString(row["ISP_ETD"]);
				model.RAOpt = Convert.ToString(row["RA_OPT"]);
				model.RAEffdt = Convert.ToString(row["RA_EFFDT"]);
				model.RA1040 = Convert.ToString(row["RA_1040"]);
				model.RA1040Mef = Convert.ToString(row["RA_1040_MEF"]);
				model.RA1040Nr = Convert.ToString(row["RA_1040NR"]);
				model.RA1041 = Convert.ToString(row["RA_1041"]);
				model.RA1065 = Convert.ToString(row["RA_1065"]);
				// The RA_1120 column is stored in the property named RA120. Add writes RA120 back
				// into RA_1120, so the two directions stay paired.
				model.RA120 = Convert.ToString(row["RA_1120"]);
				model.RA1120Pol = Convert.ToString(row["RA_1120POL"]);
				model.RA940 = Convert.ToString(row["RA_940"]);
				model.RA941 = Convert.ToString(row["RA_941"]);
				model.RA94X = Convert.ToString(row["RA_94X"]);
				model.RA990 = Convert.ToString(row["RA_990"]);
				model.RA2290 = Convert.ToString(row["RA_2290"]);
				model.RA720 = Convert.ToString(row["RA_720"]);
				model.RA8849 = Convert.ToString(row["RA_8849"]);
				model.RAEtd = Convert.ToString(row["RA_ETD"]);
				model.OlfOpt = Convert.ToString(row["OLF_OPT"]); 
				model.OlfEffdt = Convert.ToString(row["OLF_EFFDT"]);
				model.Olf1040 = Convert.ToString(row["OLF_1040"]);
				model.Olf1040Mef = Convert.ToString(row["OLF_1040_MEF"]);
				model.Olf1040Nr = Convert.ToString(row["OLF_1040NR"]);
				model.Olf1041 = Convert.ToString(row["OLF_1041"]);
				model.Olf1065 = Convert.ToString(row["OLF_1065"]);
				model.Olf1120 = Convert.ToString(row["OLF_1120"]);
				model.Olf1120Pol = Convert.ToString(row["OLF_1120POL"]);
				model.Olf940 = Convert.ToString(row["OLF_940"]);
				model.Olf941 = Convert.ToString(row["OLF_941"]);
				model.Olf94X = Convert.ToString(row["OLF_94X"]);
				model.Olf990 = Convert.ToString(row["OLF_990"]);
				model.Olf2290 = Convert.ToString(row["OLF_2290"]);
				model.Olf720 = Convert.ToString(row["OLF_720"]);
				model.Olf8849 = Convert.ToString(row["OLF_8849"]);
				model.OlfEtd = Convert.ToString(row["OLF_ETD"]);
				model.LgtxOpt = Convert.ToString(row["LGTX_OPT"]);
				model.LgtxEffectiveDate = Convert.ToString(row["LGTX_EFFDT"]);
				model.Lgtx1040 = Convert.ToString(row["LGTX_1040"]);
				model.Lgtx1040Mef = Convert.ToString(row["LGTX_1040_MEF"]);
				model.Lgtx1040Nr = Convert.ToString(row["LGTX_1040NR"]);
				model.Lgtx1041 = Convert.ToString(row["LGTX_1041"]);
				model.Lgtx1065 = Convert.ToString(row["LGTX_1065"]);
				model.Lgtx1120 = Convert.ToString(row["LGTX_1120"]);
				model.Lgtx1120Pol = Convert.ToString(row["LGTX_1120POL"]);
				model.Lgtx940 = Convert.ToString(row["LGTX_940"]);
				model.Lgtx941 = Convert.ToString(row["LGTX_941"]);
				model.Lgtx94X = Convert.ToString(row["LGTX_94X"]);
				model.Lgtx990 = Convert.ToString(row["LGTX_990"]);
				model.Lgtx2290 = Convert.ToString(row["LGTX_2290"]);
				model.Lgtx720 = Convert.ToString(row["LGTX_720"]);
				model.Lgtx8849 = Convert.ToString(row["LGTX_8849"]);
				model.LgtxEtd = Convert.ToString(row["LGTX_ETD"]);
				// The ACA group differs from the others: after its option and effective date it
				// carries only the 8947 and 8963 columns.
				model.ACA_OPT = Convert.ToString(row["ACA_OPT"]);
				model.ACA_EffectiveDate = Convert.ToString(row["ACA_EFFDT"]);
				model.ACA_8947 = Convert.ToString(row["ACA_8947"]);
				model.ACA_8963 = Convert.ToString(row["ACA_8963"]);
				// Mailing and business addresses are two parallel blocks of three lines, city,
				// state, postal code and country. COUNTRY_CD is a separate column outside both
				// blocks.
				model.MailAddressLine1 = Convert.ToString(row["MAIL_ADDR1"]);
				model.MailAddressLine2 = Convert.ToString(row["MAIL_ADDR2"]);
				model.MailAddressLine3 = Convert.ToString(row["MAIL_ADDR3"]);
				model.MailCity = Convert.ToString(row["MAIL_CITY"]);
				model.MailState = Convert.ToString(row["MAIL_STATE"]);
				model.MailZipCode = Convert.ToString(row["MAIL_POSTAL"]);
				model.MailCountry = Convert.ToString(row["MAIL_COUNTRY"]);
				model.BusinessAddressLine1 = Convert.ToString(row["BUSN_ADDR1"]);
				model.BusinessAddressLine2 = Convert.ToString(row["BUSN_ADDR2"]);
				model.BusinessAddressLine3 = Convert.ToString(row["BUSN_ADDR3"]);
				model.BusinessCity = Convert.ToString(row["BUSN_CITY"]);
				model.BusinessState = Convert.ToString(row["BUSN_STATE"]);
				model.BusinessZipCode = Convert.ToString(row["BUSN_POSTAL"]);
				model.BusinessCountry = Convert.ToString(row["BUSN_COUNTRY"]);
				model.Country = Convert.ToString(row["COUNTRY_CD"]);
				model.PhoneNumber = Convert.ToString(row["PHONE"]);
				model.AppSubmitDateTime = Convert.ToString(row["APP_SBMIT_DTTM"]);
				model.AppRevisionDate = Convert.ToString(row["APP_REVIS_DT"]);
				model.ULC = Convert.ToString(row["ULC"]);
				model.CustomerType = Convert.ToString(row["CUST_TYPE"]);
				model.PartnerQuantity = Convert.ToString(row["PARTNER_QTY"]);
				model.AppProfitInd = Convert.ToString(row["APP_PROFIT_IND"]);
				model.StateInd = Convert.ToString(row["STATE_IND"]);
				// Year-to-date and the two prior-period counters are read as strings. No numeric
				// parsing happens here, so nonnumeric text in these columns does not raise an
				// error in this method.
				model.YtdTrnsmtRet = Convert.ToString(row["YTD_TRNSMT_RET"]);
				model.YtdActRet = Convert.ToString(row["YTD_ACT_RET"]);
				model.YtdRejRet = Convert.ToString(row["YTD_REJ_RET"]);
				model.YtdBalDue = Convert.ToString(row["YTD_BAL_DUE"]);
				model.YtdEft = Convert.ToString(row["YTD_EFT"]);
				model.Prv1TrnsmtRet =Convert.ToString(row["PRV1_TRNSMT_RET"]); 
				model.Prv1ActRet = Convert.ToString(row["PRV1_ACT_RET"]);
				model.Prv1RejRet = Convert.ToString(row["PRV1_REJ_RET"]);
				model.Prv1BalDue = Convert.ToString(row["PRV1_BAL_DUE"]);
				model.Prv1Eft = Convert.ToString(row["PRV1_EFT"]);
				model.Prv2TrnsmtRet = Convert.ToString(row["PRV2_TRNSMT_RET"]);
				model.Prv2ActRet = Convert.ToString(row["PRV2_ACT_RET"]);
				model.Prv2RejRet = Convert.ToString(row["PRV2_REJ_RET"]);
				model.Prv2BalDue = Convert.ToString(row["PRV2_BAL_DUE"]);
				model.Prv2Eft = Convert.ToString(row["PRV2_EFT"]);
				model.AddInt = Convert.ToString(row["ADDINT"]);
				// The audit dates are the only DateTime properties. Each goes through DbValue
				// before Convert.ToDateTime, so any handling of NULL depends on what DbValue
				// returns. A conversion failure is caught below, leaving UpdateDate and the later
				// text fields unset.
				model.AddDate = Convert.ToDateTime(DbValue(row["ADDDTE"]));
				model.UpdateInt = Convert.ToString(row["UPDINT"]);
				model.UpdateDate = Convert.ToDateTime(DbValue(row["UPDDTE"]));
				model.Notes = Convert.ToString(row["NOTES"]);
				model.Comments = Convert.ToString(row["COMMENTS"]);
			}
			catch (Exception ex)
			{
				// Only the message is written to the console. The exception is not rethrown, so
				// callers cannot tell a partial model from a complete one.
				Console.WriteLine(ex.Message);
			}
			return model;
		}

		/// <summary>
		/// Iterator method: because of yield return, the SELECT does not run when GetPage is
		/// called. It runs when enumeration starts, and enumerating the result again runs the query
		/// again.
		/// </summary>
		public IEnumerable<FoiaExtractMaster> GetPage(int pageSize, int pageNumber)
		{
			// The statement has no WHERE or ORDER BY clause, so rows arrive in whatever order the
			// server returns them.
			string sql = "SELECT * FROM [FOIA_EXTRACT_MASTER]";
			// GetData loads the whole result into a DataTable before the first model is yielded.
			// Memory use therefore grows with the table, not with the number of items the caller
			// reads.
			DataTable table = GetData(sql);
			foreach (DataRow row in table.Rows)
			{
				// Each row is converted lazily, so a caller that stops early skips the ToModel
				// work for the remaining rows.
				yield return ToModel(row);
			}
		}

		/// <summary>
		/// Delegates to the base class's GetCount with the table name and returns its long result
		/// unchanged.
		/// </summary>
		public long GetSize()
		{
			return GetCount(FoiaExtractMasterDB.TABLE_NAME);
		}

		/// <summary>
		/// Delegates to GetPage, so it shares GetPage's deferred execution and its result rows.
		/// </summary>
		public IEnumerable<FoiaExtractMaster> Search(jalneLin.Filing.CommonLayer.Data.Filter.SQL.Tables.FoiaExtractMaster filter)
		{
			return GetPage(0, 0);
		}

		/// <summary>
		/// Looks up a row by the composite key. Both parts must match: a correct ID with a
		/// different CUST_ID returns null.
		/// </summary>
		public FoiaExtractMaster Get(int foiaextractMasterID, string custID)
		{
			string sql = "SELECT * FROM [FOIA_EXTRACT_MASTER] WHERE ";
			// The integer ID is written into the SQL unquoted, since an int renders as plain
			// digits. The customer ID is quoted, with each ' doubled, so a value such as A'B
			// becomes 'A''B'. A null custID interpolates as an empty string and matches only rows
			// whose CUST_ID is ''.
			sql += $"[FOIA_EXTRACT_MASTERID] = {foiaextractMasterID} AND [CUST_ID] = '{custID?.Replace("'", "''")}'";
			DataTable table = GetData(sql);
			// No match yields null rather than an exception, so callers must check the result.
			if (table.Rows.Count == 0)
				return null;
			// If several rows share the key pair, only the first row returned is mapped and the
			// rest are ignored.
			DataRow row = table.Rows[0];
			return ToModel(row);
		}

		/// <summary>
		/// Builds a single INSERT statement that names every column explicitly and supplies one
		/// quoted literal per column. The column list and the VALUES list are built separately, so
		/// their order must stay identical. Adding, removing or moving a column in one list without
		/// doing the same in the other shifts every later value into the wrong column.
		/// </summary>
		public FoiaExtractMaster Add(FoiaExtractMaster Foiaextractmaster)
		{
			// Column names are first appended as {NAME} tokens, with no separators, and turned
			// into bracketed, comma-separated names in a single pass afterwards.
			StringBuilder sb = new StringBuilder("INSERT INTO [FOIA_EXTRACT_MASTER] (");
			// The order of these appends defines the column order that the VALUES appends below
			// must follow.
			sb.Append("{FOIA_EXTRACT_MASTERID}");
			sb.Append("{CUST_ID}");
			sb.Append("{LEGAL_NAME}");
			sb.Append("{DBA_NAME}");
			sb.Append("{ERO_OPT}");
			sb.Append("{ERO_EFFDT}");
			sb.Append("{ERO_1040}");
			sb.Append("{ERO_1040_MEF}");
			sb.Append("{ERO_1040NR}");
			sb.Append("{ERO_1041}");
			sb.Append("{ERO_1065}");
			sb.Append("{ERO_1120}");
			sb.Append("{ERO_1120POL}");
			sb.Append("{ERO_940}");
			sb.Append("{ERO_941}");
			sb.Append("{ERO_94X}");
			sb.Append("{ERO_990}");
			sb.Append("{ERO_2290}");
			sb.Append("{ERO_720}");
			sb.Append("{ERO_8849}");
			sb.Append("{ERO_ETD}");
			sb.Append("{TRMT_OPT}");
			sb.Append("{TRMT_EFFDT}");
			sb.Append("{TRMT_1040}");
			sb.Append("{TRMT_1040_MEF}");
			sb.Append("{TRMT_1040NR}");
			sb.Append("{TRMT_1041}");
			sb.Append("{TRMT_1065}");
			sb.Append("{TRMT_1120}");
			sb.Append("{TRMT_1120POL}");
			sb.Append("{TRMT_940}");
			sb.Append("{TRMT_941}");
			sb.Append("{TRMT_94X}");
			sb.Append("{TRMT_990}");
			sb.Append("{TRMT_2290}");
			sb.Append("{TRMT_720}");
			sb.Append("{TRMT_8849}");
			sb.Append("{TRMT_ETD}");
			sb.Append("{TRMT_STATEACK}");
			sb.Append("{SWDV_OPT}");
			sb.Append("{SWDV_EFFDT}");
			sb.Append("{SWDV_1040}");
			sb.Append("{SWDV_1040_MEF}");
			sb.Append("{SWDV_1040NR}");
			sb.Append("{SWDV_1041}");
			sb.Append("{SWDV_1065}");
			sb.Append("{SWDV_1120}");
			sb.Append("{SWDV_1120POL}");
			sb.Append("{SWDV_940}");
			sb.Append("{SWDV_941}");
			sb.Append("{SWDV_94X}");
			sb.Append("{SWDV_990}");
			sb.Append("{SWDV_2290}");
			sb.Append("{SWDV_720}");
			sb.Append("{SWDV_8849}");
			sb.Append("{SWDV_ETD}");
			sb.Append("{SWDV_STATEACK}");
			sb.Append("{ISP_OPT}");
			sb.Append("{ISP_EFFDT}");
			sb.Append("{ISP_1040}");
			sb.Append("{ISP_1040_MEF}");
			sb.Append("{ISP_1040NR}");
			sb.Append("{ISP_1041}");
			sb.Append("{ISP_1065}");
			sb.Append("{ISP_1120}");
			sb.Append("{ISP_1120POL}");
			sb.Append("{ISP_940}");
			sb.Append("{ISP_941}");
			sb.Append("{ISP_94X}");
			sb.Append("{ISP_990}");
			sb.Append("{ISP_2290}");
			sb.Append("{ISP_720}");
			sb.Append("{ISP_8849}");
			sb.Append("{ISP_ETD}");
			sb.Append("{RA_OPT}");
			sb.Append("{RA_EFFDT}");
			sb.Append("{RA_1040}");
			sb.Append("{RA_1040_MEF}");
			sb.Append("{RA_1040NR}");
			sb.Append("{RA_1041}");
			sb.Append("{RA_1065}");
			sb.Append("{RA_1120}");
			sb.Append("{RA_1120POL}");
			sb.Append("{RA_940}");
			sb.Append("{RA_941}");
			sb.Append("{RA_94X}");
			sb.Append("{RA_990}");
			sb.Append("{RA_2290}");
			sb.Append("{RA_720}");
			sb.Append("{RA_8849}");
			sb.Append("{RA_ETD}");
			sb.Append("{OLF_OPT}");
			sb.Append("{OLF_EFFDT}");
			sb.Append("{OLF_1040}");
			sb.Append("{OLF_1040_MEF}");
			sb.Append("{OLF_1040NR}");
			sb.Append("{OLF_1041}");
			sb.Append("{OLF_1065}");
			sb.Append("{OLF_1120}");
			sb.Append("{OLF_1120POL}");
			sb.Append("{OLF_940}");
			sb.Append("{OLF_941}");
			sb.Append("{OLF_94X}");
			sb.Append("{OLF_990}");
			sb.Append("{OLF_2290}");
			sb.Append("{OLF_720}");
			sb.Append("{OLF_8849}");
			sb.Append("{OLF_ETD}");
			sb.Append("{LGTX_OPT}");
			sb.Append("{LGTX_EFFDT}");
			sb.Append("{LGTX_1040}");
			sb.Append("{LGTX_1040_MEF}");
			sb.Append("{LGTX_1040NR}");
			sb.Append("{LGTX_1041}");
			sb.Append("{LGTX_1065}");
			sb.Append("{LGTX_1120}");
			sb.Append("{LGTX_1120POL}");
			sb.Append("{LGTX_940}");
			sb.Append("{LGTX_941}");
			sb.Append("{LGTX_94X}");
			sb.Append("{LGTX_990}");
			sb.Append("{LGTX_2290}");
			sb.Append("{LGTX_720}");
			sb.Append("{LGTX_8849}");
			sb.Append("{LGTX_ETD}");
			sb.Append("{ACA_OPT}");
			sb.Append("{ACA_EFFDT}");
			sb.Append("{ACA_8947}");
			sb.Append("{ACA_8963}");
			sb.Append("{MAIL_ADDR1}");
			sb.Append("{MAIL_ADDR2}");
			sb.Append("{MAIL_ADDR3}");
			sb.Append("{MAIL_CITY}");
			sb.Append("{MAIL_STATE}");
			sb.Append("{MAIL_POSTAL}");
			sb.Append("{MAIL_COUNTRY}");
			sb.Append("{BUSN_ADDR1}");
			sb.Append("{BUSN_ADDR2}");
			sb.Append("{BUSN_ADDR3}");
			sb.Append("{BUSN_CITY}");
			sb.Append("{BUSN_STATE}");
			sb.Append("{BUSN_POSTAL}");
			sb.Append("{BUSN_COUNTRY}");
			sb.Append("{COUNTRY_CD}");
			sb.Append("{PHONE}");
			sb.Append("{APP_SBMIT_DTTM}");
			sb.Append("{APP_REVIS_DT}");
			sb.Append("{ULC}");
			sb.Append("{CUST_TYPE}");
			sb.Append("{PARTNER_QTY}");
			sb.Append("{APP_PROFIT_IND}");
			sb.Append("{STATE_IND}");
			sb.Append("{YTD_TRNSMT_RET}");
			sb.Append("{YTD_ACT_RET}");
			sb.Append("{YTD_REJ_RET}");
			sb.Append("{YTD_BAL_DUE}");
			sb.Append("{YTD_EFT}");
			sb.Append("{PRV1_TRNSMT_RET}");
			sb.Append("{PRV1_ACT_RET}");
			sb.Append("{PRV1_REJ_RET}");
			sb.Append("{PRV1_BAL_DUE}");
			sb.Append("{PRV1_EFT}");
			sb.Append("{PRV2_TRNSMT_RET}");
			sb.Append("{PRV2_ACT_RET}");
			sb.Append("{PRV2_REJ_RET}");
			sb.Append("{PRV2_BAL_DUE}");
			sb.Append("{PRV2_EFT}");
			sb.Append("{ADDINT}");
			sb.Append("{ADDDTE}");
			sb.Append("{UPDINT}");
			sb.Append("{UPDDTE}");
			sb.Append("{NOTES}");
			sb.Append("{COMMENTS}");
			// Worked example: "{A}{B}{C}" first becomes "{A], [B], [C}" when "}{" is replaced.
			// Then "{" becomes "[" and "}" becomes "]", giving "[A], [B], [C]". The "}{"
			// replacement must run first, or the boundaries between names would be lost. This pass
			// also has to run before any values are appended, because a brace inside a value would
			// otherwise be turned into a bracket.
			sb.Replace("}{", "], [").Replace("{", "[").Replace("}", "]");
			// From here on only values are appended, so braces or brackets inside user text are
			// left as they are.
			sb.Append(") VALUES (");
			// The integer ID is written inside quotes like every other value, so the server
			// converts the quoted text when inserting into FOIA_EXTRACT_MASTERID.
			sb.Append($"'{Foiaextractmaster.FOIAExtractMasterID.ToString()}', ");
			// Every text value is wrapped in single quotes with inner quotes doubled. A null
			// property interpolates as nothing, so it is stored as an empty string '' rather than
			// SQL NULL. Each literal ends with ", ", and the last separator is trimmed below.
			sb.Append($"'{Foiaextractmaster.CustID?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.LegalName?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.DbaName?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.EROOpt?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.EROEffDate?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.ERO1040?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.ERO1040Mef?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.ERO1040Nr?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.ERO1041?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.ERO1065?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.ERO1120?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.ERO1120Pol?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.ERO940?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.ERO941?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.ERO94X?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.ERO990?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.ERO2290?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.ERO720?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.ERO8849?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.EROEtd?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.TrmtOpt?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.TrmtEffectiveDate?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Trmt1040?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Trmt1040Mef?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Trmt1040Nr?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Trmt1041?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Trmt1065?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Trmt1120?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Trmt1120Pol?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Trmt940?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Trmt941?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Trmt94X?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Trmt990?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Trmt2290?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Trmt720?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Trmt8849?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.TrmtEtd?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.TrmtStateAck?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.SwdvOpt?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.SwdvEffectiveDate?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Swdv1040?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Swdv1040Mef?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Swdv1040Nr?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Swdv1041?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Swdv1065?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Swdv1120?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Swdv1120Pol?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Swdv940?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Swdv941?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Swdv94X?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Swdv990?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Swdv2290?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Swdv720?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Swdv8849?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.SwdvEtd?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.SwdvStateAck?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.ISPOpt?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.ISPEffectiveDate?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.ISP1040?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.ISP1040Mef?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.ISP1040Nr?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.ISP1041?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.ISP1065?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.ISP1120?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.ISP1120Pol?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.ISP940?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.ISP941?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.ISP94X?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.ISP990?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.ISP2290?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.ISP720?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.ISP8849?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.ISPEtd?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.RAOpt?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.RAEffdt?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.RA1040?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.RA1040Mef?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.RA1040Nr?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.RA1041?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.RA1065?.Replace("'", "''")}', ");
			// This value feeds the RA_1120 column, which sits at the matching position in the
			// column list above.
			sb.Append($"'{Foiaextractmaster.RA120?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.RA1120Pol?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.RA940?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.RA941?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.RA94X?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.RA990?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.RA2290?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.RA720?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.RA8849?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.RAEtd?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.OlfOpt?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.OlfEffdt?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Olf1040?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Olf1040Mef?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Olf1040Nr?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Olf1041?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Olf1065?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Olf1120?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Olf1120Pol?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Olf940?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Olf941?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Olf94X?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Olf990?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Olf2290?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Olf720?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Olf8849?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.OlfEtd?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.LgtxOpt?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.LgtxEffectiveDate?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Lgtx1040?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Lgtx1040Mef?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Lgtx1040Nr?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Lgtx1041?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Lgtx1065?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Lgtx1120?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Lgtx1120Pol?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Lgtx940?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Lgtx941?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Lgtx94X?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Lgtx990?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Lgtx2290?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Lgtx720?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Lgtx8849?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.LgtxEtd?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.ACA_OPT?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.ACA_EffectiveDate?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.ACA_8947?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.ACA_8963?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.MailAddressLine1?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.MailAddressLine2?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.MailAddressLine3?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.MailCity?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.MailState?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.MailZipCode?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.MailCountry?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.BusinessAddressLine1?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.BusinessAddressLine2?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.BusinessAddressLine3?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.BusinessCity?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.BusinessState?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.BusinessZipCode?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.BusinessCountry?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Country?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.PhoneNumber?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.AppSubmitDateTime?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.AppRevisionDate?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.ULC?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.CustomerType?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.PartnerQuantity?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.AppProfitInd?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.StateInd?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.YtdTrnsmtRet?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.YtdActRet?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.YtdRejRet?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.YtdBalDue?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.YtdEft?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Prv1TrnsmtRet?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Prv1ActRet?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Prv1RejRet?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Prv1BalDue?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Prv1Eft?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Prv2TrnsmtRet?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Prv2ActRet?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Prv2RejRet?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Prv2BalDue?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.Prv2Eft?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.AddInt?.Replace("'", "''")}', ");
			// Dates are written in the sortable yyyy-MM-ddTHH:mm:ss form, with no fractional
			// seconds, so any milliseconds on the model are dropped. Because DateTime is a value
			// type, an unset date is written as 0001-01-01T00:00:00 rather than NULL.
			sb.Append($"'{Foiaextractmaster.AddDate:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Foiaextractmaster.UpdateInt?.Replace("'", "''")}', ");
			sb.Append($"'{Foiaextractmaster.UpdateDate:yyyy-MM-ddTHH:mm:ss}', ");
			sb.Append($"'{Foiaextractmaster.Notes?.Replace("'", "''")}', ");
			// This final literal also ends in ", ", which keeps every value line identical. The
			// separator is removed on the next step.
			sb.Append($"'{Foiaextractmaster.Comments?.Replace("'", "''")}', ");
			// Cuts the trailing comma and space left by the last value. For example "..., 'x', "
			// becomes "..., 'x'" before the closing parenthesis is added.
			sb.Length -= 2;
			sb.Append(")");
			string sql = sb.ToString();
			// The statement is sent as one piece. If any value breaks the SQL or violates a
			// constraint, the whole insert fails and nothing from this model is stored.
			ExecuteNonQuery(sql);
			return null;
		}

		/// <summary>
		/// Inserts each model with its own INSERT statement, in list order. If one insert throws,
		/// the models before it are already stored and the later ones are not attempted. The
		/// returned number is the list's length, not a count of rows confirmed by the database. A
		/// null list throws before any insert.
		/// </summary>
		public int Add(List<FoiaExtractMaster> list)
		{
			foreach (FoiaExtractMaster model in list)
			{
				Add(model);
			}
			return list.Count;
		}

		/// <summary>
		/// Sets one column of the row or rows matching the key pair. The value is always written as
		/// a quoted string literal, so numeric and date columns rely on the server converting that
		/// text.
		/// </summary>
		public void UpdateField(int foiaextractMasterID, string custID, string fieldName, string value)
		{
			// The column name goes inside [...] with each ] doubled, so a name containing ] cannot
			// end the identifier early. For example a]b becomes [a]]b]. The value has ' doubled as
			// elsewhere. A null value becomes '' and a null fieldName becomes [], which the server
			// will reject.
			string sql = $"UPDATE [{TABLE_NAME}] SET [{fieldName?.Replace("]", "]]")}] = '{value?.Replace("'", "''")}' WHERE ";
			// The WHERE clause is the same composite-key filter used by Get and Delete. If no row
			// matches, the UPDATE simply changes nothing.
			sql += $"[FOIA_EXTRACT_MASTERID] = {foiaextractMasterID} AND [CUST_ID] = '{custID?.Replace("'", "''")}'";
			ExecuteNonQuery(sql);
		}

		/// <summary>
		/// Unpacks a ChangeRequest's FieldName and Data, so FieldName must be a database column
		/// name, not a model property name.
		/// </summary>
		public void UpdateField(int foiaextractMasterID, string custID, ChangeRequest change)
		{
			UpdateField(foiaextractMasterID, custID, change.FieldName, change.Data);
		}

		/// <summary>
		/// Applies a batch as one UpdateField call per entry in FieldUpdates, in that order. Each
		/// entry is used both as the column name in the SQL and as the key passed to the item's
		/// GetValue. The two must therefore refer to the same field under the same string. Each
		/// field is its own statement, so a failure part way through leaves the earlier fields
		/// already changed.
		/// </summary>
		public void Update(int foiaextractMasterID, string custID, BatchUpdateModel<FoiaExtractMaster> update)
		{
			foreach (string change in update.FieldUpdates)
			{
				UpdateField(foiaextractMasterID, custID, change, update.Item.GetValue(change));
			}
		}

		/// <summary>
		/// Removes the rows matching both key parts. A missing row is not reported: the DELETE just
		/// affects nothing.
		/// </summary>
		public void Delete(int foiaextractMasterID, string custID)
		{
			string sql = "DELETE FROM [FOIA_EXTRACT_MASTER] WHERE ";
			// The same escaping rules apply as in Get: the integer ID is left unquoted, and the
			// customer ID has its quotes doubled. A null custID targets only rows whose CUST_ID is
			// an empty string.
			sql += $"[FOIA_EXTRACT_MASTERID] = {foiaextractMasterID} AND [CUST_ID] = '{custID?.Replace("'", "''")}'";
			ExecuteNonQuery(sql);
		}
	}
}
