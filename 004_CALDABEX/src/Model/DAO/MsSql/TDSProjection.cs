/*
 * Builds SQL batches by joining fragments from ProjectionTdsScripts with values taken from a
 * HybridDictionary of criteria and the current company ID, then runs them through one MSDataTier
 * held by each instance. Each IDao method reads the queryType entry and picks a branch. If no
 * branch matches, or the criteria are not a HybridDictionary, the method returns null or 0. Reads
 * come back as a DataTable or DataSet, and writes go through UpdateDB. Two of the write branches
 * read their employee rows from a DataSet kept in session, snapshot the affected rows before and
 * after the update, and audit each changed column per employee.
 */
using System;
using System.IO;
using System.Data;
using EasyPay.Model.DAO;
using EasyPay;
using CALDABEX.Dataset;
using System.Text;

namespace CALDABEX.Model.DAO.MsSql
{
    /// <summary>
    /// The IDao members are implemented explicitly, so callers can only reach them through an IDao
    /// reference, not through a TDSProjection variable.
    /// </summary>
    public class TDSProjection : EasyPay.Model.BaseDao, IDao
    {
        /// <summary>
        /// Every method of one instance shares this data tier. Its Err field is also the out target
        /// for the before and after snapshot queries, so errors from those queries never reach the
        /// caller's errorstring.
        /// </summary>
        DAL.MSDataTier dataTier = new DAL.MSDataTier();
        /// <summary>
        /// The constructor does nothing; the field initializer above has already created the data
        /// tier.
        /// </summary>
        public TDSProjection()
        {
           
        }

        #region IDao Members

        /// <summary>
        /// Returns null for every input, after setting errorstring to empty.
        /// </summary>
        object IDao.SelectObject(object criteria, out string errorstring)
        {
            errorstring = string.Empty;
            if (criteria is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary ht = (System.Collections.Specialized.HybridDictionary)criteria;
            }
            return null;
        }

        /// <summary>
        /// Accepts four query types. Criteria that are not a HybridDictionary, or a queryType that
        /// matches none of them, return null with errorstring left empty.
        /// </summary>
        DataTable IDao.SelectData(object criteria, out string errorstring)
        {
            errorstring = string.Empty;
            if (criteria is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary ht = (System.Collections.Specialized.HybridDictionary)criteria;
                String sql = String.Empty;

                // The queryType value is compared as text, so the stored value must match the
                // constant exactly.
                if (Conversion.C.Str(ht[EasyPay.Constants.queryType]) == Constants.ProjectionConstants.qp1)
                {
                    // The criteria entry holds the complete SQL text, which is run unchanged.
                    sql = Conversion.C.Str(ht[EasyPay.Constants.criteria]);
                    return dataTier.ExecuteDataTable(sql, out errorstring);
                }
                else if (Conversion.C.Str(ht[EasyPay.Constants.queryType]) == Constants.ProjectionConstants.qp2)
                {
                    // Conversion.C.Int turns the winTax entry into an integer, and its decimal
                    // text is placed between the two fragments. For example, an entry of 12 puts
                    // "12" between winTax and CheckEmpslbEnd.
                    sql = ProjectionTdsScripts.CheckEmpslbWinTax + EasyPay.Users.CompanyID + ProjectionTdsScripts.winTax + Conversion.C.Int(ht[Constants.ProjectionConstants.winTax]) + ProjectionTdsScripts.CheckEmpslbEnd;
                    return dataTier.ExecuteDataTable(sql, out errorstring);

                }
                else if (Conversion.C.Str(ht[EasyPay.Constants.queryType]) == Constants.ProjectionConstants.qp3)
                {
                    // The company ID is appended last, so the CheckEmpslb fragment must end
                    // exactly where that value belongs.
                    sql = ProjectionTdsScripts.CheckEmpslb + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(sql, out errorstring);

                }
                else if (Conversion.C.Str(ht[EasyPay.Constants.queryType]) == Constants.ProjectionConstants.qp7)
                {
                    // This query is a fixed script that takes no values from the criteria or the
                    // session.
                    sql = ProjectionTdsScripts.CompareSal;
                    return dataTier.ExecuteDataTable(sql, out errorstring);
                }
            }
            // This return is reached for non-dictionary criteria and for any unrecognised
            // queryType.
            return null;
        }

