/*
 * Reads and writes SMS configuration rows, plus some employee, contact and transaction lookups, by
 * turning a HybridDictionary request into SQL text and running it through an MSDataTier instance.
 * Every IDao method follows the same path. It checks that the argument is a HybridDictionary,
 * reads the SelectCommandType entry to pick one branch, and joins dictionary values and, in most
 * branches, Users.CompanyID into a command that objDB runs. The methods are explicit IDao
 * implementations, so they can only be reached through an IDao reference. The only state between
 * calls is the objDB instance and the static company id, so the calls need no fixed order.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{

    /// <summary>
    /// Desc:	SMSConfig
    /// </summary>
    public class SMSConfig : BaseDao, IDao
    {

        /// <summary>
        /// Each SMSConfig instance creates its own MSDataTier, and every query and command in this
        /// class goes through it.
        /// </summary>
        private MSDataTier objDB = new MSDataTier();

        #region Database Operation Methodes

        /// <summary>
        /// Method to Select the Data and assigns it to Data Table
        /// </summary>
        /// <param name="DataTransferObject">Object of Type hash Table</param>
        /// <param name="ErrorText">string Build for error messages</param>
        /// <returns>DataTable</returns>
        DataTable IDao.SelectData(object DataTransferObject, out string ErrorText)
        {
            // ErrorText gets a value before any branch runs, so the out parameter is assigned even
            // when the argument is not a HybridDictionary and null is returned.
            ErrorText = string.Empty;
            // If no command type below matches, this stays empty and the empty text is still
            // passed to ExecuteDataTable.
            string strSelectCommand = string.Empty;
            if ((DataTransferObject is HybridDictionary))
            {
                HybridDictionary objHash = (HybridDictionary)DataTransferObject;

                // The command type is read again with ValueConverter.Str for each test, and the
                // branches are checked in order, so the first matching constant decides the query.
                if ((ValueConverter.Str(objHash[DataLayerConstants.SelectCommandType]) == DataLayerConstants.FetchSMSConfigAll))
                {
                    // DataLayerConstants.SelectCommand supplies the start of this query, while the
                    // other branches write their SELECT text inline; rows are limited to the
                    // current company.
                    strSelectCommand = DataLayerConstants.SelectCommand + @"dbo.tblSMSConfig Where Cmpid=" + Users.CompanyID;
                }
                else if ((ValueConverter.Str(objHash[DataLayerConstants.SelectCommandType]) == DataLayerConstants.FetchSMSConfigSingle))
                {
                    // The SMSID goes through ValueConverter.Int before it is joined in, so it
                    // appears as a bare number: SMSID 7 and company 3 give "...Where SMSID=7 And
                    // Cmpid=3".
                    strSelectCommand = "Select * from dbo.tblSMSConfig Where SMSID=" +
                        ValueConverter.Int(objHash[DataLayerConstants.SMSID]) +
                        " And Cmpid=" + Users.CompanyID;
                }
                else if ((ValueConverter.Str(objHash[DataLayerConstants.SelectCommandType]) == DataLayerConstants.CheckSMSID))
                {
                    // This text is exactly the same as in the FetchSMSConfigSingle branch, so both
                    // command types return the same rows.
                    strSelectCommand = "Select * from dbo.tblSMSConfig Where SMSID=" +
                        ValueConverter.Int(objHash[DataLayerConstants.SMSID]) +
                        " And Cmpid=" + Users.CompanyID;
                }
                else if ((ValueConverter.Str(objHash[DataLayerConstants.SelectCommandType]) == DataLayerConstants.COUNTMAXSMSID))
                {
                    // This query comes whole from StringTable, and unlike the other branches
                    // nothing from Users.CompanyID is added to it here.
                    strSelectCommand = StringTable.ResolveString(143679825);
                }
                else if ((ValueConverter.Str(objHash[DataLayerConstants.SelectCommandType]) == DataLayerConstants.GETMOBILENO))
                {
                    // Returns mobile number, name and employee number from the employee master for
                    // the current company.
                    strSelectCommand = "Select EmpMobile,EmpName,EmpNo from dbo.tblEmpMaster Where Cmpid=" + Users.CompanyID;
                }
                else if ((ValueConverter.Str(objHash[DataLayerConstants.SelectCommandType]) == DataLayerConstants.GETEMAILID))
                {
                    // A StringTable fragment is appended directly after the company id.
                    strSelectCommand = "Select EmpEmail,EmpName,EmpNo from dbo.tblEmpMaster Where Cmpid=" + Users.CompanyID + StringTable.ResolveString(143005520);
                }
                else if ((ValueConverter.Str(objHash[DataLayerConstants.SelectCommandType]) == DataLayerConstants.ContactGroupDetails))
                {
                    // ContactGroup is compared as text, so its value passes through
                    // ValueConverter.StrDBSafe and sits inside single quotes, while the company id
                    // is appended without quotes.
                    strSelectCommand = "Select UserID,ContactName,MobileNo1, EMPNO from dbo.tblContacts Where ContactGroup='" +
                                        ValueConverter.StrDBSafe(objHash[DataLayerConstants.ContactGroup]) + "'" +
                                        " And Cmpid=" + Users.CompanyID + "";
                }
                else if ((ValueConverter.Str(objHash[DataLayerConstants.SelectCommandType]) == DataLayerConstants.GETSMSBALANCE))
                {
                    // isnull turns the sum into 0 when the company has no transaction rows, so one
                    // row with Balance 0 comes back instead of a null value.
                    strSelectCommand = "Select isnull(sum(Amount),0)   as Balance from tblTransactions Where Cmpid=" + Users.CompanyID;
                }
                else if ((ValueConverter.Str(objHash[DataLayerConstants.SelectCommandType]) == StringTable.ResolveString(145114568)))
                {
                    // Both the command type and the key for the numeric value come from
                    // StringTable; here the value is read under a StringTable key, while the
                    // matching branch in SelectDataSet reads it under DataLayerConstants.SMSID.
                    strSelectCommand = StringTable.ResolveString(145114533) + Users.CompanyID +
                        StringTable.ResolveString(145114178) + ValueConverter.Int(objHash[StringTable.ResolveString(143333753)]);
                }
                // ExecuteDataTable sets ErrorText through its own out parameter, replacing the
                // empty value set at the start.
                return objDB.ExecuteDataTable(strSelectCommand, out ErrorText);

            }
            // Null, not an empty table, is what a caller gets for an argument that is not a
            // HybridDictionary.
            return null;
        }

        /// <summary>
        /// Uses the same dispatch as SelectData but returns the DataSet from ExecuteDataSet; only
        /// three command types are recognised, and any other leaves the command empty.
        /// </summary>
        DataSet IDao.SelectDataSet(object DataTransferObject, out string ErrorText)
        {
            ErrorText = string.Empty;
            string strSelectCommand = string.Empty;
            if ((DataTransferObject is HybridDictionary))
            {
                HybridDictionary objHash = (HybridDictionary)DataTransferObject;

                if ((ValueConverter.Str(objHash[DataLayerConstants.SelectCommandType]) == DataLayerConstants.FetchSMSConfigSingle))
                {
                    // Same query by SMSID and company as in SelectData, but returned as a DataSet.
                    strSelectCommand = strSelectCommand + "Select * from dbo.tblSMSConfig Where SMSID=" +
                        ValueConverter.Int(objHash[DataLayerConstants.SMSID]) +
                        " And Cmpid=" + Users.CompanyID;
                }
                else if ((ValueConverter.Str(objHash[DataLayerConstants.SelectCommandType]) == StringTable.ResolveString(145114568)))
                {
                    // Built from the same StringTable pieces as the matching branch in SelectData.
                    strSelectCommand = strSelectCommand + StringTable.ResolveString(145114533) + Users.CompanyID +
                        StringTable.ResolveString(145114178) + ValueConverter.Int(objHash[DataLayerConstants.SMSID]);
                }
                else if ((ValueConverter.Str(objHash[DataLayerConstants.SelectCommandType]) == DataLayerConstants.Where))
                {
                    // The Where type first adds the lookup by SMSID for the current company.
                    strSelectCommand = strSelectCommand + @"Select * from dbo.tblSMSConfig Where SMSID=" +
                                       ValueConverter.Int(objHash[DataLayerConstants.SMSID]) + " And Cmpid=" + Users.CompanyID;

                    // Then the lookup by SMSName, in quotes and within the same company, is added
                    // to the same string, so both queries go out in one ExecuteDataSet call.
                    strSelectCommand = strSelectCommand + @"Select * from dbo.tblSMSConfig Where SMSName = '" +
                                       ValueConverter.StrDBSafe(objHash[StringTable.ResolveString(143273187)]) + "'" +
                                       " And Cmpid=" + Users.CompanyID;
                }
                return objDB.ExecuteDataSet(strSelectCommand, out ErrorText);

            }
            return null;
        }

        /// <summary>
        /// Method to execute the Insert Staement
        /// </summary>
        /// <param name="DataTransferObject">Object of Type hash Table</param>
        /// <param name="ErrorText">string Build for the error messages</param>
        /// <returns>Number of Rows Inserted</returns>
        int IDao.InsertData(object DataTransferObject, out string ErrorText)
        {
            ErrorText = string.Empty;
            string strInsertCommand = string.Empty;
            if ((DataTransferObject is HybridDictionary))
            {
                HybridDictionary objHash = (HybridDictionary)DataTransferObject;

                // The plain insert is matched against DataLayerConstants.InsertCommand; the other
                // two command types below come from StringTable.
                if ((ValueConverter.Str(objHash[DataLayerConstants.SelectCommandType]) == DataLayerConstants.InsertCommand))
                {
                    // The statement is built from StringTable fragments around the company id, the
                    // SMSName and a second value whose key also comes from StringTable.
                    strInsertCommand = StringTable.ResolveString(145114058);
                    strInsertCommand = strInsertCommand + StringTable.ResolveString(145114037) + Users.CompanyID +
                        StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(objHash[DataLayerConstants.SMSName]) +
                        StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(objHash[StringTable.ResolveString(145113649)]) +
                        StringTable.ResolveString(143273497);
                    // Another StringTable fragment follows the insert text, and the whole command
                    // runs through GetExecuteScalar instead of UpdateDB.
                    strInsertCommand += StringTable.ResolveString(145113601);

                    // This branch returns the GetExecuteScalar result converted with
                    // ValueConverter.Int, not the UpdateDB result that the other branches return.
                    return ValueConverter.Int(objDB.GetExecuteScalar(strInsertCommand, out ErrorText));
                }
                else if ((ValueConverter.Str(objHash[DataLayerConstants.SelectCommandType]) == StringTable.ResolveString(145113794)))
                {
                    // This branch and the next use identical StringTable fragments. They differ
                    // only in the command type and in the three keys whose values are inserted,
                    // and both end with the company id and the SMSID as a number.
                    strInsertCommand = StringTable.ResolveString(145113820) + ValueConverter.StrDBSafe(objHash[StringTable.ResolveString(145113384)]) +
                        StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(objHash[StringTable.ResolveString(145113400)]) +
                        StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(objHash[StringTable.ResolveString(145113354)]) +
                        StringTable.ResolveString(143282923) + Users.CompanyID +
                        StringTable.ResolveString(143288297) + ValueConverter.Int(objHash[DataLayerConstants.SMSID]) +
                        StringTable.ResolveString(143290113);
                    return objDB.UpdateDB(strInsertCommand, out ErrorText);
                }
                else if ((ValueConverter.Str(objHash[DataLayerConstants.SelectCommandType]) == StringTable.ResolveString(145113573)))
                {
                    strInsertCommand = StringTable.ResolveString(145113820) + ValueConverter.StrDBSafe(objHash[StringTable.ResolveString(145113595)]) +
                        StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(objHash[StringTable.ResolveString(145113556)]) +
                        StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(objHash[StringTable.ResolveString(145113518)]) +
                        StringTable.ResolveString(143282923) + Users.CompanyID +
                        StringTable.ResolveString(143288297) + ValueConverter.Int(objHash[DataLayerConstants.SMSID]) +
                        StringTable.ResolveString(143290113);
                    return objDB.UpdateDB(strInsertCommand, out ErrorText);
                }

            }

            // Zero is returned for an argument that is not a HybridDictionary and also when none
            // of the three command types matches, because no command is run in either case.
            return 0;

        }

        /// <summary>
        /// Method to execute the Update Statement
        /// </summary>
        /// <param name="DataTransferObject">Object of Type hash Table</param>
        /// <param name="ErrorText">string Build for the error messages</param>
        /// <returns>Number of Rows Updated</returns>
        int IDao.UpdateData(object DataTransferObject, out string ErrorText)
        {
            ErrorText = string.Empty;
            string strUpdateCommand = string.Empty;
            if ((DataTransferObject is HybridDictionary))
            {
                HybridDictionary objHash = (HybridDictionary)DataTransferObject;

                // Both update branches add the SMSID through ValueConverter.Int and limit the
                // change to the current company.
                if ((ValueConverter.Str(objHash[DataLayerConstants.SelectCommandType]) == DataLayerConstants.UpdateCOMMAND))
                {
                    strUpdateCommand = StringTable.ResolveString(145113488) + ValueConverter.StrDBSafe(objHash[DataLayerConstants.SMSName]) +
                                        StringTable.ResolveString(145113154) + ValueConverter.StrDBSafe(objHash[StringTable.ResolveString(145113649)]) +
                                        StringTable.ResolveString(145113179) + ValueConverter.Int(objHash[DataLayerConstants.SMSID]) +
                                        StringTable.ResolveString(143543744) + Users.CompanyID;
                }
                else if ((ValueConverter.Str(objHash[DataLayerConstants.SelectCommandType]) == StringTable.ResolveString(145113116)))
                {
                    // Reads the same three StringTable keys as the first StringTable-typed branch
                    // of InsertData.
                    strUpdateCommand = StringTable.ResolveString(145113326) + ValueConverter.StrDBSafe(objHash[StringTable.ResolveString(145113384)]) +
                                       StringTable.ResolveString(145113307) + ValueConverter.StrDBSafe(objHash[StringTable.ResolveString(145113400)]) +
                                       StringTable.ResolveString(145113274) + ValueConverter.StrDBSafe(objHash[StringTable.ResolveString(145113354)]) +
                                       StringTable.ResolveString(145113247) + ValueConverter.Int(objHash[DataLayerConstants.SMSID]) +
                                       " And Cmpid=" + Users.CompanyID;
                }
                // This runs even when no command type matched, and the empty strUpdateCommand then
                // goes to UpdateDB.
                return objDB.UpdateDB(strUpdateCommand, out ErrorText);
            }

            return 0;
        }

        /// <summary>
        /// Method to execute the Delete Statement
        /// </summary>
        /// <param name="DataTransferObject">Object of Type hash Table</param>
        /// <param name="ErrorText">string Build for the error messages</param>
        /// <returns>Number of Rows Deleted</returns>
        int IDao.DeleteData(object DataTransferObject, out string ErrorText)
        {
            ErrorText = string.Empty;
            string strDeleteCommand = string.Empty;
            if ((DataTransferObject is HybridDictionary))
            {
                HybridDictionary objHash = (HybridDictionary)DataTransferObject;

                if ((ValueConverter.Str(objHash[DataLayerConstants.SelectCommandType]) == DataLayerConstants.DeleteCommand))
                {
                    // Removes one configuration row by SMSID, only within the current company.
                    strDeleteCommand = "Delete from dbo.tblSMSConfig where SMSID = " + ValueConverter.Int(objHash[DataLayerConstants.SMSID]) + " And Cmpid=" + Users.CompanyID;

                }
                else if (ValueConverter.Str(objHash[DataLayerConstants.SelectCommandType]) == StringTable.ResolveString(145117165))
                {
                    // The id for this second delete is read under a StringTable key, not under
                    // DataLayerConstants.SMSID.
                    strDeleteCommand = StringTable.ResolveString(145117183) +
                                       ValueConverter.Int(objHash[StringTable.ResolveString(145117117)]) + " And Cmpid=" + Users.CompanyID;
                }
                // As in UpdateData, an unmatched command type still reaches UpdateDB with an empty
                // command.
                return objDB.UpdateDB(strDeleteCommand, out ErrorText);

            }

            return 0;
        }

        /// <summary>
        /// Method to Check if the Record is already present in database
        /// </summary>
        /// <param name="DataTransferObject">Object of Type hash Table</param>
        /// <param name="ErrorText">string Build for error messages</param>
        /// <returns>false ,if the record not already present in database</returns>
        bool IDao.CheckRecordExist(object DataTransferObject, out string ErrorText)
        {
            ErrorText = string.Empty;
            if ((DataTransferObject is HybridDictionary))
            {
                HybridDictionary objHash = (HybridDictionary)DataTransferObject;
                string strCondition = string.Empty;
                // Only one command type is handled; any other type ends with false, the same
                // answer as when no record exists.
                if (ValueConverter.Str(objHash[DataLayerConstants.SelectCommandType]) == StringTable.ResolveString(145117059))
                {
                    // The condition puts the company id and the quoted SMSName between StringTable
                    // pieces, and only this condition text is passed to checkloginexist, whose
                    // result is returned unchanged.
                    strCondition = StringTable.ResolveString(145116773) + Users.CompanyID + StringTable.ResolveString(145116729) +
                                   ValueConverter.StrDBSafe(objHash[DataLayerConstants.SMSName]) + StringTable.ResolveString(143288107);

                    return objDB.checkloginexist(strCondition, out ErrorText);
                }
            }
            return false;
        }

        #endregion
    }

}
