/*
 * Builds SQL text for leave-transaction records from a HybridDictionary of parameters and runs it
 * through a data tier held by each instance. SelectData chooses a query fragment by the "ViewType"
 * entry, appends it to one StringBuilder and returns the executed DataTable. UpdateData issues one
 * UPDATE keyed by "transactionId", but only for one resolved ViewType. InsertData builds an insert
 * statement and returns a scalar converted to int. Text values go through SqlText before they are
 * quoted, while numeric values go through ValueConverter.Int or Dbl and are written bare.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using DAL;
using System.Text;

namespace EasyPay.Model.DAO.MsSql
{
    public class LeaveTransactionIndividual : BaseDao, IDao
    {
        /// <summary>
        /// Each instance owns its own data tier, and all three interface methods send their SQL
        /// through it.
        /// </summary>
        private MSDataTier dataTier = new MSDataTier();

        public LeaveTransactionIndividual()
        {
        }

        /// <summary>
        /// Doubles every single quote so a value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null passes through as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns null without touching the database when dPara is not a HybridDictionary; eStr is
        /// still set to empty first so callers always get a non-null error string.
        /// </summary>
        DataTable IDao.SelectData(object dPara, out string eStr)
        {
            eStr = string.Empty;
            if (dPara is HybridDictionary)
            {
                HybridDictionary hDictionary = (HybridDictionary)dPara;
                StringBuilder strB = new StringBuilder();
                // Each branch compares ViewType by exact, case-sensitive equality, and only the
                // first match adds text to the builder.
                if (ValueConverter.Str(hDictionary["ViewType"]) == "VIEW_COMPANY")
                {
                    strB.Append(ReportConstants.GetCompanyIDSql(hDictionary));
                    // The "empId" entry is converted to an int here and compared with
                    // LEAVE_TYPE_ID, so it enters the SQL as a number rather than as raw text.
                    strB.Append("AND LEAVE_TYPE_ID = " + ValueConverter.Int(hDictionary["empId"]) + " ");
                }
                else if (ValueConverter.Str(hDictionary["ViewType"]) == "VIEW_CATEGORY")
                {
                    strB.Append(ReportConstants.GetCompanyIDSql(hDictionary));
                    // Same company prefix as above, but the int from "empId" filters on
                    // CATEGORY_ID instead.
                    strB.Append("AND CATEGORY_ID = " + ValueConverter.Int(hDictionary["empId"]) + " ");
                }
                else if (ValueConverter.Str(hDictionary["ViewType"]) == "VIEW_EMPLOYEE")
                {
                    strB.Append(ReportConstants.GetCompanyIDSql(hDictionary));
                    if (ValueConverter.Str(hDictionary["viewMode"]) == "BY_ALLEMP_WITH_RESIGNED")
                    {
                        strB.Append(" ");
                    }
                    else
                    {
                        strB.Append(" ");
                    }
                }
                else if (ValueConverter.Str(hDictionary["ViewType"]) == "GROUP_EMPLOYEE")
                {
                    // The grouping views append only an ORDER BY clause, with no company prefix.
                    strB.Append("ORDER BY EMP_CODE");
                }
                else if (ValueConverter.Str(hDictionary["ViewType"]) == "GROUP_CATEGORY")
                {
                    strB.Append("ORDER BY EMP_CODE");
                }
                else if (ValueConverter.Str(hDictionary["ViewType"]) == "EXPORT_EMPLOYEE")
                {
                    strB.Append("");
                }
                else if (ValueConverter.Str(hDictionary["ViewType"]) == "PRINT_EMPLOYEE")
                {
                    // The same int-converted entry is written twice, with the current user's
                    // company id, between resolved fragments.
                    strB.Append(StringTable.ResolveString(143902341) + ValueConverter.Int(hDictionary[StringTable.ResolveString(143902195)]) + StringTable.ResolveString(143902152) + ValueConverter.Int(hDictionary[StringTable.ResolveString(143902195)]) + StringTable.ResolveString(142992345) + Users.CompanyID + StringTable.ResolveString(143005520));
                }
                else if (ValueConverter.Str(hDictionary["ViewType"]) == "SP_VIEW_EMPLOYEE")
                {
                    strB.Append(StringTable.ResolveString(143901743) + Users.CompanyID + StringTable.ResolveString(143901899));
                }
                else if (ValueConverter.Str(hDictionary["ViewType"]) == "SP_VIEW_LEAVE_TRANSACTION")
                {
                    strB.Append(ReportConstants.GetCompanyIDSql(hDictionary));
                    strB.Append(StringTable.ResolveString(143901879));
                }
                else if (ValueConverter.Str(hDictionary["ViewType"]) == "EMPLOYEE_LEAVE_DISTINCT")
                {
                    // Starts from the company prefix, then selects leave type names and appends
                    // each optional filter only when its converted value is non-empty.
                    strB.Append(ReportConstants.GetCompanyIDSql(hDictionary));
                    strB.Append("SELECT LT.LEAVE_TYPE_NAME_OTHER ");
                    strB.Append("FROM LEAVE_TRANSACTION LT ");
                    strB.Append(StringTable.ResolveString(143904728) + ValueConverter.Int(hDictionary[StringTable.ResolveString(143282841)]));
                    if (ValueConverter.Str(hDictionary[StringTable.ResolveString(143915335)]).Length > 0)
                    {
                        strB.Append(StringTable.ResolveString(143904702) + SqlText(ValueConverter.Str(hDictionary[StringTable.ResolveString(143915335)])) + StringTable.ResolveString(143290113));
                    }
                    if (ValueConverter.Str(hDictionary[StringTable.ResolveString(143915008)]).Length > 0)
                    {
                        strB.Append(StringTable.ResolveString(143904359) + SqlText(ValueConverter.Str(hDictionary[StringTable.ResolveString(143915008)])) + StringTable.ResolveString(143290113));
                    }
                    // Read with ToString rather than ValueConverter.Str, so a missing entry makes
                    // this line throw a NullReferenceException instead of giving an empty string.
                    string strValue = hDictionary[StringTable.ResolveString(143294571)].ToString();
                    if (strValue.Length > 0)
                    {
                        strB.Append(StringTable.ResolveString(143904328) + SqlText(strValue) + StringTable.ResolveString(143290113));
                    }
                    // A non-empty value is escaped and followed by one closing fragment; an empty
                    // value is replaced by a different fragment. In both cases a final fragment is
                    // appended afterwards.
                    if (ValueConverter.Str(hDictionary[StringTable.ResolveString(142900748)]).Length > 0)
                    {
                        strB.Append(StringTable.ResolveString(143904315) + SqlText(ValueConverter.Str(hDictionary[StringTable.ResolveString(142900748)])) + StringTable.ResolveString(143904484));
                    }
                    else
                    {
                        strB.Append(StringTable.ResolveString(143904461));
                    }
                    strB.Append(StringTable.ResolveString(143904424));
                }
                else if (ValueConverter.Str(hDictionary["ViewType"]) == "VIEW_LEAVE_DETAILS")
                {
                    // Fetches a single transaction by the int form of "transactionId".
                    strB.Append(StringTable.ResolveString(143903870) + ValueConverter.Int(hDictionary["transactionId"]));
                }
                // Any error text from the data tier comes back through eStr.
                return dataTier.ExecuteDataTable(strB.ToString(), out eStr);
            }
            return null;
        }

        /// <summary>
        /// Casts uPara directly, so an argument of another type throws InvalidCastException. A
        /// ViewType that does not match returns 0 without calling the database.
        /// </summary>
        int IDao.UpdateData(object uPara, out string eStr)
        {
            eStr = string.Empty;
            HybridDictionary uParaC = (HybridDictionary)uPara;
            if (ValueConverter.Str(uParaC["ViewType"]) == StringTable.ResolveString(143903765))
            {
                string strTmp;
                // Numeric columns are written unquoted after Dbl or Int conversion, while text
                // columns are escaped and single-quoted. The last resolved fragment sits between
                // the escaped status and the transaction id that ends the statement.
                strTmp =

                "UPDATE LEAVE_TRANSACTION " +
                "SET TOTAL_LEAVE_CURRENT = " + ValueConverter.Dbl(uParaC["totalCurrent"]) + ", " +
                "EMPLOYEE_ID = " + ValueConverter.Int(uParaC["employeeId"]) + ", " +
                "LEAVE_YEAR = '" + SqlText(ValueConverter.Str(uParaC["leaveYear"])) + "', " +
                "LEAVE_TYPE_NAME_OTHER = '" + SqlText(ValueConverter.Str(uParaC["typeName"])) + "', " +
                "STATUS = '" + SqlText(ValueConverter.Str(uParaC["status"])) + StringTable.ResolveString(143903523) + ValueConverter.Int(uParaC["transactionId"]);

                // Passes on whatever count UpdateDB reports.
                return dataTier.UpdateDB(strTmp, out eStr);
            }
            return 0;
        }

        /// <summary>
        /// Unlike UpdateData, there is no ViewType check, so every call that survives the cast runs
        /// the insert.
        /// </summary>
        int IDao.InsertData(object iPara, out string eStr)
        {
            eStr = string.Empty;
            HybridDictionary iParaC = (HybridDictionary)iPara;
            string strTmp;
            // Begins with the company-id SQL for these parameters, then joins the values with
            // commas in a fixed order.
            strTmp = ReportConstants.GetCompanyIDSql(iParaC);
            strTmp = strTmp +
            StringTable.ResolveString(143903502) +
            ValueConverter.Dbl(iParaC["totalCurrent"]) + ", " +
            ValueConverter.Int(iParaC[StringTable.ResolveString(143915335)]) + ", " +
            ValueConverter.Int(iParaC[StringTable.ResolveString(143915008)]) + ", " +
            ValueConverter.Int(iParaC[StringTable.ResolveString(143903265)]) + ", '" +
            SqlText(ValueConverter.Str(iParaC[StringTable.ResolveString(143294571)])) + "', " +
            ValueConverter.Int(iParaC[StringTable.ResolveString(143282841)]) + ", " +
            ValueConverter.Int(iParaC["employeeId"]) + ", '" +
            SqlText(ValueConverter.Str(iParaC["leaveYear"])) + "', '" +
            SqlText(ValueConverter.Str(iParaC["typeName"])) + "', '" +
            SqlText(ValueConverter.Str(iParaC["status"])) + StringTable.ResolveString(143335205);
            // A further resolved fragment is appended before execution. The scalar the database
            // returns is converted with ValueConverter.Int, which becomes the method's result.
            strTmp = strTmp + StringTable.ResolveString(142894234);
            return ValueConverter.Int(dataTier.GetExecuteScalar(strTmp, out eStr));

        }

    }
}
