/*
 * Reads and writes month master workflow data for the current user's company by building SQL text
 * and running it through one MSDataTier. Each entry point is an explicit IDao member that takes a
 * HybridDictionary and picks a branch by its QUERY_TYPE entry. Company, user and maker/checker
 * role come from Users and shape each statement. Selects return a DataTable or DataSet, or null
 * when the input is not a HybridDictionary or no branch produces a result. Updates join many
 * statements into one batch, run it as a scalar and write a row count back into the caller's
 * dictionary under TOT_RECORD.
 */
using DAL;
using System;
using System.Linq;
using System.Web;
using System.Collections.Specialized;
using System.Data;
using EasyPay.Utils;
using System.Text;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Implements IDao explicitly, so its methods can be called only through an IDao reference, not
    /// through a WF_MonthMaster variable.
    /// </summary>
    public class WF_MonthMaster : BaseDao, IDao
    {
        /// <summary>
        /// Shared by every query on this instance; each method passes its built SQL text to it and
        /// gets error text back through an out parameter.
        /// </summary>
        MSDataTier objSQL = new MSDataTier();

        public WF_MonthMaster()
        {
        }

        #region IDao Members

        /// <summary>
        /// Dispatches on QUERY_TYPE and returns one table. Company and user always come from Users,
        /// not from the dictionary. The dictionary supplies only the query type and, for the
        /// checker path of the last branch, one numeric value.
        /// </summary>
        DataTable IDao.SelectData(object value, out string error)
        {
            // error starts empty so callers can test it for text after any path, including the
            // null returns.
            error = string.Empty;
            string strSQL = string.Empty;
            if (value is HybridDictionary)
            {
                HybridDictionary hData = (HybridDictionary)value;
                if (Conversion.C.Str(hData["QUERY_TYPE"]) == "GET_PROCESS_YEARS")
                {
                    // Lists each year once, in ascending order, and only for the current company.
                    strSQL = "SELECT DISTINCT PROCESS_YEAR FROM WF_MONTH_MASTER WHERE COMPANY_ID=" + Users.CompanyID + " ORDER BY PROCESS_YEAR";
                    return objSQL.ExecuteDataTable(strSQL, out error);
                }
                else if (Conversion.C.Str(hData["QUERY_TYPE"]) == "GET_READY_TO_CONFIG")
                {
                    // The checker test comes first, so a user who is both checker and maker gets
                    // the ready-to-check list, not the ready-to-config one.
                    if (Users.IsMonthMasterConfigChecker) //Checker
                    {
                        strSQL = "EXEC SP_WF_MONTH_CONFIG_MPR 'GET_READY_TO_CHECK', " + Users.UserID + ", " + Users.CompanyID + "";
                    }
                    else if (Users.IsMonthMasterConfigMaker) //Maker
                    {
                        strSQL = "EXEC SP_WF_MONTH_CONFIG_MPR 'GET_READY_TO_CONFIG', " + Users.UserID + ", " + Users.CompanyID + "";
                    }

                    // With neither role set, neither assignment runs and strSQL reaches
                    // ExecuteDataTable still empty.
                    return objSQL.ExecuteDataTable(strSQL, out error);
                }
                else if (Conversion.C.Str(hData["QUERY_TYPE"]) == "GET_MONTH_DETAIL")
                {
                    // Only the company is passed; no year or user goes into this call.
                    strSQL = "EXEC SP_WF_GET_MONTH_DETAIL " + Users.CompanyID + "";
                    return objSQL.ExecuteDataTable(strSQL, out error);
                }
                else if (Conversion.C.Str(hData["QUERY_TYPE"]) == EncodedText.Get(1504579456))
                {
                    // Maker is tested first and returns at once, so the checker query below runs
                    // only for checkers who are not makers. With neither role the branch falls
                    // through to the null return.
                    if (Users.IsMonthMasterConfigMaker) //Maker
                    {
                        strSQL = EncodedText.Get(1503669015) + Users.UserID + ", " + Users.CompanyID;
                        return objSQL.ExecuteDataTable(strSQL, out error);
                    }
                    if (Users.IsMonthMasterConfigChecker) //Checker
                    {
                        // The checker variant adds, after user and company, an integer read from
                        // the dictionary under a key from EncodedText.Get.
                        strSQL = EncodedText.Get(1503668308) + Users.UserID + EncodedText.Get(1503668571) + Users.CompanyID
                                    + EncodedText.Get(1503669993) + Conversion.C.Int(hData[EncodedText.Get(1503651139)]) + "";
                        return objSQL.ExecuteDataTable(strSQL, out error);
                    }
                }
            }

            // Reached when value is not a HybridDictionary, when QUERY_TYPE matches no branch, or
            // when the last branch finds neither role.
            return null;
        }

        /// <summary>
        /// Same dispatch as SelectData, but for queries that return several tables together as one
        /// DataSet.
        /// </summary>
        DataSet IDao.SelectDataSet(object value, out string error)
        {
            error = string.Empty;
            if (value is HybridDictionary)
            {
                HybridDictionary hData = (HybridDictionary)value;
                string strSQL = string.Empty;

                #region[Month Detail]

                if (Conversion.C.Str(hData["QUERY_TYPE"]) == "GET_CONFIG_DETAIL")
                {
                    // PROCESS_YEAR from the dictionary is the first argument. The role tests below
                    // append the rest of the call, checker first.
                    strSQL = "EXEC SP_WF_MONTH_CONFIG_MPR 'GET_RES_CONFIG_DETAIL', " + Conversion.C.Int(hData["PROCESS_YEAR"]) + "";
                    if (Users.IsMonthMasterConfigChecker)
                    {
                        // The checker appends a dictionary value taken as a string, where
                        // SelectData's checker path takes the same key as an integer.
                        strSQL = strSQL + EncodedText.Get(1503669784) + Conversion.C.Str(hData[EncodedText.Get(1503651139)]);
                    }
                    else if (Users.IsMonthMasterConfigMaker)
                    {
                        // The maker appends company and user instead. With neither role, the base
                        // call with only the year is sent.
                        strSQL = strSQL + EncodedText.Get(1503670201) + Users.CompanyID
                                    + EncodedText.Get(1503669480) + Users.UserID + EncodedText.Get(1503421054);
                    }
                    return objSQL.ExecuteDataSet(strSQL, out error);
                }
                else if (Conversion.C.Str(hData["QUERY_TYPE"]) == "GET_PUBLISH_DETAIL")
                {
                    // These strings are built up across the branch. Only strPublishSQL is run at
                    // the end, so each role path must append its statements to it.
                    string strMonthName = string.Empty;
                    string strTemplateCode = string.Empty;
                    string strPublishSQL = string.Empty;
                    if (Users.IsMonthMasterConfigMaker)
                    {
                        strSQL = "EXEC SP_WF_MONTH_CONFIG_MPR 'GET_READY_TO_PUBLISH', " + Users.UserID + ", " + Users.CompanyID;
                        strMonthName = string.Empty;

                        // This query runs immediately, before the publish batch is built, and its
                        // rows decide which period names go into the batch.
                        DataTable dt = objSQL.ExecuteDataTable(strSQL, out error);

                        if (dt != null && dt.Rows.Count > 0)
                        {
                            for (int iRow = 0; iRow < dt.Rows.Count; iRow++)
                            {
                                string strMonth = dt.Rows[iRow]["PERIOD_NAME"].ToString();
                                // Each trimmed period name gets a leading quote and is followed by
                                // the text from EncodedText.Get(1503420965). The template list
                                // gets the same names behind a '[' instead.
                                strMonthName = strMonthName + "'" + dt.Rows[iRow]["PERIOD_NAME"].ToString().Trim() + EncodedText.Get(1503420965);

                                strTemplateCode = strTemplateCode + "[" + dt.Rows[iRow]["PERIOD_NAME"].ToString().Trim() + EncodedText.Get(1503420965);
                            }
                        }

                        // Trim removes commas only at the two ends of the built list. An empty
                        // list, from no rows or a failed query, selects the alternative text
                        // instead, so this slot in the batch still gets a value.
                        string strMonthList = !Conversion.C.IsBlank(strMonthName)
                            ? EncodedText.Get(1503420965) + strMonthName.Trim(new char[] { ',' })
                            : EncodedText.Get(1503421054);
                        string strTemplateList = !Conversion.C.IsBlank(strTemplateCode)
                            ? EncodedText.Get(1503420965) + strTemplateCode.Trim(new char[] { ',' })
                            : EncodedText.Get(1503421054);

                        // The maker batch is built from six pieces in this order: one with the
                        // month list, company and year, then template-list pieces with company,
                        // user and year. One piece in between uses only user and company.
                        strPublishSQL = EncodedText.Get(1503669557) + strMonthList
                                    + EncodedText.Get(1503670424) + Users.CompanyID
                                    + EncodedText.Get(1503672110) + Conversion.C.Int(hData["PROCESS_YEAR"])
                                    + QueryConstants.condPlus + "";
                        strPublishSQL = strPublishSQL + EncodedText.Get(1503671545) + strTemplateList
                                    + EncodedText.Get(1503671697) + Users.CompanyID
                                    + EncodedText.Get(1503672995) + Users.UserID
                                    + EncodedText.Get(1503673052) + Conversion.C.Int(hData["PROCESS_YEAR"]) + "";
                        strPublishSQL = strPublishSQL + EncodedText.Get(1503672884) + strTemplateList
                                    + EncodedText.Get(1503673132) + Users.CompanyID
                                    + EncodedText.Get(1503672574) + Users.UserID
                                    + EncodedText.Get(1503673052) + Conversion.C.Int(hData["PROCESS_YEAR"]) + "";
                        strPublishSQL = strPublishSQL + EncodedText.Get(1503672884) + strTemplateList
                                    + EncodedText.Get(1503673132) + Users.CompanyID
                                    + EncodedText.Get(1503672349) + Users.UserID
                                    + EncodedText.Get(1503673052) + Conversion.C.Int(hData["PROCESS_YEAR"]) + "";
                        strPublishSQL = strPublishSQL + EncodedText.Get(1503672761) + Users.UserID
                                    + EncodedText.Get(1503672670) + Users.CompanyID;
                        strPublishSQL = strPublishSQL + EncodedText.Get(1503672884) + strTemplateList
                                    + EncodedText.Get(1503673132) + Users.CompanyID
                                    + EncodedText.Get(1503674094) + Users.UserID
                                    + EncodedText.Get(1503673052) + Conversion.C.Int(hData["PROCESS_YEAR"]) + "";
                    }
                    else if (Users.IsMonthMasterConfigChecker)
                    {
                        // The checker path first runs a query keyed by user, company and the
                        // dictionary integer, then builds its name list from those rows with only
                        // a '[' prefix.
                        strSQL = EncodedText.Get(1503673869) + Users.UserID + EncodedText.Get(1503668571) + Users.CompanyID
                                    + EncodedText.Get(1503674121) + Conversion.C.Int(hData[EncodedText.Get(1503651139)]) + "";

                        DataTable dt = objSQL.ExecuteDataTable(strSQL, out error);

                        if (dt != null && dt.Rows.Count > 0)
                        {
                            for (int iRow = 0; iRow < dt.Rows.Count; iRow++)
                            {
                                strMonthName = strMonthName + "[" + dt.Rows[iRow]["PERIOD_NAME"].ToString().Trim() + EncodedText.Get(1503420965);
                            }
                        }

                        // strPublishSQL is still empty here, so this piece starts the checker
                        // batch, using the same dictionary integer and the company.
                        strPublishSQL = strPublishSQL + EncodedText.Get(1503674217) + Conversion.C.Int(hData[EncodedText.Get(1503651139)])
                                    + EncodedText.Get(1503673463) + Users.CompanyID + EncodedText.Get(1503673729);

                        string strMonthList = !Conversion.C.IsBlank(strMonthName)
                            ? EncodedText.Get(1503420965) + strMonthName.Trim(new char[] { ',' })
                            : EncodedText.Get(1503421054);

                        // The three pieces that follow all reuse the same month list with company,
                        // user and year, each closed by the same trailing text.
                        strPublishSQL = strPublishSQL + EncodedText.Get(1503673759) + strMonthList
                                    + EncodedText.Get(1503658635) + Users.CompanyID
                                    + EncodedText.Get(1503658578) + Users.UserID
                                    + EncodedText.Get(1503673052) + Conversion.C.Int(hData["PROCESS_YEAR"])
                                    + EncodedText.Get(1503658963);
                        strPublishSQL = strPublishSQL + EncodedText.Get(1503658781) + strMonthList
                                    + EncodedText.Get(1503658039) + Users.CompanyID
                                    + EncodedText.Get(1503658460) + Users.UserID
                                    + EncodedText.Get(1503673052) + Conversion.C.Int(hData["PROCESS_YEAR"])
                                    + EncodedText.Get(1503658963);
                        strPublishSQL = strPublishSQL + EncodedText.Get(1503658315) + strMonthList
                                    + EncodedText.Get(1503659619) + Users.CompanyID
                                    + EncodedText.Get(1503659784) + Users.UserID
                                    + EncodedText.Get(1503673052) + Conversion.C.Int(hData["PROCESS_YEAR"])
                                    + EncodedText.Get(1503658963);
                    }
                    else
                    {
                        // With neither role no query runs, so strMonthName is still empty and
                        // strMonthList always takes the fallback text. The batch is then a single
                        // piece.
                        string strMonthList = !Conversion.C.IsBlank(strMonthName)
                            ? EncodedText.Get(1503420965) + strMonthName.Trim(new char[] { ',' })
                            : EncodedText.Get(1503421054);

                        strPublishSQL = strPublishSQL + EncodedText.Get(1503658315) + strMonthList
                                    + EncodedText.Get(1503659176) + Users.CompanyID
                                    + EncodedText.Get(1503659784) + Users.UserID
                                    + EncodedText.Get(1503673052) + Conversion.C.Int(hData["PROCESS_YEAR"])
                                    + EncodedText.Get(1503659134);
                    }

                    // Runs whichever batch the role branch built as one call and returns all its
                    // tables together.
                    return objSQL.ExecuteDataSet(strPublishSQL, out error);
                }
                #endregion

            }

            // Returned for an input that is not a HybridDictionary, or for a QUERY_TYPE other than
            // the two handled above.
            return null;
        }

        /// <summary>
        /// Handles three write operations chosen by QUERY_TYPE in separate if blocks. Each builds
        /// one SQL batch, runs it through GetExecuteScalar and returns the scalar as an int. The
        /// first two store their row count in hData under TOT_RECORD, which the caller sees because
        /// it holds the same dictionary. Returns 0 when no block runs or a guard stops early.
        /// </summary>
        int IDao.UpdateData(object value, out string error)
        {
            error = string.Empty;
            string strSQL = string.Empty;
            int iRtn = 0;
            int iRowUpdated = 0;

            if (value is HybridDictionary)
            {
                HybridDictionary hData = (HybridDictionary)value;
                // Read once and reused by the row filters and audit flags of the first two blocks.
                string strActionType = Conversion.C.Str(hData[EncodedText.Get(1503659075)]);

                if (Conversion.C.Str(hData["QUERY_TYPE"]) == "SAVE_CONFIG_DETAIL")
                {
                    // MASTER_DATA must be a two-dimensional string array, with rows in the first
                    // dimension and fields in the second. Any other type skips the block and
                    // leaves iRtn at 0.
                    if (hData["MASTER_DATA"] is string[,])
                    {
                        string[,] objParamData = (string[,])hData["MASTER_DATA"];

                        // An array with at most one column counts as nothing to save. Rows are
                        // later read at field indexes up to 8, so an array that gets past this
                        // guard needs at least nine columns.
                        if (objParamData.GetLength(1) <= 1)
                        {
                            return 0;
                        }

                        // This literal call opens the batch, so it comes before every per-row
                        // statement.
                        strSQL = strSQL + "EXEC SP_WF_MONTH_CONFIG_MPR 'GET_CHECKER_FROM_MAKER', " + Users.UserID + ", " + Users.CompanyID + "; ";

                        for (int iIndex = 0; iIndex < objParamData.GetLength(0); iIndex++)
                        {
                            // A row is considered when its column 1 holds text. It is also
                            // considered, whatever column 1 holds, when the dictionary flag under
                            // EncodedText.Get(1505648602) equals the compared value.
                            if ((objParamData[iIndex, 1] != string.Empty && objParamData[iIndex, 1] != null) ||
                                (Conversion.C.Str(hData[EncodedText.Get(1505648602)]) == EncodedText.Get(1503660749)))
                            {
                                // Under that same flag value, rows whose column 2 differs from the
                                // compared text are skipped. With the flag set, only rows matching
                                // on column 2 are written, even when column 1 is empty.
                                if (!((Conversion.C.Str(hData[EncodedText.Get(1505648602)]) == EncodedText.Get(1503660749))
                                    && objParamData[iIndex, 2] != EncodedText.Get(1503424215)))
                                {
                                    // strAudit becomes Y for rows of the first action type whose
                                    // column 2 equals the compared text, and for every row of the
                                    // second action type. For example, a row of the first action
                                    // type with a different column 2 stays N.
                                    string strAudit = "N";

                                    if ((strActionType == EncodedText.Get(1503414388) && objParamData[iIndex, 2] == EncodedText.Get(1503424215))
                                        || strActionType == EncodedText.Get(1503476361))
                                        strAudit = "Y";

                                    // Row fields 1, 5 and 8, with the audit flag twice, make up
                                    // the first statement for the row.
                                    strSQL = strSQL + EncodedText.Get(1503660578) + objParamData[iIndex, 1]
                                        + EncodedText.Get(1503660550) + strAudit
                                        + EncodedText.Get(1503660644) + strAudit
                                        + EncodedText.Get(1503660620) + objParamData[iIndex, 5]
                                        + EncodedText.Get(1503660988) + objParamData[iIndex, 8]
                                        + EncodedText.Get(1503421054);

                                    // An extra statement keyed by column 8 is added only when that
                                    // field differs from the text compared here.
                                    if (objParamData[iIndex, 8] != EncodedText.Get(1503421110))
                                    {
                                        strSQL = strSQL + EncodedText.Get(1503660956) + objParamData[iIndex, 8] + EncodedText.Get(1503421054);
                                    }

                                    // Fields 6, 4, 3, 5 and 7, with company, user twice and the
                                    // audit flag twice, form the next statement.
                                    strSQL = strSQL + EncodedText.Get(1503661029) + objParamData[iIndex, 6]
                                        + EncodedText.Get(1503660275) + Users.CompanyID
                                        + EncodedText.Get(1503521309) + objParamData[iIndex, 4]
                                        + EncodedText.Get(1503521309) + objParamData[iIndex, 3]
                                        + EncodedText.Get(1503660093) + Users.UserID
                                        + EncodedText.Get(1503420965) + strAudit
                                        + EncodedText.Get(1503660131) + strAudit
                                        + EncodedText.Get(1503660096) + Users.UserID
                                        + EncodedText.Get(1503418503) + objParamData[iIndex, 5]
                                        + EncodedText.Get(1503418610) + objParamData[iIndex, 7]
                                        + EncodedText.Get(1503660114);

                                    // Same test that set strAudit to Y, so only audited rows get
                                    // these two extra statements and count toward iRowUpdated.
                                    if ((strActionType == EncodedText.Get(1503414388) && objParamData[iIndex, 2] == EncodedText.Get(1503424215))
                                        || strActionType == EncodedText.Get(1503476361))
                                    {
                                        strSQL = strSQL + EncodedText.Get(1503660416) + Users.CompanyID
                                            + EncodedText.Get(1503660370) + objParamData[iIndex, 5]
                                            + EncodedText.Get(1503661703);
                                        strSQL = strSQL + EncodedText.Get(1503661776) + objParamData[iIndex, 8] + EncodedText.Get(1503421054);
                                        iRowUpdated++;
                                    }
                                }
                            }
                            else
                            {
                                // This else is reached for rows with an empty column 1 when the
                                // flag does not hold the first value. Such a row still gets one
                                // statement, built four times from column 8, when the flag has a
                                // second value, column 2 matches and the first action type is set;
                                // it also counts.
                                if (Conversion.C.Str(hData[EncodedText.Get(1505648602)]) == EncodedText.Get(1503661991)
                                    && objParamData[iIndex, 2] == EncodedText.Get(1503424215)
                                    && strActionType == EncodedText.Get(1503414388))
                                {
                                    strSQL = strSQL + EncodedText.Get(1503662003) + objParamData[iIndex, 8]
                                          + EncodedText.Get(1503661880) + objParamData[iIndex, 8]
                                          + EncodedText.Get(1503661842) + objParamData[iIndex, 8]
                                          + EncodedText.Get(1503661209) + objParamData[iIndex, 8]
                                          + EncodedText.Get(1503661284) + Users.CompanyID
                                          + EncodedText.Get(1503661140);
                                    iRowUpdated++;
                                }
                            }
                        }

                        // For the second action type, statements covering the whole year are added
                        // after the rows, and the per-row count is replaced below.
                        if (strActionType == EncodedText.Get(1503476361))
                        {
                            strSQL = strSQL + EncodedText.Get(1503661428) + Users.CompanyID
                                + EncodedText.Get(1503662635) + Conversion.C.Int(hData["PROCESS_YEAR"])
                                + EncodedText.Get(1503429763) + Users.CompanyID
                                + EncodedText.Get(1503662680) + Users.UserID
                                + EncodedText.Get(1503663093) + Conversion.C.Int(hData["PROCESS_YEAR"])
                                + EncodedText.Get(1503662308) + Users.CompanyID
                                + EncodedText.Get(1503662680) + Users.UserID
                                + EncodedText.Get(1503662277);

                            string strCountSQL = EncodedText.Get(1503662141) + Conversion.C.Int(hData["PROCESS_YEAR"])
                                + EncodedText.Get(1503429763) + Users.CompanyID
                                + EncodedText.Get(1503662680) + Users.UserID + "";
                            // The count query runs now, before the batch, so it counts data as it
                            // stands before this save, and its result replaces iRowUpdated. Its
                            // error text is overwritten when the batch runs below.
                            iRowUpdated = Conversion.C.Int(objSQL.GetExecuteScalar(strCountSQL, out error));
                        }

                        strSQL = strSQL + EncodedText.Get(1503662150);
                        // Removes semicolons and spaces only at the two ends of the batch.
                        strSQL = strSQL.Trim(new char[] { ';', ' ' });
                        // Set before the batch runs, so TOT_RECORD holds the count even if the
                        // batch fails.
                        hData["TOT_RECORD"] = iRowUpdated;
                        iRtn = Conversion.C.Int(objSQL.GetExecuteScalar(strSQL, out error));
                    }
                }

                // Second write path with the same array type and column guard. It filters and
                // writes rows by columns 0 to 4.
                if (Conversion.C.Str(hData["QUERY_TYPE"]) == EncodedText.Get(1503662511))
                {
                    if (hData["MASTER_DATA"] is string[,])
                    {
                        string[,] objParamData = (string[,])hData["MASTER_DATA"];

                        if (objParamData.GetLength(1) <= 1)
                        {
                            return 0;
                        }
                        strSQL = strSQL + EncodedText.Get(1503662477);

                        for (int iIndex = 0; iIndex < objParamData.GetLength(0); iIndex++)
                        {
                            // A row is written only when column 1 has text and one of two cases
                            // holds: the action is one of two types and column 1 equals the
                            // compared text, or the action is a third type, which takes every row
                            // with a non-empty column 1.
                            if ((objParamData[iIndex, 1] != string.Empty && objParamData[iIndex, 1] != null) &&
                               (((strActionType == EncodedText.Get(1503517744) || strActionType == EncodedText.Get(1503450078))
                                    && objParamData[iIndex, 1] == EncodedText.Get(1503424215)) ||
                               strActionType == EncodedText.Get(1503527110)))
                            {
                                // tmpStr keeps a default value except for one action type, which
                                // switches it. It is used three times in the row statement.
                                string tmpStr = EncodedText.Get(1503662543);
                                if (strActionType == EncodedText.Get(1503450078))
                                    tmpStr = EncodedText.Get(1503662556);

                                strSQL = strSQL
                                    + EncodedText.Get(1503662381) + Users.CompanyID
                                    + EncodedText.Get(1503420965) + objParamData[iIndex, 0]
                                    + EncodedText.Get(1502865011) + tmpStr
                                    + EncodedText.Get(1503663751) + objParamData[iIndex, 4]
                                    + EncodedText.Get(1503663841) + objParamData[iIndex, 4]
                                    + EncodedText.Get(1503663696) + Users.UserID
                                    + EncodedText.Get(1503664106) + tmpStr
                                    + EncodedText.Get(1503664077) + tmpStr
                                    + EncodedText.Get(1503663922) + Users.UserID
                                    + EncodedText.Get(1503663960) + objParamData[iIndex, 0]
                                    + EncodedText.Get(1503663252) + objParamData[iIndex, 0] + "";
                                // Every written row counts here, unlike the first path, where only
                                // audited rows count.
                                iRowUpdated++;

                                // Only rows still on the default tmpStr get an extra statement
                                // with columns 2 and 3 and the year.
                                if (tmpStr == EncodedText.Get(1503662543))
                                {
                                    strSQL = strSQL + EncodedText.Get(1503401797) + objParamData[iIndex, 2]
                                        + EncodedText.Get(1503401136) + objParamData[iIndex, 3]
                                        + EncodedText.Get(1503401119) + Conversion.C.Int(hData["PROCESS_YEAR"])
                                        + EncodedText.Get(1503421054);
                                }
                            }
                        }
                        strSQL = strSQL + EncodedText.Get(1503662150);
                        strSQL = strSQL.Trim(new char[] { ';', ' ' });
                        hData["TOT_RECORD"] = iRowUpdated;
                        iRtn = Conversion.C.Int(objSQL.GetExecuteScalar(strSQL, out error));
                    }
                }

                if (Conversion.C.Str(hData["QUERY_TYPE"]) == EncodedText.Get(1504579343))
                {
                    // The uploaded table is read by a direct cast, so a value of another type
                    // throws here. A null table skips row building.
                    DataTable dtUpload = (DataTable)hData[EncodedText.Get(1503663358)];
                    StringBuilder builderSQL = new StringBuilder();

                    if (dtUpload != null && dtUpload.Rows.Count > 0)
                    {
                        // Opens the batch with a call that takes user and company, ahead of every
                        // row statement.
                        builderSQL.Append(EncodedText.Get(1503663310) + Users.UserID + ", " + Users.CompanyID + EncodedText.Get(1503423028));

                        for (int iRow = 0; iRow < dtUpload.Rows.Count; iRow++)
                        {
                            string strColumns = string.Empty;
                            string strValues = string.Empty;

                            for (int iCol = 0; iCol < dtUpload.Columns.Count; iCol++)
                            {
                                string strColName = dtUpload.Columns[iCol].ColumnName;
                                // Three columns are left out of the column and value lists. Two of
                                // them supply the row key and group that are read after the inner
                                // loop.
                                if (strColName != EncodedText.Get(1502502923) && strColName != EncodedText.Get(1503406128)
                                    && strColName != EncodedText.Get(1503526327))
                                {
                                    // Each header is cut at its first '(' and stripped of end
                                    // commas; for example, RATE(%) becomes RATE.
                                    strColumns = strColumns + strColName.Split(new char[] { '(' })[0].Trim(new char[] { ',' }) + EncodedText.Get(1503420965);
                                    // Cell values are appended as they are, each followed by the
                                    // same separator, in the same order as the column names.
                                    strValues = strValues + dtUpload.Rows[iRow][strColName] + EncodedText.Get(1503420965);

                                    string strCellValue = dtUpload.Rows[iRow][strColName].ToString();
                                    // A cell whose Conversion.C.Dbl result is zero or less is
                                    // reported, unless it equals the compared text. The column is
                                    // reported as iCol + 1, counting excluded columns too, and the
                                    // row as iRow + 1. For example, the third column of the first
                                    // row is reported as 3 and 1.
                                    if (Conversion.C.Dbl(strCellValue) <= 0d && strCellValue != EncodedText.Get(1503421110))
                                    {
                                        error = error + EncodedText.Get(1503423036) + (iCol + 1)
                                            + EncodedText.Get(1503420965) + (iRow + 1) + EncodedText.Get(1502247897);
                                    }
                                }
                            }

                            string strRowKey = Conversion.C.Str(dtUpload.Rows[iRow][EncodedText.Get(1503526327)]);
                            string strRowGroup = Conversion.C.Str(dtUpload.Rows[iRow][EncodedText.Get(1502502923)]);

                            // Builds one statement per row from the trimmed column list, company,
                            // group, year, user twice, row key and trimmed value list.
                            builderSQL.Append(EncodedText.Get(1503663416) + strColumns.Trim(new char[] { ',' })
                                + EncodedText.Get(1503664841) + Users.CompanyID
                                + EncodedText.Get(1503664697) + strRowGroup
                                + EncodedText.Get(1502112446) + Users.CompanyID
                                + EncodedText.Get(1503664759) + Conversion.C.Int(hData["PROCESS_YEAR"])
                                + EncodedText.Get(1502372134) + Users.UserID
                                + EncodedText.Get(1503665070) + Users.UserID
                                + EncodedText.Get(1503418503) + strRowKey
                                + EncodedText.Get(1503521394) + strValues.Trim(new char[] { ',' })
                                + "; ");
                        }
                    }

                    // Any reported cell stops the whole upload. Nothing runs, 0 is returned, and
                    // the collected messages come back behind a prefix.
                    if (error != string.Empty)
                    {
                        error = EncodedText.Get(1503665131) + error;
                        return 0;
                    }

                    // Runs only when no cell was reported. A null or empty table still reaches
                    // this call with an empty builder.
                    iRtn = Conversion.C.Int(objSQL.GetExecuteScalar(builderSQL.ToString(), out error));
                }
            }
            // Holds the scalar result of the last batch that ran, or 0 when no batch ran.
            return iRtn;
        }
        #endregion
    }
}
