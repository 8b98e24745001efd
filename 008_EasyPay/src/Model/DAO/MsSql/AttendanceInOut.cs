/*
 * Builds SQL text for attendance report lookups and runs it through one MSDataTier instance,
 * choosing the query from the REPORT_TYPE entry of a HybridDictionary. SelectData starts most
 * queries with the company filter from ReportConstants.GetCompanyIDSql and appends report-specific
 * conditions to it. DateLiteral turns the from/to values into quoted SQL literals. SelectDataSet
 * sends a two-statement batch so that one call returns two tables.
 */
using System;
using System.Globalization;
using System.Text;
using System.Collections.Specialized;
using System.Data;
using EasyPay.Model.DAO;

namespace EasyPay.Model.DAO.MsSql
{
    public class AttendanceInOut : BaseDao, IDao
    {
        DAL.MSDataTier objData = new DAL.MSDataTier();
        #region Public Methods
        public AttendanceInOut()
        {
        }

        DataTable IDao.SelectData(object aoParam, out string sErrDesc)
        {
            sErrDesc = string.Empty;
            // Any other parameter type returns null and leaves sErrDesc empty, without touching
            // the database.
            if (aoParam is HybridDictionary)
            {
                HybridDictionary htIn = (HybridDictionary)aoParam;
                StringBuilder sb = new StringBuilder();
                if (ValueConverter.Str(htIn[PayEnum.REPORT_TYPE]) == PayEnum.REPORT_DAILY_ATTENDANCE_LOG)
                {
                    // The appended text begins with "and", so it extends the WHERE clause that the
                    // company-ID prefix opens.
                    sb.Append(ReportConstants.GetCompanyIDSql(htIn));
                    // BETWEEN includes both ends, so rows stamped exactly at the to-date are
                    // returned.
                    sb.Append("  and sd.date_Stamp between " + DateLiteral(htIn[PayEnum.REPORT_FROMDATE]) + "and " + DateLiteral(htIn[PayEnum.REPORT_TODATE]));
                    sb.Append("  and sd.employee_no = " + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]));
                    sb.Append("  order by sd.date_Stamp,AttendSource");
                }
                else if (ValueConverter.Str(htIn[PayEnum.REPORT_TYPE]) == PayEnum.REPORT_DAILY_STATUS)
                {
                    sb.Append(ReportConstants.GetCompanyIDSql(htIn));
                    sb.Append(" and sd.employee_no = " + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + "");
                }
                else if (ValueConverter.Str(htIn[PayEnum.REPORT_TYPE]) == PayEnum.REPORT_LEAVE_CODE_DROP_DOWN)
                {
                    sb.Append(ReportConstants.GetCompanyIDSql(htIn));
                    // This is a string comparison, so it keeps only leave codes that sort after
                    // 'A999' under the database collation.
                    sb.Append(" and p.leave_code >'A999'  order by p.leave_code");
                }
                else if (ValueConverter.Str(htIn[PayEnum.REPORT_TYPE]) == PayEnum.SP_SHOW_DAILY_STATUS)
                {
                    sb.Append(ReportConstants.GetCompanyIDSql(htIn));
                    sb.Append(" exec usp_get_shift_sch  " + DateLiteral(htIn[PayEnum.REPORT_FROMDATE]) + " , " + DateLiteral(htIn[PayEnum.REPORT_TODATE]) + "  , " + ValueConverter.Int(htIn[PayEnum.REPORT_EMPLOYEE]) + StringTable.ResolveString(142895302));
                }
                // This is a separate if, not part of the chain above, so its query is appended to
                // whatever sb already holds. If no branch matches, an empty string goes to
                // ExecuteDataTable.
                if (ValueConverter.Str(htIn[PayEnum.REPORT_TYPE]) == PayEnum.REPORT_SEARCH_CHECKER)
                {
                    sb.Append("select username from user_from_js where company_id = " + Users.CompanyID);
                }
                return objData.ExecuteDataTable(sb.ToString() , out sErrDesc);
            }
            return null;
        }

        /// <summary>
        /// A DateTime is formatted with the invariant culture as yyyyMMdd HH:mm:ss. Any other value
        /// is trimmed, one enclosing pair of quotes is removed, inner quotes are doubled, and the
        /// result is wrapped in quotes. For example, "'ab'" gives 'ab' and a'b gives 'a''b'.
        /// </summary>
        private static string DateLiteral(object aoValue)
        {
            if (aoValue is DateTime)
            {
                return "'" + ((DateTime)aoValue).ToString("yyyyMMdd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
            }
            // A null value becomes empty, so the literal is ''.
            string sValue = (ValueConverter.Str(aoValue) ?? string.Empty).Trim();
            if (sValue.Length >= 2 && sValue[0] == '\'' && sValue[sValue.Length - 1] == '\'')
            {
                sValue = sValue.Substring(1, sValue.Length - 2);
            }
            return "'" + sValue.Replace("'", "''") + "'";
        }

        DataSet IDao.SelectDataSet(object aoParam, out string sErrDesc)
        {
            sErrDesc = string.Empty;
            if (aoParam is HybridDictionary)
            {
                HybridDictionary htIn = (HybridDictionary)aoParam;
                if (ValueConverter.Str(htIn[PayEnum.REPORT_TYPE]) == PayEnum.LOEDING_DRAW_ATTENDANCE_LOG)
                {
                    // Both SELECTs run in one batch. The DataSet gets the user rows as its first
                    // table and the distinct department numbers as its second.
                    string sSQL =
                        "select * from user_from_js where company_id = " + Users.CompanyID +
                        " select distinct dept_No from employee_dept where company_id = " + Users.CompanyID;

                    return objData.ExecuteDataSet(sSQL , out  sErrDesc);
                }
            }
            return null;
        }
    }
        #endregion
}
