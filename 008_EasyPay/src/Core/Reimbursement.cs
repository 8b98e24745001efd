/*
 * Validates one reimbursement line, returning true or returning false at the first failed rule
 * with a user message left under strMessageInfo in hasLineInfo. Flags in hasLineInfo choose the
 * checks. With line editing on, the course's print record is looked up, its presence can be
 * required, and the course date and each session date are held to an issue-day limit. With date
 * checking on, every non-blank session date must match a row of the course's open memo, which is
 * fetched in one query and then filtered per date in memory.
 */
using System;
using System.Data;
using EasyPay.Model.DAO;
using System.Collections.Specialized;
using EasyPayDomain;
using NHibernate;
using NHibernate.Criterion;
namespace EasyPay.Core
{
    public partial class Reimbursement
    {
        /// <summary>
        /// The DataView argument is not read. Every input and the output message go through
        /// hasLineInfo, which supplies the course code, quoted course date, flags, day limit and
        /// course table.
        /// </summary>
        private static bool ValidateInputFinancialStatement(DataView rwViewInfo, HybridDictionary hasLineInfo)
        {
            bool blnResult = true;
            if  (ValueConverter.Bool(hasLineInfo[DBField.strIsHaveLineEditChk]))
            {
                // A new DAO comes from the factory for each lookup, and the method name and
                // connection target placed in the input dictionary tell it which query to run.
                IDao objDao = (IDao)ObjectFactory.CreateObject(DBField.xoDao);                   
                HybridDictionary hasInput = new HybridDictionary();
                hasInput[DBField.strDao_Method] = DBField.strSp_SelectPrintReimbursementInfo;
                hasInput[DBField.strDao_ConnectionTarget] = DBField.strDatasource;
                hasInput[DBField.strCourse_Code] = ValueConverter.Int(hasLineInfo[DBField.strLineCourse_Code]);
                hasInput[DBField.strCourse_Date] = hasLineInfo[DBField.strCourse_Date];
                string strWhere = string.Empty;
                DataTable objDT = objDao.SelectData(hasInput, out strWhere);
                
                // Only with the date flag does a missing print record fail the line; otherwise an
                // empty result just skips the course-date limit below.
                if (ValueConverter.Bool(hasLineInfo[DBField.strIsHaveDateChk]))
                {
                    if (objDT == null || objDT.Rows.Count == 0)
                    {
                        // The single quotes around the stored course date are trimmed before
                        // parsing, so the date can be shown in the message's own format.
                        hasLineInfo[DBField.strMessageInfo] = DBField.strMessage_Date + ValueConverter.Date(ValueConverter.Str(hasLineInfo[DBField.strCourse_Date]).Trim('\'')).ToString(DBField.strDateFmt_YYYMd) + DBField.strMessage_Date_Check04;
                        return false;
                    }
                }
                // A limit of zero or less turns off both day-limit checks below.
                if (ValueConverter.Flt(hasLineInfo[DBField.strIssueDayLimit]) > 0)
                {
                    DateTime objDate;
                    TimeSpan ts;
                    double elapsedDays;
                    if (objDT != null && objDT.Rows.Count > 0)
                    {
                        objDate = ValueConverter.Date(DateTime.Now);
                        DateTime objRYYMD = ValueConverter.Date(objDate.ToString(DBField.strDateFmt_YMd));
                        DateTime objIYYMD = ValueConverter.Date(ValueConverter.Str(hasLineInfo[DBField.strCourse_Date]).Trim('\''));
                        // Both dates go through the same format round trip before subtracting.
                        // Example: with a limit of 3, a course date five days back gives 5 > 3 and
                        // the line fails, while exactly 3 days still passes.
                        ts = objRYYMD - ValueConverter.Date(objIYYMD.ToString(DBField.strDateFmt_YMd));
                        elapsedDays = ts.TotalDays;
                        if (elapsedDays > ValueConverter.Flt(hasLineInfo[DBField.strIssueDayLimit]))
                        {
                            hasLineInfo[DBField.strMessageInfo] = DBField.strOutTime_Msg01 + ValueConverter.Flt(hasLineInfo[DBField.strIssueDayLimit]) + DBField.strHour_Limit_Msg;
                            return false;
                        }
                    }
                    DataTable objDTCourse = (DataTable)hasLineInfo[DBField.strCourseTable];
                    if (objDTCourse != null && objDTCourse.Rows.Count > 0)
                    {
                        // Each session date is held to the same limit against today, and the first
                        // one over it fails the line.
                        for (int i = 0; i < objDTCourse.Rows.Count; i++)
                        {
                            // As in the later loop, blank session dates are skipped here.
                            if (ValueConverter.IsBlank(objDTCourse.Rows[i][DBField.strImplDate]))
                            {
                                continue;
                            }
                            objDate = ValueConverter.Date(objDTCourse.Rows[i][DBField.strImplDate]);
                            ts = ValueConverter.Date(DateTime.Now.ToString(DBField.strDateFmt_YMd)) - ValueConverter.Date(objDate.ToString(DBField.strDateFmt_YMd));
                            elapsedDays = ts.TotalDays;
                            if (elapsedDays > ValueConverter.Flt(hasLineInfo[DBField.strIssueDayLimit]))
                            {
                                hasLineInfo[DBField.strMessageInfo] = DBField.strOutTime_Msg01 + ValueConverter.Flt(hasLineInfo[DBField.strIssueDayLimit]) + DBField.strMessage_Date_Check07;
                                return false;
                            }
                        }
                    }                       
                }
            }
            // This check runs whether or not line editing is enabled.
            if (ValueConverter.Bool(hasLineInfo[DBField.strIsHaveDateChk]))
            {
                string strDateCond = string.Empty;
                DataTable objDTCourse = (DataTable)hasLineInfo[DBField.strCourseTable];
                if (objDTCourse != null && objDTCourse.Rows.Count > 0)
                {
                    for (int i = 0; i < objDTCourse.Rows.Count; i++)
                    {
                        if (ValueConverter.IsBlank(objDTCourse.Rows[i][DBField.strImplDate]) == false)
                        {
                            // Collects the non-blank session dates into one list for a single
                            // lookup; any commas left at the ends are trimmed afterwards.
                            strDateCond += DBField.strSqlQuote + ValueConverter.Date(objDTCourse.Rows[i][DBField.strImplDate]).ToString(DBField.strDateFmt_YMd) + DBField.strScomma;
                        }
                    }
                    strDateCond = strDateCond.Trim(','); 
                }
                // With no dated sessions, the open-memo check is skipped and the line passes.
                if (ValueConverter.IsBlank(strDateCond) == false)
                {
                    IDao objDao1 = (IDao)ObjectFactory.CreateObject(DBField.xoDao);
                    HybridDictionary hasInput1 = new HybridDictionary();
                    hasInput1[DBField.strDao_Method] = DBField.xSp_SelectCourseOpenMemo;
                    hasInput1[DBField.strDao_ConnectionTarget] = DBField.strDatasource;                            
                    hasInput1[DBField.strCourse_Code] = ValueConverter.Int(hasLineInfo[DBField.strLineCourse_Code]);
                    hasInput1[DBField.strCourse_DateList] = strDateCond.Trim(',');
                    string strWhere1 = string.Empty;
                    DataTable objDTOpenMemo = objDao1.SelectData(hasInput1, out strWhere1);
                    // If no memo row exists for any of the dates, the whole line fails with one
                    // general message.
                    if (objDTOpenMemo == null || objDTOpenMemo.Rows.Count == 0)
                    {
                        hasLineInfo[DBField.strMessageInfo] = DBField.strMessage_Check06;
                        return false;
                    }

                    string strWithDate = string.Empty;
                    for (int i = 0; i < objDTCourse.Rows.Count; i++)
                    {
                        if (ValueConverter.IsBlank(objDTCourse.Rows[i][DBField.strImplDate]) == false)
                        {
                            // Blank rows are skipped, so strDateCond always holds this row's
                            // date.
                            strDateCond = DBField.strSqlQuote + ValueConverter.Date(objDTCourse.Rows[i][DBField.strImplDate]).ToString(DBField.strDateFmt_YMd) + DBField.strSqlQuote;
                        }
                        else
                        {
                            continue;
                        }
                        // The filter is built from DBField fragments with this row's date inserted
                        // twice. A date that matches no memo row is added to the missing list.
                        DataRow[] objDateRow = objDTOpenMemo.Select(DBField.strSqlStartDate + strDateCond + DBField.strSqlCondition + strDateCond + DBField.strSqlEndDate);
                        if (objDateRow.Length == 0)
                        {
                            strWithDate += ValueConverter.Date(objDTCourse.Rows[i][DBField.strImplDate]).ToString(DBField.strDateFmt_YYYMd) +  DBField.strDateList_Split;
                        }
                    }
                    if (ValueConverter.IsBlank(strWithDate) == false)
                    {
                        // All missing dates are reported together after the loop, rather than
                        // failing on the first one.
                        hasLineInfo[DBField.strMessageInfo] = DBField.strMessage_Check05 + strWithDate.Trim(',');   
                        return false;
                    }
                }
            }
            // blnResult is not changed above, so reaching here means every enabled check passed.
            return blnResult;
        }
    }
}
