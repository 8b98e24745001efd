/*
 * Stores per-company email server settings in EMAIL_CONFIGURATION through explicit IDao members.
 * Each member takes a HybridDictionary and runs concatenated SQL on the shared MSDataTier field.
 * Reads pick a query by Constants.Request.QueryName, while insert and update branch on the
 * EmailServerType entry, and each server type carries its own set of fields. Insert returns the
 * value from SCOPE_IDENTITY, update and delete return UpdateDB's result, and every member returns
 * null or 0 when the input is not a HybridDictionary.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    public class WF_EmailConfig : BaseDao, IDao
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
                // Offers three reads: all configurations of the company, one configuration by
                // EmailConfigID within the company, or the GetEmailConfig statement built below.
                if (ValueConverter.Str(lobjVal[Constants.Request.QueryName]) == StringTable.ResolveString(143948291))
                {
                    strSql = "SELECT * FROM EMAIL_CONFIGURATION WHERE CompanyID=" + Users.CompanyID;
                }
                else if (ValueConverter.Str(lobjVal[Constants.Request.QueryName]) == Constants.Query.GetRecordByEmailConfigID)
                {
                    strSql = "SELECT * FROM EMAIL_CONFIGURATION WHERE CompanyID=" + Users.CompanyID
                              + " AND EmailConfigID="
                             + ValueConverter.Int(lobjVal[Constants.Attribute.EmailConfigID]);
                }
                else if (ValueConverter.Str(lobjVal[Constants.Request.QueryName]) == Constants.Query.GetEmailConfig)
                {
                    // The server type is upper-cased before it is compared with the name of
                    // Enums.ServerType.EXCHANGE, so "Exchange" and "exchange" both take this
                    // branch. This branch fills seven values, three of which only it uses. The
                    // other branch fills five values. Both end with the same four dictionary
                    // entries followed by Users.CompanyID.
                    if (ValueConverter.Str(lobjVal[Constants.Attribute.EmailServerType]).ToUpper() == Enums.ServerType.EXCHANGE.ToString())
                         strSql = StringTable.ResolveString(146440402) + ValueConverter.StrDBSafe(lobjVal[StringTable.ResolveString(143279949)])
                            + StringTable.ResolveString(146444144) + ValueConverter.StrDBSafe(lobjVal[StringTable.ResolveString(143279985)])
                            + StringTable.ResolveString(146444124) + ValueConverter.Int(lobjVal[StringTable.ResolveString(143279909)])
                            + StringTable.ResolveString(146444083) + ValueConverter.StrDBSafe(lobjVal[StringTable.ResolveString(143292885)])
                            + StringTable.ResolveString(146444270) + ValueConverter.StrDBSafe(lobjVal[StringTable.ResolveString(143292839)])
                            + StringTable.ResolveString(146444199) + ValueConverter.Int(lobjVal[StringTable.ResolveString(143292851)])
                            + StringTable.ResolveString(146444210) + ValueConverter.Int(lobjVal[StringTable.ResolveString(143292807)])
                            + StringTable.ResolveString(143310428) + Users.CompanyID;
                    else
                        strSql = StringTable.ResolveString(146443872) + ValueConverter.StrDBSafe(lobjVal[StringTable.ResolveString(143292922)])
                            + StringTable.ResolveString(146443833) + ValueConverter.StrDBSafe(lobjVal[StringTable.ResolveString(143292885)])
                            + StringTable.ResolveString(146444270) + ValueConverter.StrDBSafe(lobjVal[StringTable.ResolveString(143292839)])
                            + StringTable.ResolveString(146444199) + ValueConverter.Int(lobjVal[StringTable.ResolveString(143292851)])
                            + StringTable.ResolveString(146444210) + ValueConverter.Int(lobjVal[StringTable.ResolveString(143292807)])
                            + StringTable.ResolveString(143310428) + Users.CompanyID;
                }
                return _objData.ExecuteDataTable(strSql, out strErrMsg);
            }
            return null;
        }

        int IDao.InsertData(object pobjVal, out string strErrMsg)
        {
            strErrMsg = string.Empty;
            // Stays 0 when the input is not a HybridDictionary. Otherwise it receives the
            // converted scalar.
            int iRetValue = 0;
            if (pobjVal is HybridDictionary)
            {
                HybridDictionary lobjVal = (HybridDictionary)pobjVal;
                string strSql = string.Empty;
                // Unlike SelectData, this compares the server type exactly as given, with no
                // upper-casing, against three resolved strings. This first branch does not write
                // the type itself. Instead, it stamps the current time from ValueConverter.Date,
                // formatted with Constants.Format.DateFormat, and it has the longest field list:
                // seventeen values.
                if (ValueConverter.Str(lobjVal[Constants.Attribute.EmailServerType]) == StringTable.ResolveString(143292777))
                {
                    strSql = StringTable.ResolveString(146443805) + Users.CompanyID + StringTable.ResolveString(143282692)
                           + ValueConverter.Date(DateTime.Now).ToString(Constants.Format.DateFormat) + "','"
                           + ValueConverter.StrDBSafe(lobjVal[StringTable.ResolveString(143292699)]) + "','"
                           + ValueConverter.StrDBSafe(lobjVal[Constants.Attribute.EmailAccountPwd]) + "','"
                           + ValueConverter.StrDBSafe(lobjVal[StringTable.ResolveString(143292922)]) + "','"
                           + ValueConverter.StrDBSafe(lobjVal[StringTable.ResolveString(143292885)]) + "','"
                           + ValueConverter.StrDBSafe(lobjVal[StringTable.ResolveString(143292839)]) + StringTable.ResolveString(143282923)
                           + ValueConverter.Int(lobjVal[StringTable.ResolveString(143292851)]) + StringTable.ResolveString(143288297)
                           + ValueConverter.Int(lobjVal[StringTable.ResolveString(143292807)]) + StringTable.ResolveString(143282692)
                           + ValueConverter.StrDBSafe(lobjVal[StringTable.ResolveString(143292739)]) + StringTable.ResolveString(143334929)
                           + ValueConverter.StrDBSafe(lobjVal[StringTable.ResolveString(143292758)]) + StringTable.ResolveString(143334929)
                           + ValueConverter.StrDBSafe(lobjVal[StringTable.ResolveString(143292709)]) + "','"
                           + ValueConverter.StrDBSafe(lobjVal[StringTable.ResolveString(143292715)]) + "','"
                           + ValueConverter.StrDBSafe(lobjVal[StringTable.ResolveString(143292677)]) + "','"
                           + ValueConverter.StrDBSafe(lobjVal[StringTable.ResolveString(143292810)]) + "','"
                           + ValueConverter.StrDBSafe(lobjVal[StringTable.ResolveString(143292462)]) + StringTable.ResolveString(143282923)
                           + ValueConverter.Int(lobjVal[StringTable.ResolveString(143292543)]) + StringTable.ResolveString(143141830);
                }
                else if (ValueConverter.Str(lobjVal[Constants.Attribute.EmailServerType]) == StringTable.ResolveString(146443748))
                {
                    // Writes the type itself, plus the address, password, exchangeServerLocation,
                    // send-log name and password, AccessLevel, and three more entries under
                    // resolved keys. UpdateData has a matching branch for the same type string.
                    strSql = StringTable.ResolveString(146443753) + Users.CompanyID + StringTable.ResolveString(143282692)
                           + ValueConverter.StrDBSafe(lobjVal[Constants.Attribute.EmailServerType]) + "','"
                           + ValueConverter.StrDBSafe(lobjVal[Constants.Attribute.EmailAccountAddress]) + "','"
                           + ValueConverter.StrDBSafe(lobjVal[Constants.Attribute.EmailAccountPwd]) + "','"
                           + ValueConverter.StrDBSafe(lobjVal[Constants.Attribute.exchangeServerLocation]) + "','"
                           + ValueConverter.StrDBSafe(lobjVal[Constants.Attribute.SendEmailLogName]) + "','"
                           + ValueConverter.StrDBSafe(lobjVal[Constants.Attribute.SendEmailLogPassword]) + StringTable.ResolveString(143282923)
                           + ValueConverter.Int(lobjVal[Constants.Attribute.AccessLevel]) + StringTable.ResolveString(143288297)
                           + ValueConverter.Int(lobjVal[StringTable.ResolveString(143271780)]) + StringTable.ResolveString(143331858)
                           + ValueConverter.StrDBSafe(lobjVal[StringTable.ResolveString(143292593)]) + StringTable.ResolveString(143334929)
                           + ValueConverter.StrDBSafe(lobjVal[StringTable.ResolveString(143292551)]) + StringTable.ResolveString(143287719);
                }
                else if (ValueConverter.Str(lobjVal[Constants.Attribute.EmailServerType]) == StringTable.ResolveString(146443488))
                {
                    // Shares several values with the previous branch: the leading type, address
                    // and password, and the trailing send-log, AccessLevel and resolved-key
                    // values. In place of the location, it uses a text entry, an integer, and the
                    // entry under the same resolved key that SelectData's Exchange branch reads
                    // first.
                    strSql = StringTable.ResolveString(146443505) + Users.CompanyID + StringTable.ResolveString(143282692)
                           + ValueConverter.StrDBSafe(lobjVal[Constants.Attribute.EmailServerType]) + "','"
                           + ValueConverter.StrDBSafe(lobjVal[Constants.Attribute.EmailAccountAddress]) + "','"
                           + ValueConverter.StrDBSafe(lobjVal[Constants.Attribute.EmailAccountPwd]) + "','"
                           + ValueConverter.StrDBSafe(lobjVal[StringTable.ResolveString(146443203)]) + StringTable.ResolveString(143282923)
                           + ValueConverter.Int(lobjVal[StringTable.ResolveString(146443226)]) + StringTable.ResolveString(143282692)
                           + ValueConverter.StrDBSafe(lobjVal[StringTable.ResolveString(143279949)]) + "','"
                           + ValueConverter.StrDBSafe(lobjVal[Constants.Attribute.SendEmailLogName]) + "','"
                           + ValueConverter.StrDBSafe(lobjVal[Constants.Attribute.SendEmailLogPassword]) + StringTable.ResolveString(143282923)
                           + ValueConverter.Int(lobjVal[Constants.Attribute.AccessLevel]) + StringTable.ResolveString(143288297)
                           + ValueConverter.Int(lobjVal[StringTable.ResolveString(143271780)]) + StringTable.ResolveString(143331858)
                           + ValueConverter.StrDBSafe(lobjVal[StringTable.ResolveString(143292593)]) + StringTable.ResolveString(143334929)
                           + ValueConverter.StrDBSafe(lobjVal[StringTable.ResolveString(143292551)]) + StringTable.ResolveString(143287719);
                }
                // SCOPE_IDENTITY returns the last identity value inserted in the same scope.
                // Appending it lets the single GetExecuteScalar call return the new row's ID,
                // converted by ValueConverter.Int. When no branch matched, only this SELECT is
                // sent.
                strSql = strSql + " ;SELECT SCOPE_IDENTITY()";
                iRetValue = ValueConverter.Int(_objData.GetExecuteScalar(strSql, out strErrMsg));
            }
            return iRetValue;
        }

        int IDao.UpdateData(object pobjVal, out string strErrMsg)
        {
            strErrMsg = string.Empty;            
            if (pobjVal is HybridDictionary)
            {
                HybridDictionary lobjVal = (HybridDictionary)pobjVal;
                string strSql = string.Empty;
                // Only the server types of the second and third insert branches have an update.
                // Each sets EmailAccountAddress and EmailAccountPwd, then the same dictionary
                // entries its insert branch took, minus the type and the company ID. Each ends
                // with EmailConfigID after a resolved fragment.
                if (ValueConverter.Str(lobjVal[Constants.Attribute.EmailServerType]) == StringTable.ResolveString(146443748))
                {
                    strSql = " UPDATE EMAIL_CONFIGURATION SET EmailAccountAddress = '"
                        + ValueConverter.StrDBSafe(lobjVal[Constants.Attribute.EmailAccountAddress])
                        + "',EmailAccountPwd= '"
                        + ValueConverter.StrDBSafe(lobjVal[Constants.Attribute.EmailAccountPwd]) + "',ExchangeServerLocation = '"
                        + ValueConverter.StrDBSafe(lobjVal[Constants.Attribute.exchangeServerLocation]) + "',SendEmailLogName='"
                        + ValueConverter.StrDBSafe(lobjVal[Constants.Attribute.SendEmailLogName]) + "',SendEmailLogPassword='"
                        + ValueConverter.StrDBSafe(lobjVal[Constants.Attribute.SendEmailLogPassword]) + "',AccessLevel="
                        + ValueConverter.Int(lobjVal[Constants.Attribute.AccessLevel]) + StringTable.ResolveString(146442983)
                        + ValueConverter.Int(lobjVal[StringTable.ResolveString(143271780)]) + StringTable.ResolveString(146442993)
                        + ValueConverter.StrDBSafe(lobjVal[StringTable.ResolveString(143292593)]) + StringTable.ResolveString(146442957)
                        + ValueConverter.StrDBSafe(lobjVal[StringTable.ResolveString(143292551)]) + StringTable.ResolveString(146442971)
                        + ValueConverter.Int(lobjVal[Constants.Attribute.EmailConfigID]);
                 }
                 else if (ValueConverter.Str(lobjVal[Constants.Attribute.EmailServerType]) == StringTable.ResolveString(146443488))
                 {
                     // The order differs from the insert here: the entry under the resolved key
                     // shared with SelectData comes before the text and integer entries.
                     strSql = " UPDATE EMAIL_CONFIGURATION SET EmailAccountAddress = '"
                       + ValueConverter.StrDBSafe(lobjVal[Constants.Attribute.EmailAccountAddress])
                       + "',EmailAccountPwd= '"
                       + ValueConverter.StrDBSafe(lobjVal[Constants.Attribute.EmailAccountPwd]) + StringTable.ResolveString(146442885)
                       + ValueConverter.StrDBSafe(lobjVal[StringTable.ResolveString(143279949)]) + StringTable.ResolveString(146442906)
                       + ValueConverter.StrDBSafe(lobjVal[StringTable.ResolveString(146443203)]) + StringTable.ResolveString(146442564)
                       + ValueConverter.Int(lobjVal[StringTable.ResolveString(146443226)]) + StringTable.ResolveString(146442585)
                       + ValueConverter.StrDBSafe(lobjVal[Constants.Attribute.SendEmailLogName]) + "',SendEmailLogPassword='"
                       + ValueConverter.StrDBSafe(lobjVal[Constants.Attribute.SendEmailLogPassword]) + "',AccessLevel="
                       + ValueConverter.Int(lobjVal[Constants.Attribute.AccessLevel]) + StringTable.ResolveString(146442983)
                       + ValueConverter.Int(lobjVal[StringTable.ResolveString(143271780)]) + StringTable.ResolveString(146442993)
                       + ValueConverter.StrDBSafe(lobjVal[StringTable.ResolveString(143292593)]) + StringTable.ResolveString(146442957)
                       + ValueConverter.StrDBSafe(lobjVal[StringTable.ResolveString(143292551)]) + StringTable.ResolveString(146442971)
                       + ValueConverter.Int(lobjVal[Constants.Attribute.EmailConfigID]);
                }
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
                if (ValueConverter.Str(lobjVal[Constants.Request.QueryName]) == Constants.Query.Delete)
                {
                    string strSql;
                    // Deletes one configuration only when it belongs to Users.CompanyID and has
                    // the given EmailConfigID, which passes through ValueConverter.Int.
                    strSql = "DELETE FROM EMAIL_CONFIGURATION WHERE  CompanyID =" + Users.CompanyID +" AND EmailConfigID= " + ValueConverter.Int(lobjVal[Constants.Attribute.EmailConfigID]);
                    return _objData.UpdateDB(strSql, out strErrMsg);
                }
            }
            return 0;
        }
    }
}
