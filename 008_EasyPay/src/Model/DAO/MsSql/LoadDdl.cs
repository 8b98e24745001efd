/*
 * Turns a list name, read from the DDL_NAME key of a HybridDictionary argument, into one SQL query
 * and returns the DataTable that the shared data tier produces, with any error text passed out
 * through e. Most branches select two columns, vl for the item value and tx for its display text.
 * Most of them filter on Users.CompanyID, and some read extra keys such as COUNTRY_CD, EMPLOYEE_ID
 * or ORG_TYPE from the same dictionary. Several employee lists start from the query text returned
 * by ReportConstants.GetCompanyIDSql(ht) and append clauses on the alias ep. The method returns
 * null when the argument is not a HybridDictionary or when no branch matches the name.
 */
using System;
using System.Data;
using System.Collections.Specialized;

namespace EasyPay.Model.DAO.MsSql
{
	/// <summary>
	/// Serves list data through the IDao interface; SelectData is implemented explicitly, so
	/// callers reach it only through an IDao reference.
	/// </summary>
	public class LoadDdl : BaseDao, IDao
	{
		#region "Variable declaration"
		/// <summary>
		/// One data tier is created with each LoadDdl and reused by every branch of SelectData for
		/// that instance.
		/// </summary>
		DAL.MSDataTier dataTier = new DAL.MSDataTier();
		#endregion "Variable declaration"

		public LoadDdl()
		{
		}
		#region IDao Members

