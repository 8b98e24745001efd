/*
 * Lists the payroll years present in prtrfpromo, looks up employee rows, and applies an update
 * that is guarded by a prior check. All of it is limited to Users.CompanyID and driven by a
 * HybridDictionary of request values. SelectData branches on the "Action" entry. UpdateData runs
 * its check query before building and executing the update text. Both methods use a single
 * objdatatier instance.
 */
using System;
using System.Linq;
using System.Data;
namespace EasyPay.Model.DAO.MsSql
{
    public class TransferPromotion_View : BaseDao, IDao
    {
        DAL.MSDataTier objdatatier = new DAL.MSDataTier();
        public TransferPromotion_View()
        {
        }
        /// <summary>
        /// Returns null when obj is not a HybridDictionary or when "Action" is neither
        /// GetAllPromotionFrom nor GetAllEmpID.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string Error)
        {
            Error = string.Empty;
            if (obj is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hdc = (System.Collections.Specialized.HybridDictionary)obj;
                if (ValueConverter.Str(hdc["Action"]) == "GetAllPromotionFrom")
                {
                    // GROUP BY gives one row per payroll year recorded in prtrfpromo for the
                    // current company.
                    string sql = "select PAYROLLYEAR from prtrfpromo where COMPANYID = " + Users.CompanyID + " GROUP BY PAYROLLYEAR";
                    return objdatatier.ExecuteDataTable(sql, out Error);
                }
                else if (ValueConverter.Str(hdc["Action"]) == "GetAllEmpID")
                {
                    string textinput = string.Empty;
                    // Users.CompanyID is spliced in after each of the nineteen leading pieces, so
                    // every part of this query is limited to the current company. Any new part
                    // needs its own company value.
                    textinput = StringTable.ResolveString(144978421) + Users.CompanyID
                        + StringTable.ResolveString(144978131) + Users.CompanyID
                        + StringTable.ResolveString(144981849) + Users.CompanyID
                        + StringTable.ResolveString(144981979) + Users.CompanyID
                        + StringTable.ResolveString(144981565) + Users.CompanyID
                        + StringTable.ResolveString(144981683) + Users.CompanyID
                        + StringTable.ResolveString(144981253) + Users.CompanyID
                        + StringTable.ResolveString(144981099) + Users.CompanyID
                        + StringTable.ResolveString(144981240) + Users.CompanyID
                        + StringTable.ResolveString(144980782) + Users.CompanyID
                        + StringTable.ResolveString(144980906) + Users.CompanyID
                        + StringTable.ResolveString(144980522) + Users.CompanyID
                        + StringTable.ResolveString(144980610) + Users.CompanyID
                        + StringTable.ResolveString(144980230) + Users.CompanyID
                        + StringTable.ResolveString(144980366) + Users.CompanyID
                        + StringTable.ResolveString(144980210) + Users.CompanyID
                        + StringTable.ResolveString(144967489) + Users.CompanyID
                        + StringTable.ResolveString(144967560) + Users.CompanyID
                        + StringTable.ResolveString(144413908) + Users.CompanyID;
                    // The EmpID condition is always appended, so every result is narrowed to the
                    // requested employee.
                    textinput = textinput + StringTable.ResolveString(144982958) + ValueConverter.StrDBSafe(hdc["EmpID"]);
                    // The extra condition is added only when the entry's text is non-empty. A
                    // missing or blank entry leaves the query filtered by EmpID alone.
                    if (ValueConverter.Str(hdc[StringTable.ResolveString(144982943)]) != string.Empty)
                    {
                        textinput = textinput + StringTable.ResolveString(144982636) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(144982943)]) + StringTable.ResolveString(143290113);
                    }
                    return objdatatier.ExecuteDataTable(textinput, out Error);
                }
            }
            return null;
        }
        /// <summary>
        /// Returns 0 when obj is not a HybridDictionary, -1 when the check rejects the request, and
        /// otherwise UpdateDB's result.
        /// </summary>
        int IDao.UpdateData(object obj, out string Error)
        {
            Error = string.Empty;
            string sql = string.Empty;
            string sql_validate = string.Empty;
            int result = 0;
            if (obj is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hdc = (System.Collections.Specialized.HybridDictionary)obj;
                // The check uses the entry read by key 144984529, the company, and one other entry
                // twice. The update below reads the same entries, so the check and the update
                // address the same record.
                sql_validate = StringTable.ResolveString(144967290) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(144984529)])
                    + StringTable.ResolveString(144967183) + Users.CompanyID
                    + StringTable.ResolveString(144977632) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(144982407)])
                    + StringTable.ResolveString(144984123) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(144982407)])
                    + StringTable.ResolveString(143290113);
                // This check has to run before the update is built and executed. When
                // checkloginexist returns true, Error is replaced by a fixed message and -1 is
                // returned with nothing written.
                if (objdatatier.checkloginexist(sql_validate, out Error))
                {
                    Error = "Data not updated!";
                    return -1;
                }
                sql = StringTable.ResolveString(144967304);
                sql = sql + StringTable.ResolveString(144967142) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(144984529)]) + StringTable.ResolveString(143142616) + Users.CompanyID + StringTable.ResolveString(144967057);
                sql = sql + StringTable.ResolveString(144966729) + Users.CompanyID + StringTable.ResolveString(144413908) + Users.CompanyID + StringTable.ResolveString(144966606) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(144984529)]) + StringTable.ResolveString(143290113);
                sql = sql + StringTable.ResolveString(144966583);
                sql = sql + StringTable.ResolveString(144966538) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(144982407)]) + StringTable.ResolveString(143290113);
                sql = sql + StringTable.ResolveString(144966247) + Users.CompanyID + StringTable.ResolveString(144989005) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(144982407)])
                    + StringTable.ResolveString(144966154) + Users.CompanyID + StringTable.ResolveString(144966316) + Users.CompanyID
                    + StringTable.ResolveString(144989005) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(144982407)]) + StringTable.ResolveString(144965929);
                // EmpID appears in this segment and twice more in the next, each time paired with
                // Users.CompanyID.
                sql = sql + StringTable.ResolveString(144966124) + Users.CompanyID + StringTable.ResolveString(143286099) + ValueConverter.StrDBSafe(hdc["EmpID"]) + StringTable.ResolveString(144966045);
                sql = sql + StringTable.ResolveString(144965735) + Users.CompanyID + StringTable.ResolveString(144965865) + Users.CompanyID
                    + StringTable.ResolveString(143543422) + ValueConverter.StrDBSafe(hdc["EmpID"])
                    + StringTable.ResolveString(144969483) + Users.CompanyID + StringTable.ResolveString(144989005) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(144982407)])
                    + StringTable.ResolveString(144986308) + ValueConverter.StrDBSafe(hdc["EmpID"]) + StringTable.ResolveString(144969317);
                sql = sql + StringTable.ResolveString(144969327);
                sql = sql + StringTable.ResolveString(144969445) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(144982407)]) + StringTable.ResolveString(143290841);
                // Removes the final character, so the closing piece appended just above is one
                // character shorter when the text runs.
                if (sql.Length > 0)
                {
                    sql = sql.Substring(0, sql.Length - 1);
                }
                // The Error from the check is replaced here by the one from UpdateDB.
                result = objdatatier.UpdateDB(sql, out Error);
            }
            return result;
        }
    }
}
