/*
 * Keeps the current company's custom email records through explicit IDao members. Each member
 * reads a HybridDictionary and sends concatenated SQL to the shared MSDataTier field. Select and
 * delete choose their statement by Constants.Request.QueryName, while insert and update run for
 * any dictionary. Every path returns null or 0 when the input is not a HybridDictionary.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    public class WF_CustomEmail:BaseDao,IDao
    {
        /// <summary>
        /// This data-tier instance is shared by the four members to run their SQL.
        /// </summary>
        MSDataTier _objData = new MSDataTier();

        DataTable IDao.SelectData(object pobjVal, out string strErrMsg)
        {
            strErrMsg = string.Empty;
            if (pobjVal is HybridDictionary)
            {
                string strSql = string.Empty;
                HybridDictionary lobjVal = (HybridDictionary)pobjVal;
                // Offers two lookups: every row for Users.CompanyID, or one row of that company
                // matched by the integer under the CustomEmailID entry.
                if (ValueConverter.Str(lobjVal[Constants.Request.QueryName]) == StringTable.ResolveString(146442185))
                {
                    strSql = "SELECT * FROM WF_Custom_Email WHERE CompanyID=" + Users.CompanyID;
                }
                else if (ValueConverter.Str(lobjVal[Constants.Request.QueryName]) == Constants.Query.GetRecordByCustomEmailID)
                {
                    strSql = "SELECT * FROM WF_Custom_Email WHERE CompanyID=" + Users.CompanyID
                              + " AND CusomEmailID = "
                             + ValueConverter.Int(lobjVal[Constants.Attribute.CustomEmailID]);

                }
                return _objData.ExecuteDataTable(strSql, out strErrMsg);
            }
            return null;
        }

        int IDao.InsertData(object pobjVal, out string strErrMsg)
        {
            strErrMsg = string.Empty;
            if (pobjVal is HybridDictionary)
            {
                HybridDictionary lobjVal = (HybridDictionary)pobjVal;
                string lstrsql;
                // Runs for any dictionary, with no query-name check. In order, it writes
                // Users.CompanyID twice, the account name, a value from Users.EncryptPassword,
                // today's local date, Users.CompanyDefaultReportFormat, the account name and log
                // password pair twice, and one integer under a resolved key. The / in the
                // yyyy/MM/dd format is replaced by the current culture's date separator.
                lstrsql = StringTable.ResolveString(146441775) + Users.CompanyID + StringTable.ResolveString(146441894) + Users.CompanyID + StringTable.ResolveString(143282692)
                       + ValueConverter.StrDBSafe(lobjVal[Constants.Attribute.EmailAccountName]) + "','" + Users.EncryptPassword(lobjVal[Constants.Attribute.EmailAccountName]) + StringTable.ResolveString(146441411)
                       + System.DateTime.Now.ToString("yyyy/MM/dd") + StringTable.ResolveString(144275839)
                       + Users.CompanyDefaultReportFormat + StringTable.ResolveString(143996477)

                       + ValueConverter.StrDBSafe(lobjVal[Constants.Attribute.EmailAccountName]) + "','" + ValueConverter.StrDBSafe(lobjVal[Constants.Attribute.EmailLogPassword]) + StringTable.ResolveString(146441387)
                       + ValueConverter.StrDBSafe(lobjVal[Constants.Attribute.EmailAccountName]) + "','" + ValueConverter.StrDBSafe(lobjVal[Constants.Attribute.EmailLogPassword]) + StringTable.ResolveString(143282923)
                       + ValueConverter.Int(lobjVal[StringTable.ResolveString(146441164)]) + StringTable.ResolveString(146441127);
                return _objData.UpdateDB(lstrsql, out strErrMsg);
            }
            return 0;
        }

        int IDao.UpdateData(object pobjVal, out string strErrMsg)
        {
            strErrMsg = string.Empty;
            if (pobjVal is HybridDictionary)
            {
                HybridDictionary lobjVal = (HybridDictionary)pobjVal;
                string strSql;
                // Builds two statements and sends them in one UpdateDB call. Each takes the
                // account name and log password, and the first also takes the integer under the
                // resolved key. Both end with the same CustomEmailID value.
                strSql = StringTable.ResolveString(146441142) + ValueConverter.StrDBSafe(lobjVal[Constants.Attribute.EmailAccountName])
                    + StringTable.ResolveString(146440776) + ValueConverter.StrDBSafe(lobjVal[Constants.Attribute.EmailLogPassword])
                    + StringTable.ResolveString(146440739) + ValueConverter.Int(lobjVal[StringTable.ResolveString(146441164)])
                    + StringTable.ResolveString(146440704) + ValueConverter.Int(lobjVal[Constants.Attribute.CustomEmailID]);
                strSql = strSql + StringTable.ResolveString(146440931) + ValueConverter.StrDBSafe(lobjVal[Constants.Attribute.EmailAccountName])
                    + StringTable.ResolveString(146440912) + ValueConverter.StrDBSafe(lobjVal[Constants.Attribute.EmailLogPassword])
                    + StringTable.ResolveString(146440884) + ValueConverter.Int(lobjVal[Constants.Attribute.CustomEmailID]);
                return _objData.UpdateDB(strSql, out strErrMsg);
            }
            return 0;
        }

        int IDao.DeleteData(object pobjVal, out string strErrMsg)
        {
            strErrMsg = string.Empty;
            if (pobjVal is HybridDictionary)
            {
                HybridDictionary lobjVal = (HybridDictionary)pobjVal;
                if (ValueConverter.Str(lobjVal[Constants.Request.QueryName]) == Constants.Query.DeleteByCustomEmailID)
                {
                    string strSql;
                    // Deletes only a row that belongs to Users.CompanyID and has the given ID. A
                    // resolved fragment follows the ID.
                    strSql = "DELETE FROM WF_Custom_Email WHERE  CompanyID =" + Users.CompanyID +
                        " AND CusomEmailID= " + ValueConverter.Int(lobjVal[Constants.Attribute.CustomEmailID])
                        + StringTable.ResolveString(146440622);
                    return _objData.UpdateDB(strSql, out strErrMsg);
                }
            }
            return 0;
        }
    }
}
