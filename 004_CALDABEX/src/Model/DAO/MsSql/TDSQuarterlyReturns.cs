/*
 * Serves the quarterly return screens by building SQL text and running it through one MSDataTier
 * instance. Each entry point reads a HybridDictionary, branches on the value under
 * Keys.QUERY_TYPE, and joins QueryStrings fragments with Users.CompanyID, integer-converted ids
 * and quote-doubled text. The challan details path runs two lookup queries to choose an INPAY_ID
 * list and puts it in place of a token in the main batch. It then names the result tables by
 * position and offsets negative deductee amounts with ManipulateNegativeSalary. InsertData sends
 * each delete and its matching insert in one batch.
 */
using EasyPay;
using EasyPay.Model.DAO;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using DAL;
using EasyPay.Model;
using EasyPay.Model.DAO.MsSql;
using CALDABEX.Model.DAO;

namespace CALDABEX.Model.DAO.MsSql
{
    /// <summary>
    /// Data access object for return data; when obj is not a HybridDictionary, each IDao member
    /// returns null or 0 and leaves error empty.
    /// </summary>
    public class TDSQuarterlyReturns : BaseDao, IDao
    {
        /// <summary>
        /// Values compared with hash[Keys.QUERY_TYPE] in SelectObject to pick the deducter or raw
        /// deductee query.
        /// </summary>
        public struct QueryType
        {
            public const string DEDUCTER = "Deducter";
            public const string CHALLANDETAILS = "ChallanDetails";
            public const string DEDUCTEE = "RawDeductee";
        }

        /// <summary>
        /// Shared by every query method of this instance; all SQL in this class runs through it.
        /// </summary>
        MSDataTier dataTier = new MSDataTier();
        #region IDao

        public TDSQuarterlyReturns()
        { }

        /// <summary>
        /// Returns a DataTable for the deducter and raw deductee types, a DataSet for challan
        /// details, and null for any other type or input; error starts empty and then holds
        /// whatever the data tier reports.
        /// </summary>
        object IDao.SelectObject(object obj, out string error)
        {
            error = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hash = (HybridDictionary)obj;
                string sel_query = string.Empty;
                #region ADMINISTER

                // Deducter query: company restriction first, then year and quarter filter, then an
                // optional deducter filter, then the sort.
                if (Conversion.C.Str(hash[Keys.QUERY_TYPE]) == QueryType.DEDUCTER)
                {
                    sel_query = QueryStrings.QueryDeducter;
                    // The company restriction follows the base query directly, so QueryDeducter
                    // must end where that column text can be joined on.
                    sel_query += Users.CompanyRestrictionColumn + Users.CompanyID;

                    // Year and quarter pass through Conversion.C.Int, so the SQL receives only
                    // digits for them and never quoted text.
                    sel_query += QueryText.QUERY_WHERE + QueryColumn.PAYMENT_YEAR_ID + " = " + Conversion.C.Int(hash[QueryColumn.PAYMENT_YEAR_ID]) +
                        " AND " + QueryColumn.PAYMENT_QTR_ID + " = " + Conversion.C.Int(hash[QueryColumn.PAYMENT_QTR_ID]) +
                        QueryStrings.QueryDeducterWhereEnd;

                    // A blank DEDUCTER_ID entry leaves out the deducter filter, so rows for every
                    // deducter of the year and quarter are returned.
                    if (Conversion.C.Str(hash[QueryColumn.DEDUCTER_ID]) != string.Empty)
                    {
                        sel_query += QueryText.QUERY_AND + QueryColumn.DEDUCTER_ID + " = " + Conversion.C.Int(hash[QueryColumn.DEDUCTER_ID]) + QueryText.QUERY_CLOSE;
                    }

                    // The sort goes last so it follows every WHERE condition added above.
                    sel_query += Users.QuerySortStatement;

                    return (dataTier.ExecuteDataTable(sel_query, out error));

                }
                #endregion

                else if (Conversion.C.Str(hash[Keys.QUERY_TYPE]) == FormControlConstants.CHALLANDETAILS)
                {

                    // First lookup: challan rows for this company, year and quarter; their
                    // INPAY_ID values form the default id list.
                    string chk = QueryStrings.QueryChallanDetailsChallanNos +
                       QueryText.QUERY_WHERE + QueryColumn.COMPANY_ID + " = " + Users.CompanyID +
                       QueryText.QUERY_AND + QueryColumn.PAYMENT_YEAR_ID + " = " + Conversion.C.Int(hash[QueryColumn.PAYMENT_YEAR_ID]) +
                       QueryText.QUERY_AND + QueryColumn.PAYMENT_QTR_ID + " = " + Conversion.C.Int(hash[QueryColumn.PAYMENT_QTR_ID]);

                    DataTable dt = dataTier.ExecuteDataTable(chk, out error);

                    string InPayId = "";

                    // Builds a leading-comma list: rows with INPAY_ID 5 and 9 give ",5,9", which
                    // TrimStart turns into "5,9" and the next steps into "(5,9)".
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        InPayId = InPayId + "," + Conversion.C.Str(dt.Rows[i]["INPAY_ID"]) + "";
                    }
                    string inpayids = InPayId.TrimStart(',');

