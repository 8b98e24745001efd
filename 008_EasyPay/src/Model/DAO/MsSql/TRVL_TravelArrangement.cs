/*
 * Runs SQL for transport records and workflow steps, plus an existence check on step descriptions
 * and location lists. Every method takes a HybridDictionary whose "Action" entry picks the
 * statement, and all share one MSDataTier instance. SelectData returns a table and InsertData
 * returns a scalar converted to int. UpdateData and DeleteData return whatever UpdateDB reports,
 * and CheckRecordExist returns a bool that is false when no branch applies.
 */
using System;
using System.Linq;
using System.Data;
namespace EasyPay.Model.DAO.MsSql
{
    public class TRVL_TravelArrangement : BaseDao, IDao
    {
        /// <summary>
        /// One data-tier instance is created per DAO object and reused by every method below.
        /// </summary>
        DAL.MSDataTier objdatatier = new DAL.MSDataTier();
        public TRVL_TravelArrangement()
        {
        }
        DataTable IDao.SelectData(object obj, out string Error)
        {
            string sql = string.Empty;
            Error = string.Empty;
            // Any argument that is not a HybridDictionary returns null without touching the
            // database.
            if (obj is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hdc = (System.Collections.Specialized.HybridDictionary)obj;
                if (ValueConverter.Str(hdc["Action"]) == "GetAllRecord")
                {
                    // The LEFT JOIN keeps transport rows that have no matching lookup row;
                    // COMMONNAME is then null for them.
                    sql = "SELECT a.COMPANYID,b.COMMONNAME,a.TRANSCODE FROM TRVL_TRANSPORTMST a left join MSTLOOKUPDTL b on a.TRANSTYPE=b.LOOKUPVALUE AND b.LOOKUPID =54000";
                }
                else if (ValueConverter.Str(hdc["Action"]) == "GetSubDetailRecord")
                {
                    // WorkFlowID goes through ValueConverter.Int, so only an integer is placed in
                    // the statement. Steps come back in ascending WFSTEPID order.
                    sql = "select * from prwfstepinfo WHERE WORKFLOWID=" + ValueConverter.Int(hdc["WorkFlowID"]) + " order by WFSTEPID ASC";
                }
                
                return objdatatier.ExecuteDataTable(sql, out Error);
            }
            return null;
        }

        int IDao.InsertData(object obj, out string Error)
        {
            Error = string.Empty;
            string sql = string.Empty; int returnedRow = 0;
            if (obj is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hdc = (System.Collections.Specialized.HybridDictionary)obj;
                if (ValueConverter.Str(hdc["Action"]) == StringTable.ResolveString(144968666))
                {
                    sql = StringTable.ResolveString(144968626) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(144968281)]) + StringTable.ResolveString(143273497);
                }
                // The first column of the first row is converted to int. If obj is not a
                // HybridDictionary, this is skipped and the method returns 0.
                returnedRow = ValueConverter.Int(objdatatier.GetExecuteScalar(sql, out Error));
            }
            return returnedRow;
        }
        int IDao.UpdateData(object obj, out string Error)
        {
            Error = string.Empty; string sql = string.Empty; int returnedRow = 0;
            if (obj is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hdc = (System.Collections.Specialized.HybridDictionary)obj;
                if (ValueConverter.Str(hdc["Action"]) == "EditRecord")
                {
                    // The StrDBSafe-processed value is inserted between two resolved fragments,
                    // and the integer WorkFlowID is appended last.
                    sql = StringTable.ResolveString(144968207) + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(144968281)]) + StringTable.ResolveString(144968398) + ValueConverter.Int(hdc["WorkFlowID"]);

                }
            }
            returnedRow = objdatatier.UpdateDB(sql, out Error);
            return returnedRow;
        }
        int IDao.DeleteData(object obj, out string Error)
        {
            Error = string.Empty;
            // Unlike the other methods, this casts directly, so a non-HybridDictionary argument
            // throws InvalidCastException.
            System.Collections.Specialized.HybridDictionary hdc = (System.Collections.Specialized.HybridDictionary)obj;
            string sql = string.Empty;
            if (ValueConverter.Str(hdc["Action"]) == StringTable.ResolveString(144968332))
            {
                // Removes every prwfstepinfo row that belongs to the given workflow.
                sql = "delete from prwfstepinfo where WorkFlowID =" + ValueConverter.Int(hdc["WorkFlowID"]);
            }
            return objdatatier.UpdateDB(sql, out Error);
        }
        bool IDao.CheckRecordExist(object obj, out string Error)
        {
            Error = string.Empty;
            if (obj is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hdc = (System.Collections.Specialized.HybridDictionary)obj;
                string sql = string.Empty;

                if (ValueConverter.Str(hdc["Action"]) == StringTable.ResolveString(144968666))
                {
                    sql = "select * from prdefstepinfo where  DESCR = '" + ValueConverter.StrDBSafe(hdc[StringTable.ResolveString(144968281)]) + "'";
                    // The result of checkloginexist is returned as-is for this branch.
                    return objdatatier.checkloginexist(sql, out Error);
                }
                else if (ValueConverter.Str(hdc["Action"]) == StringTable.ResolveString(144968332))
                {
                    bool isExist = false;
                    // Only locations of the current Users.CompanyID are read. Each LOCATIONID cell
                    // is treated as a comma-separated list of ids.
                    System.Data.DataTable dt = objdatatier.ExecuteDataTable("select LOCATIONID from prlocation where COMPANYID=" + Users.CompanyID, out Error);
                    for (int row = 0; row < dt.Rows.Count; row++)
                    {
                        string strLOCATIONID = ValueConverter.Str(dt.Rows[row]["LOCATIONID"]);
                        string[] arrSTRLOCATIONID = strLOCATIONID.Split(',');
                        for (int index = 0; index < arrSTRLOCATIONID.Length; index++)
                        {
                            // For example, a cell of "3,7,12" and a WorkFlowID of 7 make the
                            // second comparison match.
                            if (ValueConverter.Int(hdc["WorkFlowID"]) == ValueConverter.Int(arrSTRLOCATIONID[index]))
                            {
                                isExist = true;
                                // The break leaves only the inner loop; later rows are still
                                // scanned, but isExist stays true once set.
                                break;
                            }
                        }
                    }
                    if (isExist)
                    {
                        return true;
                    }
                    return false;
                }
            }
            // Reached when obj is not a dictionary or the Action matches neither branch.
            return false;
        }
    }
}
