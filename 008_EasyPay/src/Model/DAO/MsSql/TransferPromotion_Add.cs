/*
 * Reads payroll years, months and payroll status, and writes employee records keyed by EmpID and
 * PAYROLLYEAR, through the IDao interface. Every method acts only when handed a HybridDictionary
 * of request values. SelectData and SelectObject branch on the dictionary's "Action" entry, while
 * InsertData and UpdateData each build one long command text from the dictionary values. Every
 * query is limited to Users.CompanyID. Several paths first look up a payroll status code for the
 * given PAYROLLYEAR, which then picks the month query or a status label written into the command.
 */
using System;
using System.Linq;
using System.Data;
namespace EasyPay.Model.DAO.MsSql
{
    public class TransferPromotion_Add : BaseDao, IDao
    {
        /// <summary>
        /// Used by every method of this class; each call hands its error text back through the out
        /// parameter, which the method passes straight on to its own caller.
        /// </summary>
        DAL.MSDataTier objdatatier = new DAL.MSDataTier();
        public TransferPromotion_Add()
        {
        }
        /// <summary>
        /// Returns null when obj is not a HybridDictionary or when "Action" is neither GetAllYear
        /// nor GetAllMonth, so callers must expect null as well as a table.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string Error)
        {
            Error = string.Empty;
            if (obj is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hdc = (System.Collections.Specialized.HybridDictionary)obj;
                if (ValueConverter.Str(hdc["Action"]) == "GetAllYear")
                {
                    // GROUP BY makes each payroll year of the current company appear once; for
                    // example, twelve month rows of one year collapse into a single row.
                    string sqlGetAllYear = "select PAYROLLYEAR from PRPAYROLLMONTH where COMPANYID=" + Users.CompanyID + " GROUP BY PAYROLLYEAR";
                    return objdatatier.ExecuteDataTable(sqlGetAllYear, out Error);
                }
                else if (ValueConverter.Str(hdc["Action"]) == "GetAllMonth")
                {
                    string sqlGetAllMonth = string.Empty;
                    // Looks up the status code for the requested year, after converting the year
                    // with ValueConverter.Int. SelectObject, InsertData and UpdateData build the
                    // same status query, differing only in its first piece, so a change to its
                    // shape belongs in all four places. The Error from this lookup is overwritten
                    // by the ExecuteDataTable call below.
                    string payRollStatus = ValueConverter.Str(objdatatier.GetExecuteScalar(StringTable.ResolveString(144975938) + Users.CompanyID + StringTable.ResolveString(144413908) + Users.CompanyID + StringTable.ResolveString(144975588) + ValueConverter.Int(hdc["PAYROLLYEAR"]), out Error));
                    // Codes 1 to 8 each pick a month query. Code 1 lists every PAYROLLMONTH row of
                    // the company, and the other codes take their query text from StringTable. Any
                    // other result leaves sqlGetAllMonth empty, and that empty text is still
                    // passed to ExecuteDataTable.
                    if (payRollStatus == "1")
                    {
                        sqlGetAllMonth = "select PAYROLLMONTH from prpayrollmonth where COMPANYID = " + Users.CompanyID;
                    }
                    else if (payRollStatus == "2")
                    {
                        sqlGetAllMonth = StringTable.ResolveString(144979790) + Users.CompanyID;
                    }
                    else if (payRollStatus == "3")
                    {
                        sqlGetAllMonth = StringTable.ResolveString(144979954) + Users.CompanyID;
                    }
                    else if (payRollStatus == "4")
                    {
                        sqlGetAllMonth = StringTable.ResolveString(144979555) + Users.CompanyID;
                    }
                    else if (payRollStatus == "5")
                    {
                        sqlGetAllMonth = StringTable.ResolveString(144979465) + Users.CompanyID;
                    }
                    else if (payRollStatus == "6")
                    {
                        sqlGetAllMonth = StringTable.ResolveString(144979599) + Users.CompanyID;
                    }
                    else if (payRollStatus == "7")
                    {
                        sqlGetAllMonth = StringTable.ResolveString(144979234) + Users.CompanyID;
                    }
                    else if (payRollStatus == "8")
                    {
                        sqlGetAllMonth = StringTable.ResolveString(144979407) + Users.CompanyID;
                    }
                    return objdatatier.ExecuteDataTable(sqlGetAllMonth, out Error);
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the scalar of whichever command "Action" selects. If "Action" matches neither
        /// branch, sql stays empty and that empty text still goes to GetExecuteScalar. Only a
        /// non-dictionary obj yields null.
        /// </summary>
        object IDao.SelectObject(object obj, out string Error)
        {
            Error = string.Empty;
            string sql = string.Empty;
            if (obj is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hdc = (System.Collections.Specialized.HybridDictionary)obj;
                if (ValueConverter.Str(hdc["Action"]) == "GetPayrollStatus")
                {
                    string payRollStatus = ValueConverter.Str(objdatatier.GetExecuteScalar(StringTable.ResolveString(144975749) + Users.CompanyID + StringTable.ResolveString(144413908) + Users.CompanyID + StringTable.ResolveString(144975588) + ValueConverter.Int(hdc["PAYROLLYEAR"]), out Error));
                    string statusDescription = string.Empty;
                    // Turns the status code into a label; for example, a scalar of "5" becomes
                    // "Calculate". Codes 7 and 8 take their labels from StringTable, and any value
                    // outside 1 to 8 gives an empty label. InsertData and UpdateData repeat this
                    // same mapping, so a new code must be added in all three places.
                    if (payRollStatus == "1")
                    {
                        statusDescription = "Open";
                    }
                    else if (payRollStatus == "2")
                    {
                        statusDescription = "In Progress - Start";
                    }
                    else if (payRollStatus == "3")
                    {
                        statusDescription = "In Progress - Input";
                    }
                    else if (payRollStatus == "4")
                    {
                        statusDescription = "In Progress - PCK";
                    }
                    else if (payRollStatus == "5")
                    {
                        statusDescription = "Calculate";
                    }
                    else if (payRollStatus == "6")
                    {
                        statusDescription = "Recalculate";
                    }
                    else if (payRollStatus == "7")
                    {
                        statusDescription = StringTable.ResolveString(143294821);
                    }
                    else if (payRollStatus == "8")
                    {
                        statusDescription = StringTable.ResolveString(143294839);
                    }

                    // The label is placed into the SELECT as a quoted literal column beside
                    // CommonName. The inner join keeps only the lookup detail row whose
                    // LOOKUPVALUE equals the employee's SALARYPAYMENTMODE, so an employee with no
                    // matching lookup row produces no row.
                    sql = "SELECT CommonName,'" + statusDescription + "' "
                    + "FROM hrempsalaryinfo inner join mstlookupdtl on mstlookupdtl.COMPANYID = hrempsalaryinfo.COMPANYID AND LOOKUPID = 20030 AND LOOKUPVALUE = SALARYPAYMENTMODE "
                    + "WHERE hrempsalaryinfo.COMPANYID = " + Users.CompanyID + " AND hrempsalaryinfo.EMPID = " + ValueConverter.Int(hdc["EmpID"]);
                }
                else if (ValueConverter.Str(hdc["Action"]) == "UpdatePaySlipStatus")
                {
                    // The same dictionary entry is inserted three times and Users.CompanyID twice,
                    // so this one value drives every condition of the command.
                    sql = StringTable.ResolveString(144977687) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(144982407)])
                        + StringTable.ResolveString(143142616) + Users.CompanyID
                        + StringTable.ResolveString(144977525) + Users.CompanyID
                        + StringTable.ResolveString(144977632) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(144982407)])
                        + StringTable.ResolveString(144984123) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(144982407)])
                        + StringTable.ResolveString(143290113);
                }
                return objdatatier.GetExecuteScalar(sql, out Error);
            }
            return null;
        }
        /// <summary>
        /// Returns 0 when obj is not a HybridDictionary; otherwise returns whatever
        /// ValueConverter.Int makes of the scalar from the whole command text.
        /// </summary>
        int IDao.InsertData(object obj, out string Error)
        {
            Error = string.Empty;
            string sqlInsert = string.Empty;
            int result = 0;
            if (obj is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hdc = (System.Collections.Specialized.HybridDictionary)obj;

                // Values are appended in a fixed order: company, EmpID, PAYROLLYEAR, then five
                // more dictionary entries. The same resolved separator goes before six of them,
                // and a different piece goes before the last. Adding a value means keeping this
                // order in step with the surrounding text pieces.
                sqlInsert = sqlInsert + StringTable.ResolveString(144979029) + Users.CompanyID;
                sqlInsert = sqlInsert + StringTable.ResolveString(143288297) + ValueConverter.StrDBSafe(hdc["EmpID"]);
                sqlInsert = sqlInsert + StringTable.ResolveString(143288297) + ValueConverter.StrDBSafe(hdc["PAYROLLYEAR"]);
                sqlInsert = sqlInsert + StringTable.ResolveString(143288297) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(144988745)]);
                sqlInsert = sqlInsert + StringTable.ResolveString(143288297) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(144988721)]);
                sqlInsert = sqlInsert + StringTable.ResolveString(143288297) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(144988896)]);
                sqlInsert = sqlInsert + StringTable.ResolveString(143288297) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(145115137)]);
                sqlInsert = sqlInsert + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(143387864)]);
                sqlInsert = sqlInsert + StringTable.ResolveString(143287719);

                // The status lookup has to run before the command executes, because its label is
                // written into the text appended below.
                string payRollStatus = ValueConverter.Str(objdatatier.GetExecuteScalar(StringTable.ResolveString(144975749) + Users.CompanyID + StringTable.ResolveString(144413908) + Users.CompanyID + StringTable.ResolveString(144975588) + ValueConverter.Int(hdc["PAYROLLYEAR"]), out Error));
                string statusDescription = string.Empty;
                if (payRollStatus == "1")
                {
                    statusDescription = "Open";
                }
                else if (payRollStatus == "2")
                {
                    statusDescription = "In Progress - Start";
                }
                else if (payRollStatus == "3")
                {
                    statusDescription = "In Progress - Input";
                }
                else if (payRollStatus == "4")
                {
                    statusDescription = "In Progress - PCK";
                }
                else if (payRollStatus == "5")
                {
                    statusDescription = "Calculate";
                }
                else if (payRollStatus == "6")
                {
                    statusDescription = "Recalculate";
                }
                else if (payRollStatus == "7")
                {
                    statusDescription = StringTable.ResolveString(143294821);
                }
                else if (payRollStatus == "8")
                {
                    statusDescription = StringTable.ResolveString(143294839);
                }

                // The label and the dictionary entry already used in the value list are written
                // twice, in two segments with different leading pieces, each tied to
                // Users.CompanyID and EmpID.
                sqlInsert = sqlInsert + StringTable.ResolveString(144590983) + statusDescription + StringTable.ResolveString(143286638) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(144988721)]);
                sqlInsert = sqlInsert + StringTable.ResolveString(144988515) + Users.CompanyID + StringTable.ResolveString(143286099) + ValueConverter.StrDBSafe(hdc["EmpID"]) + StringTable.ResolveString(143290841);

                sqlInsert = sqlInsert + StringTable.ResolveString(143847603) + statusDescription + StringTable.ResolveString(143286638) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(144988721)]);
                sqlInsert = sqlInsert + StringTable.ResolveString(144063207) + Users.CompanyID + StringTable.ResolveString(143286099) + ValueConverter.StrDBSafe(hdc["EmpID"]);
                // EmpID is appended once more here, alone, ahead of the company-and-entry segment
                // that follows.
                sqlInsert = sqlInsert + StringTable.ResolveString(144979076) + ValueConverter.StrDBSafe(hdc["EmpID"]);
                sqlInsert = sqlInsert + StringTable.ResolveString(144978887) + Users.CompanyID + StringTable.ResolveString(144978830) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(145115137)]) + StringTable.ResolveString(143290360);
                sqlInsert = sqlInsert + StringTable.ResolveString(143967228);
                // Drops the final character of the whole text, so the last appended piece loses
                // its final character. Anything appended after it must account for this cut.
                if (sqlInsert.Length > 0)
                {
                    sqlInsert = sqlInsert.Substring(0, sqlInsert.Length - 1);
                }

                // The whole text runs in a single GetExecuteScalar call, whose Error replaces the
                // one from the status lookup.
                result = ValueConverter.Int(objdatatier.GetExecuteScalar(sqlInsert, out Error));

            }
            return result;
        }
        /// <summary>
        /// Follows the same steps as InsertData: it builds one command text from the same values
        /// plus one extra entry, writes the status label in, trims the last character and runs the
        /// text through UpdateDB. It returns UpdateDB's result, or 0 when obj is not a
        /// HybridDictionary.
        /// </summary>
        int IDao.UpdateData(object obj, out string Error)
        {
            Error = string.Empty;
            string sqlInsert = string.Empty;
            int result = 0;
            if (obj is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hdc = (System.Collections.Specialized.HybridDictionary)obj;

                // Unlike InsertData, each value here has its own leading piece rather than a
                // shared separator, and the last entry appended is not part of InsertData.
                sqlInsert = sqlInsert + StringTable.ResolveString(144978543) + Users.CompanyID;
                sqlInsert = sqlInsert + StringTable.ResolveString(143666499) + ValueConverter.StrDBSafe(hdc["EmpID"]);
                sqlInsert = sqlInsert + StringTable.ResolveString(144989078) + ValueConverter.StrDBSafe(hdc["PAYROLLYEAR"]);
                sqlInsert = sqlInsert + StringTable.ResolveString(144988784) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(144988745)]);
                sqlInsert = sqlInsert + StringTable.ResolveString(144988762) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(144988721)]);
                sqlInsert = sqlInsert + StringTable.ResolveString(144988672) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(144988896)]);
                sqlInsert = sqlInsert + StringTable.ResolveString(144988914) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(145115137)]);
                sqlInsert = sqlInsert + StringTable.ResolveString(144988890) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(143387864)]);
                sqlInsert = sqlInsert + StringTable.ResolveString(144988804) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(144989792)]);

                // As in InsertData, this lookup must come before the label is appended below, and
                // its Error is overwritten by UpdateDB.
                string payRollStatus = ValueConverter.Str(objdatatier.GetExecuteScalar(StringTable.ResolveString(144975749) + Users.CompanyID + StringTable.ResolveString(144413908) + Users.CompanyID + StringTable.ResolveString(144975588) + ValueConverter.Int(hdc["PAYROLLYEAR"]), out Error));
                string statusDescription = string.Empty;
                if (payRollStatus == "1")
                {
                    statusDescription = "Open";
                }
                else if (payRollStatus == "2")
                {
                    statusDescription = "In Progress - Start";
                }
                else if (payRollStatus == "3")
                {
                    statusDescription = "In Progress - Input";
                }
                else if (payRollStatus == "4")
                {
                    statusDescription = "In Progress - PCK";
                }
                else if (payRollStatus == "5")
                {
                    statusDescription = "Calculate";
                }
                else if (payRollStatus == "6")
                {
                    statusDescription = "Recalculate";
                }
                else if (payRollStatus == "7")
                {
                    statusDescription = StringTable.ResolveString(143294821);
                }
                else if (payRollStatus == "8")
                {
                    statusDescription = StringTable.ResolveString(143294839);
                }

                sqlInsert = sqlInsert + StringTable.ResolveString(144214296) + statusDescription + StringTable.ResolveString(143286638) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(144988721)]);
                sqlInsert = sqlInsert + StringTable.ResolveString(144988515) + Users.CompanyID + StringTable.ResolveString(143286099) + ValueConverter.StrDBSafe(hdc["EmpID"]) + StringTable.ResolveString(143290841);

                sqlInsert = sqlInsert + StringTable.ResolveString(143264131) + statusDescription + StringTable.ResolveString(143286638) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(144988721)]);
                sqlInsert = sqlInsert + StringTable.ResolveString(144063207) + Users.CompanyID + StringTable.ResolveString(144978523) + ValueConverter.StrDBSafe(hdc["EmpID"]);
                sqlInsert = sqlInsert + StringTable.ResolveString(144978887) + Users.CompanyID + StringTable.ResolveString(144978830) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(145115137)]);
                sqlInsert = sqlInsert + StringTable.ResolveString(144978276) + ValueConverter.StrDBSafe(hdc["EmpID"]) + StringTable.ResolveString(143290841);
                // Cuts the last character off the text, so the closing piece appended just above
                // ends one character shorter.
                if (sqlInsert.Length > 0)
                {
                    sqlInsert = sqlInsert.Substring(0, sqlInsert.Length - 1);
                }

                // UpdateDB's return value is handed back to the caller unchanged.
                result = objdatatier.UpdateDB(sqlInsert, out Error);

            }
            return result;
        }
    }
}
