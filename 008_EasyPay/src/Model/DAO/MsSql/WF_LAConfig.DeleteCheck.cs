/*
 * Soft-deletes and duplicate-checks LA configuration rows for the partial WF_LAConfig data-access
 * class. Both IDao methods take a HybridDictionary whose "QueryMode" entry picks one SQL
 * statement, built as text and run through dataTier. Deletes only set IS_DELETED=1 and never
 * remove rows, and the existence checks only count rows whose IS_DELETED is still 0, so a
 * soft-deleted row never counts as a duplicate.
 */
using System.Collections.Specialized;
using System.Web;
using DAL;
using System.Net.Mail;
using System.Web.Script.Serialization;
using System.Web.UI.WebControls;
using System.Security.Cryptography;



namespace EasyPay.Model.DAO.MsSql
{
    public partial class WF_LAConfig : BaseDao, IDao
    {
        #region IDao Members

        /// <summary>
        /// Returns whatever dataTier.UpdateDB returns for the matched mode, or 0 when obj is not a
        /// HybridDictionary or QueryMode matches none of the four modes.
        /// </summary>
        int IDao.DeleteData(object obj, out string errMsg)//Delete Record LA CONFIG
        {
            errMsg = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary htDeleteData = (HybridDictionary)obj;
                if ((ValueConverter.Str(htDeleteData["QueryMode"]) == "LATransMonConfDelById"))
                {
                    // Ids pass through ValueConverter.Int before concatenation, so they enter the
                    // WHERE clause as integers.
                    string sql = "Update WF_SCHEMA_LA_CONFIG SET IS_DELETED=1 Where CONFIG_ID=" + ValueConverter.Int(htDeleteData["DeleteByConfID"]);
                    return dataTier.UpdateDB(sql, out errMsg);
                }
                else if ((ValueConverter.Str(htDeleteData["QueryMode"]) == "CLATransMonConfByID"))
                {
                    string sql = "Update WF_SCH_LATRANS_MON_CONFIG SET IS_DELETED=1 Where UNIQUE_ID=" + ValueConverter.Int(htDeleteData["UniqueID"]);
                    return dataTier.UpdateDB(sql, out errMsg);
                }
                else if ((ValueConverter.Str(htDeleteData["QueryMode"]) == "LATransMonConfDelByEMP"))
                {
                    string sql = "Update WF_SCHEMA_LA_CONFIG SET IS_DELETED=1 WHERE EMPSEQNO =" + ValueConverter.Int(htDeleteData["EMPSEQNO"]);
                    return dataTier.UpdateDB(sql, out errMsg);
                }
                else if ((ValueConverter.Str(htDeleteData["QueryMode"]) == "LATransMonConfDelByAlllEMP"))
                {
                    // This mode marks every LA config row of the given CompanyID as deleted, not
                    // just one employee's rows.
                    string sql = "Update WF_SCHEMA_LA_CONFIG SET IS_DELETED=1 WHERE COMPANY_ID=" + ValueConverter.Int(htDeleteData["CompanyID"]);
                    return dataTier.UpdateDB(sql, out errMsg);
                    
                }

            }
            return 0;
        }
        /// <summary>
        /// Returns false without querying when obj is not a HybridDictionary or QueryMode is
        /// unrecognised.
        /// </summary>
        bool IDao.CheckRecordExist(object obj, out string errMsg)
        {
            errMsg = string.Empty;
            string sql = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary htExist = (HybridDictionary)obj;
                if ((ValueConverter.Str(htExist["QueryMode"]) == "LATransMonConfExist"))//Check Exist LA Config
                {
                    sql = "SELECT * FROM WF_SCHEMA_LA_CONFIG WHERE IS_DELETED=0 AND CONFIG_ID=" + ValueConverter.Int(htExist["ExistByConfigId"]);
                    // In "Update" mode, rows of the employee being edited are excluded. For
                    // example, with ExistByConfigId 5 and EmpseqNo 12, the check finds only live
                    // rows for config 5 held by employees other than 12.
                    if ((ValueConverter.Str(htExist["ExistMode"]) == "Update"))
                    {
                        sql += " and EMPSEQNO!=" + ValueConverter.Int(htExist["EmpseqNo"]);
                    }
                    return dataTier.checkloginexist(sql, out errMsg);
                }
                else if ((ValueConverter.Str(htExist["QueryMode"]) == "CLATransMonConfExist"))//Check Exist LA Config
                {
                    sql = "SELECT * FROM WF_SCH_LATRANS_MON_CONFIG WHERE IS_DELETED=0 AND UNIQUE_ID=" + ValueConverter.Int(htExist["UniqueID"]);
                    if ((ValueConverter.Str(htExist["ExistMode"]) == "Update"))
                    {
                        sql += " and EMPSEQNO !=" + ValueConverter.Int(htExist["EmpseqNo"]);
                    }
                    return dataTier.checkloginexist(sql, out errMsg);
                }
                else if ((ValueConverter.Str(htExist["QueryMode"]) == "LATransMonEmpExist")) //Check Exist LA Config
                {
                    // Mirrors the config check with the keys swapped: it matches on employee, and
                    // in "Update" mode it excludes that employee's current config id.
                    sql = "SELECT * FROM WF_SCHEMA_LA_CONFIG WHERE IS_DELETED=0 AND EMPSEQNO=" + ValueConverter.Int(htExist["EmpseqNo"]);
                    if ((ValueConverter.Str(htExist["ExistMode"]) == "Update"))
                    {
                        sql += " and CONFIG_ID!=" + ValueConverter.Int(htExist["ExistByConfigId"]);
                    }
                    return dataTier.checkloginexist(sql, out errMsg);
                }
                

            }
            return false;
        }



        #endregion IDao Members

    }
}