		/// <summary>
		/// Compares the DDL_NAME value with each list name in turn using exact, case-sensitive
		/// string equality, so "ELEMENT_DDL" and "ELEMENT_DDL2" never match each other. The first
		/// matching branch returns at once. Each branch builds its query by concatenating strings,
		/// and ExecuteDataTable sets e. If the argument is not a HybridDictionary, or no name
		/// matches, the method returns null and e stays empty.
		/// </summary>
		DataTable IDao.SelectData(object arg, out string e)
		{
			// The out parameter has to be assigned on every path; this covers the null returns
			// where no query runs.
			e = string.Empty;
			// Any other argument type, including null, skips every branch and falls through to the
			// final return null.
			if (arg is HybridDictionary)
			{
				HybridDictionary ht = (HybridDictionary)arg;

				// Each condition converts ht["DDL_NAME"] again; the branches compare against
				// distinct literals, so their order changes only how many comparisons run, not
				// which branch is chosen.
				if (ValueConverter.Str(ht["DDL_NAME"]) == "PERIOD_WEEK_DDL")
				{
					string wkday = "SELECT SEQ vl,PERIOD_WEEK_DESC tx FROM TPERIOD_WEEK where company_id=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(wkday, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "STATE_DDL")
				{
					// This query is scoped by the COMPANY_ID entry in the dictionary rather than
					// by Users.CompanyID, so the caller has to supply both COUNTRY_CD and
					// COMPANY_ID.
					string state = "SELECT state_code vl, state_name tx FROM TSTATE WHERE COUNTRY_CODE='" + ValueConverter.StrDBSafe(ht["COUNTRY_CD"])
						+ "' AND COMPANY_ID=" + ValueConverter.Int(ht["COMPANY_ID"]);

					return dataTier.ExecuteDataTable(state, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "PROCESS_MONTH_DDL")
				{
					// By default rows are left out when deleted is 1 (or any non-zero value); a
					// null deleted counts as 0 through isnull and the row is kept. CAST to CHAR
					// without a length gives a fixed CHAR(30), so descriptions are padded or cut
					// to 30 characters.
					string prm = "SELECT SEQ vl, CAST(PROCESS_MONTH_DESC AS CHAR) tx FROM TPROCESS_MONTH WHERE isnull(deleted,0)=0";
					if (ValueConverter.Str(ht["WORDING_MODE"]) == "1")
					{
						// When WORDING_MODE is "1" the query is replaced by one whose WHERE 1=1
						// filters nothing, so deleted months are listed as well.
						prm = "SELECT SEQ vl, CAST(PROCESS_MONTH_DESC AS CHAR) tx FROM TPROCESS_MONTH WHERE 1=1";
					}

					return dataTier.ExecuteDataTable(prm, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "ITEM_TYPE_DDL")
				{
					// A fixed two-row list built without a table; UNION removes duplicates, which
					// leaves the rows A/ALLOWANCE and D/DEDUCTION.
					string itemty = "SELECT 'A' vl, 'ALLOWANCE' tx UNION SELECT 'D' vl, 'DEDUCTION' tx";

					return dataTier.ExecuteDataTable(itemty, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "COUNTRY_DDL")
				{
					string con = "SELECT COUNTRY_CODE vl, COUNTRY_NAME tx FROM TOUNTRY WHERE COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(con, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "CITY_DDL")
				{
					string city = "SELECT CITY_CODE vl, CITY_NAME tx FROM TCITY WHERE COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(city, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "SYSTEM_DDL")
				{
					string system = "SELECT SYSTEM_CODE vl, SYSTEM_TYPE tx FROM TSYSTEM WHERE COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(system, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "ELEMENT_DDL")
				{
					string elt = "SELECT ELEMENT_CD vl, ELEMENT_NAME tx FROM TELEMENTS WHERE COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(elt, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "ELEMENT_DDL2")
				{
					// The display text is a prefix followed by code and name: an
					// ALLOWANCE_DEDUCTION of 'A' gives '(A) ', and any other value, null included,
					// gives '(D) '. For example 'A', code E1 and name Basic give '(A) E1 Basic'.
					string elt = "SELECT ELEMENT_CD vl, (case when isnull(ALLOWANCE_DEDUCTION,'') ='A' then '(A) ' else '(D) ' end)   + ELEMENT_CD+' '+ELEMENT_NAME tx FROM TELEMENTS WHERE COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(elt, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "BANKS_DDL")
				{
					// The display text joins code and name, so code B01 with name City Bank shows
					// as 'B01 - City Bank'.
					string banks = "SELECT BANK_CODE vl, BANK_CODE+' - '+BANK_NAME tx FROM TMBANKS WHERE COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(banks, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "LATE_COUNT_DDL")
				{
					// LATE_PERIOD is cast to varchar without a length, which defaults to 30
					// characters; code L1 with period 15 shows as 'L1-15'.
					string late = "SELECT LATE_COUNT_CODE vl, LATE_COUNT_CODE+'-'+cast(LATE_PERIOD as varchar) tx FROM TLATE_COUNT WHERE COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(late, out e);

				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "DATA_LEVEL_DDL")
				{
					string dlevel = "SELECT SEQ vl, DATA_LEVEL_DESC tx FROM TDATA_LEVEL WHERE COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(dlevel, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "LEGAL_ENTITY_DDL")
				{
					string legal = "SELECT SEQ vl, LEGAL_ENTITY_NAME tx FROM TLEGAL_ENTITY WHERE COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(legal, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "SERVICE_TYPE_DDL")
				{
					string srv = "SELECT SERIAL_NO vl, SERVICE_TYPE_DESC tx FROM TSERVICE_TYPE WHERE COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(srv, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "HOLIDAY_DDL")
				{
					// Only holidays that fall in the server's current year are listed. Style 103
					// formats the date as dd/mm/yyyy, and CHAR without a length pads it to 30
					// characters.
					string hlyd = "SELECT SEQ vl, convert(CHAR,HOLIDAY_DATE,103) tx FROM THOLIDAY WHERE DATEPART(yy, HOLIDAY_DATE)=DATEPART(yy,GETDATE()) and COMPANY_ID =" + Users.CompanyID;
					return dataTier.ExecuteDataTable(hlyd, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "CALENDAR_TYPE_DDL")
				{
					string cal = "SELECT SEQ vl, CALENDAR_TYPE tx FROM TCALENDAR_TYPE WHERE COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(cal, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "EVALUATION_TYPE_DDL")
				{
					// This list is filtered only on DELETED='F' and is not limited to a company.
					string ev = "SELECT SERIAL_NO vl, EVALUATION_TYPE_DESC tx FROM TEVALUATION_TYPE WHERE DELETED='F'";

					return dataTier.ExecuteDataTable(ev, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "EMP_MAIN_DDL")
				{
					// The base text comes from ReportConstants.GetCompanyIDSql(ht); the ORDER BY
					// added here refers to the alias ep, so that text must expose it.
					string emp = ReportConstants.GetCompanyIDSql(ht);
					emp += " ORDER BY ep.emp_code ";

					return dataTier.ExecuteDataTable(emp, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "INDUSTRY_DDL")
				{
					string ind = "SELECT SEQ vl, INDUSTRY_DESC tx FROM TINDUSTRY WHERE COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(ind, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "BRAND_DDL")
				{
					// Brands are read without any company filter.
					string brk = "SELECT SERIAL_NO vl, BRAND_DESC tx FROM TBRANDS";

					return dataTier.ExecuteDataTable(brk, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "REPORT_DDL")
				{
					// Only reports with UPDATED = 'T' for the current company are listed.
					string rpt = "SELECT SEQ vl, TITLE tx FROM TINSTALL_REPORTS WHERE UPDATED = 'T' AND COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(rpt, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "OUT_OBJECTIVE_DDL")
				{
					string obj = string.Empty;
					// The base query is scoped to the current company, and the evaluation filter
					// below is added only on request.
					obj = "SELECT SEQ vl, OUTCOME_OBJECTIVE_DESC tx FROM TOUTCOME_OBJECTIVE";
					obj += " where COMPANY_ID=" + Users.CompanyID + "";
					// The extra filter is added only when the key is present and converts to a
					// positive integer; a missing key or a value of 0 or less lists every
					// objective of the company.
					if (ht.Contains("EVALUATION_TYPE_S") && ValueConverter.Int(ht["EVALUATION_TYPE_S"]) > 0)
					{
						obj += " and EVALUATION_TYPE=" + ValueConverter.Int(ht["EVALUATION_TYPE_S"]) + "";
					}
					// ORDER BY is appended last so that it follows any optional AND clause.
					obj += " ORDER BY SEQ";

					return dataTier.ExecuteDataTable(obj, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "EMP_NOT_RESIGNED_DDL")
				{
					string emp = string.Empty;
					emp = ReportConstants.GetCompanyIDSql(ht);
					// A null RESIGN_DATE is replaced by the date 01-JAN-1800 and then compared
					// with that same date, so only employees with no resign date (or one stored
					// exactly as that date) remain.
					emp += @" AND ISNULL(ep.RESIGN_DATE, '01-JAN-1800') = '01-JAN-1800' ORDER BY ep.EMP_CODE";
					return dataTier.ExecuteDataTable(emp, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "PAYPERIODCODE_DDL")
				{
					string ids = string.Empty;
					ids = ReportConstants.GetCompanyIDSql(ht);
					// Keeps employees whose basic salary is above zero and whose PAY_MODE is 0,
					// ordered by EMP_CODE.
					ids = ids + " and ep.BASIC_SALARY > 0 and EP.PAY_MODE=0 ORDER BY EMP_CODE";
					return dataTier.ExecuteDataTable(ids, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "DAILY_PAY_DDL")
				{
					string pay = "SELECT SEQ vl, DAILY_PAY_DESC tx FROM TDAILY_PAY WHERE COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(pay, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "ATTENDANCE_BOOK_DDL")
				{
					// The code serves as both value and display text, and the table is read
					// without a company filter.
					string att = "SELECT ATTENDANCE_BOOK_CD vl, ATTENDANCE_BOOK_CD tx FROM TATTENDANCE_BOOK";

					return dataTier.ExecuteDataTable(att, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "LABEL_DDL")
				{
					// In a UNION the column names come from the first SELECT, so the alias cdel on
					// the last row still lands in column tx. The result has four fixed rows, 0 to
					// 3.
					string lbl = "SELECT '0' vl, 'NORMAL' tx UNION SELECT '1' vl,'BOLD' tx UNION SELECT '2' vl,'ITALIC' tx"
						+ " UNION SELECT '3' vl, 'BOLD ITALIC' cdel";

					return dataTier.ExecuteDataTable(lbl, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "KEYWORD_DDL")
				{
					string key = "SELECT SEQ vl, KEYWORD_DESC tx FROM TMESSAGES_KEYWORDS WHERE COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(key, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "PAYROLL_PERIOD_DDL")
				{
					string pay = "SELECT SEQ vl, PAY_PERIOD_DESC tx FROM TPAY_PERIOD WHERE COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(pay, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "PREFERENCE_DDL")
				{
					string pref = "SELECT SEQ vl,PREFERENCE_DESC tx FROM TPREFERENCE WHERE COMPANY_ID=" + Users.CompanyID
						+ " ORDER BY PREFERENCE_DESC";

					return dataTier.ExecuteDataTable(pref, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "CHECK_RESIGN_DDL")
				{
					// Returns a single column named status rather than vl/tx. With no resign date,
					// or when terminategpf for the company is not 'Y', the result is '2'.
					// Otherwise it is '1' when the days since resigning are no more than
					// terminatedays (null counts as 0) and '0' when they are more. For example,
					// resigning 10 days ago with terminatedays 30 gives '1', and 40 days ago gives
					// '0'.
					string chk = "select case when resign_date is not null then" +
							" case when (select terminategpf from tvariables where company_id = " + Users.CompanyID + ") = 'Y' then" +
							" case when Datediff(DAY, ep.resign_date,GETDATE()) <= isnull((select terminatedays from tvariables where company_id = " + Users.CompanyID + "),0)" +
							" then '1' else '0' end" +
							" else '2' end else '2' end as status" +
							" FROM TEMP_PERSONAL ep" +
							" WHERE ep.EMPLOYEE_ID = '" + ValueConverter.StrDBSafe(ht["EMPLOYEE_ID"]) + "'";

					return dataTier.ExecuteDataTable(chk, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "SMS_TYPE_DDL")
				{
					string sms = "SELECT SEQ vl, MSG_DESC tx FROM TMESSAGES WHERE COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(sms, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "ROSTER_DDL")
				{
					string rost = "SELECT SEQ vl,ROSTER_DESC tx FROM TROSTER where company_id=" + Users.CompanyID + " order by ROSTER_DESC ";

					return dataTier.ExecuteDataTable(rost, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "PROGRAM_DDL")
				{
					// The second column is left as LEVEL1_NAME without a tx alias, so a caller
					// reading tx here will not find it. Only rows whose LEVEL1_NO equals LEVEL3_NO
					// are kept, within the module given by MODULE_NO.
					string prog = "SELECT LEVEL1_NO vl, LEVEL1_NAME FROM TPROGRAMS_MENU_DESC WHERE LEVEL1_NO = LEVEL3_NO AND MODULE_NO =" + ValueConverter.Int(ht["MODULE_NO"])
						+ " AND COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(prog, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "MESSAGE_DDL")
				{
					string msg = "SELECT SEQ vl, MSG_DESC tx FROM TMESSAGES where COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(msg, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "AIR_CONDITION_DDL")
				{
					// RTRIM drops trailing spaces from the code before ' - ' is appended, so a
					// padded code still gives text such as 'AC1 - Split unit'.
					string air = "SELECT AIR_CONDITION_CODE vl, RTRIM(AIR_CONDITION_CODE)+' - '+AIR_CONDITION_DESC tx FROM TAIR_CONDITION WHERE COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(air, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "DIVISION_DDL")
				{
					// The SEQ column of TDIVISION is matched against the COMPANY_ID entry from the
					// dictionary, while the COMPANY_ID column is matched against Users.CompanyID.
					string div = "SELECT SERIAL_NO vl, DIVISION_NAME tx FROM TDIVISION t  WHERE t.SEQ=" + ValueConverter.Int(ht["COMPANY_ID"])
						+ " AND t.COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(div, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "REPORT_TO_DDL")
				{
					// Lists every employee of the company except the one whose SEQ equals
					// EMPLOYEE_ID; the second column keeps the name RId rather than tx.
					string rto = "SELECT SEQ vl, RId FROM dbo.TEMPLOYEE_PERSONAL WHERE Company_Id=" + Users.CompanyID
						+ " AND SEQ <> " + ValueConverter.Int(ht["EMPLOYEE_ID"]);

					return dataTier.ExecuteDataTable(rto, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "INVOICE_FOR_DDL")
				{
					string idd = "SELECT SEQ vl, INVOICE_DESC tx FROM TINVOICE_FOR WHERE COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(idd, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "DAY_OFF_DDL")
				{
					// Day offs are limited to the current four-digit year, taken from the web
					// server clock as text, and to the calendar type assigned to the employee
					// given by EMPLOYEE_ID. The join also requires the calendar and the day off to
					// belong to the same company.
					string doff = "SELECT SEQ vl, D.DATE tx FROM TDAY_OFFS D INNER JOIN TCALENDAR_TYPE C ON (D.CALENDAR_CODE=C.CALENDAR_TYPE AND D.COMPANY_ID=C.COMPANY_ID) WHERE D.YEAR = '"
						+ DateTime.Now.ToString("yyyy") + "' AND D.COMPANY_ID = " + Users.CompanyID
						+ " AND C.SEQ IN (SELECT CALENDAR_TYPE FROM TEMPLOYEE_PERSONAL WHERE SEQ=" + ValueConverter.Int(ht["EMPLOYEE_ID"])
						+ " AND COMPANY_ID=" + Users.CompanyID + ")";

					return dataTier.ExecuteDataTable(doff, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "ATTEND_STATUS_DDL")
				{
					string att = "SELECT SEQ vl, STATUS_DESC tx FROM TATTEND_STATUS";

					return dataTier.ExecuteDataTable(att, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "PAYROLL_STATUS_DDL")
				{
					// The rows come back in SERIAL_NO order, while vl holds SEQ.
					string sdd = "SELECT SEQ vl, PAY_STATUS_DESC tx FROM TPAY_STATUS ORDER BY SERIAL_NO";

					return dataTier.ExecuteDataTable(sdd, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "SERVICE_PROVIDED_DDL")
				{
					string ser = "SELECT SEQ vl, SERVICE_PROVIDED_DESC tx FROM TSERVICE_PROVIDED";

					return dataTier.ExecuteDataTable(ser, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "TRANSACTION_DDL")
				{
					string tran = "SELECT SEQ vl, TRANSACTION_DESC tx FROM TTRANSACTION";

					return dataTier.ExecuteDataTable(tran, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "APPRAISAL_TYPE_DDL")
				{
					string apt = "SELECT SEQ vl, APPRAISAL_TYPE_DESC tx FROM TAPPRAISAL_TYPE";

					return dataTier.ExecuteDataTable(apt, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "OUT_OBJECTIVE_DDL2")
				{
					// Like OUT_OBJECTIVE_DDL, but the optional filter selects a single objective
					// by SEQ, and the list is ordered by description.
					string obj = "SELECT SEQ vl, OUTCOME_OBJECTIVE_DESC tx FROM TOUTCOME_OBJECTIVE";
					obj += " where COMPANY_ID=" + Users.CompanyID + "";
					// The filter applies only when OBJECTIVE_S is present and positive; otherwise
					// every objective of the company is listed.
					if (ht.Contains("OBJECTIVE_S") && ValueConverter.Int(ht["OBJECTIVE_S"]) > 0)
					{
						obj += " and SEQ=" + ValueConverter.Int(ht["OBJECTIVE_S"]) + "";
					}
					obj += " ORDER BY OUTCOME_OBJECTIVE_DESC";

					return dataTier.ExecuteDataTable(obj, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "TAX_EXEMPTION_DDL")
				{
					string tax = "SELECT CHILD_CODE vl, CHILD_DESC tx FROM TCHILD";

					return dataTier.ExecuteDataTable(tax, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "INTERFACE_DDL")
				{
					string ivw = "SELECT SEQ vl, INTERFACE_DESC tx FROM TINTERFACE_VIEW where COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(ivw, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "KEYS_DDL")
				{
					string key = "SELECT SEQ vl, KEYS_DESC tx FROM TKEYS where COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(key, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "ORG_STRUCT_NAME_DDL")
				{
					// ORG_TYPE selects the organisation level. Because of the AND clause, a
					// missing or zero type returns only rows whose type matches that converted
					// value.
					string sql = "SELECT SEQ vl, ORG_NAME tx FROM TORG_STRUCT WHERE ORG_TYPE=" + ValueConverter.Int(ht["ORG_TYPE"])
						+ " AND COMPANY_ID =" + Users.CompanyID;

					return dataTier.ExecuteDataTable(sql, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "IMAGES_DDL")
				{
					string img = "SELECT SEQ vl, IMAGE_NAME tx FROM TIMAGES WHERE COMPANY_ID = " + Users.CompanyID + "";

					return dataTier.ExecuteDataTable(img, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "ORG_STRUCT_NAME_DDL2")
				{
					// Puts a placeholder row with an empty value and the text '---Select---' ahead
					// of the real rows. UNION ALL keeps it even if it duplicates another row, and
					// the query has no ORDER BY.
					string sql = "SELECT '' vl, '---Select---' tx UNION ALL SELECT SEQ vl, ORG_NAME tx FROM TORG_STRUCT WHERE ORG_TYPE=" + ValueConverter.Int(ht["ORG_TYPE"])
						+ " AND COMPANY_ID =" + Users.CompanyID;

					return dataTier.ExecuteDataTable(sql, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "INCENTIVE_DDL")
				{
					string inc = "SELECT SEQ vl, INCENTIVE_DESC tx FROM TINCENTIVE WHERE COMPANY_ID = " + Users.CompanyID + "";
					return dataTier.ExecuteDataTable(inc, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "INTERVIEW_TYPE_DDL")
				{
					string sql = "SELECT SEQ vl, INTERVIEW_TYPE_DESC tx FROM dbo.TINTERVIEW_TYPE WHERE COMPANY_ID =" + Users.CompanyID + "";

					return dataTier.ExecuteDataTable(sql, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "TRAINING_TYPE_DDL")
				{
					string sql = "SELECT SEQ vl, TRAINING_TYPE_DESC tx FROM dbo.TTRAINING_TYPE WHERE COMPANY_ID =" + Users.CompanyID + "";

					return dataTier.ExecuteDataTable(sql, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "IVW_COMMENT_DDL")
				{
					string ivw = "SELECT SEQ vl, IVW_COMMENT_DESC tx FROM TIVW_COMMENT WHERE COMPANY_ID = " + Users.CompanyID + "";

					return dataTier.ExecuteDataTable(ivw, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "LOCAL_OFFICER_DDL")
				{
					string loc = "SELECT SEQ vl, NAME tx FROM TLOCAL_OFFICERS WHERE COMPANY_ID =" + Users.CompanyID;

					return dataTier.ExecuteDataTable(loc, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "OTPLAN_DDL")
				{
					string otp = "SELECT SEQ vl, OTPLAN_DESC tx FROM TOT_PLAN WHERE COMPANY_ID =" + Users.CompanyID;

					return dataTier.ExecuteDataTable(otp, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "LEAVEPLAN_DDL")
				{
					string sql = "SELECT SEQ vl, LEAVE_PLAN_DESC tx FROM TLEAVE_PLAN WHERE COMPANY_ID=" + Users.CompanyID + " ORDER BY SEQ";

					return dataTier.ExecuteDataTable(sql, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "SPIN_DDL")
				{
					string skn = "SELECT SEQ vl, SPIN_DESC tx FROM TSPINS";

					return dataTier.ExecuteDataTable(skn, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "LEAVEPLAN_DDL2")
				{
					// Adds an '------ALL------' row with an empty value. Here the ORDER BY vl
					// sorts the combined result, so that row's position depends on how the empty
					// value compares with the SEQ values.
					string sql = "SELECT '' vl, '------ALL------' tx UNION ALL SELECT SEQ vl, LEAVE_PLAN_DESC tx FROM TLEAVE_PLAN WHERE COMPANY_ID=" + Users.CompanyID + " ORDER BY vl";

					return dataTier.ExecuteDataTable(sql, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "TABLE_DDL")
				{
					string tbl = "SELECT SEQ vl, TABLE_NAME tx FROM TTABLE";

					return dataTier.ExecuteDataTable(tbl, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "FUNC_GROUP_DDL")
				{
					// Groups are chosen by the CONTROL_ID entry, placed inside quotes, and are not
					// filtered by company.
					string fld = "SELECT SERIAL_NO vl, FUNC_GROUP tx FROM TFUNC_GROUP WHERE CONTROL_ID='"
						+ ValueConverter.StrDBSafe(ht["CONTROL_ID"]) + "'";

					return dataTier.ExecuteDataTable(fld, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "FILES_DDL")
				{
					// Starts from the shared company query and narrows it to the program given by
					// PROGRAM_ID, compared as a quoted string against PROG_ID.
					string flt = ReportConstants.GetCompanyIDSql(ht);
					flt += " AND PROG_ID = '" + ValueConverter.StrDBSafe(ht["PROGRAM_ID"]) + "'";

					return dataTier.ExecuteDataTable(flt, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "APPOINTMENT_TYPE_DDL")
				{
					string app = "SELECT SERIAL_NO vl, APPT_TYPE_DESC tx FROM TAPPOINTMENT_TYPE where COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(app, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "GET_USERS_DDL")
				{
					string the = "SELECT SEQ vl, USERNAME tx FROM TUSER where COMPANY_ID=" + Users.CompanyID
						+ " order by seq";

					return dataTier.ExecuteDataTable(the, out e);

				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "OVERSEAS_LEAVEPLAN_DDL")
				{
					string ldd = "SELECT SEQ vl,LEAVE_PLAN_DESC tx FROM TOLEAVE_PLAN WHERE COMPANY_ID=" + Users.CompanyID + " ORDER BY SEQ";

					return dataTier.ExecuteDataTable(ldd, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "PARTIES_DDL")
				{
					string pty = "SELECT SEQ vl, PARTY_NAME tx FROM TPARTIES WHERE ISNULL(DELETED,'N')='N' AND COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(pty, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "MAIL_GROUP_DDL")
				{
					string grp = "SELECT SEQ vl, GROUP_DESC tx FROM TMAIL_GROUP where COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(grp, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "MAIL_TRACKING_DDL")
				{
					string mtr = "SELECT SEQ vl, MAIL_DESC tx FROM TMAIL_TRACKING where COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(mtr, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "FORECAST_DDL")
				{
					string fdd = "SELECT SEQ vl, DESCRIPTION tx FROM TENQ_FORECAST where COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(fdd, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "STATUS_DDL")
				{
					string fdd = "SELECT SEQ vl, DESCRIPTION tx FROM TENQ_STATUS where COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(fdd, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "SOURCE_DDL")
				{
					string fdd = "SELECT SEQ vl, DESCRIPTION tx FROM TENQ_SOURCE where COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(fdd, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "SHIFT_DDL")
				{
					string sht = "SELECT SEQ vl, SHIFT_DESC tx FROM TSHIFT WHERE COMPANY_ID=" + Users.CompanyID + " ORDER BY SEQ ";

					return dataTier.ExecuteDataTable(sht, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "AIR_CONDITION_DDL1")
				{
					// The value joins the air condition code and the employee code with '_', and
					// isnull turns a null code into an empty prefix; code AC1 with employee E01
					// gives 'AC1_E01', while a null code gives '_E01'. Only rows with FLAG='A' are
					// read.
					string air = "SELECT isnull(air_condition_code,'')+'_'+emp_code vl, 'Air Condition: '+AIR_CONDITION_CODE tx FROM TALLOWANCE_TABLE WHERE COMPANY_ID=" + Users.CompanyID + " AND FLAG='A'";

					return dataTier.ExecuteDataTable(air, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "LETTER_DDL")
				{
					string let = "SELECT SEQ vl, LETTER_DESC tx FROM TLETTERS where COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(let, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "LLL_DDL")
				{
					string lll = "SELECT SEQ vl, CITY_DESC tx FROM TLLL where COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(lll, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "LWP_DDL")
				{
					string lwp = "SELECT SEQ vl, LWP_DESC tx FROM TLWP where COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(lwp, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "LABOUR_OFFICERS_DDL")
				{
					string lbo = "SELECT SEQ vl, NAME tx FROM TLABOUR_OFFICERS where COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(lbo, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "MST_DDL")
				{
					string mst = "SELECT SEQ vl, MST_DESC tx FROM TMST where COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(mst, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "NET_ADJUSTMENT_DDL")
				{
					string net = "SELECT SEQ vl, NET_ADJUSTMENT_DESC tx FROM TNET_ADJUSTMENT where COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(net, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "NEW_EMP_DDL")
				{
					string emp = string.Empty;
					emp = ReportConstants.GetCompanyIDSql(ht);
					// Builds the same query text as EMP_NOT_RESIGNED_DDL: the company base query
					// limited to employees without a resign date.
					emp += " AND ISNULL(ep.RESIGN_DATE, '01-JAN-1800') = '01-JAN-1800' ORDER BY ep.EMP_CODE";

					return dataTier.ExecuteDataTable(emp, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "NOS_DDL")
				{
					string nos = string.Empty;
					nos = ReportConstants.GetCompanyIDSql(ht);
					// Leaves the employee given by EMPLOYEE_ID out of the company list; no ORDER
					// BY is added here.
					nos = nos + " AND ep.SEQ <> " +
						ValueConverter.Int(ht["EMPLOYEE_ID"]);

					return dataTier.ExecuteDataTable(nos, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "NOT_DDL")
				{
					string not = ReportConstants.GetCompanyIDSql(ht);

					// The unqualified SEQ in this ORDER BY must resolve to one column within the
					// base query.
					not += " ORDER by SEQ";

					return dataTier.ExecuteDataTable(not, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "OBJECTIVE_DDL")
				{
					string obj = "SELECT SEQ vl, OBJECTIVE_DESC tx FROM TOBJECTIVE where COMPANY_ID=" + Users.CompanyID;
					// The optional filter is added only when EVALUATION_TYPE_S is present and
					// positive.
					if (ht.Contains("EVALUATION_TYPE_S") && ValueConverter.Int(ht["EVALUATION_TYPE_S"]) > 0)
					{
						obj += " and EVALUATION_TYPE=" + ValueConverter.Int(ht["EVALUATION_TYPE_S"]);
					}
					// This clause is always appended and limits the objectives to the evaluation
					// type of the performance record whose SEQ is EVALUATION_S. Together with the
					// optional clause above, the two evaluation types must agree for any row to
					// return.
					obj += " and EVALUATION_TYPE IN (Select EVALUATION_TYPE FROM temployee_performance where SEQ=" + ValueConverter.Int(ht["EVALUATION_S"]) + ")";

					return dataTier.ExecuteDataTable(obj, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "OUTSTATION_DDL")
				{
					// Rows are chosen only by EMPLOYEE_ID, with no company filter.
					string @out = "SELECT SEQ vl, CITY_DESC tx FROM TOUTSTATION where EMPLOYEE_ID=" + ValueConverter.Int(ht["EMPLOYEE_ID"]);

					return dataTier.ExecuteDataTable(@out, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "PANEL12_DDL")
				{
					// Lists panels of the current company for the given country, and only when
					// that country is also recorded in TOUNTRY for the same company.
					string pan = "SELECT SERIAL_NO vl, PANEL12_DESC tx FROM TPANEL12 WHERE COMPANY_ID=" + Users.CompanyID
						+ " AND COUNTRY_CODE IN (SELECT COUNTRY_CODE FROM TOUNTRY WHERE COMPANY_ID=" + Users.CompanyID
						+ " AND COUNTRY_CODE='" + ValueConverter.StrDBSafe(ht["COUNTRY_CD"]) + "')";

					return dataTier.ExecuteDataTable(pan, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "PANEL12_DDL2")
				{
					// Unlike PANEL12_DDL, this list filters only by country, with no company
					// check.
					string pdf = "SELECT SERIAL_NO vl, PANEL12_DESC tx FROM TPANEL12 WHERE COUNTRY_CODE='"
						+ ValueConverter.StrDBSafe(ht["COUNTRY_CD"]) + "'";

					return dataTier.ExecuteDataTable(pdf, out e);
				}
				else if (ValueConverter.Str(ht["DDL_NAME"]) == "PHYSICAL_DDL")
				{
					string phy = "SELECT SEQ vl, PHYSICAL_DESC tx FROM TPHYSICAL where COMPANY_ID=" + Users.CompanyID;

					return dataTier.ExecuteDataTable(phy, out e);
				}
			}

			// Reached when the argument is not a HybridDictionary or no list name matched; callers
			// get null here rather than an empty table.
			return null;
		}

		#endregion
	}
}