                    // With no rows, condNull is put inside the parentheses so the list is never
                    // "()".
                    if (inpayids == string.Empty)
                    {
                        inpayids = EasyPay.Model.DAO.MsSql.QueryConstants.condNull;
                    }

                    inpayids = "(" + inpayids + ")";

                    string manual = string.Empty;

                    // Second lookup batch; its first table carries a comma-separated CRM_SEQ_NO
                    // value and its second table maps result sequence numbers to INPAY_ID.
                    string challan_missmatch = QueryStrings.QueryTBSChallanDataMissingChecking +
                        QueryText.QUERY_WHERE + QueryColumn.COMPANY_ID + " = " + Users.CompanyID +
                        QueryStrings.QueryChallanMismatchQtr + Conversion.C.Int(hash[QueryColumn.PAYMENT_QTR_ID]) +
                        QueryStrings.QueryChallanMismatchCompany + Users.CompanyID +
                        QueryText.QUERY_TERMINATOR;

                    DataSet chaData = dataTier.ExecuteDataSet(challan_missmatch, out error);

                    if (chaData != null && chaData.Tables.Count > 0)
                    {
                        DataTable dtCha = chaData.Tables[0];
                        DataTable dtResults = chaData.Tables[1];

                        if (dtCha != null && dtCha.Rows.Count > 0)
                        {
                            // Only the first row's CRM_SEQ_NO is read; it may list several numbers
                            // separated by commas.
                            string chaNo = Conversion.C.Str(dtCha.Rows[0][QueryColumn.CRM_SEQ_NO]);

                            if (!Conversion.C.IsBlank(chaNo))
                            {

                                string[] chaIDs = chaNo.Split(',');
                                if (chaIDs.Length > 0)
                                {
                                    // Blank pieces and numbers of 0 or below are skipped; each
                                    // other number takes the INPAY_ID of the first result row
                                    // whose RESULT_CRM_SEQ_NO matches it.
                                    for (int i = 0; i < chaIDs.Length; i++)
                                    {
                                        if (!Conversion.C.IsBlank(chaIDs[i]))
                                        {
                                            int chaID = Conversion.C.Int(chaIDs[i]);
                                            if (chaID > 0)
                                            {
                                                DataRow[] drs = dtResults.Select(QueryColumn.RESULT_CRM_SEQ_NO + " = " + chaID);
                                                if (drs != null && drs.Length > 0)
                                                {
                                                    manual = manual + "," + Conversion.C.Str(drs[0]["INPAY_ID"]) + "";
                                                }
                                            }
                                        }
                                    }
                                    // Example: CRM_SEQ_NO "12,,0,15" looks up 12 and 15; if only
                                    // 12 matches, with INPAY_ID 40, manual becomes "40" and the id
                                    // list becomes "(40)".
                                    bool hasManualIds;
                                    manual = manual.TrimStart(',');
                                    hasManualIds = false;
                                    if (manual == string.Empty)
                                    {
                                        manual = EasyPay.Model.DAO.MsSql.QueryConstants.condNull;
                                        hasManualIds = false;
                                    }
                                    else
                                    {
                                        hasManualIds = true;
                                    }
                                    // When any id was matched, the list from the second lookup
                                    // replaces the first lookup's list outright rather than adding
                                    // to it; otherwise the list from the first lookup stays in
                                    // force.
                                    if (hasManualIds)
                                    {
                                        inpayids = "(" + manual + ")";
                                    }
                                    else
                                    {
                                        manual = "(" + manual + ")";
                                    }
                                }
                            }
                        }
                    }
                    #region challan invalid
                    // Wraps the chosen list in the open and close fragments before it is put in
                    // place of the token in the main query.
                    inpayids = QueryStrings.QueryChallanDetailsInPayOpen + inpayids + QueryStrings.QueryChallanDetailsInPayClose;

                    // Branch, FY from and FY to are quoted text through SqlText; company, year and
                    // quarter go in as numbers.
                    sel_query = QueryStrings.QueryChallanDetailsQuery1 + Users.CompanyID +
                        QueryStrings.QueryChallanDetailsQuery2 + SqlText(hash[QueryColumn.COMPANY_BRANCH_ID]) +
                        QueryStrings.QueryChallanDetailsQuery3 + SqlText(hash[QueryColumn.FY_FROM]) +
                        QueryStrings.QueryChallanDetailsQuery4 + Conversion.C.Int(hash[QueryColumn.PAYMENT_YEAR_ID]) +
                        QueryStrings.QueryChallanDetailsQuery5 + Conversion.C.Int(hash[QueryColumn.PAYMENT_QTR_ID]) +
                        QueryStrings.QueryChallanDetailsQuery6 + SqlText(hash[QueryColumn.FY_TO]) +
                        QueryStrings.QueryChallanDetailsQuery7;