        /// <summary>
        /// The qp8 branch assembles a long multi-statement batch, and qp9 and qp10 run SQL supplied
        /// by the caller. All three share the single ExecuteDataSet call at the end. Any other
        /// queryType leaves sql as an empty string and still reaches that call. Non-dictionary
        /// criteria return null.
        /// </summary>
        DataSet IDao.SelectDataSet(object criteria, out string errorstring)
        {
            errorstring = string.Empty;
            if (criteria is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary ht = (System.Collections.Specialized.HybridDictionary)criteria;
                String sql = String.Empty;

                if (Conversion.C.Str(ht[EasyPay.Constants.queryType]) == Constants.ProjectionConstants.qp8)
                {
                    sql = Conversion.C.Str(ht[EasyPay.Constants.criteria]);
                    // TrimEnd removes semicolons only at the very end of the text. "SELECT 1;;"
                    // becomes "SELECT 1", but "SELECT 1; " keeps its semicolon because the
                    // trailing space stops the trim. The script fragments are then appended to
                    // this base text.
                    sql = sql.TrimEnd(';');
                    // These three entries are converted to integers once and reused many times
                    // below, so each one enters the SQL as plain decimal text.
                    int empIdValue = Conversion.C.Int(ht[Constants.ProjectionConstants.employeeIds]);
                    int winDuration = Conversion.C.Int(ht[Constants.ProjectionConstants.windDur]);
                    int payRunValue = Conversion.C.Int(ht[Constants.ProjectionConstants.payRun]);
                    // This is true only when the noOfPayRuns entry's text is exactly "1". Values
                    // such as "01" or " 1" count as not single.
                    bool singleRun = Conversion.C.Str(ht[Constants.ProjectionConstants.noOfPayRuns]) == "1";

                    // The first section alternates script fragments with values. Each fragment
                    // must end where the next value belongs, so reordering either the fragments or
                    // the values breaks the generated SQL.
                    sql = sql + ProjectionTdsScripts.dsqlDataset1 + empIdValue
                              + ProjectionTdsScripts.compCode + EasyPay.Users.CompanyID
                              + ProjectionTdsScripts.dsqlDataset2 + winDuration
                              + ProjectionTdsScripts.dsqlDataset3 + winDuration
                              + ProjectionTdsScripts.employeeId1 + empIdValue
                              + ProjectionTdsScripts.runFilter + payRunValue
                              + ProjectionTdsScripts.dsqlDataset4 + EasyPay.Users.CompanyID
                              + ProjectionTdsScripts.dsqlDataset5;
                    // When there is a single run, an extra clause is added with the employee and
                    // window duration values, followed by a literal closing parenthesis.
                    if (singleRun)
                    {
                        sql = sql + ProjectionTdsScripts.dsqlDataset6 + empIdValue + ProjectionTdsScripts.dsqlDataset7 + winDuration + ")";
                    }
                    // This fragment is appended without any values and divides the conditional
                    // clause from the next section.
                    sql += ProjectionTdsScripts.dsqlDataset8;

                    // The second section repeats the same window, run, company and employee
                    // filters twice, through dsqlDataset9 and dsqlDataset10.
                    sql = sql + ProjectionTdsScripts.dsqlDataset9 + winDuration
                              + ProjectionTdsScripts.runFilter + payRunValue
                              + ProjectionTdsScripts.compCode1 + EasyPay.Users.CompanyID
                              + ProjectionTdsScripts.employeeId1 + empIdValue
                              + ProjectionTdsScripts.dsqlDataset10 + winDuration
                              + ProjectionTdsScripts.runFilter + payRunValue
                              + ProjectionTdsScripts.compCode1 + EasyPay.Users.CompanyID
                              + ProjectionTdsScripts.employeeId1 + empIdValue;
                    if (singleRun)
                    {
                        sql = sql + ProjectionTdsScripts.dsqlDataset11 + empIdValue + ProjectionTdsScripts.dsqlDataset12 + winDuration + ")";
                    }

                    // The third section filters on company, window duration, run and employee,
                    // then closes with dsqlDataset14.
                    sql = sql + ProjectionTdsScripts.dsqlDataset13 + EasyPay.Users.CompanyID
                              + ProjectionTdsScripts.winTax + winDuration
                              + ProjectionTdsScripts.runFilter + payRunValue
                              + ProjectionTdsScripts.employeeId1 + empIdValue
                              + ProjectionTdsScripts.dsqlDataset14;
                    if (singleRun)
                    {
                        sql = sql + ProjectionTdsScripts.dsqlDataset6 + empIdValue + ProjectionTdsScripts.dsqlDataset7 + winDuration + ")";
                    }

                    // The longest section interleaves many fragments with the employee, company,
                    // window and run values. The fragments dsqlDataset16, 17 and 24, compCode1,
                    // runFilter and winTax each appear more than once, so edit this by position
                    // rather than by fragment name.
                    sql = sql + ProjectionTdsScripts.dsqlDataset15 + empIdValue
                              + ProjectionTdsScripts.dsqlDataset16 + EasyPay.Users.CompanyID
                              + ProjectionTdsScripts.dsqlDataset17 + winDuration
                              + ProjectionTdsScripts.dsqlDataset18 + empIdValue
                              + ProjectionTdsScripts.compCode1 + EasyPay.Users.CompanyID
                              + ProjectionTdsScripts.runFilter + payRunValue
                              + ProjectionTdsScripts.winTax + winDuration
                              + ProjectionTdsScripts.dsqlDataset19 + winDuration
                              + ProjectionTdsScripts.dsqlDataset20 + EasyPay.Users.CompanyID
                              + ProjectionTdsScripts.dsqlDataset21 + EasyPay.Users.CompanyID
                              + ProjectionTdsScripts.dsqlDataset22 + winDuration
                              + ProjectionTdsScripts.compCode1 + EasyPay.Users.CompanyID
                              + ProjectionTdsScripts.dsqlDataset23 + empIdValue
                              + ProjectionTdsScripts.dsqlDataset24 + EasyPay.Users.CompanyID
                              + ProjectionTdsScripts.dsqlDataset25 + winDuration
                              + ProjectionTdsScripts.dsqlDataset26 + winDuration
                              + ProjectionTdsScripts.compCode1 + EasyPay.Users.CompanyID
                              + ProjectionTdsScripts.dsqlDataset27 + empIdValue
                              + ProjectionTdsScripts.dsqlDataset24 + EasyPay.Users.CompanyID
                              + ProjectionTdsScripts.dsqlDataset28 + winDuration
                              + ProjectionTdsScripts.compCode1 + EasyPay.Users.CompanyID
                              + ProjectionTdsScripts.dsqlDataset29 + empIdValue
                              + ProjectionTdsScripts.dsqlDataset24 + EasyPay.Users.CompanyID
                              + ProjectionTdsScripts.dsqlDataset30 + empIdValue
                              + ProjectionTdsScripts.dsqlDataset31 + EasyPay.Users.CompanyID
                              + ProjectionTdsScripts.dsqlDataset32 + EasyPay.Users.CompanyID
                              + ProjectionTdsScripts.employeeId1 + empIdValue
                              + ProjectionTdsScripts.winTax + winDuration
                              + ProjectionTdsScripts.runFilter + payRunValue
                              + ProjectionTdsScripts.dsqlDataset33 + empIdValue
                              + ProjectionTdsScripts.dsqlDataset16 + EasyPay.Users.CompanyID
                              + ProjectionTdsScripts.dsqlDataset17 + winDuration
                              + ProjectionTdsScripts.dsqlDataset34;

                    // In single-run mode, four more statements are appended. Their terminators
                    // differ: "); ", "; ", "); ", and none at all on the last one, so the batch
                    // ends without a semicolon.
                    if (singleRun)
                    {
                        sql = sql + ProjectionTdsScripts.dsqlDataset35 + empIdValue + ProjectionTdsScripts.dsqlDataset7 + winDuration + "); ";
                        sql = sql + ProjectionTdsScripts.dsqlDataset36 + empIdValue + ProjectionTdsScripts.dsqlDataset37 + winDuration + "; ";
                        sql = sql + ProjectionTdsScripts.dsqlDataset38 + empIdValue + ProjectionTdsScripts.dsqlDataset37 + winDuration + "); ";
                        sql = sql + ProjectionTdsScripts.dsqlDataset39 + empIdValue + ProjectionTdsScripts.dsqlDataset37 + winDuration;
                    }
                }
                else if (Conversion.C.Str(ht[EasyPay.Constants.queryType]) == Constants.ProjectionConstants.qp9)
                {
                    sql = Conversion.C.Str(ht[EasyPay.Constants.criteria]);
                    sql = sql.TrimEnd(';');
                }
                else if (Conversion.C.Str(ht[EasyPay.Constants.queryType]) == Constants.ProjectionConstants.qp10)
                {
                    sql = Conversion.C.Str(ht[EasyPay.Constants.criteria]);
                    sql = sql.TrimEnd(';');
                }

                // One call runs the batch for qp8, qp9 and qp10, and its result is returned
                // directly.
                return dataTier.ExecuteDataSet(sql, out errorstring);
            }
            return null;
        }

