/*
 * Builds batches of query text for the data import, checks a login record, and formats single
 * values as literals for query text. GetOtherDataInsertString fetches an employee's
 * other-information rows through the RCR_Employee data object. It matches each comma-separated
 * entry against those rows and appends fragments, many of them composed by BuildOtherInfoQuery.
 * Fragment text comes from StringTable by numeric key and is joined with Users.CompanyID.
 * FormatValue and FormatValueByType are static and share no state with the other methods.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Linq;

namespace EasyPay.Model.DAO.MsSql
{
    public partial class RCR_DataImportUtility : BaseDao, IDao
    {
        #region IDao Members
        /// <summary>
        /// Returns false without querying when source is not a HybridDictionary; otherwise returns
        /// the data tier's result and passes its error message out.
        /// </summary>
        bool IDao.CheckRecordExist(object source, out string strErrorMessage)
        {
            strErrorMessage = string.Empty;
            if (source is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)source;

                string whereCondition = string.Empty;

                // The filter is built only when TRANSACTION_TYPE equals ALL; for any other type
                // whereCondition stays empty, and that empty string still goes to checkloginexist.
                if ((ValueConverter.Str(ht[DBKeys.TRANSACTION_TYPE])) == TransactionTypes.ALL.ToString() && (ValueConverter.Str(ht[DBKeys.TRANSACTION_TYPE])) == TransactionTypes.ALL.ToString())
                {
                    // Login name and password pass through StrDBSafe and are quoted, while the
                    // company id is appended unquoted as a number.
                    whereCondition = DBFields.HR.LoginInfo.LOGINNAME + " = '" + ValueConverter.StrDBSafe(ht[DBParams.LOGINNAME]) + "' AND " + DBFields.HR.LoginInfo.PASSWORD + " = '" + ValueConverter.StrDBSafe(ht[DBParams.PASSWORD]) + "' AND " + DBFields.HR.LoginInfo.COMPANY_ID + " = " + Users.CompanyID;
                }

                return dataTier.checkloginexist(whereCondition, out strErrorMessage);
            }
            return false;
        }
        #endregion

        #region Generic Methods

        #region DataImportUtility
        /// <summary>
        /// The result always starts with a fixed string-table fragment, so blank
        /// dirOtherInformations and strLoanDetails return just that fragment. Both inputs are
        /// comma-separated entries of at least five pipe-separated fields: type, a recurrence field
        /// whose second underscore-separated part is used, amount, payment count and interval.
        /// Fewer fields, or no underscore, throws IndexOutOfRangeException. strQueries is embedded
        /// unchanged in every fragment BuildOtherInfoQuery produces.
        /// </summary>
        string GetOtherDataInsertString(string dirOtherInformations, string strEmpNo, int fieldID, int employeeID, string strQueries, string strLoanDetails)
        {
            string strMessage = string.Empty;
            string strOtherQueries = StringTable.ResolveString(143288242);
            DataTable tblEmployeeOtherInfo = null;
            string[] lstOtherInformations;
            if (!ValueConverter.IsBlank(dirOtherInformations))
            {
                string strInsertPrefix = StringTable.ResolveString(144262008);
                string strIdColumn = StringTable.ResolveString(143148665);
                // The employee's existing rows for this field are fetched once, with a
                // string-table ISACTIVE value, and every entry is matched against this one table.
                // If it is null or empty, no entry is processed, not even its header fragment.
                IDao objD = (IDao)ObjectFactory.CreateObject(DBTypes.RCR_Employee);
                HybridDictionary htEmpOtherInfo = new HybridDictionary();
                htEmpOtherInfo[DBKeys.EMPLOYEE_NO] = strEmpNo;
                htEmpOtherInfo[DBKeys.FIELD_ID] = fieldID;
                htEmpOtherInfo[DBKeys.TRANSACTION_TYPE] = TransactionTypes.OTHERINFO;
                htEmpOtherInfo[DBKeys.ISACTIVE] = StringTable.ResolveString(143281673);
                tblEmployeeOtherInfo = objD.SelectData(htEmpOtherInfo, out strMessage);

                lstOtherInformations = dirOtherInformations.Split(',');
                if (tblEmployeeOtherInfo != null && tblEmployeeOtherInfo.Rows.Count > 0 && lstOtherInformations != null)
                {
                    for (int ii = 0; ii < lstOtherInformations.Length; ii++)
                    {
                        // Blank entries, such as the one after a trailing comma, are skipped.
                        if (!ValueConverter.IsBlank(lstOtherInformations[ii]))
                        {
                            string[] strValue = lstOtherInformations[ii].Split('|');

                            string strOtherType = ValueConverter.StrDBSafe(strValue[0]);
                            string strRecurType = ValueConverter.StrDBSafe(strValue[1].Split('_')[1]);
                            float flOtherAmount = ValueConverter.Flt(strValue[2]);
                            int intPaymentCount = ValueConverter.Int(strValue[3]);
                            int intInterval = ValueConverter.Int(strValue[4]);
                            // An entry counts as marked when its lowercased recurrence field
                            // contains a string-table token; marked entries use different filters
                            // below and emit one fragment at most.
                            bool blIsMarked = strValue[1].ToLower().Contains(StringTable.ResolveString(144261809));

                            // This header fragment with employee id, interval, payment count and
                            // type is appended for every non-blank entry, even if no row matches
                            // afterwards.
                            strOtherQueries += StringTable.ResolveString(144262100) + employeeID
                                + StringTable.ResolveString(144261878) + intInterval
                                + StringTable.ResolveString(144261832) + intPaymentCount
                                + StringTable.ResolveString(144217482) + strOtherType
                                + StringTable.ResolveString(144261807);

                            string strFilter = StringTable.ResolveString(144261816) + strOtherType + StringTable.ResolveString(144261780) + strRecurType;
                            DataRow[] rowsOther;
                            // A marked entry tries one filter suffix first and falls back to a
                            // second only when the first matches nothing; an unmarked entry just
                            // closes the quoted filter value.
                            if (blIsMarked)
                            {
                                rowsOther = tblEmployeeOtherInfo.Select(strFilter + StringTable.ResolveString(144261474));
                                if (rowsOther.Length == 0)
                                {
                                    rowsOther = tblEmployeeOtherInfo.Select(strFilter + StringTable.ResolveString(144261449));
                                }
                            }
                            else
                            {
                                rowsOther = tblEmployeeOtherInfo.Select(strFilter + Constants.QUOTE);
                            }

                            // intProcessed counts rows that have already received a share. It
                            // grows on every pass that neither skips nor breaks, so it equals mi
                            // unless a row was skipped, and the check below fires on the last
                            // matching row.
                            int intProcessed = 0;
                            if (rowsOther != null && rowsOther.Length > 0)
                            {
                                float flRowAmount = 0f;
                                // For unmarked entries the amount is spread over the matching rows
                                // in order, each row taking up to its OTHER_AMOUNT. For 250 over
                                // rows of 100, 100 and 100, the fragments carry 100, 100 and 50.
                                // For 400 over rows of 100 and 100, the second row takes the whole
                                // remaining 300.
                                for (int mi = 0; mi < rowsOther.Length; mi++)
                                {
                                    flRowAmount = ValueConverter.Flt(rowsOther[mi][DBFields.HR.EmployeeOthers.OTHER_AMOUNT]);
                                    // rowFirst and rowLast are read only by the marked branches.
                                    DataRow rowFirst = rowsOther[0];
                                    DataRow rowLast = rowsOther[rowsOther.Length - 1];
                                    DataRow rowCurrent = rowsOther[mi];

                                    // The remainder fits within this row, so this row closes the
                                    // entry.
                                    if (flOtherAmount <= flRowAmount)
                                    {
                                        // An entry amount of zero adds no fragment; zero stays at
                                        // most any non-negative row amount, so later rows are
                                        // skipped too.
                                        if (flOtherAmount == 0f)
                                        {
                                            continue;
                                        }
                                        // A marked entry writes a single fragment that takes its
                                        // leading id from the first row and its insert id and
                                        // END_DATE from the last row, then stops.
                                        if (blIsMarked)
                                        {
                                            strOtherQueries += BuildOtherInfoQuery(StringTable.ResolveString(144261377), rowFirst[strIdColumn], StringTable.ResolveString(144261223),
                                                strInsertPrefix, StringTable.ResolveString(143228136), rowLast[strIdColumn], ValueConverter.Date(rowLast["END_DATE"]),
                                                StringTable.ResolveString(144261138), flOtherAmount, strQueries);
                                            break;
                                        }
                                        // An unmarked entry writes a fragment for this row alone
                                        // with the remaining amount. Its leading and insert-type
                                        // fragments differ from the ones used when the amount
                                        // overflows the row.
                                        strOtherQueries += BuildOtherInfoQuery(StringTable.ResolveString(144261377), rowCurrent[strIdColumn], StringTable.ResolveString(144264960),
                                            strInsertPrefix, StringTable.ResolveString(144265163), rowCurrent[strIdColumn], ValueConverter.Date(rowCurrent["END_DATE"]),
                                            StringTable.ResolveString(144265179), flOtherAmount, strQueries);
                                        intProcessed++;
                                        break;
                                    }

                                    // On the last matching row the whole remainder replaces the
                                    // row's own amount, so nothing is left unassigned.
                                    if (intProcessed == rowsOther.Length - 1)
                                    {
                                        flRowAmount = flOtherAmount;
                                    }

                                    // A marked entry that overflows the first row still emits one
                                    // fragment, sized by the first row's amount unless that row is
                                    // the only match.
                                    if (blIsMarked)
                                    {
                                        strOtherQueries += BuildOtherInfoQuery(StringTable.ResolveString(144265128), rowFirst[strIdColumn], StringTable.ResolveString(144261223),
                                            strInsertPrefix, StringTable.ResolveString(144265163), rowLast[strIdColumn], ValueConverter.Date(rowLast["END_DATE"]),
                                            StringTable.ResolveString(144261138), flRowAmount, strQueries);
                                        break;
                                    }
                                    strOtherQueries += BuildOtherInfoQuery(StringTable.ResolveString(144265128), rowCurrent[strIdColumn], StringTable.ResolveString(144264960),
                                        strInsertPrefix, StringTable.ResolveString(143228136), rowCurrent[strIdColumn], ValueConverter.Date(rowCurrent["END_DATE"]),
                                        StringTable.ResolveString(144265179), flRowAmount, strQueries);
                                    // Only the share given to this row is subtracted before the
                                    // next row is tried.
                                    flOtherAmount -= flRowAmount;
                                    intProcessed++;
                                }
                            }
                        }
                    }
                }
            }
            // Loan entries use the same five-field format and are matched against rows fetched
            // again with a different ISACTIVE value.
            if (!ValueConverter.IsBlank(strLoanDetails))
            {
                string strLoanPrefix = StringTable.ResolveString(144264748);
                string strLoanIdColumn = StringTable.ResolveString(143285830);
                IDao objD = (IDao)ObjectFactory.CreateObject(DBTypes.RCR_Employee);
                HybridDictionary htEmpOtherInfo = new HybridDictionary();
                htEmpOtherInfo[DBKeys.EMPLOYEE_NO] = strEmpNo;
                htEmpOtherInfo[DBKeys.FIELD_ID] = fieldID;
                htEmpOtherInfo[DBKeys.TRANSACTION_TYPE] = TransactionTypes.OTHERINFO;
                htEmpOtherInfo[DBKeys.ISACTIVE] = StringTable.ResolveString(143282086);
                tblEmployeeOtherInfo = objD.SelectData(htEmpOtherInfo, out strMessage);

                lstOtherInformations = strLoanDetails.Split(',');
                if (tblEmployeeOtherInfo != null && tblEmployeeOtherInfo.Rows.Count > 0 && lstOtherInformations != null)
                {
                    for (int i = 0; i < lstOtherInformations.Length; i++)
                    {
                        if (!ValueConverter.IsBlank(lstOtherInformations[i]))
                        {
                            string[] strValue = lstOtherInformations[i].Split('|');

                            string strOtherType = ValueConverter.StrDBSafe(strValue[0]);
                            string strRecurType = ValueConverter.StrDBSafe(strValue[1].Split('_')[1]);
                            float flOtherAmount = ValueConverter.Flt(strValue[2]);
                            int intPaymentCount = ValueConverter.Int(strValue[3]);
                            int intInterval = ValueConverter.Int(strValue[4]);

                            // Each loan entry appends the same header fragment as other entries,
                            // plus a second one built from different leading and trailing
                            // fragments.
                            strOtherQueries += StringTable.ResolveString(144262100) + employeeID
                                + StringTable.ResolveString(144261878) + intInterval
                                + StringTable.ResolveString(144261832) + intPaymentCount
                                + StringTable.ResolveString(144217482) + strOtherType
                                + StringTable.ResolveString(144261807);
                            strOtherQueries += StringTable.ResolveString(144264487) + employeeID
                                + StringTable.ResolveString(144261878) + intInterval
                                + StringTable.ResolveString(144261832) + intPaymentCount
                                + StringTable.ResolveString(144217482) + strOtherType
                                + StringTable.ResolveString(143290113);

                            // Loan rows are matched on the recurrence part alone, without the
                            // type.
                            DataRow[] rowsLoan = tblEmployeeOtherInfo.Select(StringTable.ResolveString(144264258) + strRecurType + Constants.QUOTE);
                            if (rowsLoan != null && rowsLoan.Length > 0)
                            {
                                // The same dictionary is reused for a second lookup. The first
                                // matching row's loan id, a new transaction type and the payment
                                // count are added, overwriting the previous entry's values.
                                htEmpOtherInfo[StringTable.ResolveString(144244138)] = ValueConverter.Int(rowsLoan[0][strLoanIdColumn]);
                                htEmpOtherInfo[DBKeys.TRANSACTION_TYPE] = StringTable.ResolveString(143154852);
                                htEmpOtherInfo[StringTable.ResolveString(143008580)] = intPaymentCount;
                                DataTable tblLoan = objD.SelectData(htEmpOtherInfo, out strMessage);
                                if (tblLoan != null && tblLoan.Rows.Count > 0)
                                {
                                    // A loan fragment is appended only when that lookup returns
                                    // rows. It carries the company id, the first cell of the first
                                    // result row, the loan id, type, interval and the full entry
                                    // amount.
                                    strOtherQueries += strLoanPrefix
                                        + StringTable.ResolveString(144264228) + Users.CompanyID
                                        + StringTable.ResolveString(143288297) + ValueConverter.Int(tblLoan.Rows[0][0])
                                        + StringTable.ResolveString(143288297) + ValueConverter.Int(rowsLoan[0][strLoanIdColumn])
                                        + StringTable.ResolveString(144264247) + strOtherType
                                        + StringTable.ResolveString(144264387) + intInterval
                                        + StringTable.ResolveString(143288297) + flOtherAmount
                                        + StringTable.ResolveString(144264353);
                                }
                            }
                        }
                    }
                }
            }
            return strOtherQueries;
        }

        /// <summary>
        /// Places the values into a fixed order of fragments. A leading part carries the company id
        /// and otherID. An insert part carries insertID, the date, the amount and strQueries. A
        /// closing part repeats the date and amount. Which statements result depends on the
        /// string-table fragments the caller passes in.
        /// </summary>
        string BuildOtherInfoQuery(string strLeading, object otherID, string strTrailing, string strInsertPrefix, string strInsertType, object insertID, DateTime dtDate, string strAmountSeparator, float flAmount, string strQueries)
        {
            // No format provider is given, so the month abbreviation, like the amount's text
            // below, follows the current culture.
            string strDate = dtDate.ToString("dd-MMM-yyyy");
            string strQuery = strLeading + Users.CompanyID + StringTable.ResolveString(144261508) + otherID + strTrailing;
            strQuery += StringTable.ResolveString(144261166);
            strQuery += strInsertPrefix + strInsertType + Users.CompanyID
                + StringTable.ResolveString(143288297) + insertID
                + StringTable.ResolveString(143282692) + strDate
                + strAmountSeparator + flAmount
                + StringTable.ResolveString(144261347) + strQueries
                + StringTable.ResolveString(144261363);
            strQuery += StringTable.ResolveString(144261324);
            strQuery += StringTable.ResolveString(144261328);
            strQuery += StringTable.ResolveString(144261282) + strDate
                + StringTable.ResolveString(144265057) + flAmount
                + StringTable.ResolveString(144265024);
            strQuery += StringTable.ResolveString(144261324);
            return strQuery;
        }
        #endregion

        #endregion
        #region Conversion Methods

        /// <summary>
        /// Passes false for blDefaultValueIfBlank, so a blank value is never replaced; an empty
        /// DateTime, for example, still becomes Constants.NULL.
        /// </summary>
        internal static string FormatValue(
            System.Type csType,
            object vnValue)
        {
            return FormatValueByType(csType, vnValue, string.Empty, false);
        }

        /// <summary>
        /// Any csType other than string, char, int, double, bool or DateTime returns an empty
        /// string.
        /// </summary>
        internal static string FormatValueByType(
            System.Type csType,
            object vnValue,
            object vnDefaultValue,
            bool blDefaultValueIfBlank)
        {
            string strValue = ValueConverter.Str(vnValue);

            // A value is blank when its string form is empty, and vnDefaultValue replaces it only
            // when blDefaultValueIfBlank is set; the type checks below see the replaced value.
            if (strValue.Length == 0)
            {
                if (blDefaultValueIfBlank)
                {
                    vnValue = vnDefaultValue;
                }
            }

            string retObj = string.Empty;

            if (csType == typeof(string))
            {
                // Strings are trimmed after StrDBSafe and wrapped in QUOTE; chars get the same
                // quoting without the trim.
                retObj = Constants.QUOTE + ValueConverter.StrDBSafe(vnValue).Trim() + Constants.QUOTE;
            }
            else if (csType == typeof(char))
            {
                retObj = Constants.QUOTE + ValueConverter.StrDBSafe(vnValue) + Constants.QUOTE;
            }
            else if (csType == typeof(int))
            {
                // Numbers are written unquoted, as the text of the converted int or double.
                retObj = "" + ValueConverter.Int(vnValue);
            }
            else if (csType == typeof(double))
            {
                retObj = "" + ValueConverter.Dbl(vnValue);
            }
            else if (csType == typeof(bool))
            {
                string valueStr = ValueConverter.Str(vnValue);
                // Compare with ignoreCase returns zero or more whenever valueStr sorts at or after
                // the constant, not only when they are equal. So this test accepts any value
                // ordered at or after any of these four constants.
                if (valueStr == Constants.YES_CHAR
                   || string.Compare(valueStr, Constants.YES_WORD, true) >= 0
                   || string.Compare(valueStr, Constants.YES, true) >= 0
                   || string.Compare(valueStr, Constants.TRUE, true) >= 0)
                {
                    retObj = Constants.YES_CHAR;
                }
                else if (string.Compare(valueStr, Constants.FALSE, true) >= 0
                  || string.Compare(valueStr, Constants.NO, true) >= 0
                  || valueStr == Constants.NO_CHAR
                  || string.Compare(valueStr, Constants.NO_WORD, true) >= 0)
                {
                    // This branch and the final else both yield NO_CHAR, so any value that fails
                    // the first test maps to NO_CHAR.
                    retObj = Constants.NO_CHAR;
                }
                else
                {
                    retObj = Constants.NO_CHAR;
                }
            }
            else if (csType == typeof(DateTime))
            {
                // An empty value yields the bare NULL constant without quotes. Otherwise it goes
                // through FormatDate and Date and is written in AppManager.DbDateFormat inside
                // QUOTE.
                if (ValueConverter.Str(vnValue) == string.Empty)
                {
                    retObj = Constants.NULL;
                }
                else
                    retObj = Constants.QUOTE + ValueConverter.Date(ValueConverter.FormatDate(vnValue)).ToString(AppManager.DbDateFormat) + Constants.QUOTE;
            }
            return retObj;
        }

    }
        #endregion
}
