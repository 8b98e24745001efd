/*
 * Handles create, update, load and delete requests for salary payment type records, where each
 * request arrives as a HybridDictionary of submitted values. Every operation stores the dictionary
 * in the shared Hash member and does nothing unless its function flag equals "1". The work itself
 * goes to a DAO obtained from ObjectFactory under the key "IM_MasterSalaryPayments". Outcomes come
 * back through the shared DataSource, Message, ExcMessage and ResultType members. An insert,
 * update or delete that succeeds also writes an audit entry.
 */
using EasyPay.Core;
using EasyPay.Model.DAO;

using NHibernate;

using System.Collections.Specialized;
using System.Web;

namespace EasyPay.Model
{
    public class M_MasterSalaryPayments : ModelBase, IModel
    {
        #region IModel Members

        public M_MasterSalaryPayments()
        { }

        /// <summary>
        /// Save passes OverWrite, which matches neither the insert nor the update branch in
        /// Saveperform. It therefore only runs the duplicate check and then reports on whatever
        /// Message that check left.
        /// </summary>
        void IModel.Save(object c)
        {
            Saveperform(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            Saveperform(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            Saveperform(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Returns its argument unchanged; nothing is mapped onto an entity here.
        /// </summary>
        object COntoObject(object c, bool newModel)
        {
            return c;
        }

        void Saveperform(object c, Enums.CRUDMode cMode)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                IDao dao = (IDao)ObjectFactory.CreateObject("IM_MasterSalaryPayments");

                if (ValueConverter.Str(Hash[Cms_Function]) == "1")
                {
                    int result = 0;

                    // Stores the requested mode as an enum value, not a string, in the dictionary
                    // that CheckRecordExist and the insert or update calls receive.
                    Hash[Cms_Mode] = cMode;

                    // A true result stops the request with an Alert before any write, and the
                    // fixed text replaces whatever message the check produced.
                    if (dao.CheckRecordExist(Hash, out Message))
                    {
                        Message = "Already Exist";
                        ExcMessage = "Already Exist";
                        ResultType = Enums.Result.Alert;

                        return;
                    }

                    // Only Save and Update modes write; OverWrite falls through to the result
                    // check below.
                    if (cMode == Enums.CRUDMode.Save)
                    {
                        result = dao.InsertData(Hash, out Message);
                        // The insert's return value is exposed as DataSource, and a positive value
                        // is also the audit entry's first argument, e.g. 42 is logged as "42".
                        DataSource = result;
                        if (result > 0)
                        {
                            AuditController.WriteAudit(result.ToString(), ValueConverter.Str(Hash["Name"]), ValueConverter.Str(Hash["AccountCode"]), null, cMode, AuditController.AuditTypes.Salary_Payment_Types);
                        }

                    }
                    else if (cMode == Enums.CRUDMode.Update)
                    {
                        result = dao.UpdateData(Hash, out Message);
                        if (result > 0)
                        {
                            // The update audit uses the primary key already in the dictionary; the
                            // return value only decides whether the audit is written, and
                            // DataSource is not set on this path.
                            AuditController.WriteAudit(ValueConverter.Int(Hash[Cms_PKID]).ToString(), ValueConverter.Str(Hash["Name"]), ValueConverter.Str(Hash["AccountCode"]), null, cMode, AuditController.AuditTypes.Salary_Payment_Types);
                        }

                    }

                    // Success depends on Message being empty after the data call, not on result,
                    // so an insert returning 0 with no message still reports success.
                    if (Message == string.Empty)
                    {
                        ResultType = Enums.Result.Success;
                        Message = AppMessages.m_SaveSuccess;
                        ExcMessage = string.Empty;
                    }
                    else
                    {
                        ResultType = Enums.Result.Error;
                        Message = AppMessages.err_request;
                        ExcMessage = ExcMessage;
                    }
                }
            }
        }

        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash[Cms_Function]) == "1")
                {
                    IDao dao;

                    // Select and FillGrid make the same SelectData call; the mode string stays in
                    // Hash for SelectData to read.
                    if (ValueConverter.Str(Hash[Cms_Mode]) == Enums.CRUDMode.Select.ToString())
                    {
                        dao = (IDao)ObjectFactory.CreateObject("IM_MasterSalaryPayments");
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                    }

                    if (ValueConverter.Str(Hash[Cms_Mode]) == Enums.CRUDMode.FillGrid.ToString())
                    {
                        dao = (IDao)ObjectFactory.CreateObject("IM_MasterSalaryPayments");
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }




                    // Any message from SelectData turns the outcome into an Error with the generic
                    // request text, while DataSource keeps what the call returned.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = AppMessages.err_request;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash[Cms_Function]) == "1")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("IM_MasterSalaryPayments");

                    // Unlike Saveperform, this path needs the mode to be present in the dictionary
                    // already, as the string "Delete".
                    if (ValueConverter.Str(Hash[Cms_Mode]) == Enums.CRUDMode.Delete.ToString())
                    {
                        DataSource = dao.DeleteData(Hash, out ExcMessage);

                        if (ExcMessage == string.Empty)
                        {
                            // The delete audit carries only the key, with empty name and account
                            // code.
                            AuditController.WriteAudit(ValueConverter.Int(Hash[Cms_PKID]).ToString(), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Salary_Payment_Types);

                            ResultType = Enums.Result.Success;
                            Message = AppMessages.m_Delete;
                            ExcMessage = string.Empty;
                        }
                        else
                        {
                            // A failed delete is reported as an Alert rather than an Error, and
                            // the generic request text replaces the DAO's message.
                            ResultType = Enums.Result.Alert;
                            Message = AppMessages.err_request;
                            ExcMessage = AppMessages.err_request;
                        }
                    }
                }
            }

        }

        #endregion

    }
}