                    // The three clauses are appended in this order (deducter, challan, deductee)
                    // because the result tables are later named by the same positions.
                    sel_query += QueryConstants(QueryName.DEDUCTER_TABLE, hash);
                    sel_query += QueryConstants(QueryName.CHALLAN_TABLE, hash);
                    sel_query += QueryConstants(QueryName.DEDUCTEE_TABLE, hash);
                    // The replace runs over the whole batch built so far, so the token is filled
                    // wherever it occurs, including inside the appended clauses.
                    sel_query = sel_query.Replace(QueryStrings.QueryChallanDetailsInPayToken, inpayids);
                    // Appended after the replace, so any token in the last line would stay as it
                    // is.
                    sel_query += QueryStrings.QueryChallanDetailsQueryLastLine;

                    // The result is null or has fewer tables when the data tier says so; error
                    // holds its message.
                    DataSet dsChallan = dataTier.ExecuteDataSet(sel_query, out error);
                    if (dsChallan != null && dsChallan.Tables.Count > 0)
                    {
                        // Tables are named by position; a missing challan, deductee or summary
                        // table is added empty so callers can always reach all four by name.
                        dsChallan.Tables[0].TableName = QueryName.DEDUCTER_TABLE;

                        if (dsChallan.Tables.Count > 1)
                        {
                            dsChallan.Tables[1].TableName = QueryName.CHALLAN_TABLE;
                        }
                        else
                        {
                            dsChallan.Tables.Add(QueryName.CHALLAN_TABLE);
                        }
                        if (dsChallan.Tables.Count > 2)
                        {
                            dsChallan.Tables[2].TableName = QueryName.DEDUCTEE_TABLE;
                        }
                        else
                        {
                            dsChallan.Tables.Add(QueryName.DEDUCTEE_TABLE);
                        }
                        if (dsChallan.Tables.Count > 3)
                        {
                            dsChallan.Tables[3].TableName = QueryName.SUMMARY_TABLE;
                        }
                        else
                        {
                            dsChallan.Tables.Add(QueryName.SUMMARY_TABLE);
                        }
                        // Tables[2] always exists here because of the additions above, named as
                        // the deductee table.
                        ManipulateNegativeSalary(dsChallan.Tables[2]);
                    }
                    // Returned as the data tier produced it, renamed and adjusted when it had at
                    // least one table.
                    return dsChallan;
                    #endregion
                }

