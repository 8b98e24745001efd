/*
 * Serves report queries through the IDao interface. Each method takes a HybridDictionary whose
 * "COMMAND" entry picks one SQL text, built from the current company ID in Users and values read
 * through ValueConverter. The text then runs on the shared dataTier field. Every method returns
 * null when the argument is not a HybridDictionary.
 */
using DAL;
using System.Data;
using System.Collections.Specialized;

namespace EasyPay.Model.DAO.MsSql
{
    public class RptReimbursement : BaseDao, IDao
    {
        /// <summary>
        /// One data-tier instance per object; both querying methods run their SQL through it.
        /// </summary>
        DAL.MSDataTier dataTier = new DAL.MSDataTier();
       
        public RptReimbursement()
        {
        }


        #region IDao Members

        /// <summary>
        /// Runs no query: answers "EXIST" only for CHECK_DATA and an empty string for any other
        /// command.
        /// </summary>
        string IDao.GetStringData(object obj, out string err)
        {
            err = string.Empty;
            if (obj is HybridDictionary)
            {
                string result = string.Empty;
                HybridDictionary hd = (HybridDictionary)obj;

                if (ValueConverter.Str(hd["COMMAND"]) == "CHECK_DATA")
                {
                    result = "EXIST";
                }

                return result;
            }
            return null;
        }

        System.Data.DataTable IDao.SelectData(object obj, out string err)
        {
            err = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hd = (HybridDictionary)obj;
                string sqlCmd = string.Empty;
                // The procedure gets four arguments: company ID, LOC and an empty string (all
                // quoted), then STATUS unquoted. For LOC 3 and STATUS 1 the tail reads '3','',1.
                if (ValueConverter.Str(hd["COMMAND"]) == "LOAD_DATA")
                {
                    sqlCmd = "EXEC SP_LOAD_RPT_REIMBURSMENT "
                      + "'" + Users.CompanyID + "','" + ValueConverter.Int(hd["LOC"]) + "','" + "" + "'," + ValueConverter.Int(hd["STATUS"]) + "";
                }
                else if (ValueConverter.Str(hd["COMMAND"]) == "DIST_STATUS")
                {
                    sqlCmd = "SELECT DISTINCT Workflow_Status_ID,Workflow_Status_Desc FROM Workflow_Status_Set WHERE COMPANY_ID=" + Users.CompanyID;
                }
                else if (ValueConverter.Str(hd["COMMAND"]) == "LOAD_EMP_BY_LOC")
                {
                    sqlCmd = "SELECT Prn,Name FROM EMP_INFO WHERE Company_ID=" + Users.CompanyID + "  AND Location_ID=" + ValueConverter.Int(hd["LOCATION_ID"]);
                }
                else if (ValueConverter.Str(hd["COMMAND"]) == "DIST_LOCATION")
                {
                    sqlCmd = "SELECT Location_ID,Loc_CName FROM Location_Set WHERE Company_ID=" + Users.CompanyID;
                }

                // An unmatched command leaves sqlCmd empty, and that empty text is still passed to
                // ExecuteDataTable.
                return dataTier.ExecuteDataTable(sqlCmd, out err);
            }
            return null;
        }

        System.Data.DataSet IDao.SelectDataSet(object obj, out string err)
        {
            err = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hd = (HybridDictionary)obj;
                string sqlCmd = string.Empty;
                if (ValueConverter.Str(hd["COMMAND"]) == "LOAD_BALANCE")
                {
                    // The company ID goes in both first and third place, around an empty string,
                    // and is left unquoted.
                    sqlCmd = "EXEC sp_ValidationOverBalance "
                      + Users.CompanyID + ",''," + Users.CompanyID;
                }

                return dataTier.ExecuteDataSet(sqlCmd, out err);
            }
            return null;
        }

        #endregion


    }
}
