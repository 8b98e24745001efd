/*
 * Reads report definitions and the employee list for monthly timesheet reports. SQL text is built
 * from a HybridDictionary of options and run through one MSDataTier held by each instance. Both
 * IDao methods branch on the "filter" key. Any other filter value, or parameters that are not a
 * HybridDictionary, gives null with an empty errorString. SelectData returns rows of
 * TSMasterReports. SelectDataSet builds one of several employee code and name queries over
 * TSMonthlyReportData left-joined to EM, then adds a second statement so the DataSet it returns
 * carries two tables.
 */
using DAL;
using System;
using System.Collections.Specialized;
using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
    public class TSMasterReports : BaseDao, IDao
    {
        /// <summary>
        /// Shared by both methods. Each call runs its SQL through this instance and hands the error
        /// text back through errorString.
        /// </summary>
        readonly MSDataTier objDataAccess = new MSDataTier();
        #region IDao Members
        DataTable IDao.SelectData(Object parameters, out string errorString)
        {
            // Assigned first so the out parameter has a value on every return path, including the
            // ones that return null.
            errorString = string.Empty;
            if (parameters is HybridDictionary)
            {
                HybridDictionary hd = (HybridDictionary)parameters;
                if (ValueConverter.Str(hd["filter"]) == "By Input Date")
                {
                    string strSql = "SELECT TReprtId, TRTCode, TRTDesc FROM TSMasterReports ";
                    // Unless emtAll is true, only rows with TRTType 'AT' are listed. With emtAll
                    // true, every row of TSMasterReports comes back.
                    if (!ValueConverter.Bool(hd["emtAll"]))
                        strSql += @" where TRTType='AT'";
                    return objDataAccess.ExecuteDataTable(strSql, out errorString);
                }
                else if (ValueConverter.Str(hd["filter"]) == "EmpCode Wise")
                {
                    // This filter ignores emtAll and always returns every row of the table.
                    string strSql = @"SELECT TReprtId, TRTCode, TRTDesc 
                                        FROM TSMasterReports";
                    return objDataAccess.ExecuteDataTable(strSql, out errorString);
                }

            }
            return null;
        }
        DataSet IDao.SelectDataSet(Object parameters, out string errorString)
        {
            errorString = string.Empty;
            if (parameters is HybridDictionary)
            {
                HybridDictionary hd = (HybridDictionary)parameters;
                if (ValueConverter.Str(hd["filter"]) == "By Input Date")
                {
                    string strSql = string.Empty;
                    // The first matching test wins. emtAll alone lists all employees, and AdharNo
                    // alone restricts to employees with an Adhar number. Otherwise ctgOpt decides.
                    // Example: emtAll true and AdharNo true skip both flag branches, and with
                    // ctgOpt "Gross" and a month the gross branch is taken.
                    if (ValueConverter.Bool(hd["emtAll"]) && !ValueConverter.Bool(hd["AdharNo"]))
                    {
                        strSql = " SELECT DISTINCT E.TReportEmpCode, ";
                        strSql += @" (ISNULL(EM.title, '')+' '+ISNULL(EM.fname, '')+' '+ISNULL(EM.mname, '')+' '+ISNULL(EM.lname, '')) AS EMPLOYEENAME  
                                    FROM  TSMonthlyReportData as E WITH (NOLOCK) LEFT JOIN EM WITH (NOLOCK) ON E.TReportEmpCode=EM.emtempcde ";
                        // When TReportMonth is blank no WHERE is added, so employees from every
                        // month and year are listed. TReportYear is only read when a month is
                        // present.
                        if (!ValueConverter.IsBlank(hd["TReportMonth"]))
                        {
                            // TReportMonth and TReportYear are compared with the values of
                            // hd["TReportMonth"] and hd["TReportYear"]. Changing which key feeds the year changes which
                            // rows match.
                            strSql += @" where E.TReportMonth=" + ValueConverter.Int(hd["TReportMonth"]) + @" and 
                                    E.TReportYear=" + ValueConverter.Int(hd["TReportYear"]) + "";
                        }
                    }
                    else if (ValueConverter.Bool(hd["AdharNo"]) && !ValueConverter.Bool(hd["emtAll"]))
                    {
                        strSql = " SELECT DISTINCT E.TReportEmpCode, ";
                        strSql += @" (ISNULL(EM.title, '')+' '+ISNULL(EM.fname, '')+' '+ISNULL(EM.mname, '')+' '+ISNULL(EM.lname, '')) AS EMPLOYEENAME  
                                    FROM  TSMonthlyReportData as E  WITH (NOLOCK) LEFT JOIN EM WITH (NOLOCK) ON E.TReportEmpCode=EM.emtempcde ";
                        if (!ValueConverter.IsBlank(hd["TReportMonth"]))
                        {
                            // The ADHAR_NO test sits inside the month block. With a blank month,
                            // employees without an Adhar number are listed too.
                            strSql += @" where EM.ADHAR_NO IS NOT NULL AND E.TReportMonth=" + ValueConverter.Int(hd["TReportMonth"]) + @" and 
                                    E.TReportYear=" + ValueConverter.Int(hd["TReportYear"]) + "";
                        }
                    }
                    else if (ValueConverter.Str(hd["ctgOpt"]).ToLower() == "gross" && !ValueConverter.IsBlank(hd["TReportMonth"]))
                    {
                        strSql = @" SELECT DISTINCT E.TReportEmpCode, (ISNULL(EM.title, '')+' '+ISNULL(EM.fname, '')+' '+ISNULL(EM.mname, '')+' '+ISNULL(EM.lname, '')) AS EMPLOYEENAME  
                                    FROM  TSMonthlyReportData as E WITH (NOLOCK) LEFT JOIN EM WITH (NOLOCK) ON E.TReportEmpCode=EM.emtempcde ";
                        strSql += @" JOIN EM_CODES EC WITH (NOLOCK) ON E.TReportEmpCode=EC.EMPCODE ";
                        strSql += @" where EC.GROSS_SAL > 0 AND 
                                    E.TReportMonth=" + ValueConverter.Int(hd["TReportMonth"]) + @" AND 
                                    E.TReportYear=" + ValueConverter.Int(hd["TReportYear"]) + " ";
                        // UNION merges this select with the first one and removes duplicate rows,
                        // so each employee code and name pair appears once.
                        strSql += @" UNION SELECT DISTINCT E.TReportEmpCode, (ISNULL(EM.title, '')+' '+ISNULL(EM.fname, '')+' '+ISNULL(EM.mname, '')+' '+ISNULL(EM.lname, '')) AS EMPLOYEENAME  
                                    FROM  TSMonthlyReportData as E WITH (NOLOCK) LEFT JOIN EM WITH (NOLOCK) ON E.TReportEmpCode=EM.emtempcde ";
                        strSql += @" JOIN EM_CODES EC WITH (NOLOCK) ON E.TReportEmpCode=EC.EMPCODE ";
                        if (!ValueConverter.IsBlank(hd["TReportMonth"]))
                        {
                            strSql += @" where EC.GROSS_SAL > 0 AND 
                                    E.TReportMonth=" + ValueConverter.Int(hd["TReportMonth"]) + @" AND 
                                    E.TReportYear=" + ValueConverter.Int(hd["TReportYear"]) + " ";
                        }

                    }
					else if (ValueConverter.Str(hd["ctgOpt"]).ToLower() == "overtime" && !ValueConverter.IsBlank(hd["TReportMonth"]))
                    {
                        // Same shape as the gross branch, except that the EM_CODES row must have
                        // OT_AMOUNT above zero.
                        strSql = @" SELECT DISTINCT E.TReportEmpCode, (ISNULL(EM.title, '')+' '+ISNULL(EM.fname, '')+' '+ISNULL(EM.mname, '')+' '+ISNULL(EM.lname, '')) AS EMPLOYEENAME  
                                    FROM  TSMonthlyReportData as E WITH (NOLOCK) LEFT JOIN EM WITH (NOLOCK) ON E.TReportEmpCode=EM.emtempcde ";
                        strSql += @" JOIN EM_CODES EC WITH (NOLOCK) ON E.TReportEmpCode=EC.EMPCODE ";
                        strSql += @" where EC.OT_AMOUNT > 0 AND 
                                    E.TReportMonth=" + ValueConverter.Int(hd["TReportMonth"]) + @" AND  
                                    E.TReportYear=" + ValueConverter.Int(hd["TReportYear"]) + " ";
                        strSql += @" UNION  SELECT DISTINCT E.TReportEmpCode, (ISNULL(EM.title, '')+' '+ISNULL(EM.fname, '')+' '+ISNULL(EM.mname, '')+' '+ISNULL(EM.lname, '')) AS EMPLOYEENAME  
                                    FROM  TSMonthlyReportData as E WITH (NOLOCK) LEFT JOIN EM WITH (NOLOCK) ON E.TReportEmpCode=EM.emtempcde ";
                        strSql += @" JOIN EM_CODES EC WITH (NOLOCK) ON E.TReportEmpCode=EC.EMPCODE ";
                        if (!ValueConverter.IsBlank(hd["TReportMonth"]))
                        {
                            strSql += @" where EC.OT_AMOUNT > 0 AND 
                                    E.TReportMonth=" + ValueConverter.Int(hd["TReportMonth"]) + @" AND  
                                    E.TReportYear=" + ValueConverter.Int(hd["TReportYear"]) + " ";
                        }

                    }
                    else
                    {
                        // Reached when neither flag combination applies and ctgOpt is not gross or
                        // overtime with a month. Example: both flags false and ctgOpt blank.
                        // Neither half joins EM_CODES, so every employee in the monthly data
                        // qualifies.
                        strSql = @" SELECT DISTINCT E.TReportEmpCode, (ISNULL(EM.title, '')+' '+ISNULL(EM.fname, '')+' '+ISNULL(EM.mname, '')+' '+ISNULL(EM.lname, '')) AS EMPLOYEENAME  
                                    FROM  TSMonthlyReportData as E  WITH (NOLOCK) LEFT JOIN EM WITH (NOLOCK) ON E.TReportEmpCode=EM.emtempcde";

                        if (!ValueConverter.IsBlank(hd["TReportMonth"]))
                        {
                            strSql += @" where E.TReportMonth=" + ValueConverter.Int(hd["TReportMonth"]) + @" and 
                                    E.TReportYear=" + ValueConverter.Int(hd["TReportYear"]) + "";
                        }
                        strSql += @" UNION SELECT DISTINCT E.TReportEmpCode, (ISNULL(EM.title, '')+' '+ISNULL(EM.fname, '')+' '+ISNULL(EM.mname, '')+' '+ISNULL(EM.lname, '')) AS EMPLOYEENAME  
                                    FROM  TSMonthlyReportData as E  WITH (NOLOCK) LEFT JOIN EM WITH (NOLOCK) ON E.TReportEmpCode=EM.emtempcde";
                        if (!ValueConverter.IsBlank(hd["TReportMonth"]))
                        {
                            strSql += @" where E.TReportMonth=" + ValueConverter.Int(hd["TReportMonth"]) + @" and 
                                    E.TReportYear=" + ValueConverter.Int(hd["TReportYear"]) + "";
                        }
                    }
                    // This ORDER BY applies to whichever query was built above, including the
                    // UNION forms. The referenced column must therefore be in the select list of each
                    // form.
                    strSql += @" ORDER BY TReportEmpCode ";

                    // WHERE 1=2 matches no row. This statement only adds an empty second table
                    // with TReportEmpCode, TReportMonth and TReportYear columns, and removing it
                    // changes how many tables callers receive.
                    strSql += " SELECT TReportEmpCode,TReportMonth,TReportYear FROM TSMonthlyReportData WITH (NOLOCK) WHERE 1=2";

                    // Both statements go as one batch, so the DataSet holds the employee list
                    // first and the empty table second.
                    return objDataAccess.ExecuteDataSet(strSql, out errorString);
                }
            }
            return null;
        }
        #endregion
    }



}
