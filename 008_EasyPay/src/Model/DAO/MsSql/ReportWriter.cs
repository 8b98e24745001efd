/*
 * Builds and runs the SQL behind the report screens. Each IDao method takes a HybridDictionary of
 * form values and reads its "FormName" entry to choose a statement. It assembles that statement by
 * concatenating dictionary values, resolved string fragments and session values from Users
 * (company id, role, module, feature flags). The text then goes to the shared MSDataTier instance.
 * The select methods return its DataTable or DataSet, insert and update return the scalar result
 * converted to int, and delete returns UpdateDB's count. An argument that is not a
 * HybridDictionary gets null, 0 or false back, with errStr left empty and no database call made.
 */
using System;
using System.Collections.Specialized;
using System.Data.SqlClient;
using System.Data;
using EasyPay.Model.DAO;

using System.Data.SqlTypes;
namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Serves every operation through explicit IDao members, so callers must hold the object as
    /// IDao to reach them. Each method clears errStr and then lets the data tier call fill it.
    /// </summary>
    public class ReportWriter : BaseDao, IDao
    {
        /// <summary>
        /// One data tier instance per writer, shared by all five methods. Every query, scalar call
        /// and update in this class goes through it.
        /// </summary>
        DAL.MSDataTier objMSH = new DAL.MSDataTier();

        /// <summary>
        /// Nothing to set up here; the data tier field is created by its own initialiser.
        /// </summary>
        public ReportWriter()
        {
        }

        #region functions

        /// <summary>
        /// Dispatches on FormName to one of five query shapes. If no branch matches, strSQL stays
        /// an empty string and that empty text is still handed to ExecuteDataTable.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string errStr)
        {
            errStr = string.Empty;
            string strSQL = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary lstCollections = (HybridDictionary)obj;

                // Report type filter. The value passes through Conversion.ValueConverter.Int, so a
                // number, not raw text, is spliced into the WHERE clause.
                if (Conversion.ValueConverter.Str(lstCollections["FormName"]) == "DropDownList")
                {
                    strSQL = "SELECT nSysId, nReportTypeId, sReportName, sDescription, sReportPath, sReportUrl, nOrder," +
                    " nDeletedStatus FROM System_DropDown_List_Report_Mapping WHERE nReportTypeId=" + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(144081838)]);
                }
                else if (Conversion.ValueConverter.Str(lstCollections["FormName"]) == "DisplayReport")
                {
                    // Gets a comma-separated list of restricted report ids for this report name
                    // and the logged-in employee. The list is later placed inside NOT IN(...).
                    string strRightsID = EasyPay.Core.UtilityRights.GetCSVRightsID_Reports(Conversion.ValueConverter.Str(lstCollections["rptName"]), Users.LoginEmployeeId);
                    // Single quotes in the report name are doubled so the name stays inside its
                    // SQL literal. Rows are also limited to the session's company.
                    strSQL = "SELECT nSysId, nReportTypeId, sReportName, sDescription, sReportPath, sReportUrl, nOrder," +
                     " nDeletedStatus FROM System_DropDown_List_Report_Mapping WHERE sReportUrl='" + Conversion.ValueConverter.Str(lstCollections["rptName"]).Replace("'", "''") + " '  AND CompanySysId=" + Users.CompanyID + "";
                    // The exclusion is added only when the rights list is non-blank and the role
                    // code is not "SU". An "SU" user therefore gets every mapping row that matches
                    // the name and company.
                    if (Conversion.ValueConverter.IsBlank(strRightsID) == false && Users.UserRoleCode != "SU")
                    {
                        // The rights list goes straight into NOT IN(. The module-specific
                        // condition and a second copy of the same resolved fragment follow it, so
                        // the parts must stay in this order.
                        strSQL = strSQL + "AND  nSysId NOT IN(" + strRightsID + StringTable.ResolveString(143290113);

                        // The module name is lowercased before comparing, so "Core HR" and "CORE
                        // HR" both take this branch.
                        if (Users.ModuleName.ToLower() == "core hr")
                        {
                            // BETWEEN is inclusive, so a row passes if its module id is 3 or 8, or
                            // its nSysId is anywhere from 22 to 32. For example, nSysId 25 passes
                            // whatever its module id is.
                            strSQL += "(Report_ModuleSysID=3 OR Report_ModuleSysID=8 OR nSysId BETWEEN 22 AND 32) ";

                        }
                        else
                        {
                            strSQL += StringTable.ResolveString(144072049);

                        }
                        strSQL += StringTable.ResolveString(143290113);
                    }
                    // This fragment is appended for every non-core-HR module whether or not the
                    // rights branch ran. With a restricted non-"SU" user it therefore appears both
                    // inside that branch and here.
                    if (Users.ModuleName.ToLower() != "core hr")
                    {
                        strSQL += StringTable.ResolveString(144072049);
                    }
                }
                else if (Conversion.ValueConverter.Str(lstCollections["FormName"]) == "tblTemplate")
                {
                    // The name is compared in lowercase. Only the leave ticket sheet report gets
                    // the attendance-based template exclusions; every other report lists all
                    // templates.
                    if (Conversion.ValueConverter.Str(lstCollections["rptName"]).ToLower() == "rptleaveticketsheet")
                    {
                        string strAnd = "nSysID NOT IN ";
                        string strIds = "";
                        // Time log or time attendance excludes templates 15, 19 and 20.
                        if (Conversion.ValueConverter.Bool(Users.EnableTimeLog) || Conversion.ValueConverter.Bool(Users.EnableTimeAttendance))
                        {
                            strIds += "15,19,20";
                        }
                        // The comma is added only when strIds already has ids. With
                        // EnableTimeAttendance set, both tests pass and strIds becomes
                        // "15,19,20,14". With only EnableDateAttendance set, it is "14".
                        if (Conversion.ValueConverter.Bool(Users.EnableDateAttendance) || Conversion.ValueConverter.Bool(Users.EnableTimeAttendance))
                        {
                            strIds += (strIds.Length > 0 ? "," : "") + "14";
                        }
                        // With no flags set, strIds is empty and the WHERE clause is left out
                        // entirely, so every template is returned in name order.
                        strSQL = "SELECT * FROM AdminT_MasTemplateMain " + (strIds.Length > 0 ? "WHERE " + strAnd + "(" + strIds + ")" : "") + " ORDER BY sTemplateName ASC";
                    }
                    else
                    {
                        strSQL = "SELECT * FROM AdminT_MasTemplateMain ORDER BY sTemplateName ASC";
                    }

                }
                else if (Conversion.ValueConverter.Str(lstCollections["FormName"]) == "UpdInitLeaveAmountBCR")
                {
                    // The table name is built from the company id; CompanyID 7 gives
                    // EasyT7_EmpDailyLog. The employee id has its quotes doubled and is compared
                    // as text, and only rows with MON='EN' are read.
                    strSQL = "SELECT * FROM EasyT" + Users.CompanyID + "_EmpDailyLog WHERE EmpSysID='" + Conversion.ValueConverter.Str(lstCollections["sEmpSysID"]).Replace("'", "''") + "' AND  MON='EN'";
                }
                else if (Conversion.ValueConverter.Str(lstCollections["FormName"]) == StringTable.ResolveString(144865870))
                {
                    // Splices two integer values, the company id and one string value between
                    // resolved fragments. The string value goes through Str only, with no quote
                    // doubling.
                    strSQL = StringTable.ResolveString(144865824) + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(144506018)])
                        + StringTable.ResolveString(143286483) + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(144506034)])
                        + StringTable.ResolveString(144865375) + Users.CompanyID
                        + StringTable.ResolveString(144865504) + Conversion.ValueConverter.Str(lstCollections[StringTable.ResolveString(143278046)])
                        + StringTable.ResolveString(144865498);
                }

                // Runs whatever strSQL holds at this point. On failure, errStr carries the data
                // tier's message.
                return this.objMSH.ExecuteDataTable(strSQL, out errStr);
            }
            return null;
        }

        /// <summary>
        /// Builds one SQL text that may hold several statements and runs it with a single
        /// ExecuteDataSet call. Only "cmdShow_Form" and "Payout Report" set any text; other form
        /// names run an empty string.
        /// </summary>
        DataSet IDao.SelectDataSet(object obj, out string errStr)
        {
            errStr = string.Empty;
            string strSQL = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary lstCollections = (HybridDictionary)obj;

                if (Conversion.ValueConverter.Str(lstCollections["FormName"]) == "cmdShow_Form")
                {
                    // Both sides of each report-name comparison are lowercased, so matching
                    // ignores case in the dictionary value and in the resolved names.
                    string strRptName = Conversion.ValueConverter.Str(lstCollections["rptName"]).ToLower();
                    // The first pair of report names shares one two-part prefix, each part
                    // carrying the company id.
                    if (strRptName == StringTable.ResolveString(143194977).ToLower() || strRptName == StringTable.ResolveString(143188623).ToLower())
                    {
                        strSQL = StringTable.ResolveString(144852845) + Users.CompanyID + StringTable.ResolveString(144852761);
                        strSQL = strSQL + StringTable.ResolveString(144852939) + Users.CompanyID + StringTable.ResolveString(144852586);
                    }
                    else if (strRptName == StringTable.ResolveString(143188097).ToLower() || strRptName == StringTable.ResolveString(143188326).ToLower())
                    {
                        strSQL = StringTable.ResolveString(144852845) + Users.CompanyID + StringTable.ResolveString(144852647);
                        strSQL = strSQL + StringTable.ResolveString(144852431) + Users.CompanyID + StringTable.ResolveString(144852025);
                        strSQL = strSQL + StringTable.ResolveString(144852161) + Users.CompanyID + StringTable.ResolveString(144851730) + Users.CompanyID + StringTable.ResolveString(144851556);
                    }

                    // The dictionary value is always converted to int and spliced after the same
                    // fragment. The OT shift flag decides only which fragment follows it. A report
                    // name that matched neither pair starts its text here.
                    if (Users.EnableOTShift == false)
                    {
                        strSQL = strSQL + StringTable.ResolveString(144851461) + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(143181333)]);
                        strSQL = strSQL + StringTable.ResolveString(144851707);
                    }
                    else
                    {
                        strSQL = strSQL + StringTable.ResolveString(144851461) + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(143181333)]) + StringTable.ResolveString(143290841);
                    }

                    // Only the first name of the second pair gets this extra company-scoped part.
                    if (strRptName == StringTable.ResolveString(143188097).ToLower())
                    {
                        strSQL = strSQL + StringTable.ResolveString(144852845) + Users.CompanyID + StringTable.ResolveString(144851311);
                    }
                    // This part and the one at the end are appended for every "cmdShow_Form"
                    // report. Only the second name of the second pair gets the part placed between
                    // them.
                    strSQL = strSQL + StringTable.ResolveString(144851235) + Users.CompanyID;
                    if (strRptName == StringTable.ResolveString(143188326).ToLower())
                    {
                        strSQL = strSQL + StringTable.ResolveString(144851056) + Users.CompanyID;
                    }
                    strSQL = strSQL + StringTable.ResolveString(144851184) + Users.CompanyID;
                }
                else if (Conversion.ValueConverter.Str(lstCollections["FormName"]) == "Payout Report")
                {
                    // Two company-scoped parts, run as one batch.
                    strSQL = StringTable.ResolveString(143101718) + Users.CompanyID + StringTable.ResolveString(143101915);
                    strSQL = strSQL + StringTable.ResolveString(144854863) + Users.CompanyID;
                }
                // Runs the assembled batch. An empty strSQL is passed on as it is.
                return this.objMSH.ExecuteDataSet(strSQL, out errStr);
            }
            return null;
        }

        /// <summary>
        /// Each of the three recognised form names builds one batch and returns its scalar result
        /// as int. Any other form name returns 0 without touching the database.
        /// </summary>
        int IDao.InsertData(object obj, out string errStr)
        {
            errStr = string.Empty;
            string strSQL = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary lstCollections = (HybridDictionary)obj;

                if (Conversion.ValueConverter.Str(lstCollections["FormName"]) == "ReportsExecution")
                {
                    // The separator goes between values. The prefix is stripped from each item
                    // code before it is converted to int.
                    string strSep = StringTable.ResolveString(143288297);
                    string strItemPrefix = StringTable.ResolveString(143288107);

                    // Header values are appended in a fixed order that matches the positions in
                    // the resolved statement text. Strings go through StrDBSafe and numbers
                    // through Int.
                    strSQL = StringTable.ResolveString(144854995);
                    strSQL += StringTable.ResolveString(144854966) + Users.CompanyID + StringTable.ResolveString(143282692) + Conversion.ValueConverter.StrDBSafe(lstCollections["rptName"]);
                    strSQL += StringTable.ResolveString(143287773) + Conversion.ValueConverter.StrDBSafe(lstCollections[StringTable.ResolveString(144081442)]) + StringTable.ResolveString(143287773) + Conversion.ValueConverter.StrDBSafe(lstCollections[StringTable.ResolveString(144854360)]);
                    strSQL += StringTable.ResolveString(143282923) + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(144854324)]) + strSep + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(144854276)]);
                    strSQL += StringTable.ResolveString(143282692) + Conversion.ValueConverter.StrDBSafe(lstCollections[StringTable.ResolveString(144854288)]) + StringTable.ResolveString(143287773) + Conversion.ValueConverter.StrDBSafe(lstCollections[StringTable.ResolveString(144854510)]);
                    strSQL += StringTable.ResolveString(143282923) + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(144854471)]) + strSep + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(144854492)]);
                    strSQL += StringTable.ResolveString(143282692) + Conversion.ValueConverter.StrDBSafe(lstCollections[StringTable.ResolveString(144854441)]) + StringTable.ResolveString(143287773) + Conversion.ValueConverter.StrDBSafe(lstCollections[StringTable.ResolveString(144854456)]) + StringTable.ResolveString(143287773) + Conversion.ValueConverter.StrDBSafe(lstCollections[StringTable.ResolveString(144854421)]);
                    strSQL += StringTable.ResolveString(143282923) + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(144854119)]) + strSep + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(144854129)]) + strSep + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(144854089)]);
                    strSQL += StringTable.ResolveString(143282692) + Conversion.ValueConverter.StrDBSafe(lstCollections[StringTable.ResolveString(143152706)]) + StringTable.ResolveString(143282923) + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(144854054)]);
                    strSQL += StringTable.ResolveString(143282692) + Conversion.ValueConverter.StrDBSafe(lstCollections[StringTable.ResolveString(144854077)]) + StringTable.ResolveString(143282923) + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(144854036)]);
                    strSQL += strSep + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(144319079)]) + strSep + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(144854244)]) + strSep + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(144854250)]) + StringTable.ResolveString(143551122);
                    strSQL += StringTable.ResolveString(144854219);

                    // The checked-items code is split into groups on '|' and each group on "It:".
                    // The "dbItNumerichk:" and "dbItMoneychk:" markers are removed, and what
                    // remains is split on ','. Every resulting piece must hold at least eleven
                    // fields (indexes 0 to 10), or the array indexing throws
                    // IndexOutOfRangeException.
                    string strCheckedItemsCode = Conversion.ValueConverter.Str(lstCollections["sCheckedItemsCode"]);
                    string[] myStrings = strCheckedItemsCode.Split('|');
                    int i;
                    for (i = 0; (i <= (myStrings.Length - 1)); i = (i + 1))
                    {
                        // Groups shorter than three characters are skipped, such as the empty
                        // string left after a trailing '|'.
                        if (myStrings[i].Length >= 3)
                        {
                            string[] splitarr = myStrings[i].Split(new string[] { "It:" }, StringSplitOptions.None);
                            int j;
                            for (j = 0; (j <= (splitarr.Length - 1)); j = (j + 1))
                            {
                                string[] arrsplit = splitarr[j].Replace("dbItNumerichk:", "").Replace("dbItMoneychk:", "").Split(',');
                                // Field 0 is inserted unchanged and field 5 as plain text. The
                                // others have the prefix removed and are converted to int; with
                                // prefix P, "P12" becomes 12. The company id sits between fields 9
                                // and 10.
                                strSQL += StringTable.ResolveString(144854205) + arrsplit[0]
                                    + strSep + Conversion.ValueConverter.Int(Conversion.ValueConverter.Str(arrsplit[1]).Replace(strItemPrefix, ""))
                                    + strSep + Conversion.ValueConverter.Int(Conversion.ValueConverter.Str(arrsplit[2]).Replace(strItemPrefix, ""))
                                    + strSep + Conversion.ValueConverter.Int(Conversion.ValueConverter.Str(arrsplit[3]).Replace(strItemPrefix, ""))
                                    + strSep + Conversion.ValueConverter.Int(Conversion.ValueConverter.Str(arrsplit[4]).Replace(strItemPrefix, ""))
                                    + strSep + Conversion.ValueConverter.Str(arrsplit[5])
                                    + strSep + Conversion.ValueConverter.Int(Conversion.ValueConverter.Str(arrsplit[6]).Replace(strItemPrefix, ""))
                                    + strSep + Conversion.ValueConverter.Int(Conversion.ValueConverter.Str(arrsplit[7]).Replace(strItemPrefix, ""))
                                    + strSep + Conversion.ValueConverter.Int(Conversion.ValueConverter.Str(arrsplit[8]).Replace(strItemPrefix, ""))
                                    + strSep + Conversion.ValueConverter.Int(Conversion.ValueConverter.Str(arrsplit[9]).Replace(strItemPrefix, ""))
                                    + StringTable.ResolveString(144853921) + Users.CompanyID
                                    + strSep + Conversion.ValueConverter.Int(Conversion.ValueConverter.Str(arrsplit[10]).Replace(strItemPrefix, ""))
                                    + StringTable.ResolveString(143141830);
                            }
                        }
                    }
                    // The closing fragment comes after every item row, so the header and all items
                    // go out in one scalar call.
                    strSQL += StringTable.ResolveString(144853939);

                    return Conversion.ValueConverter.Int(objMSH.GetExecuteScalar(strSQL, out errStr));

                }
                else if (Conversion.ValueConverter.Str(lstCollections["FormName"]) == StringTable.ResolveString(144853909))
                {
                    // The same integer key value is spliced in twice, in two separate parts of the
                    // batch.
                    strSQL = StringTable.ResolveString(144853601);
                    strSQL = strSQL + StringTable.ResolveString(144853575) + Conversion.ValueConverter.StrDBSafe(lstCollections[StringTable.ResolveString(143341191)]) + StringTable.ResolveString(144853032) + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(143181333)]);
                    strSQL += StringTable.ResolveString(144856669);
                    strSQL = strSQL + StringTable.ResolveString(144856636) + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(143181333)]);
                    strSQL += StringTable.ResolveString(144856341);
                    return Conversion.ValueConverter.Int(objMSH.GetExecuteScalar(strSQL, out errStr));
                }
                else if (Conversion.ValueConverter.Str(lstCollections["FormName"]) == StringTable.ResolveString(144856556))
                {
                    // Two quoted strings and one integer value used twice make up a single
                    // statement. Its scalar result is converted to int.
                    strSQL = StringTable.ResolveString(144856516) + Conversion.ValueConverter.StrDBSafe(lstCollections[StringTable.ResolveString(143262103)])
                        + StringTable.ResolveString(143287773) + Conversion.ValueConverter.StrDBSafe(lstCollections[StringTable.ResolveString(143341191)])
                        + StringTable.ResolveString(144856066) + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(144856249)])
                        + StringTable.ResolveString(144856203) + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(144856249)])
                        + StringTable.ResolveString(143288242);
                    return Conversion.ValueConverter.Int(objMSH.GetExecuteScalar(strSQL, out errStr));

                }
            }
            // Reached for a non-dictionary argument or an unrecognised form name. No SQL runs in
            // either case.
            return 0;
        }

        /// <summary>
        /// Has no FormName check. It first reads the existing rows for the id, then builds one
        /// batch in this order: head statement, header update, one insert per checked item,
        /// re-inserts of the rows read earlier, and a closing fragment. It returns the batch's
        /// scalar result as int.
        /// </summary>
        int IDao.UpdateData(object obj, out string errStr)
        {
            errStr = string.Empty;
            string strSQL = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary lstCollections = (HybridDictionary)obj;

                strSQL = StringTable.ResolveString(144855568) + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(143181333)]) + StringTable.ResolveString(144855767);
                // The rows are read before anything changes so they can be written back later in
                // the same batch. The errStr from this read is overwritten by the final scalar
                // call.
                DataTable dt = objMSH.ExecuteDataTable(strSQL, out errStr);

                string strSep = StringTable.ResolveString(143288297);
                string strItemPrefix = StringTable.ResolveString(143288107);

                // Each header column pairs its own resolved fragment with a value. Strings go
                // through StrDBSafe and numbers through Int, in the same order the insert path
                // uses.
                strSQL = StringTable.ResolveString(144855680) + Conversion.ValueConverter.StrDBSafe(lstCollections["rptName"]) + StringTable.ResolveString(144855420) + Conversion.ValueConverter.StrDBSafe(lstCollections[StringTable.ResolveString(144081442)]) + StringTable.ResolveString(144855371) + Conversion.ValueConverter.StrDBSafe(lstCollections[StringTable.ResolveString(144854360)]);
                strSQL += StringTable.ResolveString(144855331) + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(144854324)]) + StringTable.ResolveString(144855346) + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(144854276)]);
                strSQL += StringTable.ResolveString(144855310) + Conversion.ValueConverter.StrDBSafe(lstCollections[StringTable.ResolveString(144854288)]) + StringTable.ResolveString(144855521) + Conversion.ValueConverter.StrDBSafe(lstCollections[StringTable.ResolveString(144854510)]);
                strSQL += StringTable.ResolveString(144855493) + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(144854471)]) + StringTable.ResolveString(144855517) + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(144854492)]);
                strSQL += StringTable.ResolveString(144855464) + Conversion.ValueConverter.StrDBSafe(lstCollections[StringTable.ResolveString(144854441)]) + StringTable.ResolveString(144855428) + Conversion.ValueConverter.StrDBSafe(lstCollections[StringTable.ResolveString(144854456)]) + StringTable.ResolveString(144855453) + Conversion.ValueConverter.StrDBSafe(lstCollections[StringTable.ResolveString(144854421)]);
                strSQL += StringTable.ResolveString(144855147) + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(144854119)]) + StringTable.ResolveString(144855112) + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(144854129)]) + StringTable.ResolveString(144855092) + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(144854089)]);
                strSQL += StringTable.ResolveString(144855041) + Conversion.ValueConverter.StrDBSafe(lstCollections[StringTable.ResolveString(143152706)]) + StringTable.ResolveString(144855068) + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(144854054)]);
                strSQL += StringTable.ResolveString(144855292) + Conversion.ValueConverter.StrDBSafe(lstCollections[StringTable.ResolveString(144854077)]) + StringTable.ResolveString(144855261) + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(144854036)]);
                strSQL += StringTable.ResolveString(144855215) + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(144319079)]) + StringTable.ResolveString(144855224) + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(144854244)]) + StringTable.ResolveString(144855176) + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(144854250)]);
                strSQL += StringTable.ResolveString(144858984) + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(143181333)]) + StringTable.ResolveString(143116915);

                // Built here but placed in front of the update text later, so it runs first in the
                // batch.
                string strHeadSQL = StringTable.ResolveString(144858956) + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(143181333)]) + StringTable.ResolveString(143387411);

                string strCheckedItemsCode = Conversion.ValueConverter.Str(lstCollections["sCheckedItemsCode"]);
                string[] myStrings = strCheckedItemsCode.Split('|');
                int i;
                for (i = 0; (i <= (myStrings.Length - 1)); i = (i + 1))
                {
                    if (myStrings[i].Length >= 3)
                    {
                        string[] splitarr = myStrings[i].Split(new string[] { "It:" }, StringSplitOptions.None);
                        int j;
                        for (j = 0; (j <= (splitarr.Length - 1)); j = (j + 1))
                        {
                            string vSelectedCheckedItemsCode = splitarr[j].Replace("dbItNumerichk:", "").Replace("dbItMoneychk:", "");
                            string[] arrsplit = vSelectedCheckedItemsCode.Split(',');
                            // The same item format as the insert path, except the record id and
                            // the company id are both placed between fields 9 and 10.
                            strSQL += StringTable.ResolveString(144854205) + arrsplit[0]
                                + strSep + Conversion.ValueConverter.Int(Conversion.ValueConverter.Str(arrsplit[1]).Replace(strItemPrefix, ""))
                                + strSep + Conversion.ValueConverter.Int(Conversion.ValueConverter.Str(arrsplit[2]).Replace(strItemPrefix, ""))
                                + strSep + Conversion.ValueConverter.Int(Conversion.ValueConverter.Str(arrsplit[3]).Replace(strItemPrefix, ""))
                                + strSep + Conversion.ValueConverter.Int(Conversion.ValueConverter.Str(arrsplit[4]).Replace(strItemPrefix, ""))
                                + strSep + Conversion.ValueConverter.Str(arrsplit[5])
                                + strSep + Conversion.ValueConverter.Int(Conversion.ValueConverter.Str(arrsplit[6]).Replace(strItemPrefix, ""))
                                + strSep + Conversion.ValueConverter.Int(Conversion.ValueConverter.Str(arrsplit[7]).Replace(strItemPrefix, ""))
                                + strSep + Conversion.ValueConverter.Int(Conversion.ValueConverter.Str(arrsplit[8]).Replace(strItemPrefix, ""))
                                + strSep + Conversion.ValueConverter.Int(Conversion.ValueConverter.Str(arrsplit[9]).Replace(strItemPrefix, ""))
                                + strSep + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(143181333)])
                                + strSep + Users.CompanyID
                                + strSep + Conversion.ValueConverter.Int(Conversion.ValueConverter.Str(arrsplit[10]).Replace(strItemPrefix, ""))
                                + StringTable.ResolveString(143141830);
                        }
                    }
                }

                int nRow;
                // Each previously read row is emitted again with one double, one string and two
                // ints from its columns, plus the record id. An empty result adds nothing.
                for (nRow = 0; nRow < dt.Rows.Count; nRow++)
                {
                    strSQL = strSQL + StringTable.ResolveString(144858881) + Conversion.ValueConverter.Dbl(dt.Rows[nRow][StringTable.ResolveString(144859130)])
                        + StringTable.ResolveString(144859100) + Conversion.ValueConverter.Str(dt.Rows[nRow][StringTable.ResolveString(143180269)])
                        + StringTable.ResolveString(144859070) + Conversion.ValueConverter.Int(dt.Rows[nRow][StringTable.ResolveString(143180228)])
                        + StringTable.ResolveString(144859026) + Conversion.ValueConverter.Int(dt.Rows[nRow][StringTable.ResolveString(143180243)])
                        + StringTable.ResolveString(144858743) + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(143181333)])
                        + StringTable.ResolveString(143387411);
                }
                // Prepending the head text gives the final order: head, update, item rows,
                // re-added rows, closing fragment.
                strSQL = strHeadSQL + strSQL;
                strSQL += StringTable.ResolveString(142942207);

                return Conversion.ValueConverter.Int(objMSH.GetExecuteScalar(strSQL, out errStr));

            }
            return 0;
        }

        /// <summary>
        /// Only "ReprintCertificate" sets a statement, deleting the temporary reprint rows for one
        /// integer print id. Any other form name passes an empty string to UpdateDB.
        /// </summary>
        int IDao.DeleteData(object obj, out string errStr)
        {
            errStr = string.Empty;
            string strSQL = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary lstCollections = (HybridDictionary)obj;

                if (Conversion.ValueConverter.Str(lstCollections["FormName"]) == "ReprintCertificate")
                {
                    strSQL = "DELETE FROM AdminT_TempCertificateMuliTickReprint WHERE nPrintID=" + Conversion.ValueConverter.Int(lstCollections[StringTable.ResolveString(144081838)]) + "";
                }
                return objMSH.UpdateDB(strSQL, out errStr);
            }
            return 0;
        }

        /// <summary>
        /// Returns false for a non-dictionary argument. Otherwise both the result and errStr come
        /// from the data tier's checkloginexist, called with strSQL as it was initialised.
        /// </summary>
        bool IDao.CheckRecordExist(object obj, out string errStr)
        {
            errStr = string.Empty;
            string strSQL = string.Empty;
            if (obj is HybridDictionary)
            {
                return objMSH.checkloginexist(strSQL, out errStr);
            }
            return false;
        }

        #endregion functions
    }
}
