/*
 * Reads and writes an employee's HR activity records by building SQL text and passing it to one
 * MSDataTier instance. Each IDao method takes a HybridDictionary whose "Tag" entry picks the
 * statement, while other entries supply employee, activity and date values. Most statements start
 * with the prefix from ReportConstants.GetCompanyIDSql and then append fragments from
 * StringTable.ResolveString. Numbers are converted with ValueConverter.Int and text with
 * ValueConverter.StrDBSafe before they are joined into the SQL. A non-dictionary argument or an
 * unmatched Tag returns null or 0 without a database call.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using System.Data.SqlClient;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Summary description for EmployeeHRActivities.
    /// </summary>
    public class EmployeeHRActivities : BaseDao, IDao
    {
        /// <summary>
        /// Data-tier helper used by every method of this instance; each call builds its own SQL
        /// string, so no statement text is kept between calls.
        /// </summary>
        DAL.MSDataTier objDataTier = new DAL.MSDataTier();
        public EmployeeHRActivities()
        {
        }
        #region IDao Members

        /// <summary>
        /// Each branch returns the table from ExecuteDataTable and reports data-tier failures
        /// through err, which starts empty.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string err)
        {
            err = string.Empty;
            string strSQL = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hdTable = (HybridDictionary)obj;
                if (ValueConverter.Str(hdTable["Tag"]) == "GetActivities")
                {
                    strSQL = ReportConstants.GetCompanyIDSql(hdTable);
                    // FEmpCodeID is embedded twice, so both places in the query always get the
                    // same converted value.
                    strSQL += StringTable.ResolveString(144648895) + ValueConverter.Int(hdTable["FEmpCodeID"]) + StringTable.ResolveString(144648460) + ValueConverter.Int(hdTable["FEmpCodeID"]) + StringTable.ResolveString(144648591);
                    // "EmpsUnderCompany" and "EmpsUnderDepartment" each append one extra clause;
                    // any other cboEmps value adds nothing, and the query keeps only the company
                    // and employee scope.
                    if (ValueConverter.Str(hdTable["cboEmps"]) == "EmpsUnderCompany")
                    {
                        strSQL += StringTable.ResolveString(144648358);
                    }
                    else if (ValueConverter.Str(hdTable["cboEmps"]) == "EmpsUnderDepartment")
                    {
                        strSQL += StringTable.ResolveString(144648329);
                    }
                    return objDataTier.ExecuteDataTable(strSQL, out err);
                }
                else if (ValueConverter.Str(hdTable["Tag"]) == "GetPopEmpActivities")
                {
                    strSQL = ReportConstants.GetCompanyIDSql(hdTable);
                    // These branches read "FEmpCodeId" with a lower-case d; a HybridDictionary
                    // built with its default constructor compares keys case-sensitively.
                    strSQL += " and HRU.EmpID =" + ValueConverter.Int(hdTable["FEmpCodeId"]);
                    strSQL += " and EmpActivitiesActivityId=" + ValueConverter.Int(hdTable["FActivityId"]);
                    return objDataTier.ExecuteDataTable(strSQL, out err);
                }
                else if (ValueConverter.Str(hdTable["Tag"]) == StringTable.ResolveString(144652173))
                {
                    strSQL = ReportConstants.GetCompanyIDSql(hdTable);
                    strSQL += StringTable.ResolveString(144651876) + ValueConverter.Int(hdTable["FEmpCodeId"]) + " and EmpActivitiesActivityId=" + ValueConverter.Int(hdTable["FActivityId"]) + StringTable.ResolveString(144651799);
                    return objDataTier.ExecuteDataTable(strSQL, out err);
                }
                else if (ValueConverter.Str(hdTable["Tag"]) == "GetHRActivitiesDT")
                {
                    strSQL = ReportConstants.GetCompanyIDSql(hdTable);
                    strSQL += StringTable.ResolveString(144651980) + ValueConverter.Int(hdTable["FEmpCodeID"]);
                    return objDataTier.ExecuteDataTable(strSQL, out err);
                }
            }
            // Reached for a non-dictionary argument or when no Tag matches, so callers must handle
            // a null table.
            return null;
        }

        /// <summary>
        /// Returns the count from UpdateDB for the matched Tag, or 0 when no statement was run.
        /// </summary>
        int IDao.UpdateData(object obj, out string err)
        {
            err = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hdTable = (HybridDictionary)obj;
                string strSQL = "";
                if (ValueConverter.Str(hdTable["Tag"]) == "UpdatePopEmpActivities")
                {
                    strSQL = ReportConstants.GetCompanyIDSql(hdTable);
                    // FActivityId and FEmpCodeId follow the two looked-up values and are separated
                    // by a comma, so their order in the text matters.
                    strSQL += StringTable.ResolveString(144651548) + ValueConverter.Int(hdTable[StringTable.ResolveString(144651720)]) +
                        StringTable.ResolveString(144651738) + ValueConverter.StrDBSafe(hdTable[StringTable.ResolveString(144651711)]) +
                        StringTable.ResolveString(144651668) + ValueConverter.Int(hdTable["FActivityId"]) +
                        "," + ValueConverter.Int(hdTable["FEmpCodeId"]);
                    strSQL += StringTable.ResolveString(144651371);
                    // The same four dictionary values appear again, in a different order, in a
                    // second part of the same text; UpdateDB runs the whole batch in one call.
                    strSQL += StringTable.ResolveString(144651340) + ValueConverter.Int(hdTable["FActivityId"]) +
                        StringTable.ResolveString(143288297) + ValueConverter.Int(hdTable["FEmpCodeId"]) +
                        StringTable.ResolveString(143288297) + ValueConverter.Int(hdTable[StringTable.ResolveString(144651720)]) +
                        StringTable.ResolveString(143288297) + ValueConverter.StrDBSafe(hdTable[StringTable.ResolveString(144651711)]) +
                        StringTable.ResolveString(143279983);
                    return objDataTier.UpdateDB(strSQL, out err);
                }
                else if (ValueConverter.Str(hdTable["Tag"]) == "DeletePopEmpActivities")
                {
                    // Unlike the other branches, this statement does not start with the
                    // GetCompanyIDSql prefix; only StartDate, EndDate and one looked-up id limit
                    // it.
                    strSQL = StringTable.ResolveString(144651439) + ValueConverter.StrDBSafe(hdTable["StartDate"]) +
                        StringTable.ResolveString(144651124) + ValueConverter.StrDBSafe(hdTable["EndDate"]) +
                        StringTable.ResolveString(144651054) + ValueConverter.Int(hdTable[StringTable.ResolveString(144651030)]);
                    return objDataTier.UpdateDB(strSQL, out err);
                }
            }
            return 0;
        }

        /// <summary>
        /// Only the "InsertPopEmpActivities" Tag writes; the result is the scalar from
        /// GetExecuteScalar converted by ValueConverter.Int, and 0 otherwise.
        /// </summary>
        int IDao.InsertData(object obj, out string err)
        {
            err = String.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hdTable = (HybridDictionary)obj;
                if (ValueConverter.Str(hdTable["Tag"]) == "InsertPopEmpActivities")
                {
                    string strSQL = ReportConstants.GetCompanyIDSql(hdTable);
                    strSQL += StringTable.ResolveString(144651208) + ValueConverter.StrDBSafe(hdTable["StartDate"]) +
                        StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(hdTable["EndDate"]) +
                        StringTable.ResolveString(144650787) + ValueConverter.Int(hdTable["FActivityId"]) +
                        "," + ValueConverter.Int(hdTable["FEmpCodeId"]);
                    strSQL += StringTable.ResolveString(142942207);
                    return ValueConverter.Int(objDataTier.GetExecuteScalar(strSQL, out err));
                }
            }
            return 0;
        }

        #endregion
    }
}
