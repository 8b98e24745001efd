/*
 * Builds SQL text against the CompTran table and runs it through an MSDataTier instance, always
 * scoped to the current company via Users.CompanyID. Each IDao method reads a "CommandType" key
 * from a HybridDictionary argument to choose which query to build, then adds optional employee and
 * department filters from other keys. The select methods return null without querying when the
 * argument is not a HybridDictionary. Errors come back through the errMsg out parameter set by the
 * data tier.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DAL;
using Conversion;
using EasyPay;
 
namespace EasyPay.Model.DAO.MsSql
{
    public class Reimbursement_ViewTransactions : BaseDao, IDao
    {
        /// <summary>
        /// Shared by every method in this instance; each query string is handed to it, and it fills
        /// errMsg.
        /// </summary>
        MSDataTier dataTier = new MSDataTier();

        public Reimbursement_ViewTransactions()
        {

        }

        /// <summary>
        /// Passes a value into SQL text only if it reads as a plain decimal; anything else becomes
        /// the literal NULL.
        /// </summary>
        private static string SqlNumber(object value)
        {
            string text = (ValueConverter.Str(value) ?? string.Empty).Trim();
            decimal number;
            // Only a leading sign and a decimal point are allowed, in invariant culture: " -3.5 "
            // is trimmed and returned as "-3.5", while "1,000" or "abc" fails and yields "NULL".
            if (decimal.TryParse(text, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
            {
                return text;
            }
            return "NULL";
        }

        DataTable IDao.SelectData(object o, out string errMsg)
        {
            errMsg = string.Empty;
            // Any other argument type returns null with errMsg left empty.
            if (o is HybridDictionary)
            {
                HybridDictionary hashtable = (HybridDictionary)o;
                string strSQL = string.Empty;
                if (ValueConverter.Str(hashtable["CommandType"]) == "MenuTrans")
                {
                    // The company filter comes first, so each later clause can start with AND.
                    strSQL = "SELECT * FROM CompTran WHERE CompanyId = " + Users.CompanyID + "";
                    // The employee filter is added only when the key exists and converts to a
                    // positive integer; a missing key or 0 selects all employees of the company.
                    if (hashtable.Contains("EmpId") && ValueConverter.Int(hashtable["EmpId"]) > 0)
                    {
                        strSQL = strSQL + " AND EmpId = " + ValueConverter.Int(hashtable["EmpId"]) + "";
                    }
                    // The month goes through SqlNumber, so a non-numeric month produces
                    // "TransMonth = NULL", which in SQL matches no rows.
                    strSQL = strSQL + " And TransMonth = " + SqlNumber(hashtable["Month"]) + " AND TransType =0";
                }
                else if (ValueConverter.Str(hashtable["CommandType"]) == "AddLoan")
                {
                    strSQL = "SELECT * FROM CompTran WHERE CompanyId = " + Users.CompanyID + "";
                    if (hashtable.Contains("EmpId") && ValueConverter.Int(hashtable["EmpId"]) > 0)
                    {
                        strSQL = strSQL + " AND EmpId = " + ValueConverter.Int(hashtable["EmpId"]) + "";
                    }
                    // All three values are integer-converted here, unlike the MenuTrans branch,
                    // which passes the month through SqlNumber.
                    strSQL = strSQL + " AND TransType = " + ValueConverter.Int(hashtable["TransType"]) + " And TransMonth = " + ValueConverter.Int(hashtable["Month"]) + " AND PaySeq = " + ValueConverter.Int(hashtable["PaySeq"]) + "";
                }
                else if (ValueConverter.Str(hashtable["CommandType"]) == "ModifyReim")
                {
                    strSQL = "SELECT * FROM CompTran WHERE CompanyId = " + Users.CompanyID + "";
                    if (hashtable.Contains("EmpId") && ValueConverter.Int(hashtable["EmpId"]) > 0)
                    {
                        strSQL = strSQL + " AND EmpId = " + ValueConverter.Int(hashtable["EmpId"]) + "";
                    }
                    strSQL = strSQL + " AND TransType = " + ValueConverter.Int(hashtable["TransType"]) + " AND PaySeq = " + ValueConverter.Int(hashtable["PaySeq"]) + " And TransMonth = " + ValueConverter.Int(hashtable["Month"]) + "";
                    strSQL = strSQL + " AND TransType =0";
                }
                return dataTier.ExecuteDataTable(strSQL, out errMsg);
            }
            return null;
        }
        DataSet IDao.SelectDataSet(object o, out string errMsg)
        {
            errMsg = string.Empty;
            if (o is HybridDictionary)
            {
                HybridDictionary hashtable = (HybridDictionary)o;
                string strSQL = string.Empty;
                if (ValueConverter.Str(hashtable["CommandType"]) == "ModifyRange")
                {
                    strSQL = "SELECT * FROM CompTran WHERE CompanyId = " + Users.CompanyID + "";
                    if (hashtable.Contains("EmpId") && ValueConverter.Int(hashtable["EmpId"]) > 0)
                    {
                        strSQL = strSQL + " AND EmpId = " + ValueConverter.Int(hashtable["EmpId"]) + "";
                    }
                    // The PaySeq filter takes its value from the TransMonth key, checked by
                    // SqlNumber.
                    strSQL = strSQL + " AND PaySeq = " + SqlNumber(hashtable["TransMonth"]) + "";

                    String strDepartmentConditionSQL;
                    String strLeftJoinDepartmentSQL;

                    strDepartmentConditionSQL = string.Empty;
                    strLeftJoinDepartmentSQL = string.Empty;
                    // The join and the department filter are added only for a non-blank
                    // DepartmentId; otherwise both strings stay empty and only spaces are
                    // appended.
                    if (hashtable.Contains("DepartmentId") && !ValueConverter.IsBlank(hashtable["DepartmentId"]))
                    {
                        strLeftJoinDepartmentSQL = "LEFT JOIN Employee ON CompTran.CompanyId = Employee.CompanyId AND CompTran.EmpId = Employee.EmpId ";
                        // The department id is checked by SqlNumber, so "12" is kept and "abc"
                        // becomes NULL.
                        strDepartmentConditionSQL = "AND Employee.DepId = " + SqlNumber(hashtable["DepartmentId"]) + "";
                    }

                    strSQL = strSQL + " " + strLeftJoinDepartmentSQL + " " + strDepartmentConditionSQL;
                }
                return dataTier.ExecuteDataSet(strSQL, out errMsg);
            }
            return null;
        }
        int IDao.DeleteData(object o, out string errMsg)
        {
            errMsg = string.Empty;
            // Unlike the select methods, this casts directly: a non-HybridDictionary argument
            // throws InvalidCastException.
            HybridDictionary hashtable = (HybridDictionary)o;
            string strSQL = string.Empty;
            if (ValueConverter.Str(hashtable["CommandType"]) == "DeleteRange")
            {
                // Deletes at most the single transaction whose TranId matches, in the user's company.
                strSQL = "DELETE FROM CompTran WHERE TranId = " + ValueConverter.Int(hashtable["TranId"]) + " AND CompanyId = " + Users.CompanyID;
            }
            // Returns whatever UpdateDB returns for the statement; errMsg is set by the data tier.
            return dataTier.UpdateDB(strSQL, out errMsg);
        }
    }
}
