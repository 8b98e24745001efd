/*
 * Implements the IDao contract for user records on SQL Server. Each method reads a
 * HybridDictionary of parameters, whose ACTION entry picks the SQL text to build, and passes that
 * text to a shared MSDataTier instance. Deletion is a soft delete that sets a status flag.
 * CheckRecordExist works differently: it builds a second data tier from a connection string made
 * from the supplied login and password, and it reports whether a query over that connection
 * returned a table.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;

namespace EasyPay.Model.DAO.MsSql
{
    public class dbuserconfiguration : BaseDao, IDao
    {
        /// <summary>
        /// Data tier shared by every method except CheckRecordExist, which connects with per-user
        /// credentials instead.
        /// </summary>
        DAL.MSDataTier objDL = new DAL.MSDataTier();

        #region IDao Members

        DataTable IDao.SelectData(Object objInfo, out string prErrDesc)
        {
            string strSql = string.Empty;
            prErrDesc = string.Empty;
            if (objInfo is HybridDictionary)
            {
                HybridDictionary objParam = (HybridDictionary)objInfo;

                // ACTION chooses the query. For example, LOAD_USER_ROLE with a User_ID that CF.Int
                // turns into 7 lists the role names joined through tuserrole where ur.userid = 7.
                if (CF.Str(objParam[DBKEYS.ACTION]) == ACT.LOAD_FOR_DROP_DOWN)
                {
                    strSql = "SELECT UserID, UserCode, LoginName  FROM tUser ";
                }
                else if (CF.Str(objParam[DBKEYS.ACTION]) == ACT.LOAD_USER_ROLE)
                {
                    strSql = "select r.RoleName from trole as r inner join tuserrole ur on r.roleid = ur.roleid " +
                             "where ur.userid = " + CF.Int((objParam[DBKEYS.User_ID]));
                }


                // The out parameter passes through whatever error text ExecuteDataTable sets.
                return objDL.ExecuteDataTable(strSql, out prErrDesc);
            }

            return null;
        }

        int IDao.DeleteData(Object objInfo, out string prErrDesc)
        {
            string strSql = string.Empty;
            prErrDesc = string.Empty;
            int intResult = 0;

            if (objInfo is HybridDictionary)
            {
                HybridDictionary objParam = (HybridDictionary)objInfo;

                if (CF.Str(objParam[DBKEYS.ACTION]) == ACT.DELETE_STATUS)
                {
                    // Soft delete: the row stays in place, UserStatus becomes 0 and
                    // LastModuleAccessed is set to 'User Management'.
                    strSql = "UPDATE tUser SET UserStatus = 0, LastModuleAccessed = 'User Management' WHERE UserID= " + CF.Int((objParam[DBKEYS.User_ID]));
                }
                // The count that UpdateDB reports is returned unchanged.
                intResult = objDL.UpdateDB(strSql, out prErrDesc);

                return intResult;
            }
            return 0;
        }

        int IDao.InsertData(Object objInfo, out string prErrDesc)
        {
            string strSql = string.Empty;
            prErrDesc = string.Empty;
            int intResult = 0;

            if (objInfo is HybridDictionary)
            {
                HybridDictionary objParam = (HybridDictionary)objInfo;
                // Only SAVE inserts a row; any other action leaves intResult at 0.
                if (CF.Str(objParam[DBKEYS.ACTION]) == ACT.SAVE)
                {
                    // User_Code is stored as CompanyLoginName and the password value is stored as
                    // supplied. Each is run through CF.StrDBSafe before it is placed inside
                    // quotes.
                    strSql = "INSERT INTO tuser (CompanyLoginName, LoginPassword) VALUES " +
                             "('" + CF.StrDBSafe(objParam[DBKEYS.User_Code]) + "', " + "'" + CF.StrDBSafe(objParam[DBKEYS.User_Password]) + "')";

                    intResult = objDL.UpdateDB(strSql, out prErrDesc);
                }
            }
            return intResult;
        }

        bool IDao.CheckRecordExist(Object objInfo, out string prErrDesc)
        {
            prErrDesc = string.Empty;
            if (objInfo is HybridDictionary)
            {
                HybridDictionary objParam = (HybridDictionary)objInfo;
                String strSql = string.Empty;
                // Both SAVE and UPDATE are checked the same way, by trying to log in with the
                // given credentials.
                if (CF.Str(objParam[DBKEYS.ACTION]) == ACT.SAVE ||
                    CF.Str(objParam[DBKEYS.ACTION]) == ACT.UPDATE
                    )
                {
                    // The password goes through CF.StrDBSafe and then Users.DecryptPassword, and
                    // the result becomes the SQL login password.
                    string Password = Users.DecryptPassword(CF.StrDBSafe(objParam[DBKEYS.User_Password]));
                    SqlConnectionStringBuilder conBuilder = new SqlConnectionStringBuilder();
                    // The connection targets AppManager.ServerName and uses User_Code as the SQL
                    // login; no database name is set.
                    conBuilder.DataSource = AppManager.ServerName;
                    conBuilder.UserID = CF.Str(objParam[DBKEYS.User_Code]);
                    conBuilder.Password = Password;
                    string conStr = conBuilder.ConnectionString;
                    DAL.MSDataTier DL = new DAL.MSDataTier(conStr);


                    // The rows are never read; the query only shows whether the connection and the
                    // statement succeeded.
                    strSql = "SELECT Name FROM sys.databases ";
                    DataTable objdt = DL.ExecuteDataTable(strSql, out prErrDesc);

                    // A non-null table counts as success. A null table returns false, and
                    // prErrDesc keeps whatever ExecuteDataTable set.
                    if (objdt != null)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return false;
        }

        int IDao.UpdateData(Object objInfo, out string prErrDesc)
        {
            string strSql = string.Empty;
            prErrDesc = string.Empty;
            int intResult = 0;

            if (objInfo is HybridDictionary)
            {
                HybridDictionary objParam = (HybridDictionary)objInfo;

                // UPDATE rewrites both the login name and the password on the row whose UserID
                // matches User_ID.
                if (CF.Str(objParam[DBKEYS.ACTION]) == ACT.UPDATE)
                {
                    strSql = "Update tuser SET " + "CompanyLoginName = " +
                             "'" + CF.StrDBSafe(objParam[DBKEYS.User_Code]) + "', " + "LoginPassword = " + "'" + CF.StrDBSafe(objParam[DBKEYS.User_Password]) + "' " +
                             "WHERE UserID = " + CF.Int((objParam[DBKEYS.User_ID]));
                }
            }
                // The UpdateDB result is returned as the affected count.
                intResult = objDL.UpdateDB(strSql, out prErrDesc);

                return intResult;
        }

        #endregion
    }
}
