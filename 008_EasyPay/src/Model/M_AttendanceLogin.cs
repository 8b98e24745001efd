/*
 * Handles attendance login and SMS records, and a request that emails an approval to post
 * attendance. Writes go through the DAO from Constants.AttendanceLoginStore. For SaveLoginRecord,
 * a matching login record must exist before the insert happens. Reads either return rows from the
 * DAO registered as GetLoginRecord, or, for GetValidateEmployeeForAutoSMS, fetch a four-table
 * DataSet. Those tables are checked in turn and then used to configure and send one email through
 * DispatchEmail. Results come back through Message, ExcMessage, ResultType and DataSource.
 */
#region Namespaces

using System;
using System.Collections.Specialized;
using System.Data;

using EasyPay.Model.DAO;

using NHibernate;

using EasyPayDomain;

#endregion

namespace EasyPay.Model
{
    /// <summary>
    /// Summary description for M_AttendanceLogin.
    /// </summary>

    public class M_AttendanceLogin : ModelBase, IModel
    {
        #region Constructor

        public M_AttendanceLogin()
        {

        }

        #endregion

        #region Interface Implementaion

        /// <summary>
        /// All three entry points share Save, and in this class the mode e is never read there, so
        /// Save, Create and Update behave the same.
        /// </summary>
        void IModel.Save(object c)
        {
            this.Save(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            this.Save(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            this.Save(c, Enums.CRUDMode.Update);
        }

        #endregion

        #region Convert object

        private object ConvertObject(object c, bool bIsPIDNeeded)
        {
            return c;
        }

        #endregion

        #region Save

        /// <summary>
        /// Acts only for InsertData with SaveLoginRecord or SaveSMSRecord. Any other operation name
        /// returns and leaves the result members untouched.
        /// </summary>
        private void Save(object c, Enums.CRUDMode e)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(this.Hash["ModelOperationType"]) == "InsertData")
                {
                    int iResult = 0;
                    string ExcMsg = string.Empty;
                    if (ValueConverter.Str(this.Hash["DaoOperationType"]) == "SaveLoginRecord" || ValueConverter.Str(this.Hash["DaoOperationType"]) == "SaveSMSRecord")
                    {
                        IDao objLoginRecord = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Constants.AttendanceLoginStore);

                        if (ValueConverter.Str(this.Hash["DaoOperationType"]) == "SaveLoginRecord")
                        {
                            // SaveLoginRecord inserts only if CheckRecordExist finds a match for
                            // the Hash values. Without a match the request ends as an Alert
                            // reporting an invalid password, and nothing is inserted.
                            if (!objLoginRecord.CheckRecordExist(this.Hash, out this.ExcMessage))
                            {
                                this.Message = Constants.InvalidPassword;
                                this.ExcMessage = Constants.InvalidPassword;
                                this.ResultType = Enums.Result.Alert;
                                return;
                            }
                        }
                        // Both operations share this insert, and success always reports the
                        // SMS-sent message whichever operation ran.
                        iResult = objLoginRecord.InsertData(this.Hash, out ExcMsg);

                        if (iResult > 0)
                        {
                            this.ResultType = Enums.Result.Success;
                            this.Message = Constants.SMSSent;
                            this.ExcMessage = string.Empty;
                        }
                        else
                        {
                            this.ResultType = Enums.Result.Error;
                            this.Message = Constants.ApplicationError;
                            this.ExcMessage = ExcMsg;
                        }
                    }
                }
            }
        }

        #endregion

        #region Load

        /// <summary>
        /// Only InitLists is handled. The two branches use different DAOs, and the email flow
        /// returns early on each failed check.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(this.Hash["ModelOperationType"]) == "InitLists")
                {
                    if (ValueConverter.Str(this.Hash["DaoOperationType"]) == "GetLoginRecord" || ValueConverter.Str(this.Hash["DaoOperationType"]) == "GetLoginRecordAutoVerify"
                        || ValueConverter.Str(this.Hash["DaoOperationType"]) == "GetEmployeeValid" || ValueConverter.Str(this.Hash["DaoOperationType"]) == "GetAttendanceDuplicateDateEntry")
                    {
                        // Four operation names share one DAO, created with the literal key
                        // "GetLoginRecord" rather than a Constants entry. The DAO gets the actual
                        // operation through DaoOperationType in Hash.
                        IDao objLoginRecord = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("GetLoginRecord");
                        this.DataSource = objLoginRecord.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["DaoOperationType"]) == "GetValidateEmployeeForAutoSMS")
                    {
                        // Here the factory key is the literal "M_AttendanceLogin". The DataSet is
                        // read by table index (3, then 0, 2 and 1), so the DAO must return at
                        // least four tables or the indexing throws.
                        IDao objLoginRecord = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("M_AttendanceLogin");
                        DataSet dsResult = objLoginRecord.SelectDataSet(this.Hash, out this.ExcMessage);

                        // The checks run in a fixed order, and the first one that fails returns
                        // with its own message, so no email is sent unless every check passes.
                        // Table 3 rejects the request when its first row's IsJustification is
                        // "Login".
                        if (dsResult.Tables[3].Rows.Count > 0)
                        {
                            if (ValueConverter.Str(dsResult.Tables[3].Rows[0]["IsJustification"]) == "Login")
                            {
                                this.ResultType = Enums.Result.Error;
                                this.Message = Constants.InvalidLoginAttempt;
                                return;
                            }
                        }

                        if (dsResult.Tables[0].Rows.Count > 0)
                        {
                            // A zero in the first column of table 0's first row marks the form as
                            // invalid. An empty table 0 skips this check.
                            if (ValueConverter.Int(dsResult.Tables[0].Rows[0][0]) == 0)
                            {
                                this.ResultType = Enums.Result.Error;
                                this.Message = Constants.InvalidForm;
                                return;
                            }
                        }

                        // Table 2 must have at least one row; an empty table is reported as
                        // pending leave schedule details.
                        if (dsResult.Tables[2].Rows.Count == 0)
                        {
                            this.ResultType = Enums.Result.Error;
                            this.Message = Constants.LeaveScheduleDetailPending;
                            return;
                        }

                        // Table 1 must have a row with a non-empty CompanyEmailId. A missing row
                        // and an empty address produce different messages.
                        if (dsResult.Tables[1].Rows.Count > 0)
                        {
                            if (ValueConverter.Str(dsResult.Tables[1].Rows[0]["CompanyEmailId"]) == string.Empty)
                            {
                                this.ResultType = Enums.Result.Error;
                                this.Message = Constants.InvalidEmailConfiguration;
                                return;
                            }
                        }
                        else
                        {
                            this.ResultType = Enums.Result.Error;
                            this.Message = Constants.EmailConfigurationNotFound;
                            return;
                        }

                        // An empty table 1 has already returned above, so whenever execution
                        // reaches this point this test is true.
                        if (dsResult.Tables[1].Rows.Count > 0)
                        {
                            string emailFrom, emailTo, emailCc;
                            string Login_UserId = string.Empty;
                            string Login_Password = string.Empty;
                            string server = string.Empty;
                            string Subject = string.Empty;
                            string toemail = string.Empty;
                            string ErrorStatus = string.Empty;
                            // emailTo and emailCc stay empty. The first argument to SendMail is
                            // CompanyEmailId from table 1.
                            emailTo = string.Empty;
                            emailCc = string.Empty;
                            emailFrom = ValueConverter.Str(dsResult.Tables[1].Rows[0]["EmailId"]);
                            server = ValueConverter.Str(dsResult.Tables[1].Rows[0]["UserMailServer"]);
                            Login_UserId = ValueConverter.Str(dsResult.Tables[1].Rows[0]["LoginUser"]);
                            Login_Password = ValueConverter.Str(dsResult.Tables[1].Rows[0]["LoginPassword"]);
                            // The subject and body both include the dtpAttendanceFromDate request
                            // entry. The body also includes table 1's EmailBody, labeled "Reason".
                            Subject = "Request for Approval to post attendance for the Date " + ValueConverter.Str(this.Hash["dtpAttendanceFromDate"]) + " ";
                            string EmailMsg = "Request for Approval to post attendance for the Date " + ValueConverter.Str(this.Hash["dtpAttendanceFromDate"]) + " entered through IN, OUT Form ." + AppManager.NewLine + "Reason : " + ValueConverter.Str(dsResult.Tables[1].Rows[0]["EmailBody"]) + AppManager.NewLine + "UserName : " + ValueConverter.Str(this.Hash["dtpAttendanceFromDate"]) + " ";

                            DispatchEmail objDispatchEmail;
                            bool success;
                            objDispatchEmail = new DispatchEmail();
                            // Every SMTP and Exchange setting, including the port, SSL flag and
                            // server type, comes from the first row of table 1.
                            objDispatchEmail.SMTPServer = server;
                            objDispatchEmail.EmailID = emailFrom;
                            objDispatchEmail.LoginUserId = Login_UserId;
                            objDispatchEmail.LoginPassword = Login_Password;
                            objDispatchEmail.IsSSL = ValueConverter.Bool(dsResult.Tables[1].Rows[0]["IsSSL"]);
                            objDispatchEmail.PortNo = ValueConverter.Int(dsResult.Tables[1].Rows[0]["SMTPPort"]);
                            objDispatchEmail.Server_Type = ValueConverter.Str(dsResult.Tables[1].Rows[0]["ServerType"]);
                            objDispatchEmail.exchangeserverurl = ValueConverter.Str(dsResult.Tables[1].Rows[0]["exchangeserverurl"]);

                            objDispatchEmail.Exchange_Server_Type = ValueConverter.Str(dsResult.Tables[1].Rows[0]["Exchange_Server_Type"]);
                            objDispatchEmail.auto_discovery = ValueConverter.Bool(dsResult.Tables[1].Rows[0]["auto_discovery"]);
                            objDispatchEmail.EmailConfigID = ValueConverter.Int(dsResult.Tables[1].Rows[0]["EmailConfigID"]);

                            objDispatchEmail.ModuleInfo = "M_AttendanceLogin";
                            toemail = ValueConverter.Str(dsResult.Tables[1].Rows[0]["CompanyEmailId"]);
                            // When SendMail returns false, its ErrorStatus becomes both Message
                            // and ExcMessage. If that text is non-empty, the check below then
                            // replaces Message with the generic application error.
                            success = objDispatchEmail.SendMail(toemail, emailFrom, emailTo, emailCc, Subject, EmailMsg, out ErrorStatus);
                            if (success)
                            {
                                this.ResultType = Enums.Result.Success;
                                this.Message = Constants.EmailSent_Message + toemail;
                            }
                            else
                            {
                                this.ResultType = Enums.Result.Error;
                                this.Message = ErrorStatus;
                                this.ExcMessage = ErrorStatus;
                            }
                        }
                    }
                    // Early returns skip this check, so the validation failures above keep their
                    // specific messages. Only paths that reach this point have ExcMessage tested.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        this.Message = Constants.ApplicationError;
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        #endregion

        #region Delete

        void IModel.Delete(object c)
        {
        }

        #endregion
    }
}
