/*
 * Runs the database queries for rows of the exceptional_list table that belong to the current
 * company, which Users.CompanyID supplies. Every entry point expects a HybridDictionary whose
 * "sys_" keys choose the query and carry its values. Each SQL string is built by concatenation and
 * handed to the shared MSDataTier instance. Any error text comes back through strErr.
 */
using DAL;
using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
    public class Units :BaseDao, IDao
    {
        /// <summary>
        /// One data tier per Units object runs every query this class builds.
        /// </summary>
        private MSDataTier dataTier = new MSDataTier();

        public Units()
        {
        }
        
        /// <summary>
        /// Picks the query by "sys_methodName". Any other object type, or an unknown method name,
        /// returns null with strErr left empty.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string strErr)
        {
            strErr = string.Empty;
            if (obj is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hbData =
                    (System.Collections.Specialized.HybridDictionary)obj;

                if (ValueConverter.Str(hbData["sys_methodName"]) == "getUnit")
                {
                    // getUnit returns four columns for all of the company's exceptional_list rows.
                    string strSQL = "SELECT except_list_id,description,columnName,table_name "
                        + "FROM exceptional_list "
                        + "WHERE company_id = " + Users.CompanyID;

                    return
                        dataTier.ExecuteDataTable(strSQL, out strErr);
                }
                else if (ValueConverter.Str(hbData["sys_methodName"]) == "selectUnits")
                {
                    // The subquery looks up the table_name of the row whose id is sys_unitid, but
                    // only when that name lacks "[Access DB]" (CHARINDEX gives 0 when the text is
                    // absent). The outer query lists the company's trans_type '52' rows that share
                    // that table_name. If the subquery finds no row, the comparison is against
                    // NULL and the result is empty.
                    string strSQL = "SELECT except_list_id, description "
                        + "FROM exceptional_list "
                        + "WHERE company_id = " + Users.CompanyID + " and trans_type = '52' "
                        + "and table_name = (Select table_name from exceptional_list where CHARINDEX('[Access DB]',table_name)=0 and "
                        + "except_list_id=" + ValueConverter.Int(hbData["sys_unitid"]) + ")";

                    return
                        dataTier.ExecuteDataTable(strSQL, out strErr);
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the count reported by UpdateDB. A non-dictionary input returns 0 without
        /// touching the database.
        /// </summary>
        int IDao.DeleteData(object obj, out string strErr)
        {
            strErr = string.Empty;

            string strSQL = string.Empty;
            int retVal = 0;

            if (obj is System.Collections.Specialized.HybridDictionary)
            {

                System.Collections.Specialized.HybridDictionary hbData =
                    (System.Collections.Specialized.HybridDictionary)obj;

                if (ValueConverter.Str(hbData["sys_methodName"]) == "deleteExceptionals")
                {  
                    strSQL = QueryConstants.SQLDeleteMaster(
                        "exceptional_list", ValueConverter.Int(hbData["sys_unitid"]));
                }
                
                retVal = dataTier.UpdateDB(strSQL, out strErr);
                return retVal;
            }
            return 0;
        }
        
        /// <summary>
        /// The casts unbox "sys_mode" directly, so it must hold a boxed Enums.CRUDMode value, or
        /// the cast throws.
        /// </summary>
        bool IDao.CheckRecordExist(object obj, out string strErr)
        {
            strErr = string.Empty;

            if (obj is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary dicData =
                    (System.Collections.Specialized.HybridDictionary)obj;

                string strSQL = string.Empty;

                if ((Enums.CRUDMode)dicData["sys_mode"] == Enums.CRUDMode.Create)
                {
                    // On create, any of the company's rows not flagged 'D' with the same
                    // description counts as a duplicate.
                    strSQL = "SELECT description FROM exceptional_list WHERE company_id = " + Users.CompanyID
                        + " and description = '" + ValueConverter.StrDBSafe(dicData["sys_description"])
                        + "' and status_flag != 'D'";
                }
                else if ((Enums.CRUDMode)dicData["sys_mode"] == Enums.CRUDMode.Update)
                {
                    // On update, the edited row itself is excluded, so saving an unchanged
                    // description is not seen as a clash.
                    strSQL = "SELECT description FROM exceptional_list WHERE company_id = " + Users.CompanyID
                        + " and description = '" + ValueConverter.StrDBSafe(dicData["sys_description"])
                        + "' and status_flag != 'D' and except_list_id != " + ValueConverter.Int(dicData["sys_unitid"]);
                }
                else if ((Enums.CRUDMode)dicData["sys_mode"] == Enums.CRUDMode.Delete)
                {
                    strSQL = QueryConstants.SQLCheckMasterDelete("exceptional_list", ValueConverter.Int(dicData["sys_unitid"]));
                }

                return
                    dataTier.checkloginexist(strSQL, out strErr);
            }
            // A non-dictionary input reports no match.
            return false;
        }

        
    }
}
