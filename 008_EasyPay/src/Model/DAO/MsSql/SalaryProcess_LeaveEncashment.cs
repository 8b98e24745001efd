/*
 * Reads and writes leave-encashment data for salary processing, choosing what to do from a mode
 * value stored in the HybridDictionary passed to each IDao method. Each method builds SQL text by
 * concatenation, using values from the dictionary, the Users.CompanyID value and the SalaryData
 * values, and runs it through one MSDataTier instance. SelectDataSet loads the employee salary and
 * encashment result sets and names their tables; UpdateData takes a table of edited rows plus an
 * encashment detail table, writes per-employee rows in batches and then clears the change markers
 * on those rows. GetStringData only returns SQL text, which a caller can collect and hand back to
 * UpdateData's prebuilt-builder mode to run. SelectDataSet may also set
 * SalaryData.SalaryPaymentID, which UpdateData's log mode later writes out.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Text;
using EasyPay.Model.DAO;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Data-access object for leave encashment: each IDao member reads a mode from the dictionary,
    /// and returns null or 0 when that mode matches none of its branches or when objData is not a
    /// HybridDictionary.
    /// </summary>
    public class SalaryProcess_LeaveEncashment : BaseDao, IDao
    {
        /// <summary>
        /// Each instance has its own data tier, and every query in this class goes through it.
        /// </summary>
        private DAL.MSDataTier dataTier = new DAL.MSDataTier();

        #region IDao Members
        /// <summary>
        /// Handles a single mode, which loads the company's employee lookup; any other mode or
        /// argument returns null with strError left empty.
        /// </summary>
        DataTable IDao.SelectData(object objData, out string strError)
        {
            strError = string.Empty;
            if (objData is HybridDictionary)
            {
                HybridDictionary mData = (HybridDictionary)objData;
                StringBuilder sbSql = new StringBuilder();

                if (ValueConverter.Str(mData[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144764081))
                {
                    // ORDER BY 2 sorts on the second column of EmployeeLookup, whatever that
                    // column is.
                    sbSql.Append("SELECT * FROM EmployeeLookup WHERE " + "CompanyId=" + Users.CompanyID + " ORDER BY 2 ");

                    return this.dataTier.ExecuteDataTable(sbSql.ToString(), out strError);
                }
            }
            return null;
        }

        /// <summary>
        /// In its save mode this returns 0 even when the writes succeed, so callers must look at
        /// strError to tell success from failure; the prebuilt-SQL and log modes return UpdateDB's
        /// result instead.
        /// </summary>
        int IDao.UpdateData(object objData, out string strError)
        {
            strError = string.Empty;
            StringBuilder sbSql = new StringBuilder();

            if (objData is HybridDictionary)
            {
                HybridDictionary mData = (HybridDictionary)objData;


                if (ValueConverter.Str(mData[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144763858))
                {
                    DataTable dtTransColumns = (DataTable)mData[StringTable.ResolveString(143177181)];
                    DataTable dtEmployeeEncashDetail = (DataTable)mData[StringTable.ResolveString(143380370)];

                    sbSql.Length = 0;
                    // iSalaryMode goes into LeaveEncashmentById and into every inserted row, and
                    // iUserMonthID picks which month's encashment rows are deleted before they are
                    // rewritten.
                    int iSalaryMode = 1;
                    int iUserMonthID = SalaryData.BaseMonthID;

                    // When the salary-mode value matches, the current base month is used with mode
                    // 1; otherwise the caller supplies the month and the mode is 0.
                    if (ValueConverter.Str(mData[StringTable.ResolveString(144763781)]) == StringTable.ResolveString(143296437))
                    {
                        iSalaryMode = 1;
                        iUserMonthID = SalaryData.BaseMonthID;
                    }
                    else
                    {
                        iSalaryMode = 0;
                        iUserMonthID = ValueConverter.Int(mData[StringTable.ResolveString(143282541)]);
                    }

                    // The prefix is kept in a variable so it can be put back after each batch
                    // flush and compared against the buffer at the end, to spot a buffer that
                    // holds nothing else.
                    string strAppendUpdateQuery = string.Empty;

                    // The lock-reset prefix is added only in supplementary, other-monthly or
                    // monthly process mode, or when the salary-mode value does not match; in any
                    // other case the buffer starts out empty.
                    if ((SalaryData.ProcMode == Enums.ProcessMode.Supplementary) || (SalaryData.ProcMode == Enums.ProcessMode.OtherMonthlyProcess) || (SalaryData.ProcMode == Enums.ProcessMode.MonthlyProcess) || (ValueConverter.Str(mData[StringTable.ResolveString(144763781)]) != StringTable.ResolveString(143296437)))
                    {
                        strAppendUpdateQuery = "update EmployeeSalary set ";
                        sbSql.Append(strAppendUpdateQuery);
                        sbSql.Append(" IsLockedMonth=0 WHERE " + "CompanyId=" + Users.CompanyID + StringTable.ResolveString(143141830));
                    }

                    // Each selected row stands for one employee. Its EmployeeID, LeaveGroupID and
                    // LastProcessRDS values steer the column loop below.
                    DataRow[] drs = dtTransColumns.Select("FieldName='EmployeeID'");

                    for (int i = 0; i < drs.Length; i++) // Rows
                    {
                        DataRow dr = drs[i];

                        int iEmployeeID = ValueConverter.Int(dr["EmployeeID"]);
                        int iLeaveGroupID = ValueConverter.Int(dr["LeaveGroupID"]);


                        // Makes sure the delete of the employee's existing encashment rows for the
                        // month is written once, before that employee's first leave-column insert,
                        // so a rerun replaces rows rather than duplicating them.
                        bool blFirstCol = false;
                        dtEmployeeEncashDetail.DefaultView.RowFilter = "EmployeeShiftId=" + iEmployeeID;

                        for (int ci = 0; ci < dtTransColumns.Columns.Count; ci++) // Columns
                        {

                            DataColumn dc = dtTransColumns.Columns[ci];
                            // Only columns listed in the row's LastProcessRDS text are written.
                            // The name is wrapped in the same StringTable delimiter on both sides
                            // and compared in lower case, so it matches only a whole entry and not
                            // part of a longer name.
                            if (ValueConverter.Str(dr["LastProcessRDS"]).ToLower().Contains(StringTable.ResolveString(143292649) + dc.ColumnName.ToLower() + StringTable.ResolveString(143292649)))
                            {
                                // savedamount is handled here only in supplementary mode; in any
                                // other mode it falls through to the caption test below.
                                if ((dc.ColumnName.ToLower() == "savedamount") && (SalaryData.ProcMode == Enums.ProcessMode.Supplementary))
                                {
                                    sbSql.Append(" savedamount = " + ValueConverter.Dbl(dr["savedamount"]) + " , " + " SalarySupplementaryById=" + iLeaveGroupID + " , " + " CompanyId=" + Users.CompanyID + StringTable.ResolveString(143290841));
                                }
                                else if (dc.ColumnName.ToLower() == "isencashment")
                                {
                                    // The isencashment value is written as a double, and the
                                    // update is limited to the employee together with the leave
                                    // group from the same row.
                                    sbSql.Append(" isencashment" + " = " + ValueConverter.Dbl(dr[ci]) + " , " + " LeaveEncashmentById=" + iSalaryMode + " , " + " CompanyId=" + Users.CompanyID + " WHERE " + "EmployeeSalaryID=" + iEmployeeID + " and SalarySupplementaryById=" + iLeaveGroupID);
                                }

                                else if (ValueConverter.Int(dc.Caption) > 0)
                                {
                                    // Paid earn-leave columns are priced with the detail table's
                                    // per-day pay, while every other leave column records only the
                                    // number of days.
                                    if (dc.ColumnName.ToLower().Contains("paidearnleave"))
                                    {

                                        if (!blFirstCol)
                                        {
                                            sbSql.Append(" delete from EmployeeSalaryLeaveEncashment where EmployeeSalaryId=" + iEmployeeID + " and BaseMonthId=" + iUserMonthID + " and DisplayMonthId=" + iUserMonthID + " and CompanyId=" + Users.CompanyID + StringTable.ResolveString(143141830));
                                            blFirstCol = true;
                                        }

                                        // With detail rows present, one statement pair is written
                                        // per detail row that applies to this leave; with none, a
                                        // single pair with zero detail values still records the
                                        // days.
                                        if (dtEmployeeEncashDetail.DefaultView.Count > 0)
                                        {
                                            for (int cj = 0; cj < dtEmployeeEncashDetail.DefaultView.Count; cj++)
                                            {
                                                DataRowView drNew = dtEmployeeEncashDetail.DefaultView[cj];

                                                // lnkLeaveIds is normalised in three steps: trim
                                                // commas and spaces, collapse repeated commas, then
                                                // trim again. For example, " ,3,,7, " becomes "3,,7"
                                                // after the first trim and "3,7" after collapsing.
                                                string lnkLeaveId = ValueConverter.Str(drNew["lnkLeaveIds"]);
                                                lnkLeaveId = lnkLeaveId.Trim(new Char[] { ',', ' ' });

                                                while (lnkLeaveId.Contains(",,"))
                                                    lnkLeaveId = lnkLeaveId.Replace(",,", ",");

                                                lnkLeaveId = lnkLeaveId.Trim(new Char[] { ',', ' ' });

                                                // An empty list means the detail row applies to
                                                // every leave column, so no filtering is done.
                                                if (!(lnkLeaveId == string.Empty))
                                                {
                                                    // Wrapping the list in commas makes the match exact.
                                                    // With "3,7", the text ",3,7," contains ",7," for
                                                    // leave 7 but not ",17," for leave 17, so a detail
                                                    // row listed for 7 is skipped for 17.
                                                    if (!(("," + lnkLeaveId + ",").Contains("," + ValueConverter.Int(dc.Caption).ToString() + ",")))
                                                    {
                                                        continue;
                                                    }

                                                }

                                                // Amount equals pay per day times the days in this
                                                // cell. For example, 850.5 per day for 2 days gives
                                                // 1701.
                                                double enamt = ValueConverter.Dbl(drNew["PayPerDay"]) * ValueConverter.Dbl(dr[ci]);

                                                // The first piece is built from column and value
                                                // pairs, including the amount, company, employee,
                                                // salary mode, leave id and leave group. After the
                                                // separator, the second piece is a comma-separated
                                                // value list in the order company, leave id,
                                                // employee, days, salary mode, leave group, then the
                                                // three detail values and the amount.
                                                sbSql.Append(StringTable.ResolveString(144763032) + ValueConverter.Dbl(dr[ci]) + StringTable.ResolveString(144766809) + ValueConverter.Int(drNew[StringTable.ResolveString(143380049)]) + StringTable.ResolveString(144766776) + ValueConverter.Dbl(drNew[StringTable.ResolveString(143380020)]) + StringTable.ResolveString(144766750) + enamt + StringTable.ResolveString(144766972) + ValueConverter.Int(drNew[StringTable.ResolveString(143379973)])
                                                            + StringTable.ResolveString(144063207) + Users.CompanyID + StringTable.ResolveString(143159978) + iEmployeeID + StringTable.ResolveString(144766885) + iSalaryMode + StringTable.ResolveString(144766900) + ValueConverter.Int(dc.Caption) + StringTable.ResolveString(144766865) + iLeaveGroupID + StringTable.ResolveString(144766570));
                                                sbSql.Append(StringTable.ResolveString(144651371));
                                                sbSql.Append(StringTable.ResolveString(144766554) + Users.CompanyID + "," + ValueConverter.Int(dc.Caption) + "," + iEmployeeID + "," + ValueConverter.Dbl(dr[ci]) + "," + iSalaryMode + "," + iLeaveGroupID
                                                            + StringTable.ResolveString(144766279) + ValueConverter.Int(drNew[StringTable.ResolveString(143380049)]) + "," + ValueConverter.Dbl(drNew[StringTable.ResolveString(143380020)]) + "," + enamt + "," + ValueConverter.Int(drNew[StringTable.ResolveString(143379973)]) + StringTable.ResolveString(144766295));
                                            }
                                        }
                                        else
                                        {
                                            // Same pair of statements as above, with "0" for each
                                            // detail value and for the amount.
                                            sbSql.Append(StringTable.ResolveString(144763032) + ValueConverter.Dbl(dr[ci]) + StringTable.ResolveString(144766809) + "0" + StringTable.ResolveString(144766776) + "0" + StringTable.ResolveString(144766750) + "0" + StringTable.ResolveString(144766972) + "0"
                                                                   + StringTable.ResolveString(144063207) + Users.CompanyID + StringTable.ResolveString(143159978) + iEmployeeID + StringTable.ResolveString(144766885) + iSalaryMode + StringTable.ResolveString(144766900) + ValueConverter.Int(dc.Caption) + StringTable.ResolveString(144766865) + iLeaveGroupID + StringTable.ResolveString(144766247));
                                            sbSql.Append(StringTable.ResolveString(144651371));
                                            sbSql.Append(StringTable.ResolveString(144766554) + Users.CompanyID + "," + ValueConverter.Int(dc.Caption) + "," + iEmployeeID + "," + ValueConverter.Dbl(dr[ci]) + "," + iSalaryMode + "," + iLeaveGroupID
                                                                   + StringTable.ResolveString(144766279) + "0" + "," + "0" + "," + "0" + "," + "0" + StringTable.ResolveString(144766295));
                                        }

                                    }
                                    else
                                    {
                                        // Non-earn leave still needs the once-per-employee delete
                                        // before its first insert, because either kind of column
                                        // may come first.
                                        if (!blFirstCol)
                                        {
                                            sbSql.Append(" delete from EmployeeSalaryLeaveEncashment where EmployeeSalaryId=" + iEmployeeID + " and BaseMonthId=" + iUserMonthID + " and DisplayMonthId=" + iUserMonthID + " and CompanyId=" + Users.CompanyID + StringTable.ResolveString(143141830));
                                            blFirstCol = true;
                                        }

                                        // Same two-part pattern as the earn-leave case but with
                                        // days only, so no detail row or amount is involved.
                                        sbSql.Append(StringTable.ResolveString(144763032) + ValueConverter.Dbl(dr[ci]) + StringTable.ResolveString(144348152) + Users.CompanyID + StringTable.ResolveString(143159978) + iEmployeeID + StringTable.ResolveString(144766885) + iSalaryMode
                                                    + StringTable.ResolveString(143284752) + ValueConverter.Int(dc.Caption) + StringTable.ResolveString(144094488) + iLeaveGroupID + StringTable.ResolveString(144766230));
                                        sbSql.Append(StringTable.ResolveString(144651371));
                                        sbSql.Append(StringTable.ResolveString(144766406) + Users.CompanyID + "," + ValueConverter.Int(dc.Caption) + "," + iEmployeeID + "," + ValueConverter.Dbl(dr[ci]) + "," + iSalaryMode + "," + iLeaveGroupID + StringTable.ResolveString(144766008));
                                    }
                                }
                            }

                        }

                        // data save on regular intervals
                        if ((sbSql.ToString() != string.Empty) && (i % 25 == 0) && (i > 0))
                        {
                            // The flush runs after employee index 25, 50 and so on, so the first
                            // batch holds 26 employees and later batches hold 25. A failure
                            // returns 0 at once: later employees are never sent and no rows are
                            // reset.
                            this.dataTier.UpdateDB(sbSql.ToString(), out strError);
                            if (strError != string.Empty)
                            {
                                return 0;
                            }
                            sbSql.Length = 0;

                            if ((SalaryData.ProcMode == Enums.ProcessMode.Supplementary) || (SalaryData.ProcMode == Enums.ProcessMode.OtherMonthlyProcess) || (SalaryData.ProcMode == Enums.ProcessMode.MonthlyProcess) || (ValueConverter.Str(mData[StringTable.ResolveString(144763781)]) != StringTable.ResolveString(143296437)))
                            {
                                sbSql.Append(strAppendUpdateQuery);
                            }
                        }

                    }

                    // data save at the end
                    if ((sbSql.ToString() != string.Empty) && (sbSql.ToString() != strAppendUpdateQuery) && (drs.Length > 0))
                    {
                        // The buffer is sent only when it holds more than the prefix and at least
                        // one employee row was selected. Any error from this call is left in
                        // strError; the reset loop still runs and the method returns 0.
                        this.dataTier.UpdateDB(sbSql.ToString(), out strError);
                    }
                    for (int i = 0; i < drs.Length; i++) // Rows
                    {
                        drs[i]["CalculatedBy"] = 0;
                        drs[i]["IsActive"] = 0;
                        drs[i]["LastProcessRDS"] = string.Empty;
                    }
                }
                else if (ValueConverter.Str(mData[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144766199))
                {
                    // In this mode the caller passes a ready-made StringBuilder, such as SQL
                    // collected from GetStringData, and it is run exactly as given.
                    sbSql = (StringBuilder)mData[StringTable.ResolveString(143282900)];
                    return this.dataTier.UpdateDB(sbSql.ToString(), out strError);
                }

                // This is a separate if and not an else-if, so it is tested again after the save
                // branch has finished.
                if (ValueConverter.Str(mData[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144706176))
                {
                    // Records the process run: calculation date, the payment id stored in
                    // SalaryData, the base and display months, and the employee filter text.
                    sbSql.Append(" update SalaryProcessLog set LogTime='" + SalaryData.CalculationDate + "', " + " LastSalaryPaymentID=" + SalaryData.SalaryPaymentID + ", BaseMonthAtProcess=" + SalaryData.BaseMonthID + ", ForMonthAtProcess=" + SalaryData.DisplayMonthID + ", DisabledEmployeeIdStr='" + SalaryData.EmpQuery + StringTable.ResolveString(144705593));
                    return this.dataTier.UpdateDB(sbSql.ToString(), out strError);
                }
            }

            return 0;
        }

        /// <summary>
        /// Each mode runs one batch of queries and renames the result tables, so that callers and
        /// UpdateData can find them by name rather than by position.
        /// </summary>
        DataSet IDao.SelectDataSet(object objData, out string strError)
        {
            strError = string.Empty;
            StringBuilder sbSql = new StringBuilder();

            if (objData is HybridDictionary)
            {
                HybridDictionary mData = (HybridDictionary)objData;

                DataSet ds = new DataSet();
                #region For BatchUpdateFirstDataforSms
                if (ValueConverter.Str(mData[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144765932))
                {
                    sbSql.Append("select * from " + Users.CompanyID + StringTable.ResolveString(144765458) + Users.CompanyID + StringTable.ResolveString(144765620));
                    ds = this.dataTier.ExecuteDataSet(sbSql.ToString(), out strError);
                    // The first table is renamed without a count check; the second only when the
                    // result has more than one table.
                    if (ds.Tables[0] != null)
                    {
                        ds.Tables[0].TableName = StringTable.ResolveString(144765263);
                    }
                    if ((ds.Tables.Count > 1) && (ds.Tables[1] != null))
                    {
                        ds.Tables[1].TableName = StringTable.ResolveString(143380084);
                    }
                    return ds;
                }
                #endregion

                if (ValueConverter.Str(mData[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144765275))
                {
                    sbSql.Append(StringTable.ResolveString(144765242) + Users.CompanyID + StringTable.ResolveString(144765458) + Users.CompanyID + StringTable.ResolveString(144764980));
                    sbSql.Append(StringTable.ResolveString(144765171) + Users.CompanyID + " ORDER BY 2 ");
                    sbSql.Append(StringTable.ResolveString(144768826));
                    ds = this.dataTier.ExecuteDataSet(sbSql.ToString(), out strError);
                    if (ds.Tables[0] != null)
                    {
                        ds.Tables[0].TableName = StringTable.ResolveString(144765263);
                    }
                    if ((ds.Tables.Count > 1) && (ds.Tables[1] != null))
                    {
                        ds.Tables[1].TableName = StringTable.ResolveString(143380084);
                    }
                    return ds;
                }

                if (ValueConverter.Str(mData[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144768964))
                {
                    #region Employee Salary Part


                    // strMonthFlowCondition stays empty except in supplementary mode, so the same
                    // concatenation serves every process mode.
                    string strMonthFlowCondition = string.Empty;
                    string strSalaryMode = ValueConverter.Str((mData[StringTable.ResolveString(144763781)]));
                    string strIncludeEmpById = string.Empty;
                    string strOrderBy = string.Empty;
                    sbSql.Append(StringTable.ResolveString(144768934));

                    if (strSalaryMode == StringTable.ResolveString(143296437))
                    {
                        if (ValueConverter.Bool(mData[StringTable.ResolveString(144768909)]))
                        {
                            int iPaymentID = ValueConverter.Int(this.dataTier.GetExecuteScalar("Select Isnull(Max(EmployeeSalaryPaymentId),0) from " + Users.CompanyID + "_EmployeeSalaryPayment", out strError));
                            SalaryData.SalaryPaymentID = ValueConverter.Str(iPaymentID);
                            sbSql.Append(" INNER JOIN " + Users.CompanyID + StringTable.ResolveString(144768644));
                        }
                        else
                        {
                            // Without the flag, the payment id already held in SalaryData is put
                            // straight into the query.
                            sbSql.Append(StringTable.ResolveString(144768352) + SalaryData.SalaryPaymentID + StringTable.ResolveString(143290841));
                        }

                        strOrderBy = ValueConverter.Str(SalaryData.DisplayMonthID);
                        strIncludeEmpById = SalaryData.EmpQuery;

                        if ((SalaryData.ProcMode == Enums.ProcessMode.Supplementary))
                        {
                            // Supplementary runs are limited by calculation date together with the
                            // base and display months.
                            strMonthFlowCondition = StringTable.ResolveString(144709167) + SalaryData.CalculationDate + StringTable.ResolveString(144709149) + SalaryData.BaseMonthID + StringTable.ResolveString(144527720) + SalaryData.DisplayMonthID;
                        }
                    }
                    else
                    {
                        sbSql.Append(" INNER JOIN " + Users.CompanyID + StringTable.ResolveString(144768644));
                        strIncludeEmpById = ValueConverter.Str(mData[StringTable.ResolveString(143273009)]);

                        strOrderBy = ValueConverter.Str(mData[StringTable.ResolveString(143282541)]);
                    }
                    sbSql.Append(StringTable.ResolveString(144768324) + Users.CompanyID + StringTable.ResolveString(144768106));
                    sbSql.Append(StringTable.ResolveString(144768002));
                    sbSql.Append(StringTable.ResolveString(144767823) + strMonthFlowCondition + StringTable.ResolveString(145402280) + strIncludeEmpById + StringTable.ResolveString(144708306) + strOrderBy);

                    #endregion

                    sbSql.Append(StringTable.ResolveString(144767906) + Users.CompanyID);
                    // The employee filter and the month value are used a second time here for the
                    // second part of the batch.
                    sbSql.Append(StringTable.ResolveString(144767539) + strIncludeEmpById + StringTable.ResolveString(144711074) + Users.CompanyID + StringTable.ResolveString(144527709) + strOrderBy + StringTable.ResolveString(144767028) + Users.CompanyID + strMonthFlowCondition + StringTable.ResolveString(143290841));

                    ds = this.dataTier.ExecuteDataSet(sbSql.ToString(), out strError);
                    if (ds.Tables[0] != null)
                        ds.Tables[0].TableName = StringTable.ResolveString(144765263);
                    if (ds.Tables.Count > 1)
                    {
                        if (ds.Tables[1] != null)
                            ds.Tables[1].TableName = StringTable.ResolveString(143380370);
                        if (ds.Tables[2] != null)
                            ds.Tables[2].TableName = StringTable.ResolveString(143367236);
                    }

                    return ds;
                }

                if (ValueConverter.Str(mData[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143380397))
                {
                    // Only unlocked months are loaded; when the dictionary flag is true, one more
                    // condition is added to the filter.
                    string strIsLockedMonth = "  and EL.IsLockedMonth=0 ";
                    if (ValueConverter.Bool(mData[StringTable.ResolveString(143380364)]))
                    {
                        strIsLockedMonth += StringTable.ResolveString(144767171);
                    }

                    sbSql.Append(StringTable.ResolveString(144767197) + SalaryData.DisplayMonthID + StringTable.ResolveString(144754422) + strIsLockedMonth + StringTable.ResolveString(144754149));
                    sbSql.Append(StringTable.ResolveString(144754069) + Users.CompanyID + StringTable.ResolveString(144753785) + Users.CompanyID + StringTable.ResolveString(144753753) + SalaryData.DisplayMonthID + StringTable.ResolveString(144753665) + SalaryData.EmpQuery + StringTable.ResolveString(143290113));
                    sbSql.Append(StringTable.ResolveString(144753911) + Users.CompanyID);

                    ds = this.dataTier.ExecuteDataSet(sbSql.ToString(), out strError);
                    if (ds.Tables[0] != null)
                        ds.Tables[0].TableName = StringTable.ResolveString(143380370);
                    if ((ds.Tables.Count > 1) && (ds.Tables[1] != null))
                        ds.Tables[1].TableName = StringTable.ResolveString(143380084);

                    return ds;
                }

                if (ValueConverter.Str(mData[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145247070))
                {
                    sbSql.Append(StringTable.ResolveString(144753423) + Users.CompanyID + StringTable.ResolveString(143290841));
                    sbSql.Append(StringTable.ResolveString(144753572));
                    sbSql.Append(StringTable.ResolveString(144753274));
                    // The key must be present, because ToString is called directly here, unlike
                    // the ValueConverter calls elsewhere. The matching value adds the base month
                    // to the filter, while any other value filters on the supplied value alone.
                    if (mData[StringTable.ResolveString(143331355)].ToString() == StringTable.ResolveString(143903085))
                    {
                        sbSql.Append(StringTable.ResolveString(144753197) + SalaryData.BaseMonthID + StringTable.ResolveString(144752903) + ValueConverter.Str(mData[StringTable.ResolveString(143550904)]) + StringTable.ResolveString(144752808));
                    }
                    else
                    {
                        sbSql.Append(StringTable.ResolveString(144756689) + ValueConverter.Str(mData[StringTable.ResolveString(143550904)]) + StringTable.ResolveString(144752808));
                    }
                    sbSql.Append(StringTable.ResolveString(144757839));
                    sbSql.Append(StringTable.ResolveString(144757647));

                    // The tables are returned without renaming, so callers must address them by
                    // position.
                    return this.dataTier.ExecuteDataSet(sbSql.ToString(), out strError);
                }
            }
            return null;
        }

        /// <summary>
        /// Builds SQL text and returns it without executing anything; the caller chooses when to
        /// run it.
        /// </summary>
        string IDao.GetStringData(object objData, out string strError)
        {
            strError = string.Empty;
            string sql = string.Empty;

            if (objData is HybridDictionary)
            {
                HybridDictionary mData = (HybridDictionary)objData;

                if (ValueConverter.Str(mData[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144757493))
                {
                    // Isnull makes the query return 0 when the payment table has no rows.
                    sql = "Select Isnull(Max(EmployeeSalaryPaymentId),0) from EmployeeSalaryPayment";
                    return sql;
                }

                if (ValueConverter.Str(mData[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144757069))
                {
                    #region BatchUpdateDataEmployeeSalary

                    sql = string.Empty;

                    // Parameters are read with literal "@" keys, apart from the detail values,
                    // which use StringTable keys.
                    string iFieldName = ValueConverter.Str(mData["@FieldName"]);
                    string strSQLFieldName = ValueConverter.Str(mData["@SQLFieldName"]);
                    double iAmount = ValueConverter.Dbl(mData["@iAmount"]);
                    bool blBatchUpdateBeforeColorsEnable = ValueConverter.Bool((mData["@BatchUpdateBeforeTag"]));

                    // In supplementary mode a savedamount edit returns only a column assignment
                    // with a WHERE clause for the employee; the text that comes before it must be
                    // supplied by the caller.
                    if ((SalaryData.ProcMode == Enums.ProcessMode.Supplementary) && iFieldName.ToLower() == "savedamount")
                    {
                        sql = sql + " savedamount = " + iAmount + StringTable.ResolveString(144757001) + Users.CompanyID + " WHERE " + "EmployeeSalaryID=" +
                              ValueConverter.Int(mData["@EmployeeSalaryId"]) + StringTable.ResolveString(143290841);
                        return sql;
                    }
                    else
                    {
                        // The BatchUpdateBeforeTag flag picks the form that also writes the three
                        // detail values and PayPerDay, all taken as passed in the dictionary, so
                        // no amount is multiplied here.
                        if (blBatchUpdateBeforeColorsEnable)
                        {
                            sql = string.Empty;
                            sql = sql + StringTable.ResolveString(144757195) + strSQLFieldName + StringTable.ResolveString(143287719);
                            sql = sql + StringTable.ResolveString(144757150) + iFieldName + StringTable.ResolveString(144756766) + Users.CompanyID + StringTable.ResolveString(143141830);
                            sql = sql + StringTable.ResolveString(144756942) + iAmount + StringTable.ResolveString(144756876) + ValueConverter.Int(mData["@EmployeeSalaryId"]) + StringTable.ResolveString(144766809) + ValueConverter.Int(mData[StringTable.ResolveString(143380049)]) + StringTable.ResolveString(144766776) + ValueConverter.Dbl(mData[StringTable.ResolveString(143380020)]) + StringTable.ResolveString(144766750) + ValueConverter.Dbl(mData["PayPerDay"]) + StringTable.ResolveString(144766972) + ValueConverter.Int(mData[StringTable.ResolveString(144756890)])
                                  + StringTable.ResolveString(144063207) + Users.CompanyID + StringTable.ResolveString(144760681) + ValueConverter.Int(mData["@EmployeeSalaryId"]) + StringTable.ResolveString(144766570);
                            sql = sql + StringTable.ResolveString(144651371);
                            // The display month from SalaryData is written three times into the
                            // value list, for each month slot of the row.
                            sql = sql + StringTable.ResolveString(144760607) + Users.CompanyID + StringTable.ResolveString(144760546) + iAmount + StringTable.ResolveString(142893157) + ValueConverter.Int(mData["@EmployeeSalaryId"]) + "," + SalaryData.DisplayMonthID + StringTable.ResolveString(144760527) + SalaryData.DisplayMonthID + StringTable.ResolveString(144762896) + SalaryData.DisplayMonthID
                                  + StringTable.ResolveString(144760095) + ValueConverter.Int(mData[StringTable.ResolveString(143380049)]) + "," + ValueConverter.Dbl(mData[StringTable.ResolveString(143380020)]) + "," + ValueConverter.Dbl(mData["PayPerDay"]) + "," + ValueConverter.Int(mData[StringTable.ResolveString(144756890)]) + StringTable.ResolveString(144766295);
                            return sql;
                        }
                        else
                        {
                            // An isencashment edit gives a single statement from two pieces, using
                            // the SQL field name and the employee salary id.
                            if (iFieldName.ToLower() == "isencashment")
                            {
                                sql = sql + StringTable.ResolveString(144763477) + Users.CompanyID + StringTable.ResolveString(143141830);
                                sql = sql + StringTable.ResolveString(144763236) + iAmount + StringTable.ResolveString(144760289) + Users.CompanyID + StringTable.ResolveString(144760240) + ValueConverter.Str(mData["@SQLFieldName"]) + StringTable.ResolveString(143015930) + Users.CompanyID + StringTable.ResolveString(144759884) + ValueConverter.Int(mData["@EmployeeSalaryId"]);
                                return sql;
                            }

                            // The general case builds the same update-then-insert pair as the
                            // flagged case, but without detail values, from the field name,
                            // amount, employee and display month.
                            sql = sql + StringTable.ResolveString(144757195) + strSQLFieldName + StringTable.ResolveString(143287719);
                            sql = sql + StringTable.ResolveString(144759841) + iFieldName + StringTable.ResolveString(143015930) + Users.CompanyID + StringTable.ResolveString(143141830);
                            sql = sql + StringTable.ResolveString(144756942) + iAmount + StringTable.ResolveString(144756876) + ValueConverter.Int(mData["@EmployeeSalaryId"]) + StringTable.ResolveString(144063207) + Users.CompanyID + StringTable.ResolveString(144760010) + ValueConverter.Int(mData["@EmployeeSalaryId"]) + StringTable.ResolveString(144759940);
                            sql = sql + StringTable.ResolveString(144651371);
                            sql = sql + StringTable.ResolveString(144759596) + Users.CompanyID + StringTable.ResolveString(144759367) + iAmount + StringTable.ResolveString(142893157) + ValueConverter.Int(mData["@EmployeeSalaryId"]) + "," + SalaryData.DisplayMonthID + StringTable.ResolveString(144759334) + SalaryData.DisplayMonthID + StringTable.ResolveString(144762896) + SalaryData.DisplayMonthID + StringTable.ResolveString(144759166);
                            return sql;
                        }
                    }
                    #endregion
                }
            }

            // Reached when objData is not a HybridDictionary or no mode matches.
            return null;
        }
        #endregion
    }
}
