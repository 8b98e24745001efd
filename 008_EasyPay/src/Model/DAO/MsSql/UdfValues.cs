/*
 * Looks up and stores values for per-year employee user-defined columns, and resolves codes in
 * several master tables to their descriptions, all through SelectData. The PROCESS key picks the
 * action. "REPORT" switches again on REPORTTYPE to choose a lookup table, while other PROCESS
 * values read or rewrite rows of UdfEmpValues and UdfEmpDesc. Every REPORT lookup except EXPENSE
 * filters on Users.CompanyID. EXPENSE and some other actions start from text produced by
 * ReportConstants.GetCompanyIDSql and add their own conditions. Results come back as a DataTable,
 * and unmatched keys yield null.
 */
using DAL;
using System;
using System.Collections.Specialized;
using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
    public class UdfValues : BaseDao, IDao
    {
        readonly MSDataTier objDataAccess = new MSDataTier();
        #region IDao Members
        DataTable IDao.SelectData(Object parameters, out string errorString)
        {
            MSDataTier objDataAccess = new MSDataTier();
            // Assigned up front so the out parameter is set even when the method falls through to
            // null.
            errorString = string.Empty;
            if (parameters is HybridDictionary)
            {
                HybridDictionary hd = (HybridDictionary)parameters;
                if (ValueConverter.Str(hd["PROCESS"]) == "REPORT")
                {
                    // Each REPORTTYPE maps to one master table keyed by COLUMN_NO. All but
                    // EMPLOYEE and EXPENSE alias the code and description as ColumnNo and
                    // ColumnDesc, so callers read the same column names. Example: "GRADE" with
                    // COLUMN_NO 4 returns the Grade row with GradeCode 4 for the current company.
                    if (ValueConverter.Str(hd["REPORTTYPE"]) == "EMPLOYEE")
                    {
                        // Unlike the other lookups, this one returns EmpColumnNo and ColumnDesc
                        // unaliased, plus InputType and ControlName.
                        string strSql = @"SELECT ColumnDesc,EmpColumnNo,InputType,ControlName FROM UdfEmpDesc
                                        WHERE EmpColumnNo=" + ValueConverter.Int(hd["COLUMN_NO"]) + @" 
                                        AND COMPANYID=" + Users.CompanyID;
                        return objDataAccess.ExecuteDataTable(strSql, out errorString);
                    }
                    else if (ValueConverter.Str(hd["REPORTTYPE"]) == "EXPENSE")
                    {
                        // The query is assembled in order: the GetCompanyIDSql text, sqlPlus, the
                        // EXPENCECODE test, then condPlus. The year test is appended after all of
                        // these.
                        string strSqlCond = ReportConstants.GetCompanyIDSql(hd);
                        string strSql = strSqlCond;
                        strSql += QueryConstants.sqlPlus;
                        strSql += @" AND EXPENCECODE=" + ValueConverter.Int(hd["COLUMN_NO"]);
                        strSql += QueryConstants.condPlus;
                        // The year condition is added only when YEAR_CODE is present and positive.
                        // Otherwise no year filter applies.
                        if (hd.Contains("YEAR_CODE") && ValueConverter.Int(hd["YEAR_CODE"]) > 0)
                        {
                            strSql += " AND YearCode=" + ValueConverter.Int(hd["YEAR_CODE"]);
                        }
                        return objDataAccess.ExecuteDataTable(strSql, out errorString);
                    }
                    else if (ValueConverter.Str(hd["REPORTTYPE"]) == "GRADE")
                    {
                        string strSql = @"SELECT GradeCode AS ColumnNo,GradeDesc AS ColumnDesc FROM Grade
                                        WHERE GradeCode=" + ValueConverter.Int(hd["COLUMN_NO"]) + @" 
                                        AND COMPANYID=" + Users.CompanyID;
                        return objDataAccess.ExecuteDataTable(strSql, out errorString);
                    }
                    else if (ValueConverter.Str(hd["REPORTTYPE"]) == "LOCATION")
                    {
                        string strSql = @"SELECT LocCode AS ColumnNo,LocDesc AS ColumnDesc FROM Location
                                        WHERE LocCode=" + ValueConverter.Int(hd["COLUMN_NO"]) + @" 
                                        AND COMPANYID=" + Users.CompanyID;
                        return objDataAccess.ExecuteDataTable(strSql, out errorString);

                    }
                    else if (ValueConverter.Str(hd["REPORTTYPE"]) == "RANK")
                    {
                        string strSql = @"SELECT RankCode AS ColumnNo,RankDesc AS ColumnDesc FROM Ranks
                                        WHERE RankCode=" + ValueConverter.Int(hd["COLUMN_NO"]) + @" 
                                        AND COMPANYID=" + Users.CompanyID;
                        return objDataAccess.ExecuteDataTable(strSql, out errorString);
                    }
                    else if (ValueConverter.Str(hd["REPORTTYPE"]) == "EMPTYPE")
                    {
                        string strSql = @"SELECT EmpCode AS ColumnNo,EmpDesc AS ColumnDesc FROM EmpType
                                        WHERE EmpCode=" + ValueConverter.Int(hd["COLUMN_NO"]) + @" 
                                        AND COMPANYID=" + Users.CompanyID;
                        return objDataAccess.ExecuteDataTable(strSql, out errorString);
                    }
                    else if (ValueConverter.Str(hd["REPORTTYPE"]) == "EMPLOYEE-STATUS")
                    {
                        string strSql = @"SELECT EStaCode AS ColumnNo,EStaDesc AS ColumnDesc FROM EmpStatus
                                        WHERE EStaCode=" + ValueConverter.Int(hd["COLUMN_NO"]) + @" 
                                        AND COMPANYID=" + Users.CompanyID;
                        return objDataAccess.ExecuteDataTable(strSql, out errorString);
                    }
                    else if (ValueConverter.Str(hd["REPORTTYPE"]) == "CONTRACT")
                    {
                        string strSql = @"SELECT ContractId AS ColumnNo,ContractName AS ColumnDesc FROM Contract 
                                        WHERE ContractId=" + ValueConverter.Int(hd["COLUMN_NO"]) + @" 
                                        AND CompanyID=" + Users.CompanyID;
                        return objDataAccess.ExecuteDataTable(strSql, out errorString);
                    }
                    else if (ValueConverter.Str(hd["REPORTTYPE"]) == "RECRUITMENT-CENTER")
                    {
                        string strSql = @"SELECT RCenterId AS ColumnNo,RCenterName AS ColumnDesc FROM Recruitment_Center
                                        WHERE RCenterId=" + ValueConverter.Int(hd["COLUMN_NO"]) + @" 
                                        AND CompanyID=" + Users.CompanyID;
                        return objDataAccess.ExecuteDataTable(strSql, out errorString);
                    }
                    else if (ValueConverter.Str(hd["REPORTTYPE"]) == "BANK")
                    {
                        string strSql = @"SELECT BankCode AS ColumnNo,BankDesc AS ColumnDesc FROM Bank
                                        WHERE BankCode=" + ValueConverter.Int(hd["COLUMN_NO"]) + @" 
                                        AND COMPANYID=" + Users.CompanyID;
                        return objDataAccess.ExecuteDataTable(strSql, out errorString);
                    }
                    else if (ValueConverter.Str(hd["REPORTTYPE"]) == "PF-TRUST")
                    {
                        string strSql = @"SELECT PFTrustCode AS ColumnNo,PFTrustName AS ColumnDesc FROM PFTrust
                                        WHERE PFTrustCode=" + ValueConverter.Int(hd["COLUMN_NO"]) + @" 
                                        AND COMPANYID=" + Users.CompanyID;
                        return objDataAccess.ExecuteDataTable(strSql, out errorString);
                    }

                }
                else
                {
                    // Every branch below is chosen by PROCESS alone, and REPORTTYPE is not read.
                    if (ValueConverter.Str(hd["PROCESS"]) == "SELECT_EMPLOYEE_COLUMN")
                    {
                        string strSqlCond = ReportConstants.GetCompanyIDSql(hd);
                        string strSql = "";
                        // Column-number and YEAR conditions are appended to the GetCompanyIDSql
                        // text, then an INSERT follows in the same batch. The lookup and the new
                        // value row for that column and year are therefore sent together.
                        strSql = strSqlCond + @" 
                         AND EmpColumnNo=" + ValueConverter.Int(hd["COLUMN_NO"]);
                        strSql += @" AND YearCode=" + ValueConverter.Int(hd["YEAR"]);
                        // Doubling single quotes keeps the value inside one SQL string literal.
                        // Example: O'Neil is written as 'O''Neil'.
                        strSql += @" 
                         INSERT INTO UdfEmpValues (EmpColumnNo,ColumnValue,YearCode) VALUES(" + ValueConverter.Int(hd["COLUMN_NO"]) + @",'" + ValueConverter.Str(hd["COLUMN_VALUE"]).Replace("'", "''") + @"'," + ValueConverter.Int(hd["YEAR"]) + @")";
                        return objDataAccess.ExecuteDataTable(strSql, out errorString);
                    }
                    else if (ValueConverter.Str(hd["PROCESS"]) == "SELECT_COLUMN_VALUE")
                    {
                        // This branch reads the key YEAR, as does SELECT_EMPLOYEE_COLUMN.
                        // RECORD_COUNT, SELECT_YEAR_COLUMNS and SAVE_EMPLOYEE_COLUMNS read
                        // YEAR_CODE instead, so callers must set the key each action expects.
                        string strSql = @"SELECT * FROM UdfEmpValues WHERE EmpColumnNo=" + ValueConverter.Int(hd["COLUMN_NO"]) + @" AND YearCode=" + ValueConverter.Int(hd["YEAR"]);
                        return objDataAccess.ExecuteDataTable(strSql, out errorString);
                    }
                    else if (ValueConverter.Str(hd["PROCESS"]) == "RECORD_COUNT")
                    {
                        string strSql = @"SELECT ColumnCount FROM UdfEmpDesc WHERE YearCode=" + ValueConverter.Int(hd["YEAR_CODE"]);
                        return objDataAccess.ExecuteDataTable(strSql, out errorString);
                    }
                    else if (ValueConverter.Str(hd["PROCESS"]) == "SELECT_YEAR_COLUMNS")
                    {
                        string strSqlCond = ReportConstants.GetCompanyIDSql(hd);
                        // The year number is written between quotes, so it reaches SQL Server as a
                        // string literal compared with YearCode.
                        string strSql = strSqlCond + @" AND YearCode='" + ValueConverter.Int(hd["YEAR_CODE"]) + @"'";
                        return objDataAccess.ExecuteDataTable(strSql, out errorString);
                    }
                    else if (ValueConverter.Str(hd["PROCESS"]) == "SAVE_EMPLOYEE_COLUMNS")
                    {
                        string strSql = string.Empty;
                        // COLUMN_VALUES must hold a string[,] with the column number at [i,0] and
                        // the value at [i,1]. Another type throws InvalidCastException here, and
                        // null throws when GetLength is called.
                        string[,] columnValues = (string[,])hd["COLUMN_VALUES"];
                        for (int index = 0; index < columnValues.GetLength(0); index++)
                        {
                            // Each row first deletes the stored value for its column and year, and
                            // a non-blank value is then inserted. Example: {{"3","Blue"},{"5",""}}
                            // with YEAR_CODE 7 deletes columns 3 and 5 for year 7, then inserts
                            // only (CompanyID, 3, 'Blue', 7), so column 5 is cleared.
                            strSql += @" DELETE FROM UdfEmpValues WHERE EmpColumnNo=" + ValueConverter.Int(columnValues[index, 0]) + @" AND YearCode=" + ValueConverter.Int(hd["YEAR_CODE"]) + @";";
                            if (!ValueConverter.IsBlank(columnValues[index, 1]))
                            {
                                strSql += @" INSERT INTO UdfEmpValues (CompanyID,EmpColumnNo,ColumnValue,YearCode) VALUES(" + Users.CompanyID + @"," + ValueConverter.Int(columnValues[index, 0]) + @",'" + ValueConverter.Str(columnValues[index, 1]).Replace("'", "''") + @"'," + ValueConverter.Int(hd["YEAR_CODE"]) + @");";
                            }
                        }
                        // The deletes and inserts for all rows are sent as one batch.
                        return objDataAccess.ExecuteDataTable(strSql, out errorString);
                    }
                    else if (ValueConverter.Str(hd["PROCESS"]) == "SELECT_FROM_UDFEMPDESC")
                    {
                        string strSql = string.Empty;
                        // Joins Clag on ClAgId equal to UdfEmpDesc.YearCode. The COLUMN_NO value
                        // is matched against CComcode here, not against a column number.
                        strSql = @"SELECT EmpColumnNo, ColumnDesc 
                            FROM UdfEmpDesc inner join Clag c on c.ClAgId=UdfEmpDesc.YearCode 
                            where c.CComcode=" + ValueConverter.Int(hd["COLUMN_NO"]);

                        return objDataAccess.ExecuteDataTable(strSql, out errorString);
                    }
                }
            }
            // Reached when parameters is not a HybridDictionary, or when no PROCESS or REPORTTYPE
            // branch matched.
            return null;
        }
        #endregion
    }



}