        /// <summary>
        /// Handles writes for five query types. The result is the UpdateDB return value where one
        /// is taken, and 0 otherwise. Non-dictionary criteria, an unmatched queryType, or a failed
        /// check in the qp12 branch all end at the final return of 0.
        /// </summary>
        int IDao.InsertData(object criteria, out string errorstring)
        {
            errorstring = string.Empty;
            string checkSql = String.Empty;
            string sql = string.Empty;
            int result = 0;
            if (criteria is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary ht = (System.Collections.Specialized.HybridDictionary)criteria;
                if (Conversion.C.Str(ht[EasyPay.Constants.queryType]) == Constants.ProjectionConstants.qp11)
                {
                    string empStr = string.Empty;
                    // The combResult entry must hold a DataTable. Any other object makes the cast
                    // throw InvalidCastException, and a null entry throws NullReferenceException
                    // when Rows is read.
                    System.Data.DataTable dtCombResult = (System.Data.DataTable)ht[Constants.ProjectionConstants.combResult];
                    // For each result row, three statements go into one batch: an update using
                    // tdsDeducted and taxableIncome, the fixed tdsProjNewDSQl4 fragment, and an
                    // insert of the same values. The whole batch is sent in a single UpdateDB call
                    // after the loop. An empty table leaves sql empty.
                    for (int k = 0; k < dtCombResult.Rows.Count; k++)
                    {
                        sql = sql + ProjectionTdsScripts.tdsProjNewDSQl1
                            + Conversion.C.Int(dtCombResult.Rows[k][ProjectionTdsScripts.tdsDeducted]) +
                              ProjectionTdsScripts.tdsProjNewDSQl2 + Conversion.C.Int(dtCombResult.Rows[k][ProjectionTdsScripts.taxableIncome]) +
                              ProjectionTdsScripts.tdsProjNewDSQl3 + Conversion.C.Int(dtCombResult.Rows[k][ProjectionTdsScripts.employeeId]) + ProjectionTdsScripts.winTax +
                              Conversion.C.Int(ht[Constants.ProjectionConstants.runNumber]) +
                              ProjectionTdsScripts.compCode + EasyPay.Users.CompanyID + "; ";

                        sql += ProjectionTdsScripts.tdsProjNewDSQl4;

                        // The insert values are written in this order: company, employee, run
                        // number, TDS deducted, taxable income. They are joined by the separator
                        // fragment and closed with "); ".
                        sql = sql + ProjectionTdsScripts.tdsProjNewDSQl5 + EasyPay.Users.CompanyID
                              + ProjectionTdsScripts.separator
                              + Conversion.C.Int(dtCombResult.Rows[k][ProjectionTdsScripts.employeeId])
                              + ProjectionTdsScripts.separator
                              + Conversion.C.Int(ht[Constants.ProjectionConstants.runNumber])
                              + ProjectionTdsScripts.separator
                              + Conversion.C.Int(dtCombResult.Rows[k][ProjectionTdsScripts.tdsDeducted])
                              + ProjectionTdsScripts.separator
                              + Conversion.C.Int(dtCombResult.Rows[k][ProjectionTdsScripts.taxableIncome])
                              + "); ";

                        empStr = empStr + Conversion.C.Int(dtCombResult.Rows[k][ProjectionTdsScripts.employeeId]) + ",";
                    }

                    ht[Constants.ProjectionConstants.empId] = empStr.TrimEnd(',');
                    return dataTier.UpdateDB(sql, out errorstring);
                }
                else if (Conversion.C.Str(ht[EasyPay.Constants.queryType]) == Constants.ProjectionConstants.qp12)
                {
                    // str starts with the updateTds prefix, and employee IDs are appended to it to
                    // form an ID list.
                    string str = ProjectionTdsScripts.updateTds;
                    // The session value under noOfPayRuns must be a DataSet containing the runNum
                    // table. If it is null, or the table is missing, a NullReferenceException is
                    // thrown when Rows is read.
                    DataSet dsFormula = (DataSet)EasyPay.Utils.SessionValue.GetSessionValue(EasyPay.Constants.noOfPayRuns);
                    DataTable tableFormula = dsFormula.Tables[Constants.ProjectionConstants.runNum];
                    checkSql = ProjectionTdsScripts.dsFormula1 + EasyPay.Users.CompanyID;
                    // All of the distribution work runs only when checkloginexist returns true for
                    // this company query. Otherwise nothing is written, empId is not set, and the
                    // method falls through to return 0.
                    if (dataTier.checkloginexist(checkSql, out errorstring))
                    {
                        for (int k1 = 0; k1 < tableFormula.Rows.Count; k1++)
                        {
                            // The IDs are joined with commas. For example, IDs 5 and 7 produce
                            // updateTds + "5,7" once the trailing comma is trimmed.
                            str = str + Conversion.C.Int(tableFormula.Rows[k1][ProjectionTdsScripts.employeeId]) + ",";
                        }
                        str = str.TrimEnd(',');
                        // This before-snapshot, for the listed employees, pay period and pay head,
                        // is later compared row by row with the after-snapshot to build the audit
                        // text.
                        string beforeSql = ProjectionTdsScripts.updateTds2 + str
                                         + ProjectionTdsScripts.dsFormula39 + Conversion.C.Int(ht[Constants.ProjectionConstants.payPeriodId])
                                         + ProjectionTdsScripts.projTaxQuery1 + Conversion.C.Int(ht[Constants.ProjectionConstants.payHeadId])
                                         + ProjectionTdsScripts.updateTds3 + EasyPay.Users.CompanyID;
                        DataTable before = dataTier.ExecuteDataTable(beforeSql, out dataTier.Err);
                        // str is reset to the prefix because the loop below rebuilds the ID list
                        // while it processes each employee.
                        str = ProjectionTdsScripts.updateTds;

                        for (int k2 = 0; k2 < tableFormula.Rows.Count; k2++)
                        {
                            // For each employee, this reads that employee's slab rows for the
                            // given pay period and pay head. The rows are consumed in the order
                            // the query returns them.
                            sql = ProjectionTdsScripts.dsFormula40 + Conversion.C.Int(tableFormula.Rows[k2][ProjectionTdsScripts.employeeId])
                                + ProjectionTdsScripts.dsFormula41 + Conversion.C.Int(ht[Constants.ProjectionConstants.payPeriodId])
                                + ProjectionTdsScripts.dsFormula42 + Conversion.C.Int(ht[Constants.ProjectionConstants.payHeadId])
                                + ProjectionTdsScripts.dsFormula43 + EasyPay.Users.CompanyID
                                + ProjectionTdsScripts.dsFormula44;
                            DataTable slabs = dataTier.ExecuteDataTable(sql, out dataTier.Err);
                            str = str + Conversion.C.Int(tableFormula.Rows[k2][ProjectionTdsScripts.employeeId]) + ",";

                            // The tdsOption entry selects the column: projectedTax, the balanceTax
                            // column, or tdsDeducted for any other value. CheckNegative is applied
                            // to whichever column is chosen.
                            double tax = 0d;
                            if (Conversion.C.Str(ht[Constants.ProjectionConstants.tdsOption]) == ProjectionTdsScripts.projected)
                            {
                                tax = CALDABEX.Mst.CommonFunctions.CheckNegative(Conversion.C.Dbl(tableFormula.Rows[k2][ProjectionTdsScripts.projectedTax]));
                            }
                            else if (Conversion.C.Str(ht[Constants.ProjectionConstants.tdsOption]) == ProjectionTdsScripts.balanceTax)
                            {
                                tax = CALDABEX.Mst.CommonFunctions.CheckNegative(Conversion.C.Dbl(tableFormula.Rows[k2][ProjectionTdsScripts.balanceTax]));
                            }
                            else
                            {
                                tax = CALDABEX.Mst.CommonFunctions.CheckNegative(Conversion.C.Dbl(tableFormula.Rows[k2][ProjectionTdsScripts.tdsDeducted]));
                            }

                            double balance = 0d;
                            // heads starts as "," so that each head ID can be looked up as ",id,".
                            // This stops head 1 from matching inside ",12,".
                            string heads = ",";
                            // The opening statement places the chosen tax amount three times,
                            // followed by the employee, pay period, pay head and company filters.
                            sql = ProjectionTdsScripts.dsFormula5 + tax
                                + ProjectionTdsScripts.dsFormula6 + tax
                                + ProjectionTdsScripts.dsFormula7 + tax
                                + ProjectionTdsScripts.dsFormula8 + Conversion.C.Int(tableFormula.Rows[k2][ProjectionTdsScripts.employeeId])
                                + ProjectionTdsScripts.dsFormula9 + Conversion.C.Int(ht[Constants.ProjectionConstants.payPeriodId])
                                + ProjectionTdsScripts.projTaxQuery1 + Conversion.C.Int(ht[Constants.ProjectionConstants.payHeadId])
                                + ProjectionTdsScripts.updateTds3 + EasyPay.Users.CompanyID;

                            // The tax is taken from the slabs in order. Example with tax 500: slab
                            // 0 has amount 300 and adjustment 0, so balance is -200. Its amount is
                            // set to 0 and a dsFormula10 statement is added, and the remaining tax
                            // becomes 200. Slab 1 has amount 1000, so balance is 800, a
                            // dsFormula11 statement writes 800, and the loop stops.
                            for (int j = 0; j < slabs.Rows.Count; j++)
                            {
                                DataRow slab = slabs.Rows[j];
                                // Each distinct headId is recorded once, in first-seen order.
                                if (!heads.Contains("," + Conversion.C.Int(slab[ProjectionTdsScripts.headId]) + ","))
                                {
                                    heads = heads + Conversion.C.Int(slab[ProjectionTdsScripts.headId]) + ",";
                                }
                                balance = Conversion.C.Dbl(slab[ProjectionTdsScripts.amount]);
                                if (j == 0)
                                {
                                    // Only the first slab adds its adjustment. Later slabs
                                    // subtract the tax left over from the slab before.
                                    balance = Conversion.C.Dbl(slab[ProjectionTdsScripts.amount]) + Conversion.C.Dbl(slab[ProjectionTdsScripts.adjustment]) - tax;
                                }
                                else
                                {
                                    balance -= tax;
                                }
                                // The in-memory slab amount is clamped at zero. The else branch
                                // reads it back, and because it only runs for a positive balance,
                                // the value it writes equals that balance.
                                slab[ProjectionTdsScripts.amount] = balance < 0d ? 0d : balance;
                                // A slab that is used up or overdrawn gets the dsFormula10
                                // statement with only its rowId. A slab with something left gets
                                // its new amount through dsFormula11 and dsFormula12.
                                if (balance <= 0d)
                                {
                                    sql = sql + ProjectionTdsScripts.dsFormula10 + Conversion.C.Int(slab[ProjectionTdsScripts.rowId]);
                                }
                                else
                                {
                                    sql = sql + ProjectionTdsScripts.dsFormula11 + Conversion.C.Dbl(slab[ProjectionTdsScripts.amount])
                                        + ProjectionTdsScripts.dsFormula12 + Conversion.C.Int(slab[ProjectionTdsScripts.rowId]);
                                }
                                // Because && binds tighter than ||, this reads as balance > 0, or
                                // (balance < 0 on the last slab). A balance of exactly 0 does not
                                // stop the loop: tax becomes 0, so the next slab keeps its full
                                // amount and then ends the loop.
                                if (balance > 0d || balance < 0d && j == slabs.Rows.Count - 1)
                                {
                                    break;
                                }
                                // When the balance is negative, its absolute value is the tax
                                // still to be taken from the next slab.
                                tax = Math.Abs(balance);
                            }
                            // Trimming commas and spaces turns ",3,8," into "3,8". If there are no
                            // slabs, "," becomes empty and the heads clause is left out.
                            heads = heads.Trim(',', ' ');
                            if (heads != string.Empty)
                            {
                                // The head list is inserted twice, between dsFormula13,
                                // dsFormula14 and a closing parenthesis.
                                sql = sql + ProjectionTdsScripts.dsFormula13 + heads + ProjectionTdsScripts.dsFormula14 + heads + ")";
                            }
                            // Each employee's statements go in their own UpdateDB call. result and
                            // errorstring are left holding the values from the final employee's
                            // call.
                            result = dataTier.UpdateDB(sql, out errorstring);
                        }

                        // The after-snapshot uses the same query shape as the before-snapshot,
                        // with the rebuilt ID list.
                        string afterSql = ProjectionTdsScripts.updateTds2 + str.TrimEnd(',')
                                        + ProjectionTdsScripts.dsFormula39 + Conversion.C.Int(ht[Constants.ProjectionConstants.payPeriodId])
                                        + ProjectionTdsScripts.projTaxQuery1 + Conversion.C.Int(ht[Constants.ProjectionConstants.payHeadId])
                                        + ProjectionTdsScripts.updateTds3 + EasyPay.Users.CompanyID;
                        DataTable after = dataTier.ExecuteDataTable(afterSql, out dataTier.Err);
                        // Auditing happens only when both snapshots exist and the after-snapshot
                        // has rows. An employee with no matching old row still gets an entry built
                        // from the separators alone.
                        if (before != null && after != null && after.Rows.Count > 0)
                        {
                            for (int a = 0; a < after.Rows.Count; a++)
                            {
                                string changes = ProjectionTdsScripts.auditSeparator;
                                DataRow newRow = after.Rows[a];
                                // The old row is found by building a Select filter from
                                // fkTdsProjection and the employee ID. Only the first match is
                                // used.
                                DataRow[] oldRows = before.Select(ProjectionTdsScripts.fkTdsProjection + newRow[ProjectionTdsScripts.employeeId]);
                                if (oldRows != null && oldRows.Length > 0)
                                {
                                    DataRow oldRow = oldRows[0];
                                    // Column 0 is skipped. Every other column is compared by its
                                    // string form, so a change in formatting alone counts as a
                                    // change.
                                    for (int col = 1; col < after.Columns.Count; col++)
                                    {
                                        string columnName = after.Columns[col].ColumnName;
                                        if (Conversion.C.Str(newRow[columnName]) != Conversion.C.Str(oldRow[columnName]))
                                        {
                                            // Each change is recorded as column name, separator,
                                            // new value, separator, old value, end marker.
                                            changes = changes + columnName + ProjectionTdsScripts.auditValueSeparator
                                                    + Conversion.C.Str(newRow[columnName]) + ProjectionTdsScripts.auditValueSeparator
                                                    + Conversion.C.Str(oldRow[columnName]) + ProjectionTdsScripts.auditFieldEnd;
                                        }
                                    }
                                }
                                changes += ProjectionTdsScripts.auditSeparator;
                                if (!(changes.Trim().ToLower() == ProjectionTdsScripts.auditEmpty))
                                {
                                    // The record ID and key are both the employee ID. The module
                                    // is taken from the inProfile criteria entry, and the type is
                                    // TDSProjectionDistribution.
                                    Audit.WriteAudit(Conversion.C.Str(newRow[ProjectionTdsScripts.employeeId]), Conversion.C.Str(ht[Constants.ProjectionConstants.inProfile]),
                                                     changes, Conversion.C.Str(newRow[ProjectionTdsScripts.employeeId]), Enums.CRUDMode.UPD,
                                                     EasyPay.Core.AuditController.AuditTypes.TDSProjectionDistribution);
                                }
                            }
                        }

                        // The processed employee IDs are written back into the criteria for the
                        // caller.
                        ht[Constants.ProjectionConstants.empId] = str.TrimEnd(',');
                        return result;
                    }
                }
                else if (Conversion.C.Str(ht[EasyPay.Constants.queryType]) == Constants.ProjectionConstants.qp15)
                {
                    // This reads the same session DataSet and runNum table as qp12, with the same
                    // failure if either is missing. Here the before-snapshot is taken before the
                    // check runs.
                    DataTable tableFormula = ((DataSet)EasyPay.Utils.SessionValue.GetSessionValue(EasyPay.Constants.noOfPayRuns)).Tables[Constants.ProjectionConstants.runNum];
                    checkSql = ProjectionTdsScripts.dsFormula15 + EasyPay.Users.CompanyID;
                    // tax is declared outside the loop and overwritten for each employee.
                    double tax = 0d;
                    string empList = string.Empty;
                    for (int k1 = 0; k1 < tableFormula.Rows.Count; k1++)
                    {
                        empList = empList + Conversion.C.Int(tableFormula.Rows[k1][ProjectionTdsScripts.employeeId]) + ",";
                    }
                    empList = empList.TrimEnd(',');
                    string beforeSql = ProjectionTdsScripts.dsFormula16 + Conversion.C.Int(ht[Constants.ProjectionConstants.payPeriodId])
                                     + ProjectionTdsScripts.dsFormula17 + empList
                                     + ProjectionTdsScripts.dsFormula18 + EasyPay.Users.CompanyID + "; ";
                    // dsFormula16 reads rows for the pay period and the full employee list.
                    DataTable before = dataTier.ExecuteDataTable(beforeSql, out dataTier.Err);
                    if (dataTier.checkloginexist(checkSql, out errorstring))
                    {
                        empList = string.Empty;
                        for (int k2 = 0; k2 < tableFormula.Rows.Count; k2++)
                        {
                            if (Conversion.C.Str(ht[Constants.ProjectionConstants.tdsOption]) == ProjectionTdsScripts.projected)
                            {
                                tax = CALDABEX.Mst.CommonFunctions.CheckNegative(Conversion.C.Dbl(tableFormula.Rows[k2][ProjectionTdsScripts.projectedTax]));
                            }
                            else if (Conversion.C.Str(ht[Constants.ProjectionConstants.tdsOption]) == ProjectionTdsScripts.balanceTax)
                            {
                                tax = CALDABEX.Mst.CommonFunctions.CheckNegative(Conversion.C.Dbl(tableFormula.Rows[k2][ProjectionTdsScripts.balanceTax]));
                            }
                            else
                            {
                                tax = CALDABEX.Mst.CommonFunctions.CheckNegative(Conversion.C.Dbl(tableFormula.Rows[k2][ProjectionTdsScripts.tdsDeducted]));
                            }
                            sql = sql + ProjectionTdsScripts.dsFormula19 + tax
                                + ProjectionTdsScripts.dsFormula20 + Conversion.C.Int(ht[Constants.ProjectionConstants.payPeriodId])
                                + ProjectionTdsScripts.employeeId1 + Conversion.C.Int(tableFormula.Rows[k2][ProjectionTdsScripts.employeeId])
                                + ProjectionTdsScripts.compCode + EasyPay.Users.CompanyID + "; ";
                            // The ID list is rebuilt only for the employees whose statements were
                            // added.
                            empList = empList + Conversion.C.Int(tableFormula.Rows[k2][ProjectionTdsScripts.employeeId]) + ",";
                        }
                    }
                    result = dataTier.UpdateDB(sql, out errorstring);

                    // The after-snapshot uses dsFormula21, while the before-snapshot used
                    // dsFormula16. Both share the dsFormula17 and dsFormula18 filters.
                    string afterSql = ProjectionTdsScripts.dsFormula21 + Conversion.C.Int(ht[Constants.ProjectionConstants.payPeriodId])
                                    + ProjectionTdsScripts.dsFormula17 + empList.TrimEnd(',')
                                    + ProjectionTdsScripts.dsFormula18 + EasyPay.Users.CompanyID + "; ";
                    DataTable after = dataTier.ExecuteDataTable(afterSql, out dataTier.Err);
                    if (before != null && after != null && after.Rows.Count > 0)
                    {
                        for (int a = 0; a < after.Rows.Count; a++)
                        {
                            string changes = ProjectionTdsScripts.auditSeparator;
                            DataRow newRow = after.Rows[a];
                            DataRow[] oldRows = before.Select(ProjectionTdsScripts.fkTdsProjection + newRow[ProjectionTdsScripts.employeeId]);
                            if (oldRows != null && oldRows.Length > 0)
                            {
                                DataRow oldRow = oldRows[0];
                                for (int col = 1; col < after.Columns.Count; col++)
                                {
                                    string columnName = after.Columns[col].ColumnName;
                                    if (Conversion.C.Str(newRow[columnName]) != Conversion.C.Str(oldRow[columnName]))
                                    {
                                        changes = changes + columnName + ProjectionTdsScripts.auditValueSeparator
                                                + Conversion.C.Str(newRow[columnName]) + ProjectionTdsScripts.auditValueSeparator
                                                + Conversion.C.Str(oldRow[columnName]) + ProjectionTdsScripts.auditFieldEnd;
                                    }
                                }
                            }
                            changes += ProjectionTdsScripts.auditSeparator;
                            if (!(changes.Trim().ToLower() == ProjectionTdsScripts.auditEmpty))
                            {
                                // Unlike qp12, the module here is the fixed auditModule value, and
                                // the audit type is TDSProjectionUpdate.
                                Audit.WriteAudit(Conversion.C.Str(newRow[ProjectionTdsScripts.employeeId]), ProjectionTdsScripts.auditModule,
                                                 changes, Conversion.C.Str(newRow[ProjectionTdsScripts.employeeId]), Enums.CRUDMode.UPD,
                                                 EasyPay.Core.AuditController.AuditTypes.TDSProjectionUpdate);
                            }
                        }
                    }
                    return result;
                }
                else if (Conversion.C.Str(ht[EasyPay.Constants.queryType]) == Constants.ProjectionConstants.qp13)
                {
                    // This branch expects the session value under the same noOfPayRuns key to be
                    // the typed DSReports dataset. If a plain DataSet is stored there, the cast
                    // throws.
                    DSReports dsTdsDataSet = (DSReports)EasyPay.Utils.SessionValue.GetSessionValue(EasyPay.Constants.noOfPayRuns);
                    DSReports.dtResultDataTable finalresult = dsTdsDataSet.dtResult;
                    DSReports.dtMonthlyDataDataTable monnthlyAmount = dsTdsDataSet.dtMonthlyData;
                    DSReports.dtCompanyDataTable companyDetails = dsTdsDataSet.dtCompany;
                    DSReports.dtEmployeeDataTable projecctionEmployee = dsTdsDataSet.dtEmployee;
                    System.Text.StringBuilder insertSql = new StringBuilder();
                    StringWriter sw = new StringWriter();

                    // For each employee, the four report tables are filtered to that employee,
                    // copied into new typed tables, and serialized to XML. A delete statement and
                    // an insert statement are then appended to the batch.
                    for (int i = 0; i < projecctionEmployee.Rows.Count; i++)
                    {
                        // RowFilter is set on each table's shared DefaultView, so the last filter
                        // stays applied to that view after the loop finishes.
                        DataView dataView = finalresult.DefaultView;
                        dataView.RowFilter = ProjectionTdsScripts.fkTdsProjection + Conversion.C.Str(projecctionEmployee.Rows[i][ProjectionTdsScripts.employeeCode]);
                        DSReports.dtResultDataTable t = new DSReports.dtResultDataTable();
                        t.Merge(dataView.ToTable());
                        DataView dataView1 = monnthlyAmount.DefaultView;
                        dataView1.RowFilter = ProjectionTdsScripts.fkEmployee + Conversion.C.Str(projecctionEmployee.Rows[i][ProjectionTdsScripts.employeeCode]);
                        DSReports.dtMonthlyDataDataTable m = new DSReports.dtMonthlyDataDataTable();
                        m.Merge(dataView1.ToTable());
                        // The company table is not filtered, so every employee's record stores the
                        // full company table.
                        DataView dataView2 = companyDetails.DefaultView;
                        DSReports.dtCompanyDataTable c = new DSReports.dtCompanyDataTable();
                        c.Merge(dataView2.ToTable());
                        // Filtering the view of the table being looped over does not affect
                        // Rows[i], because DataTable.Rows ignores view filters.
                        DataView dataView3 = projecctionEmployee.DefaultView;
                        dataView3.RowFilter = ProjectionTdsScripts.fkEmployee + Conversion.C.Str(projecctionEmployee.Rows[i][
                                                                                        ProjectionTdsScripts.employeeCode]);
                        DSReports.dtEmployeeDataTable e = new DSReports.dtEmployeeDataTable();
                        e.Merge(dataView3.ToTable());
                        // The tdsDsSql1 statement for each employee comes before that employee's
                        // insert in the batch.
                        insertSql.Append(ProjectionTdsScripts.tdsDsSql1 + Conversion.C.Str(projecctionEmployee.Rows[i][ProjectionTdsScripts.employeeCode]) + "; ");
                        string tblResult = string.Empty;
                        sw = new StringWriter();
                        // WriteSchema puts the table schema in the XML, so the stored text can be
                        // read back into a table without a schema supplied separately.
                        t.WriteXml(sw, System.Data.XmlWriteMode.WriteSchema);
                        tblResult = Conversion.C.StrDBSafe(sw.ToString());
                        string tblEmployee = string.Empty;
                        sw = new StringWriter();
                        e.WriteXml(sw, System.Data.XmlWriteMode.WriteSchema);
                        tblEmployee = Conversion.C.StrDBSafe(sw.ToString());
                        string tblCompany = string.Empty;
                        sw = new StringWriter();
                        c.WriteXml(sw, System.Data.XmlWriteMode.WriteSchema);
                        tblCompany = Conversion.C.StrDBSafe(sw.ToString());
                        string tblMonthly = string.Empty;
                        sw = new StringWriter();
                        m.WriteXml(sw, System.Data.XmlWriteMode.WriteSchema);
                        tblMonthly = Conversion.C.StrDBSafe(sw.ToString());
                        // The insert columns are employee code, time, remark, then the result,
                        // employee, company and monthly XML. The XML values are separated by
                        // dsSql8 and the statement is closed by dsSql11.
                        insertSql.Append(ProjectionTdsScripts.dsSql4 + Conversion.C.Str(projecctionEmployee.Rows[i][ProjectionTdsScripts.employeeCode]) +
                                     ProjectionTdsScripts.separator
                                        + Conversion.C.StrDBSafe(ht[EasyPay.Constants.time])
                                        + ProjectionTdsScripts.separator
                                        + Conversion.C.StrDBSafe(ht[EasyPay.Constants.remark])
                                        + ProjectionTdsScripts.dsSql7
                                        + tblResult + ProjectionTdsScripts.dsSql8 + tblEmployee
                                        + ProjectionTdsScripts.dsSql8 + tblCompany
                                        + ProjectionTdsScripts.dsSql8 + tblMonthly
                                        + ProjectionTdsScripts.dsSql11);
                        if (i % 20 == 0)
                        {
                            // The row count from UpdateDB is discarded, and errorstring holds only
                            // the most recent flush's error.
                            dataTier.UpdateDB(insertSql.ToString(), out errorstring);
                            // Setting Length to 0 empties the StringBuilder so the next batch
                            // starts fresh.
                            insertSql.Length = 0;
                        }
                    }
                    if (insertSql.Length > 0)
                    {
                        dataTier.UpdateDB(insertSql.ToString(), out errorstring);
                        insertSql.Length = 0;
                    }
                    // This branch returns 0 whether or not its writes succeeded.
                    return 0;
                }
                else if (Conversion.C.Str(ht[EasyPay.Constants.queryType]) == Constants.ProjectionConstants.qp14)
                {
                    // The delete and the log insert are sent together as one batch.
                    sql = ProjectionTdsScripts.deleteProjection;
                    sql = sql + ProjectionTdsScripts.deleteProjection1
                              + Conversion.C.StrDBSafe(ht[EasyPay.Constants.fromPayPeriod])
                              + ProjectionTdsScripts.deleteProjection2
                              + Conversion.C.StrDBSafe(ht[EasyPay.Constants.toPayPeriod])
                              + ProjectionTdsScripts.deleteProjection3;
                    sql = sql + ProjectionTdsScripts.insertLog1
                              + Conversion.C.StrDBSafe(ht[Constants.ProjectionConstants.logRemark])
                              + ProjectionTdsScripts.insertLog2 + EasyPay.Users.UserID + "," + EasyPay.Users.CompanyID
                              + ProjectionTdsScripts.insertLog3
                              + Conversion.C.StrDBSafe(ht[Constants.ProjectionConstants.logFrom])
                              + ProjectionTdsScripts.deleteProjection2
                              + Conversion.C.StrDBSafe(ht[Constants.ProjectionConstants.logTo])
                              + ProjectionTdsScripts.insertLog4;
                    result = dataTier.UpdateDB(sql, out errorstring);
                    return result;
                }
            }
            // This return is reached for non-dictionary criteria, an unmatched queryType, and a
            // failed qp12 check.
            return 0;
        }

        #endregion
    }
}
