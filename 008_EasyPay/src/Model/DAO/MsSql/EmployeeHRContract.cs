/*
 * Lists, inserts, updates and deletes an employee's employment contracts through one MSDataTier
 * instance, building SQL from a HybridDictionary. SelectData uses "Tag" to pick either the
 * contract list for one employee or a single contract by number. InsertData, UpdateData and
 * DeleteData run for any HybridDictionary and do not check a Tag. FEmpContractNo identifies a
 * contract row and FEmpCodeID identifies the employee. Non-dictionary input returns null or 0 and
 * leaves err empty.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using System.Data.SqlClient;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Summary description for EmployeeHRContract.
    /// </summary>
    public class EmployeeHRContract : BaseDao, IDao
    {
        /// <summary>
        /// Data-tier helper shared by the methods of this instance; each call builds its own SQL
        /// text.
        /// </summary>
        DAL.MSDataTier objDataTier = new DAL.MSDataTier();
        public EmployeeHRContract()
        {
        }
        #region IDao Members

        DataTable IDao.SelectData(object obj, out string err)
        {
            err = string.Empty;
            string strSQL = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hdTable = (HybridDictionary)obj;
                if (ValueConverter.Str(hdTable["Tag"]) == "GetContractDT")
                {
                    // The list query starts from a looked-up fragment plus the current
                    // Users.CompanyID, not from the GetCompanyIDSql prefix used by the other
                    // methods.
                    strSQL = StringTable.ResolveString(143228316);
                    strSQL += StringTable.ResolveString(143392615) + Users.CompanyID + StringTable.ResolveString(143279983);


                    // EmpID takes priority: AttendanceID is used only when EmpID is absent or not
                    // positive, and no filter is added when both are missing or not positive.
                    if (hdTable.Contains("EmpID") && ValueConverter.Int(hdTable["EmpID"]) > 0)
                    {
                        strSQL += " And LVT.EmpID = " + ValueConverter.Int(hdTable["EmpID"]) + StringTable.ResolveString(143331888);
                    }
                    else if (hdTable.Contains("AttendanceID") && ValueConverter.Int(hdTable["AttendanceID"]) > 0)
                    {
                        strSQL += " And EHR.AttendanceID = " + ValueConverter.Int(hdTable["AttendanceID"]) + StringTable.ResolveString(143331888);
                    }


                    // The final filter reads FEmpCodeID, a different key from the optional EmpID
                    // above, and the newest contracts come first by EmpContractCreateDtTm.
                    strSQL += " Where LVT.EmpID =" + ValueConverter.Int(hdTable["FEmpCodeID"]) + " order by LVT.EmpContractCreateDtTm desc";
                    return objDataTier.ExecuteDataTable(strSQL, out err);
                }
                else if (ValueConverter.Str(hdTable["Tag"]) == "GetContract")
                {
                    // Fetches one contract by its number, converted to int, under the company
                    // prefix.
                    strSQL = ReportConstants.GetCompanyIDSql(hdTable);
                    strSQL += " Where EmpContractNo =" + ValueConverter.Int(hdTable["FEmpContractNo"]) + "";
                    return objDataTier.ExecuteDataTable(strSQL, out err);
                }
            }
            return null;
        }

        /// <summary>
        /// Runs for every HybridDictionary whatever its Tag; the employee id and four text values
        /// go into the statement, and the scalar returned by GetExecuteScalar is converted with
        /// ValueConverter.Int.
        /// </summary>
        int IDao.InsertData(object obj, out string err)
        {
            err = String.Empty;
            string strSQL = string.Empty;
            int intInTable = 0;
            if (obj is HybridDictionary)
            {
                HybridDictionary hdTable = (HybridDictionary)obj;
                strSQL = ReportConstants.GetCompanyIDSql(hdTable);
                strSQL += StringTable.ResolveString(144650741) + ValueConverter.Int(hdTable["FEmpCodeID"]) +
                     StringTable.ResolveString(144664239) + ValueConverter.StrDBSafe(hdTable[StringTable.ResolveString(144650297)]) +
                     StringTable.ResolveString(143288297) + ValueConverter.StrDBSafe(hdTable[StringTable.ResolveString(144650257)]) +
                     StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(hdTable[StringTable.ResolveString(143387864)]) +
                     StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(hdTable[StringTable.ResolveString(144650479)]) +
                     StringTable.ResolveString(143388122);

                strSQL += StringTable.ResolveString(144650490);
                // err carries any data-tier failure, while the return value is whatever
                // ValueConverter.Int makes of the scalar.
                intInTable = ValueConverter.Int(objDataTier.GetExecuteScalar(strSQL, out err));
                return intInTable;
            }
            return 0;
        }

        /// <summary>
        /// Updates the contract selected by FEmpContractNo, which is appended last, using the
        /// employee id and the same four text entries that InsertData uses.
        /// </summary>
        int IDao.UpdateData(object obj, out string err)
        {
            err = string.Empty;
            string strSQL = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hdTable = (HybridDictionary)obj;
                strSQL = ReportConstants.GetCompanyIDSql(hdTable);

                strSQL += StringTable.ResolveString(144650450) + ValueConverter.Int(hdTable["FEmpCodeID"]) +
                    StringTable.ResolveString(144650377) + ValueConverter.StrDBSafe(hdTable[StringTable.ResolveString(144650297)]) +
                    StringTable.ResolveString(144654149) + ValueConverter.StrDBSafe(hdTable[StringTable.ResolveString(144650257)]) +
                    StringTable.ResolveString(144654172) + ValueConverter.StrDBSafe(hdTable[StringTable.ResolveString(143387864)]) +
                    StringTable.ResolveString(144654127) + ValueConverter.StrDBSafe(hdTable[StringTable.ResolveString(144650479)]) +
                    StringTable.ResolveString(144654090) + ValueConverter.Int(hdTable["FEmpContractNo"]);
                return objDataTier.UpdateDB(strSQL, out err);
            }
            return 0;
        }

        /// <summary>
        /// Deletes by contract number only, with no company prefix and no Tag check; the count from
        /// UpdateDB is returned.
        /// </summary>
        int IDao.DeleteData(object obj, out string err)
        {
            err = string.Empty;
            string strSQL = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hdTable = (HybridDictionary)obj;
                strSQL = " Delete from " + Tables.EmpHREmpContract + "  " +
                    " Where EmpContractNo=" + ValueConverter.Int(hdTable["FEmpContractNo"]);
                return objDataTier.UpdateDB(strSQL, out err);
            }
            return 0;
        }

        #endregion
    }
}