                else if (Conversion.C.Str(hash[Keys.QUERY_TYPE]) == QueryType.DEDUCTEE)
                {
                    // Raw deductee tally for the company and quarter, with the company id
                    // converted to an integer.
                    sel_query = QueryStrings.QueryChallanDetailsDrTally + Conversion.C.Int(Users.CompanyID) +
                        QueryStrings.QueryDrTallyQtr + Conversion.C.Int(hash[QueryColumn.PAYMENT_QTR_ID]) +
                        QueryStrings.QueryDrTallyEnd;
                    return dataTier.ExecuteDataTable(sel_query, out error);
                }
            }
            // Reached when obj is not a HybridDictionary or the query type matches no branch.
            return null;
        }

        /// <summary>
        /// Offsets each negative Amount_Paid_Credited against positive amounts of rows with the
        /// same Pan_Deductee_Id, first in earlier years from the latest down, then in any row of
        /// that deductee. Example: year 3 at -500, year 2 at 300 and year 1 at 400; year 2 drops to
        /// 0 leaving -200, year 1 becomes 200, and the year 3 row is set to 0, keeping the total at
        /// 200. A temporary flag column stops negative rows from being drawn on, and it is removed
        /// before returning.
        /// </summary>
        public void ManipulateNegativeSalary(DataTable dtRawDeductee)
        {
            if (dtRawDeductee != null && dtRawDeductee.Rows.Count > 0)
            {
                // The flag column is added only once and only when the table has rows, so an empty
                // table keeps its schema.
                if (!dtRawDeductee.Columns.Contains("InCreditOfNegativeSalary"))
                {
                    dtRawDeductee.Columns.Add("InCreditOfNegativeSalary", typeof(int));
                }
                for (int i = 0; i < dtRawDeductee.Rows.Count; i++)
                {
                    DataRow dr = dtRawDeductee.Rows[i];
                    double dcAmt = Conversion.C.Dbl(dr["Amount_Paid_Credited"]);
                    int PanDeducteeId = Conversion.C.Int(dr["Pan_Deductee_Id"]);
                    int PayYearId = Conversion.C.Int(dr["Payment_Year_Id"]);
                    // Zero and positive rows are left as they are; they only change when a later
                    // negative row draws on them.
                    if (dcAmt < 0) // if salary is -nive, 
                    {
                        // Flagged before searching, so neither pass can pick this row as a source.
                        dr["InCreditOfNegativeSalary"] = 1;
                        bool blharvest = false;
                        // take credit from last to above
                        DataRow[] drseltemp = dtRawDeductee.Select(QueryColumn. PAN_DEDUCTEE_ID + "=" + PanDeducteeId + " AND "
                            + QueryColumn. PAYMENT_YEAR_ID + " < " + PayYearId, "Payment_Year_Id desc");
                        if (drseltemp != null && drseltemp.Length > 0)
                        {
                            blharvest = true;
                            for (int j = 0; j < drseltemp.Length; j++)
                            {
                                int InCreditOfNegativeSalary = Conversion.C.Int(drseltemp[j]["InCreditOfNegativeSalary"]);
                                if (InCreditOfNegativeSalary != 1)
                                {
                                    double _amt = Conversion.C.Dbl(drseltemp[j]["Amount_Paid_Credited"]);
                                    // Only positive amounts serve as sources; rows already cut to
                                    // 0 and other negative rows are passed over.
                                    if (_amt > 0)
                                    {
                                        // If this row covers the rest, it is reduced by it and the
                                        // search stops; otherwise the row is set to 0 and its
                                        // amount is added to the remainder, which moves it toward
                                        // zero.
                                        if (_amt + dcAmt > 0)
                                        {
                                            drseltemp[j]["Amount_Paid_Credited"] = Conversion.C.Dbl(drseltemp[j]["Amount_Paid_Credited"]) + dcAmt;
                                            dcAmt = 0;
                                            break;
                                        }
                                        else
                                        {
                                            // current month sal - this month iteration sal
                                            dcAmt += Conversion.C.Dbl(drseltemp[j]["Amount_Paid_Credited"]);
                                            drseltemp[j]["Amount_Paid_Credited"] = 0;

                                        }
                                    }
                                }
                            }
                        }
                        // The second pass runs when earlier years left a remainder or when there
                        // were no earlier rows at all.
                        if (!(dcAmt == 0 && blharvest))// iff not seized completely OR no harvest at all
                        {
                            // This pass takes every row of the deductee in table order, later
                            // years included; the flagged row and rows already at 0 are passed
                            // over by the checks below.
                            drseltemp = dtRawDeductee.Select(QueryColumn.PAN_DEDUCTEE_ID + "=" + PanDeducteeId);
                            if (drseltemp != null && drseltemp.Length > 0)
                            {
                                for (int j = 0; j < drseltemp.Length; j++)
                                {
                                    int InCreditOfNegativeSalary = Conversion.C.Int(drseltemp[j]["InCreditOfNegativeSalary"]);
                                    if (InCreditOfNegativeSalary != 1) // evt. its dr, others also avoided
                                    {
                                        double _amt = Conversion.C.Dbl(drseltemp[j]["Amount_Paid_Credited"]);
                                        if (_amt > 0)
                                        {
                                            if (_amt + dcAmt > 0)
                                            {
                                                drseltemp[j]["Amount_Paid_Credited"] = Conversion.C.Dbl(drseltemp[j]["Amount_Paid_Credited"]) + dcAmt;
                                                dcAmt = 0;
                                                break;
                                            }
                                            else
                                            {
                                                // current month sal - this month iteration sal
                                                dcAmt += Conversion.C.Dbl(drseltemp[j]["Amount_Paid_Credited"]);
                                                drseltemp[j]["Amount_Paid_Credited"] = 0;

                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // The negative row keeps whatever was not offset; it is 0 when the full
                        // amount was offset.
                        dr["Amount_Paid_Credited"] = dcAmt;

                    }
                }
                // Removing the flag column returns the table to the columns it had when passed in.
                if (dtRawDeductee.Columns.Contains("InCreditOfNegativeSalary"))
                {
                    dtRawDeductee.Columns.Remove("InCreditOfNegativeSalary");
                }

            }

        }

        /// <summary>
        /// Builds one SELECT by query type and runs it as a DataTable; most branches limit results
        /// to Users.CompanyID.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string error)
        {
            error = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hash = (HybridDictionary)obj;
                string sel_query = string.Empty;
                string queryType = Conversion.C.Str(hash[Keys.QUERY_TYPE]);

                if (queryType == QueryName.CUSTOM_QUERY)
                {
                    // The custom query type executes the text found under DELETE_QUERY exactly as
                    // given.
                    sel_query = Conversion.C.Str(hash[QueryColumn.DELETE_QUERY]);
                }
                else if (queryType == QueryName.DEDUCTER_LIST)
                {
                    // Deducter type is quoted text through SqlText, followed by the company
                    // filter.
                    sel_query = QueryStrings.QuerySelectDeducterList + SqlText(hash[QueryColumn.DEDUCTER_TYPE]) +
                        QueryStrings.QuerySelectDeducterListCompany + Users.CompanyID;
                }
                else if (queryType == QueryName.COMPANY)
                {
                    sel_query = QueryStrings.QuerySelectCompany + Users.CompanyID + QueryText.QUERY_TERMINATOR;
                }
                else if (queryType == QueryName.RETURN_STATUS)
                {
                    sel_query = QueryStrings.QueryReturnStatus + Users.CompanyID +
                        QueryStrings.QueryReturnStatusYear + Conversion.C.Int(hash[QueryColumn.PAYMENT_YEAR_ID]) +
                        QueryStrings.QueryReturnStatusEnd;
                }
                else if (queryType == QueryName.FORM_DETAILS)
                {
                    // FORM_ID fills two places and quarter, year and company one each, so each
                    // fragment must end where the next value belongs.
                    sel_query = QueryStrings.QueryFormDetails + Conversion.C.Int(hash[QueryColumn.FORM_ID]) +
                        QueryStrings.QueryFormDetailsFormId + Conversion.C.Int(hash[QueryColumn.FORM_ID]) +
                        QueryStrings.QueryFormQtrClause + Conversion.C.Int(hash[QueryColumn.PAYMENT_QTR_ID]) +
                        QueryStrings.QueryFormDetailsYear + Conversion.C.Int(hash[QueryColumn.PAYMENT_YEAR_ID]) +
                        QueryStrings.QueryFormCompanyFilter + Users.CompanyID;
                }
                else if (queryType == QueryName.QUARTER)
                {
                    // The quarter query is filtered by quarter id alone, with no company filter.
                    sel_query = QueryStrings.QuerySelectQuarter + Conversion.C.Int(hash[QueryColumn.PAYMENT_QTR_ID]);
                }
                else if (queryType == QueryName.RETURN_SUMMARY)
                {
                    // Quarter and year each appear twice and the return number is quoted text; the
                    // fragment order must match the slots in QueryReturnSummary1 to 7.
                    sel_query = QueryStrings.QueryReturnSummary1 + Conversion.C.Int(hash[QueryColumn.PAYMENT_QTR_ID]) +
                        QueryStrings.QueryReturnSummary2 + Conversion.C.Int(hash[QueryColumn.PAYMENT_YEAR_ID]) +
                        QueryStrings.QueryReturnSummary3 + Conversion.C.Int(hash[QueryColumn.PAYMENT_QTR_ID]) +
                        QueryStrings.QueryReturnSummary4 + Conversion.C.Int(hash[QueryColumn.PAYMENT_YEAR_ID]) +
                        QueryStrings.QueryReturnSummary5 + Users.CompanyID +
                        QueryStrings.QueryReturnSummary6 + SqlText(hash[QueryColumn.RETURN_NO]) +
                        QueryStrings.QueryReturnSummary7;
                }
                // Every matched branch shares this call; the error message comes from the data
                // tier.
                return dataTier.ExecuteDataTable(sel_query, out error);
            }
            return null;
        }

        /// <summary>
        /// Returns the count from UpdateDB, or 0 when obj is not a HybridDictionary or the type
        /// matches neither branch.
        /// </summary>
        int IDao.InsertData(object obj, out string error)
        {
            error = string.Empty;
            string insquery = string.Empty;
            int res = 0;
            if (obj is HybridDictionary)
            {
                HybridDictionary hash = (HybridDictionary)obj;

                if (Conversion.C.Str(hash[Keys.QUERY_TYPE]) == QueryName.SAVE_RETURN)
                {
                    // Deletes the return row for this return id, quarter, year and company first,
                    // so saving twice replaces the row and does not add a second one.
                    insquery = QueryStrings.QueryDeleteReturn + Conversion.C.Int(hash[QueryColumn.RETURN_ID]) +
                        QueryStrings.QueryFormQtrClause + Conversion.C.Int(hash[QueryColumn.PAYMENT_QTR_ID]) +
                        QueryStrings.QueryFormYearClause + Conversion.C.Int(hash[QueryColumn.PAYMENT_YEAR_ID]) +
                        QueryStrings.QueryFormCompanyClause + Users.CompanyID +
                        QueryText.QUERY_TERMINATOR;
                    // The insert is appended to the same batch after the delete; token number and
                    // filing date are quoted text, the ids are integers.
                    insquery = insquery + QueryStrings.QueryInsertReturn + Users.CompanyID +
                        QueryStrings.QueryInsertReturnYear + Conversion.C.Int(hash[QueryColumn.PAYMENT_YEAR_ID]) +
                        QueryStrings.QueryInsertReturnQtr + Conversion.C.Int(hash[QueryColumn.PAYMENT_QTR_ID]) +
                        QueryStrings.QueryInsertReturnId + Conversion.C.Int(hash[QueryColumn.RETURN_ID]) +
                        QueryStrings.QueryInsertReturnToken + SqlText(hash[QueryColumn.TOKEN_NO]) +
                        QueryStrings.QueryInsertReturnFilingDate + SqlText(hash[QueryColumn.FILING_DATE]) +
                        QueryStrings.QueryInsertReturnWhere + Conversion.C.Int(hash[QueryColumn.RETURN_ID]) +
                        QueryStrings.QueryFormCompanyFilter + Users.CompanyID;
                    res = dataTier.UpdateDB(insquery, out error);
                }
                else if (Conversion.C.Str(hash[Keys.QUERY_TYPE]) == QueryName.SAVE_RETURN_DETAILS)
                {
                    // DETAIL_ROWS holds a two-dimensional string array: column 0 and column 1 hold
                    // the two values, column 2 the detail id.
                    string[,] details = (string[,])hash[QueryColumn.DETAIL_ROWS];
                    string detailIds = string.Empty;
                    if (details.Length > 0)
                    {
                        for (int i = 0; i < details.GetLength(0); i++)
                        {
                            // A row is skipped only when both values equal NO_VALUE; if either is
                            // set, the row is deleted and inserted again.
                            if (Conversion.C.Str(details[i, 0]) != QueryText.NO_VALUE || Conversion.C.Str(details[i, 1]) != QueryText.NO_VALUE)
                            {
                                // Collects the ids of the rows written; with a comma as
                                // LIST_SEPARATOR, ids 3 and 8 give "3,8," before the trim below.
                                detailIds = detailIds + details[i, 2] + QueryText.LIST_SEPARATOR;
                                // Each detail row gets its own delete for form, quarter, year and
                                // company ahead of its insert, so rows written again do not pile
                                // up.
                                insquery = insquery + QueryStrings.QueryDeleteReturnDetail + Conversion.C.Int(details[i, 2]) +
                                    QueryStrings.QueryReturnDetailFormClause + Conversion.C.Int(hash[QueryColumn.FORM_ID]) +
                                    QueryStrings.QueryFormQtrClause + Conversion.C.Int(hash[QueryColumn.PAYMENT_QTR_ID]) +
                                    QueryStrings.QueryFormYearClause + Conversion.C.Int(hash[QueryColumn.PAYMENT_YEAR_ID]) +
                                    QueryStrings.QueryFormCompanyClause + Users.CompanyID +
                                    QueryStrings.QueryDeleteReturnDetailEnd;
                                // Insert values in order: company, year, quarter, detail id, form
                                // id, then the two quoted values.
                                insquery = insquery + QueryStrings.QueryInsertReturnDetail + Users.CompanyID +
                                    QueryText.QUERY_COMMA + Conversion.C.Int(hash[QueryColumn.PAYMENT_YEAR_ID]) +
                                    QueryText.QUERY_VALUE_SEPARATOR + Conversion.C.Int(hash[QueryColumn.PAYMENT_QTR_ID]) +
                                    QueryText.QUERY_COMMA + Conversion.C.Int(details[i, 2]) +
                                    QueryText.QUERY_COMMA + Conversion.C.Int(hash[QueryColumn.FORM_ID]) +
                                    QueryText.QUERY_VALUE_SEPARATOR + SqlText(details[i, 0]) +
                                    QueryText.QUERY_COMMA + SqlText(details[i, 1]) +
                                    QueryStrings.QueryInsertReturnDetailEnd;
                            }
                        }
                    }
                    // Trim removes commas at both ends, and the list is written back into the
                    // caller's dictionary so the caller can read the ids that were saved.
                    hash[QueryColumn.DETAIL_IDS] = detailIds.Trim(',');
                    // Every delete and insert built above runs in one UpdateDB call.
                    res = dataTier.UpdateDB(insquery, out error);
                }
            }
            return res;
        }

        /// <summary>
        /// Only the QueryDetailsDetail type builds a query here; year, quarter, deducter and
        /// company are spliced into the caller's base text.
        /// </summary>
        DataSet IDao.SelectDataSet(object obj, out string error)
        {
            error = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hash = (HybridDictionary)obj;
                string sel_query = string.Empty;

                #region QueryDetailsDetail

                if (Conversion.C.Str(hash[Keys.QUERY_TYPE]) == EasyPay.Model.DAO.MsSql.QueryConstants.QueryDetailsDetail)
                {
                    // The caller's base query comes from DELETE_QUERY; trailing semicolons are
                    // removed so the fragments below continue that text.
                    sel_query = Conversion.C.Str(hash[QueryColumn.DELETE_QUERY]);
                    sel_query = sel_query.TrimEnd(';');

                    // Converted once and reused; each id appears many times in the batch below.
                    int yearId = Conversion.C.Int(hash[QueryColumn.PAYMENT_YEAR_ID]);
                    int qtrId = Conversion.C.Int(hash[QueryColumn.PAYMENT_QTR_ID]);
                    int deducterId = Conversion.C.Int(hash[QueryColumn.DEDUCTER_ID]);
                    // Quarter condition shared by every fragment that filters on quarter.
                    string qtrClause = QueryText.QUERY_AND + QueryColumn.PAYMENT_QTR_ID + " = ";

                    // Forty-odd fragments with values placed between them; some fragments, such as
                    // QueryDetailsDetail2, 5, 19 and 21, are reused, and the order must match the
                    // slots each fragment expects.
                    sel_query = sel_query +
                        QueryStrings.QueryDetailsDetail1 + yearId + QueryStrings.QueryDetailsDetail2 + deducterId +
                        QueryStrings.QueryDetailsDetail3 + Users.CompanyID + qtrClause + qtrId +
                        QueryStrings.QueryDetailsDetail4 + Users.CompanyID +
                        QueryStrings.QueryDetailsDetail5 + yearId + qtrClause + qtrId +
                        QueryStrings.QueryDetailsDetail6 + deducterId +
                        QueryStrings.QueryDetailsDetail7 + Users.CompanyID +
                        QueryStrings.QueryDetailsDetail5 + yearId + qtrClause + qtrId +
                        QueryStrings.QueryDetailsDetail2 + deducterId +
                        QueryStrings.QueryDetailsDetail8 + Users.CompanyID +
                        QueryStrings.QueryDetailsDetail9 + yearId + qtrClause + qtrId +
                        QueryStrings.QueryDetailsDetail2 + deducterId +
                        QueryStrings.QueryDetailsDetail10 + deducterId +
                        QueryStrings.QueryDetailsDetail11 + Users.CompanyID +
                        QueryStrings.QueryDetailsDetail12 + yearId +
                        QueryStrings.QueryDetailsDetail13 + Users.CompanyID +
                        QueryStrings.QueryDetailsDetail2 + deducterId +
                        QueryStrings.QueryDetailsDetail14 + yearId + qtrClause + qtrId +
                        QueryStrings.QueryDetailsDetail15 + yearId +
                        QueryStrings.QueryDetailsDetail16 + Users.CompanyID +
                        QueryStrings.QueryDetailsDetail17 + Users.CompanyID +
                        QueryStrings.QueryDetailsDetail18 + yearId +
                        QueryStrings.QueryDetailsDetail19 + Users.CompanyID +
                        QueryStrings.QueryDetailsDetail20 + deducterId +
                        QueryStrings.QueryDetailsDetail21 + Users.CompanyID +
                        QueryStrings.QueryDetailsDetail22 + yearId +
                        QueryStrings.QueryDetailsDetail23 + yearId +
                        QueryStrings.QueryDetailsDetail19 + Users.CompanyID +
                        QueryStrings.QueryDetailsDetail24 + deducterId +
                        QueryStrings.QueryDetailsDetail21 + Users.CompanyID +
                        QueryStrings.QueryDetailsDetail25 + yearId +
                        QueryStrings.QueryDetailsDetail19 + Users.CompanyID +
                        QueryStrings.QueryDetailsDetail26 + deducterId +
                        QueryStrings.QueryDetailsDetail21 + Users.CompanyID +
                        QueryStrings.QueryDetailsDetail27 + deducterId +
                        QueryStrings.QueryDetailsDetail28 + Users.CompanyID +
                        QueryStrings.QueryDetailsDetail29 + Users.CompanyID +
                        QueryStrings.QueryDetailsDetail2 + deducterId +
                        QueryStrings.QueryDetailsDetail14 + yearId + qtrClause + qtrId +
                        QueryStrings.QueryDetailsDetail30;
                }
                #endregion

                // Runs whatever was built and returns the data tier's DataSet, with its error
                // message.
                return dataTier.ExecuteDataSet(sel_query, out error);
            }
            return null;
        }
        #endregion

        #region Query Constant

        /// <summary>
        /// Returns the SQL fragment for one table of the challan details batch, chosen by table
        /// name; an unknown name gives an empty string.
        /// </summary>
        public string QueryConstants(string type, HybridDictionary Hash)
        {
            string query = string.Empty;
            if (type == QueryName.DEDUCTER_TABLE)
            {
                // The return type is quoted and then lower-cased before it is placed between the
                // deducter fragments.
                query = QueryStrings.QueryDeducterClause1 + SqlText(Hash[QueryColumn.RETURN_TYPE]).ToLower() +
                    QueryStrings.QueryDeducterClause2 + SqlText(Hash[QueryColumn.DEDUCTER_CODE]) +
                    QueryStrings.QueryDeducterClause3;
            }
            else if (type == QueryName.CHALLAN_TABLE)
            {
                // The form type chooses one of four variants for each of three slots; an unmatched
                // form type leaves those slots empty but still appends the fixed clauses.
                string formType = Conversion.C.Str(Hash[QueryColumn.FORM_TYPE]);

                query = QueryStrings.QueryChallanClause1;
                if (formType == QueryStrings.FormType1)
                    query += QueryStrings.QueryChallanForm1A;
                else if (formType == QueryStrings.FormType2)
                    query += QueryStrings.QueryChallanForm2A;
                else if (formType == QueryStrings.FormType3)
                    query += QueryStrings.QueryChallanForm3A;
                else if (formType == QueryStrings.FormType4)
                    query += QueryStrings.QueryChallanForm4A;

                query += QueryStrings.QueryChallanClause2;
                if (formType == QueryStrings.FormType1)
                    query += QueryStrings.QueryChallanForm1B;
                else if (formType == QueryStrings.FormType2)
                    query += QueryStrings.QueryChallanForm2B;
                else if (formType == QueryStrings.FormType3)
                    query += QueryStrings.QueryChallanForm3B;
                else if (formType == QueryStrings.FormType4)
                    query += QueryStrings.QueryChallanForm4B;

                query += QueryStrings.QueryChallanClause3;
                if (formType == QueryStrings.FormType1)
                    query += QueryStrings.QueryChallanForm1C;
                else if (formType == QueryStrings.FormType2)
                    query += QueryStrings.QueryChallanForm2C;
                else if (formType == QueryStrings.FormType3)
                    query += QueryStrings.QueryChallanForm3C;
                else if (formType == QueryStrings.FormType4)
                    query += QueryStrings.QueryChallanForm4C;

                query += QueryStrings.QueryChallanClause4;
                // The form condition comes from BuildFormCondition, which repeats the C variant
                // and adds a D variant for the same form type.
                query = query + QueryStrings.QueryChallanClause5 + BuildFormCondition(formType) + QueryStrings.QueryChallanClause6;
            }
            else if (type == QueryName.DEDUCTEE_TABLE)
            {
                // The RETURN_FLAG placeholder in the count select is replaced with the return flag
                // value, and the result is used three times below.
                string deducteeQuery = QueryStrings.QueryRawDeducteeGetCountSelect.Replace(EasyPay.Model.DAO.MsSql.QueryConstants.RETURN_FLAG, QueryText.RETURN_FLAG_RETURN);

                query = QueryStrings.QueryDeducteeWhereClause1 + deducteeQuery +
                    QueryStrings.QueryDeducteeWhereClause2 + EasyPay.Model.DAO.MsSql.QueryConstants.condPlus +
                    QueryStrings.QueryDeducteeWhereClause3 + deducteeQuery +
                    QueryStrings.QueryDeducteeWhereClause4 + EasyPay.Model.DAO.MsSql.QueryConstants.condPlus +
                    QueryStrings.QueryDeducteeWhereClause5 + deducteeQuery +
                    QueryStrings.QueryDeducteeWhereClause6 + EasyPay.Model.DAO.MsSql.QueryConstants.condPlus +
                    QueryStrings.QueryDeducteeWhereClause7;

                // The non-PAN section is added only when SHOW_NON_PAN converts to true.
                if (Conversion.C.Bool(Hash[QueryColumn.SHOW_NON_PAN]))
                {
                    query = query + QueryStrings.QueryDeducteeWhereClause8 + deducteeQuery +
                        QueryStrings.QueryDeducteeWhereClause9 + EasyPay.Model.DAO.MsSql.QueryConstants.condPlus;
                    // A blank PAN number puts condNull in the filter; any other value is quoted
                    // through SqlText.
                    query = query + QueryStrings.QueryDeducteeWhereClause10 +
                        (Conversion.C.IsBlank(Hash[QueryColumn.PAN_NUMBER]) ? EasyPay.Model.DAO.MsSql.QueryConstants.condNull : SqlText(Hash[QueryColumn.PAN_NUMBER])) +
                        QueryText.QUERY_CLOSE;
                    query += QueryStrings.QueryDeducteeWhereClause11;
                }
            }
            return query;
        }

        /// <summary>
        /// Joins the fixed condition fragments around the C and D variants for the form type; an
        /// unmatched type gives only the fixed fragments.
        /// </summary>
        private string BuildFormCondition(string formType)
        {
            string condition = string.Empty;
            condition = QueryStrings.QueryFormConditionStart;
            if (Conversion.C.Str(formType) == QueryStrings.FormType1)
                condition += QueryStrings.QueryChallanForm1C;
            else if (Conversion.C.Str(formType) == QueryStrings.FormType2)
                condition += QueryStrings.QueryChallanForm2C;
            else if (Conversion.C.Str(formType) == QueryStrings.FormType3)
                condition += QueryStrings.QueryChallanForm3C;
            else if (Conversion.C.Str(formType) == QueryStrings.FormType4)
                condition += QueryStrings.QueryChallanForm4C;

            condition += QueryStrings.QueryFormConditionMiddle;
            if (Conversion.C.Str(formType) == QueryStrings.FormType1)
                condition += QueryStrings.QueryChallanForm1D;
            else if (Conversion.C.Str(formType) == QueryStrings.FormType2)
                condition += QueryStrings.QueryChallanForm2D;
            else if (Conversion.C.Str(formType) == QueryStrings.FormType3)
                condition += QueryStrings.QueryChallanForm3D;
            else if (Conversion.C.Str(formType) == QueryStrings.FormType4)
                condition += QueryStrings.QueryChallanForm4D;

            condition += QueryStrings.QueryFormConditionEnd1;
            condition += QueryStrings.QueryFormConditionEnd2;
            return condition;
        }

        /// <summary>
        /// Doubles each single quote so a value fits inside a SQL string literal, for example it's
        /// becomes it''s; a null result from Conversion.C.Str gives an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            string text = Conversion.C.Str(value);
            return text == null ? string.Empty : text.Replace("'", "''");
        }

        #endregion
    }
}
