/*
 * Records daily attendance marking through the DAO from Constants.AttendanceLoginStore. Save
 * inserts a login or SMS record with InsertData; for SaveLoginRecord it first confirms a matching
 * record with CheckRecordExist. Load reads machine attendance, check-in/out data or the list of
 * all employees through SelectObject. Outcomes are left in Message, ExcMessage, ResultType and
 * DataSource.
 */
#region Namespaces

using System;
using System.Collections.Specialized;

using EasyPay.Model.DAO;

using NHibernate;

using EasyPayDomain;

#endregion

namespace EasyPay.Model
{
    /// <summary>
    /// Summary description for M_AttendanceMarkingDaily.
    /// </summary>

    public class M_AttendanceMarkingDaily : ModelBase, IModel
    {
        #region Constructor

        public M_AttendanceMarkingDaily()
        {

        }

        #endregion

        #region Interface Implementaion

        /// <summary>
        /// All three entry points share Save, and the mode affects only the success message.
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
        /// The DAO is created before the operation name is checked. Any name other than
        /// SaveLoginRecord or SaveSMSRecord returns without changing the result members.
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

                    IDao objAttendanceMarkingDaily = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Constants.AttendanceLoginStore);
                    if (ValueConverter.Str(this.Hash["DaoOperationType"]) == "SaveLoginRecord" || ValueConverter.Str(this.Hash["DaoOperationType"]) == "SaveSMSRecord")
                    {
                        if (ValueConverter.Str(this.Hash["DaoOperationType"]) == "SaveLoginRecord")
                        {
                            // Without a matching record, the request ends as an Alert with the
                            // invalid-password message, and InsertData is never called.
                            if (!objAttendanceMarkingDaily.CheckRecordExist(this.Hash, out this.ExcMessage))
                            {
                                this.Message = Constants.InvalidPassword;
                                this.ExcMessage = Constants.InvalidPassword;
                                this.ResultType = Enums.Result.Alert;
                                return;
                            }
                        }

                        iResult = objAttendanceMarkingDaily.InsertData(this.Hash, out ExcMsg);
                        if (iResult > 0)
                        {
                            this.ResultType = Enums.Result.Success;
                            // Save mode reports the SMS-sent text. Update and OverWrite report
                            // "Batch In Out" as updated.
                            this.Message = e == Enums.CRUDMode.Save ? Constants.SMSSent : string.Format(Constants.Updated_Successfully, "Batch In Out");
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
        /// Both branches make the same SelectObject call and differ only in which operation names
        /// they accept. Names that match neither leave DataSource unchanged.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(this.Hash["ModelOperationType"]) == "InitLists")
                {
                    IDao objCheckLog = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Constants.AttendanceLoginStore);
                    if (ValueConverter.Str(this.Hash["DaoOperationType"]) == "GetMachineAttendance")
                    {
                        this.DataSource = objCheckLog.SelectObject(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["DaoOperationType"]) == "GetCheckInOut" || ValueConverter.Str(this.Hash["DaoOperationType"]) == "GetAllEmployees")
                    {
                        this.DataSource = objCheckLog.SelectObject(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    // Any DAO error text overrides the Success that a branch set just above.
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
