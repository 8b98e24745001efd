/*
 * Reads and writes tax-projection data for the current CompanyID, driven by a HybridDictionary
 * that each caller passes as cond. SelectData and SelectDataSet pick a query by
 * hs[Keys.VIEW_NAME]. InsertData picks a write path by hs[Keys.STATEMENT_TYPE]. Every path builds
 * SQL text by concatenation and sends it through the one MSDataTier instance. Several write paths
 * read their input rows from a DataSet stored in session under Keys.TDS_INCREMENT_SESSION, so that
 * session value must be filled before InsertData runs. The batch, increment and save paths write
 * the touched PRJCODE list back into the caller's dictionary. The increment and save paths take
 * before and after snapshots of tds_projection and audit the columns that changed.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using IXTARIX.Dataset;
using IXTARIX.Mst;
using EasyPay;
using static EasyPay.Core.AuditController;
using EasyPay.Utils;
namespace IXTARIX.Model.DAO.MsSql
{
    /// <summary>
    /// The IDao members are implemented explicitly, so they can be called only through an IDao
    /// reference. Any cond that is not a HybridDictionary gets null or 0 back with an empty err.
    /// </summary>
    public class TDSProjection : EasyPay.Model.BaseDao, EasyPay.Model.DAO.IDao
    {
        #region Contructor

        /// <summary>
        /// One data-tier instance serves every call on this object. InsertData passes its Err field
        /// as the out target for reads, so read errors land there and not in the caller's err.
        /// </summary>
        private DAL.MSDataTier _dataTier = new DAL.MSDataTier();
        public TDSProjection()
        {
        }

        #endregion

        #region IDao Members


        object EasyPay.Model.DAO.IDao.SelectObject(object cond, out string err)
        {
            err = string.Empty;
            if (cond is HybridDictionary)
            {
                HybridDictionary hs = (HybridDictionary)cond;

            }
            return null;
        }


        DataTable EasyPay.Model.DAO.IDao.SelectData(object cond, out string err)
        {
            // err is cleared first, so a caller that sees null with an empty err knows the view
            // name did not match or cond was not a dictionary.
            err = string.Empty;
            if (cond is HybridDictionary)
            {
                HybridDictionary hs = (HybridDictionary)cond;
                string str = string.Empty;
                if (Conversion.C.Str(hs[Keys.VIEW_NAME]) == Views.projinputs_all)
                {
                    // For projinputs_all the caller supplies the complete statement in
                    // hs[Keys.SQL], and it runs unchanged.
                    str = Conversion.C.Str(hs[Keys.SQL]);

                    return _dataTier.ExecuteDataTable(str, out err);
                }
                else if (Conversion.C.Str(hs[Keys.VIEW_NAME]) == Views.tpoption_all)
                {
                    // Returns only the option rows of the requested TPCODE that are marked
                    // Deleted='N' for the current company.
                    str = "Select * from tpoption where CompanyID=" + EasyPay.Users.CompanyID
                        + " and tpcode=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.TPCODE])
                        + " and Deleted='N'";
                    return _dataTier.ExecuteDataTable(str, out err);
                }
                else if (Conversion.C.Str(hs[Keys.VIEW_NAME]) == Views.tpsetting_all)
                {
                    // tpsetting is filtered on company only, with no deleted flag, unlike the
                    // tpoption and taxtables queries.
                    str = "Select * from tpsetting where CompanyID=" + EasyPay.Users.CompanyID;
                    return _dataTier.ExecuteDataTable(str, out err);
                }
                else if (Conversion.C.Str(hs[Keys.VIEW_NAME]) == Views.taxtables)
                {
                    // taxtables is filtered on the deleted flag alone, with no CompanyID
                    // condition.
                    str = "Select * from taxtables where deleted='n'";
                    return _dataTier.ExecuteDataTable(str, out err);
                }

            }
            return null;
        }


        System.Data.DataSet EasyPay.Model.DAO.IDao.SelectDataSet(object cond, out string err)
        {
            // Every SELECT appended below goes into one batch and runs in a single ExecuteDataSet
            // call. Consumers therefore rely on the order in which the statements are appended.
            err = string.Empty;
            if (cond is HybridDictionary)
            {
                HybridDictionary hs = (HybridDictionary)cond;
                string str = string.Empty;
                if (Conversion.C.Str(hs[Keys.VIEW_NAME]) == Views.tds_projection_ds)
                {
                    #region "Tax Projection"
                    // The caller's SQL comes first. Its trailing semicolons are trimmed and the
                    // appended text begins with a space, so the caller's result sets keep their
                    // places ahead of the ones added here.
                    str = Conversion.C.Str(hs[Keys.SQL]);
                    str = str.TrimEnd(';');

                    // Bonus rows (TYPE MTH-BNS) come from the latest PRJDATE that is not after the
                    // requested one. Example: for stored dates 1, 2 and 5 and a requested PRJDATE
                    // of 3, the subquery yields 2, and only the rows dated 2 are returned.
                    str = str + @" Select AMOUNT,PRJDATE,'MTH-BNS' As TYPE,'Bonus' AS INCOMENAME from tds_projection where PRJCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.PRJCODE]) +
                        " and CompanyID=" + EasyPay.Users.CompanyID +
                        " and EMPCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.EMPCODE]) +
                        " and PRJDATE=(select max(PRJDATE) from tds_projection where EMPCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.EMPCODE]) +
                        " and PRJCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.PRJCODE]) +
                        " and PRJDATE<=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.PRJDATE]) +
                        " AND CompanyID=" + EasyPay.Users.CompanyID + ");";
                    // In Adjustment mode an extra MTH-INCA result set sits right after the bonus
                    // rows. Every later result set therefore moves down one position compared with
                    // the other tax types.
                    if (Conversion.C.Str(hs[Keys.TDS_PROJECTION.TAX_TYPE]) == "Adjustment")
                    {
                        str = str + @" Select AMOUNT,PRJDATE,'MTH-INCA' As TYPE,'Adjustment' AS INCOMENAME from tds_projection where TAX_TYPE=1 and PRJCODE in (" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.PRJCODE]) +
                            ") and EMPCODE in (" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.EMPCODE]) + ")";
                    }
                    // This closes the bonus statement, or the adjustment statement when one was
                    // added, before the union begins.
                    str += ";";
                    // MTH-INC rows sum taxable income per PRJDATE and income name. The MTH-DED
                    // half sums deductionpaid plus empshare, counting nulls as 0, for the four
                    // listed exemption IDs. Both halves cover dates up to the requested PRJDATE.
                    str = str + @" Select sum(cast(amount As Decimal(10, 2))) As AMOUNT,PRJDATE,INCOMENAME,'MTH-INC' As TYPE
                                from income_summary
                                where taxable='y' and EMPCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.EMPCODE]) +
                        " and PRJDATE<=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.PRJDATE]) +
                        " and CompanyID=" + EasyPay.Users.CompanyID +
                        " and PRJCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.PRJCODE]) +
                        @" group by PRJDATE,INCOMENAME
                                union all
                                Select sum(cast((isnull(deductionpaid,0)+isnull(empshare,0)) As Decimal(10, 2))) As AMOUNT,PRJDATE,DEDUCTIONNAME As INCOMENAME,'MTH-DED' As TYPE
                                from deduction_summary
                                where exemptionid in ('PF','CITF','CIT','OTH') and EMPCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.EMPCODE]) +
                        " and PRJDATE<=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.PRJDATE]) +
                        " and CompanyID=" + EasyPay.Users.CompanyID +
                        " and PRJCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.PRJCODE]);
                    if (Conversion.C.Str(hs[Keys.TDS_PROJECTION.TAX_TYPE]) == "Adjustment")
                    {
                        // This text is appended to the deduction half before its GROUP BY. In
                        // Adjustment mode, deduction months that already appear in TAX_TYPE=1
                        // projection rows are dropped, and the income half is left as it is.
                        str = str + @" and PRJDATE not in (select PRJDATE from tds_projection where TAX_TYPE=1 and PRJCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.PRJCODE]) +
                            " and EMPCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.EMPCODE]) + ")";
                    }
                    // MTH-TOTAL has no GROUP BY, so it is a single row: the deduction grand total
                    // over all dates up to PRJDATE.
                    str = str + @" group by PRJDATE,DEDUCTIONNAME;
                                Select sum(cast((isnull(deductionpaid,0)+isnull(empshare,0)) As Decimal(10, 2))) As AMOUNT,'MTH-TOTAL' As TYPE
                                from deduction_summary
                                where exemptionid in ('PF','CITF','CIT','OTH') and CompanyID=" + EasyPay.Users.CompanyID +
                        " and EMPCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.EMPCODE]) +
                        " and PRJDATE<=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.PRJDATE]) +
                        " and PRJCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.PRJCODE]) + ";";
                    if (Conversion.C.Str(hs[Keys.TDS_PROJECTION.TAX_TYPE]) == "Adjustment")
                    {
                        // A second adjustment result set comes after the total. The next appended
                        // statement begins with a space, so the two stay separate statements.
                        str = str + @" Select AMOUNT,PRJDATE,'MTH-INCA' As TYPE,'Adjustment' AS INCOMENAME from tds_projection where TAX_TYPE=1 and PRJCODE in (" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.PRJCODE]) +
                            ") and EMPCODE in (" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.EMPCODE]) + ")";
                    }
                    // The reference tables follow in a fixed order: this projection, its details,
                    // the employee identity fields, company, tpsetting, tpoption, income_summary,
                    // deduction_summary and taxtables. The last one is the employee's rows in
                    // every other PRJCODE.
                    str = str + @" Select * from tds_projection where PRJCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.PRJCODE]) +
                        " and CompanyID=" + EasyPay.Users.CompanyID +
                        " and EMPCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.EMPCODE]) +
                        "; Select * from tds_projectiondetails where PRJCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.PRJCODE]) +
                        " and CompanyID=" + EasyPay.Users.CompanyID +
                        " and PRJDATE<=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.PRJDATE]) +
                        " and EMPCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.EMPCODE]) +
                        "; Select identitylabel,identityvalue from employee where empcode=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.EMPCODE]) +
                        " and CompanyID=" + EasyPay.Users.CompanyID +
                        "; Select * from company where CompanyID=" + EasyPay.Users.CompanyID +
                        "; Select * from tpsetting where EMPCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.EMPCODE]) +
                        " and CompanyID=" + EasyPay.Users.CompanyID +
                        " and PRJCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.PRJCODE]) +
                        " And CompanyID=" + EasyPay.Users.CompanyID +
                        "; Select * from tpoption where EMPCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.EMPCODE]) +
                        " and tpcode in (select tpcode from tpsetting where EMPCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.EMPCODE]) +
                        " and CompanyID=" + EasyPay.Users.CompanyID +
                        ") and PRJCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.PRJCODE]) +
                        " And CompanyID=" + EasyPay.Users.CompanyID +
                        "; Select * from income_summary where EMPCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.EMPCODE]) +
                        " and CompanyID=" + EasyPay.Users.CompanyID +
                        " and PRJCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.PRJCODE]) +
                        " And CompanyID=" + EasyPay.Users.CompanyID +
                        "; Select * from deduction_summary where PRJCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.PRJCODE]) +
                        " and CompanyID=" + EasyPay.Users.CompanyID +
                        "; Select * from taxtables where deleted='n' and CompanyID=" + EasyPay.Users.CompanyID +
                        " and PRJCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.PRJCODE]) +
                        " and EMPCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.EMPCODE]) +
                        " and PRJDATE<=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.PRJDATE]) +
                        "; Select * from tds_projection where PRJCODE<>" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.PRJCODE]) +
                        " and CompanyID=" + EasyPay.Users.CompanyID +
                        " and EMPCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.EMPCODE]) + ";";
                    // Adjustment mode appends four more result sets at the end: the TAX_TYPE=1
                    // projection rows, their details, their income_summary rows and their
                    // deduction_summary rows.
                    if (Conversion.C.Str(hs[Keys.TDS_PROJECTION.TAX_TYPE]) == "Adjustment")
                    {
                        str = str + @" Select * from tds_projection where TAX_TYPE=1 and PRJCODE in (" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.PRJCODE]) +
                            ") and EMPCODE in (" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.EMPCODE]) + ");";
                        str = str + @" Select * from tds_projectiondetails where TAX_TYPE=1 and PRJCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.PRJCODE]) +
                            " and EMPCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.EMPCODE]) + ";";
                        str = str + @" Select * from income_summary where PRJCODE in (select PRJCODE from tds_projection where TAX_TYPE=1 and PRJCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.PRJCODE]) +
                            " and EMPCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.EMPCODE]) + ");";
                        str = str + @" Select * from deduction_summary where TAX_TYPE=1 and PRJCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.PRJCODE]) +
                            " and EMPCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.EMPCODE]);
                    }
                    #endregion

                }
                else if (Conversion.C.Str(hs[Keys.VIEW_NAME]) == Views.tds_overallprojection_ds)
                {
                    #region " Overall Projection "
                    // The overall projection runs only the caller's SQL, with trailing semicolons
                    // trimmed.
                    str = Conversion.C.Str(hs[Keys.SQL]);
                    str = str.TrimEnd(';');
                    #endregion
                }



                return _dataTier.ExecuteDataSet(str, out err);
            }
            return null;
        }


        int EasyPay.Model.DAO.IDao.InsertData(object cond, out string err)
        {
            // What the return value means depends on the branch: the batch result of UpdateDB, the
            // result of the last increment update, the save count, or 0.
            err = string.Empty;
            string comments = string.Empty, strprjcode = string.Empty;
            int result = 0;
            if (cond is HybridDictionary)
            {
                HybridDictionary hs = (HybridDictionary)cond;
                if (Conversion.C.Str(hs[Keys.STATEMENT_TYPE]) == Keys.BATCH_INSERT)
                {
                    #region "Batch Insert"
                    string strprj = string.Empty;
 
                    // Each detail row adds an update of NET and TAX_SACRIFICE plus a matching
                    // tds_projection_history insert. All of them are sent in one UpdateDB call. An
                    // empty table sends an empty string.
                    DataTable dt = (DataTable)hs[Keys.DETAIL_TABLE];
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        comments = comments + "update tds_projection set NET=" + Conversion.C.Int(dt.Rows[i]["NET"]) +
                            ",TAX_SACRIFICE=" + Conversion.C.Int(dt.Rows[i]["TAX_SACRIFICE"]) +
                            " where PRJCODE=" + Conversion.C.Int(dt.Rows[i]["PRJCODE"]) +
                            " and EMPCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.EMPCODE]) +
                            " and CompanyID=" + EasyPay.Users.CompanyID + ";";
                        comments = comments + " insert into tds_projection_history(CompanyID,PRJCODE,EMPCODE,NET,TAX_SACRIFICE) values(" + EasyPay.Users.CompanyID +
                            "," + Conversion.C.Int(dt.Rows[i]["PRJCODE"]) +
                            "," + Conversion.C.Int(hs[Keys.TDS_PROJECTION.EMPCODE]) +
                            "," + Conversion.C.Int(dt.Rows[i]["NET"]) +
                            "," + Conversion.C.Int(dt.Rows[i]["TAX_SACRIFICE"]) + ");";
                        // This collects the touched project codes with a trailing comma. Example:
                        // rows with PRJCODE 4 and 5 give "4,5," and then "4,5" after the trim
                        // below.
                        strprj = strprj + Conversion.C.Int(dt.Rows[i]["PRJCODE"]) +
                            ",";
                    }
                    // Writing the list into hs hands it back to the caller, because hs is the
                    // caller's own dictionary.
                    hs[Keys.PRJCODE_STRING] = strprj.TrimEnd(',');
                    return _dataTier.UpdateDB(comments, out err);
                    #endregion
                }
                else if (Conversion.C.Str(hs[Keys.STATEMENT_TYPE]) == Keys.INCREMENT)
                {
                    #region "Increment"
                    // strvalue starts from a key prefix and gets the project codes appended, which
                    // turns it into the before-snapshot query text.
                    string strvalue = Keys.MST_INCREMENT_INCREMENT;
                    // The rows to apply come from the session DataSet, not from cond. The table
                    // must carry PRJCODE plus the TAX, NETTAXABLE and NET columns.
                    DataTable dtIncrement = ((DataSet)SessionValue.GetSessionValue(Keys.TDS_INCREMENT_SESSION))
                        .Tables[Keys.TDS_INCREMENT_TABLE];
                    strprjcode = Keys.TABLE_TDS_PROJECTION + " WHERE  CompanyID=" + EasyPay.Users.CompanyID;
                    // The whole increment runs only when checkloginexist returns true for the
                    // company's tds_projection condition. Otherwise control falls through to the
                    // final return 0, and PRJCODE_STRING is not set.
                    if (_dataTier.checkloginexist(strprjcode, out err))
                    {
                        for (int i = 0; i < dtIncrement.Rows.Count; i++)
                        {
                            strvalue = strvalue + Conversion.C.Int(dtIncrement.Rows[i]["PRJCODE"]) + ",";
                        }
                        strvalue = strvalue.TrimEnd(',');

                        // This before-snapshot of the affected projection rows is compared with
                        // the after-snapshot further down to build the audit text.
                        string strsql1 = Keys.SQL_MST_INCREMENT_PRJ + strvalue +
                           Keys.MST_INCREMENT + Conversion.C.Int(hs[Keys.TDS_PROJECTION.EMPCODE]) +
                           " and TPCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.TPCODE]) +
                            Keys.SQL_MST_INCREMENT_COMPANY + EasyPay.Users.CompanyID;
                        DataTable data = _dataTier.ExecuteDataTable(strsql1, out _dataTier.Err);
                        // The prefix is reset here so the loop can rebuild the same code list for
                        // the after-snapshot and for PRJCODE_STRING.
                        strvalue = Keys.MST_INCREMENT_INCREMENT;

                        for (int i = 0; i < dtIncrement.Rows.Count; i++)
                        {
                            // These are the option details at or after this PRJCODE, ordered by
                            // PRJCODE, so the earliest eligible options are drawn down first.
                            string strsql = "select * from tpoption_detail where PRJCODE>=" + Conversion.C.Int(dtIncrement.Rows[i]["PRJCODE"]) +
                                " and EMPCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.EMPCODE]) +
                                " and TPCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.TPCODE]) +
                                " and CompanyID=" + EasyPay.Users.CompanyID +
                                " order by PRJCODE";
                            DataTable dtOption = _dataTier.ExecuteDataTable(strsql, out _dataTier.Err);
                            strvalue = strvalue + Conversion.C.Int(dtIncrement.Rows[i]["PRJCODE"]) + ",";

                            double dblIn = 0;

                            // TAX_TYPE picks the source column. Any value other than TAX or
                            // NETTAXABLE, an empty one included, falls back to NET.
                            if (Conversion.C.Str(hs[Keys.TDS_PROJECTION.TAX_TYPE]) == "TAX")
                            {
                                dblIn = CommonFunctions.CheckNegative(Conversion.C.Dbl(dtIncrement.Rows[i]["TAX"]));
                            }
                            else if (Conversion.C.Str(hs[Keys.TDS_PROJECTION.TAX_TYPE]) == "NETTAXABLE")
                            {
                                dblIn = CommonFunctions.CheckNegative(Conversion.C.Dbl(dtIncrement.Rows[i]["NETTAXABLE"]));
                            }
                            else
                            {
                                dblIn = CommonFunctions.CheckNegative(Conversion.C.Dbl(dtIncrement.Rows[i]["NET"]));
                            }

                            double dblBalance = 0;
                            string strCodes = ",";
                            // The statement is built before the loop changes dblIn. INCREMENT,
                            // INCREMENT_USED and INCREMENT_BALANCE all get the full starting
                            // amount.
                            strsql = "update tds_projection set INCREMENT=" + dblIn +
                                ",INCREMENT_USED=" + dblIn +
                                ",INCREMENT_BALANCE=" + dblIn +
                                " where PRJCODE=" + Conversion.C.Int(dtIncrement.Rows[i]["PRJCODE"]) +
                                " and EMPCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.EMPCODE]) +
                                " and TPCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.TPCODE]) +
                                Keys.SQL_MST_INCREMENT_COMPANY + EasyPay.Users.CompanyID;

                            for (int j = 0; j < dtOption.Rows.Count; j++)
                            {
                                DataRow drOption = dtOption.Rows[j];
                                // strCodes is kept wrapped in commas, so the ",code," check adds
                                // each OPTIONCODE only once.
                                if (!strCodes.Contains("," + Conversion.C.Int(drOption["OPTIONCODE"]) + ","))
                                {
                                    strCodes = strCodes + Conversion.C.Int(drOption["OPTIONCODE"]) + ",";
                                }
                                // For the first option, any AMOUNT is added back before the
                                // increment is subtracted. Later options subtract the carried
                                // shortfall from BALANCE alone.
                                dblBalance = Conversion.C.Dbl(drOption["BALANCE"]);
                                if (j == 0)
                                {
                                    // Example: BALANCE 300, AMOUNT 400 and an increment of 500
                                    // give 300+400-500 = 200.
                                    dblBalance = Conversion.C.Dbl(drOption["BALANCE"]) + Conversion.C.Dbl(drOption["AMOUNT"]) - dblIn;
                                }
                                else
                                {
                                    dblBalance -= dblIn;
                                }
                                // The in-memory BALANCE is floored at 0. The positive branch below
                                // reads it back for the SQL.
                                drOption["BALANCE"] = dblBalance < 0 ? 0d : dblBalance;
                                if (dblBalance <= 0)
                                {
                                    strsql = strsql + ";update tpoption_detail set BALANCE=0 where SERIALNO=" + Conversion.C.Int(drOption["SERIALNO"]);
                                }
                                else
                                {
                                    strsql = strsql + ";update tpoption_detail set BALANCE=" + Conversion.C.Dbl(drOption["BALANCE"]) +
                                        " where SERIALNO=" + Conversion.C.Int(drOption["SERIALNO"]);
                                }
                                // A positive balance means the increment is covered, so the loop
                                // stops. Otherwise the shortfall carries forward. Example: a
                                // first-row result of -600 sets that option to 0, and the next
                                // option with BALANCE 700 becomes 700-600 = 100.
                                if (dblBalance > 0 || (dblBalance < 0 && j == dtOption.Rows.Count - 1))
                                {
                                    break;
                                }
                                // A balance of exactly 0 carries 0 forward, so the next option is
                                // written with its BALANCE unchanged and the loop then stops.
                                dblIn = Math.Abs(dblBalance);
                            }
                            strCodes = strCodes.Trim(',', ' ');
                            if (strCodes != string.Empty)
                            {
                                // Every option touched by the loop is flagged USED on both the
                                // header and the detail table, even when only part of it was
                                // consumed.
                                strsql = strsql + ";update tpoption set USED='Y' where OPTIONCODE in (" + strCodes +
                                    ");update tpoption_detail set USED='Y' where OPTIONCODE in (" + strCodes + ")";
                            }
                            // One UpdateDB call runs for each increment row, and result keeps only
                            // the last call's value.
                            result = _dataTier.UpdateDB(strsql, out err);
                        }

                        // The after-snapshot uses the same prefix and code list as the
                        // before-snapshot, so rows can be paired by PRJCODE.
                        string strsql2 = Keys.SQL_MST_INCREMENT_PRJ + strvalue.TrimEnd(',') +
                           Keys.MST_INCREMENT + Conversion.C.Int(hs[Keys.TDS_PROJECTION.EMPCODE]) +
                           " and TPCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.TPCODE]) +
                            Keys.SQL_MST_INCREMENT_COMPANY + EasyPay.Users.CompanyID;
                        DataTable data1 = _dataTier.ExecuteDataTable(strsql2, out _dataTier.Err);
                        // The audit runs only when both snapshots were read and the after-snapshot
                        // has rows.
                        if (data != null && data1 != null && data1.Rows.Count > 0)
                        {
                            for (int i = 0; i < data1.Rows.Count; i++)
                            {
                                string strDifferences = " ";
                                DataRow Row1 = data1.Rows[i];
                                // Each after row is matched to its before row by PRJCODE. An
                                // unmatched row contributes no differences.
                                DataRow[] Row = data.Select("PRJCODE=" + Row1["PRJCODE"]);
                                if (Row != null && Row.Length > 0)
                                {
                                    DataRow Row2 = Row[0];
                                    // Comparison starts at column 1, so the first column is never
                                    // audited. Each change is written as "COLUMN : new : old"
                                    // followed by the Keys.AUDIT separator.
                                    for (int j = 1; j < data1.Columns.Count; j++)
                                    {
                                        if (Conversion.C.Str(Row1[data1.Columns[j].ColumnName]) != Conversion.C.Str(Row2[data1.Columns[j].ColumnName]))
                                        {
                                            strDifferences = strDifferences + data1.Columns[j].ColumnName +
                                                " : " + Conversion.C.Str(Row1[data1.Columns[j].ColumnName])
                                                + " : " + Conversion.C.Str(Row2[data1.Columns[j].ColumnName])
                                                + Keys.AUDIT;
                                        }
                                    }
                                }
                                strDifferences += " ";
                                // The audit entry is skipped only when the trimmed, lowercased
                                // text equals Keys.TDS_NO_CHANGES_MADE.
                                if (!(strDifferences.Trim().ToLower() == Keys.TDS_NO_CHANGES_MADE))
                                {
                                    Audit.WriteAudit(Conversion.C.Str(Row1["PRJCODE"]), Conversion.C.Str(hs[Keys.TDS_PROJECTION.TAX_TYPE]),
                                        strDifferences, Conversion.C.Str(Row1["PRJCODE"]), Enums.CRUDMode.Edit, AuditTypes.TDSIncrement);
                                }
                            }
                        }
                        // The caller receives the comma list of processed project codes through
                        // the dictionary.
                        hs[Keys.PRJCODE_STRING] = strvalue.TrimEnd(',');
                        return result;
                    }
                    #endregion
                }
                else if (Conversion.C.Str(hs[Keys.STATEMENT_TYPE]) == Keys.SAVE1)
                {
                    #region "Save Tax Projection"
                    // The save path reads the same session key as the increment path and expects
                    // the same columns.
                    DataTable dtTaxIncometds = ((DataSet)SessionValue.GetSessionValue(Keys.TDS_INCREMENT_SESSION))
                        .Tables[Keys.TDS_INCREMENT_TABLE];
                    strprjcode = Keys.TABLE_TDS_PROJECTION + " WHERE CompanyID=" + EasyPay.Users.CompanyID;
                    double dblIn = 0;
                    string strprj = string.Empty;
                    for (int i = 0; i < dtTaxIncometds.Rows.Count; i++)
                    {
                        strprj = strprj + Conversion.C.Int(dtTaxIncometds.Rows[i]["PRJCODE"]) + ",";
                    }
                    strprj = strprj.TrimEnd(',');
                    // The before-snapshot covers every project code in the session table, built
                    // before any update runs.
                    string strsql = Keys.SQL_MST_INCREMENT_PRJCODE_THE_PROJECTION +
                        Conversion.C.Int(hs[Keys.TDS_PROJECTION.EMPCODE]) +
                        " and PRJCODE in (" + strprj +
                        ") and CompanyID=" + EasyPay.Users.CompanyID + ";";
                    DataTable data = _dataTier.ExecuteDataTable(strsql, out _dataTier.Err);

                    // When checkloginexist returns false, comments stays empty. strprj then keeps
                    // the list built above, so the after-snapshot still reads those rows.
                    if (_dataTier.checkloginexist(strprjcode, out err))
                    {
                        strprj = string.Empty;
                        for (int i = 0; i < dtTaxIncometds.Rows.Count; i++)
                        {
                            if (Conversion.C.Str(hs[Keys.TDS_PROJECTION.TAX_TYPE]) == "TAX")
                            {
                                dblIn = CommonFunctions.CheckNegative(Conversion.C.Dbl(dtTaxIncometds.Rows[i]["TAX"]));
                            }
                            else if (Conversion.C.Str(hs[Keys.TDS_PROJECTION.TAX_TYPE]) == "NETTAXABLE")
                            {
                                dblIn = CommonFunctions.CheckNegative(Conversion.C.Dbl(dtTaxIncometds.Rows[i]["NETTAXABLE"]));
                            }
                            else
                            {
                                dblIn = CommonFunctions.CheckNegative(Conversion.C.Dbl(dtTaxIncometds.Rows[i]["NET"]));
                            }

                            // The chosen TAX, NETTAXABLE or NET value is written to AMOUNT for
                            // each project code. Every update goes into one batch.
                            comments = comments + " update tds_projection set AMOUNT=" + dblIn +
                                " where EMPCODE=" + Conversion.C.Int(hs[Keys.TDS_PROJECTION.EMPCODE]) +
                                " and PRJCODE=" + Conversion.C.Int(dtTaxIncometds.Rows[i]["PRJCODE"]) +
                                " and CompanyID=" + EasyPay.Users.CompanyID + ";";
                            strprj = strprj + Conversion.C.Int(dtTaxIncometds.Rows[i]["PRJCODE"]) + ",";
                        }
                    }
                    // count is the value this branch returns, whatever the audit step below finds.
                    int count = _dataTier.UpdateDB(comments, out err);

                    // The after-snapshot is read back with the same EMPCODE and code list so it
                    // can be diffed with the before-snapshot.
                    strsql = "select * from tds_projection where EMPCODE=" +
                        Conversion.C.Int(hs[Keys.TDS_PROJECTION.EMPCODE]) +
                        " and PRJCODE in (" + strprj.TrimEnd(',') +
                        ") and CompanyID=" + EasyPay.Users.CompanyID + ";";
                    DataTable data1 = _dataTier.ExecuteDataTable(strsql, out _dataTier.Err);
                    if (data != null && data1 != null && data1.Rows.Count > 0)
                    {
                        for (int i = 0; i < data1.Rows.Count; i++)
                        {
                            string strDifferences = " ";
                            DataRow Row1 = data1.Rows[i];
                            DataRow[] Row = data.Select("PRJCODE=" + Row1["PRJCODE"]);
                            if (Row != null && Row.Length > 0)
                            {
                                DataRow Row2 = Row[0];
                                for (int j = 1; j < data1.Columns.Count; j++)
                                {
                                    if (Conversion.C.Str(Row1[data1.Columns[j].ColumnName]) != Conversion.C.Str(Row2[data1.Columns[j].ColumnName]))
                                    {
                                        strDifferences = strDifferences + data1.Columns[j].ColumnName +
                                            " : " + Conversion.C.Str(Row1[data1.Columns[j].ColumnName])
                                            + " : " + Conversion.C.Str(Row2[data1.Columns[j].ColumnName])
                                            + Keys.AUDIT;
                                    }
                                }
                            }
                            strDifferences += " ";
                            if (!(strDifferences.Trim().ToLower() == Keys.TDS_NO_CHANGES_MADE))
                            {
                                // These entries are tagged "TDS Projection" and
                                // AuditTypes.The_Edit, where the increment path uses TAX_TYPE and
                                // TDSIncrement.
                                Audit.WriteAudit(Conversion.C.Str(Row1["PRJCODE"]), "TDS Projection",
                                    strDifferences, Conversion.C.Str(Row1["PRJCODE"]), Enums.CRUDMode.Edit, AuditTypes.The_Edit);
                            }
                        }
                    }
                    return count;
                    #endregion
                }
                else if (Conversion.C.Str(hs[Keys.STATEMENT_TYPE]) == Keys.UPDATE_INCOME_TAX_REPORT)
                {
                    #region "Update Income Tax Report"
                    // The session value under the same key must be a DSReports here, or the cast
                    // throws.
                    DSReports dsReports = (DSReports)SessionValue.GetSessionValue(Keys.TDS_INCREMENT_SESSION);
                    DSReports.dtResultDataTable dtResult = dsReports.dtResult;
                    DSReports.dtMonthlyDataDataTable dtMonthlyData = dsReports.dtMonthlyData;
                    DSReports.dtCompanyDataTable dtCompany = dsReports.dtCompany;
                    DSReports.dtEmployeeDataTable dtEmployee = dsReports.dtEmployee;

                    StringBuilder sbSql = new StringBuilder();
                    for (int i = 0; i < dtEmployee.Rows.Count; i++)
                    {
                        string empcode = Conversion.C.Str(dtEmployee.Rows[i]["EMPCODE"]);

                        // RowFilter is set on the shared DefaultView, so the filter is still in
                        // place on the session tables after the loop.
                        DataView dvResult = dtResult.DefaultView;
                        dvResult.RowFilter = "EMPCODE=" + empcode;
                        DSReports.dtResultDataTable result1 = new DSReports.dtResultDataTable();
                        // Merge copies the filtered rows into a new typed table, so each
                        // employee's XML holds only that employee's rows.
                        result1.Merge(dvResult.ToTable());

                        DataView dvMonthly = dtMonthlyData.DefaultView;
                        dvMonthly.RowFilter = "EMPCODE=" + empcode;
                        DSReports.dtMonthlyDataDataTable monthly1 = new DSReports.dtMonthlyDataDataTable();
                        monthly1.Merge(dvMonthly.ToTable());

                        DataView dvCompany = dtCompany.DefaultView;
                        DSReports.dtCompanyDataTable company1 = new DSReports.dtCompanyDataTable();
                        // The company view is not filtered, so every employee's report stores
                        // every company row.
                        company1.Merge(dvCompany.ToTable());

                        DataView dvEmployee = dtEmployee.DefaultView;
                        dvEmployee.RowFilter = "EMPCODE=" + empcode;
                        DSReports.dtEmployeeDataTable employee1 = new DSReports.dtEmployeeDataTable();
                        employee1.Merge(dvEmployee.ToTable());

                        // Deleting before inserting keeps one tds_report row per EMPCODE on
                        // reruns.
                        sbSql.Append("delete from tds_report where EMPCODE=" + empcode + ";");

                        StringWriter writer = new StringWriter();
                        // WriteSchema puts the schema into the XML along with the data. StrDBSafe
                        // is applied before each XML string goes between quotes.
                        result1.WriteXml(writer, XmlWriteMode.WriteSchema);
                        string strResult = Conversion.C.StrDBSafe(writer.ToString());

                        writer = new StringWriter();
                        employee1.WriteXml(writer, XmlWriteMode.WriteSchema);
                        string strEmployee = Conversion.C.StrDBSafe(writer.ToString());

                        writer = new StringWriter();
                        company1.WriteXml(writer, XmlWriteMode.WriteSchema);
                        string strCompany = Conversion.C.StrDBSafe(writer.ToString());

                        writer = new StringWriter();
                        monthly1.WriteXml(writer, XmlWriteMode.WriteSchema);
                        string strMonthly = Conversion.C.StrDBSafe(writer.ToString());

                        // STARTDATE and ENDDATE are inserted without quotes, just as they arrive
                        // in hs.
                        sbSql.Append("insert into tds_report(EMPCODE,STARTDATE,ENDDATE,RESULT,EMPLOYEE,COMPANY,MONTHLYDATA) values(" + empcode +
                            "," + Conversion.C.Str(hs[Keys.TDS_PROJECTION.INCOMESTARTDATE]) +
                            "," + Conversion.C.Str(hs[Keys.TDS_PROJECTION.INCOMEENDDATE]) +
                            ",'" + strResult +
                            "','" + strEmployee +
                            "','" + strCompany +
                            "','" + strMonthly + "');");

                        // A flush happens when i is a multiple of 20. The first batch therefore
                        // holds one employee, and each later batch holds 20, for example employees
                        // 1 to 20 flushed at i = 20.
                        if (i % 20 == 0)
                        {
                            _dataTier.UpdateDB(sbSql.ToString(), out err);
                            sbSql.Length = 0;
                        }
                    }
                    // Whatever is left after the last multiple of 20 is sent here.
                    if (sbSql.Length > 0)
                    {
                        _dataTier.UpdateDB(sbSql.ToString(), out err);
                        sbSql.Length = 0;
                    }
                    #endregion
                    // This always returns 0. err holds only the message from the last UpdateDB
                    // call.
                    return 0;
                }
                else if (Conversion.C.Str(hs[Keys.STATEMENT_TYPE]) == Keys.TAX_FOR_THE_MONTH_TDSPROJECTION_TRIGGER)
                {
                    #region "Trigger for Payroll"
                    int count = 0;
                    string sql = Keys.TDSPROJECTION_TRIGGER_SET;
                    // The statement is put together from Keys fragments, in this order, around the
                    // payroll tax, NET and tax sacrifice values. The values are inserted as text
                    // with no quoting.
                    sql = sql + Keys.TAX + Conversion.C.Str(hs[Keys.TDS_PAYROLL_TAX]) +
                           Keys.TDSPROJECTION_TRIGGER_NET + Conversion.C.Str(hs[Keys.TDS_PAYROLL_NET]) +
                           Keys.TDSPROJECTION_TRIGGER_NETTAXABLE;
                    // UserID and CompanyID are joined by a comma inside the WHERE fragment,
                    // followed by the payroll serial number and the employee code.
                    sql = sql + Keys.TDSPROJECTION_TRIGGER_TAXSAC + Conversion.C.Str(hs[Keys.TDS_PAYROLL_TAX_SACRIFICE]) +
                           Keys.TDSPROJECTION_TRIGGER_WHERE + EasyPay.Users.UserID + "," + EasyPay.Users.CompanyID +
                           Keys.TDSPROJECTION_TRIGGER_AND + Conversion.C.Str(hs[Keys.TDS_PAYROLL_SERIALNO]) +
                           Keys.TDSPROJECTION_TRIGGER_NET + Conversion.C.Str(hs[Keys.TDS_PAYROLL_EMPCODE]) +
                           Keys.TDSPROJECTION_TRIGGER_COMPANY;

                    count = _dataTier.UpdateDB(sql, out err);
                    return count;
                    #endregion
                }


            }
            // This is reached for an unknown statement type, a non-dictionary cond, or an
            // increment whose existence check failed.
            return 0;
        }
        #endregion
    }
}
