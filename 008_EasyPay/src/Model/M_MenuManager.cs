/*
 * Handles menu action records, where requests arrive as a HybridDictionary and outcomes are
 * reported through the shared Message, ExcMessage, ResultType and DataSource members. Saving and
 * loading go through the DAO created for "IM_MenuManager" and require the function flag "1".
 * Deletion instead requires the flag "2" and runs an HQL delete against TblAction directly on the
 * current NHibernate session, inside a transaction. COntoObject copies submitted values and the
 * user's company onto a TblAction entity.
 */
using EasyPay.Core;
using EasyPay.Model.DAO;

using EasyPayDomain;

using NHibernate;

using System;
using System.Collections.Specialized;

using ISession = NHibernate.ISession;

namespace EasyPay.Model
{
    public class M_MenuManager : ModelBase, IModel
    {
        #region IModel Members

        public M_MenuManager()
        { }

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

        object COntoObject(object c, bool newModel)
        {
            // Only a TblAction argument is filled from Hash; any other object is left untouched,
            // and the original argument is returned in both cases.
            TblAction stud = null;
            if (c is TblAction)
            {
                stud = (TblAction)c;

                // The primary key is copied from the dictionary only when newModel is true;
                // otherwise the entity keeps its existing ActionPid.
                if (newModel)
                {
                    stud.ActionPid = ValueConverter.Int(Hash[Cms_PKID]);
                }

                stud.Actionname = ValueConverter.Str(Hash["Actionname"]);
                stud.Actiondetails = ValueConverter.Str(Hash["Actiondetails"]);
                // CompanyFid comes from Users.CompanyID, not from the submitted values.
                stud.CompanyFid = Users.CompanyID;

            }

            return c;
        }

        void Saveperform(object c, Enums.CRUDMode cMode)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash[Cms_Function]) == "1")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("IM_MenuManager");

                    // The branch is chosen by the mode string in the dictionary, not by cMode.
                    // Save, Create and Update therefore insert only when that string is "Save",
                    // and otherwise do nothing beyond the message check below.
                    if (ValueConverter.Str(Hash[Cms_Mode]) == Enums.CRUDMode.Save.ToString())
                    {

                        // The insert's return value is discarded; success is judged only by
                        // ExcMessage being empty.
                        dao.InsertData(Hash, out ExcMessage);

                        ResultType = Enums.Result.Success;
                        Message = AppMessages.m_SaveSuccess;
                    }
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = AppMessages.err_request;
                        ResultType = Enums.Result.Error;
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
                    IDao dao = (IDao)ObjectFactory.CreateObject("IM_MenuManager");
                    if (ValueConverter.Str(Hash[Cms_Mode]) == Enums.CRUDMode.Select.ToString())
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }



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

                // Deletion is gated on function flag "2", unlike the "1" used by save and load.
                if (ValueConverter.Str(Hash[Cms_Function]) == "2")
                {
                    ISession _session = NHibernateHttpModule.CurrentSession;
                    ITransaction transaction = null;

                    try
                    {
                        transaction = _session.BeginTransaction();
                        // The key is converted with ValueConverter.Int and concatenated into the
                        // HQL string. ISession.Delete(string) loads each matching TblAction and
                        // deletes it.
                        _session.Delete("FROM TblAction WHERE ActionPid=" + ValueConverter.Int(Hash[Cms_PKID]));
                        transaction.Commit();

                        Message = AppMessages.m_Delete;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                        // The audit is written only after the commit, with the key as text and
                        // empty name and code.
                        AuditController.WriteAudit(ValueConverter.Str(Hash[Cms_PKID]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Action);
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        Message = AppMessages.err_request;
                        // ExcMessage joins the exception message and, when present, the inner
                        // exception's message with AppManager.NewLine; Message shows only the
                        // generic request text.
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
            }

        }

        #endregion

    }
}
