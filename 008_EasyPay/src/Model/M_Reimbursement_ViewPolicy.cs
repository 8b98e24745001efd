/*
 * Handles reimbursement policy requests sent as a HybridDictionary. Save, Create and Update reach
 * an empty DoCRUD, so they change nothing. Load returns DAO rows for the "RImpBal" action or a
 * detached department entity for "PR_DEPT". Delete either removes the TblReimbursements row named
 * by txtHidPol in an NHibernate transaction, or, for "PolSimDel", asks the DAO to delete. Both
 * delete paths write a Reimbursement_Policy audit entry only on success.
 */
using System;
using System.Web;
using System.Collections.Specialized;
using NHibernate;
using NHibernate.Criterion;
using EasyPayDomain;
using EasyPay.Core;

namespace EasyPay.Model
{
    public class M_Reimbursement_ViewPolicy : ModelBase, IModel
    {

        public M_Reimbursement_ViewPolicy()
        { }

        void IModel.Save(object o)
        {
            DoCRUD(o, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object o)
        {
            DoCRUD(o, Enums.CRUDMode.Save);
        }

        void IModel.Update(object o)
        {
            DoCRUD(o, Enums.CRUDMode.Update);
        }

        private object MapObject(object o, Boolean isNewData)
        {
            return o;
        }

        /// <summary>
        /// With an empty body, Save, Create and Update leave ResultType, Message and ExcMessage
        /// exactly as they were.
        /// </summary>
        private void DoCRUD(object o, Enums.CRUDMode m)
        { }

        void IModel.Load(object o)
        {
            if (o is HybridDictionary)
            {
                Hash = (HybridDictionary)o;
                if (ValueConverter.Str(Hash["withoutNHibernate"]) == "true")
                {
                    if (ValueConverter.Str(Hash["actiontype"]) == "RImpBal")
                    {
                        EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("Reimbursement_ViewPolicy");
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    // This check runs for any action type on the DAO path. An error text left over
                    // in ExcMessage therefore yields Error even when no query ran.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = "Some Technical problem";
                        this.ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash["withoutNHibernate"]) == "false")
                {
                    if (ValueConverter.Str(Hash["actiontype"]) == "PR_DEPT")
                    {
                        ISession session = NHibernateHttpModule.CurrentSession;
                        TblDepartment ent = new TblDepartment();
                        try
                        {
                            // Same pattern as the ledger model: load by txtHid, then evict so the
                            // shared session no longer tracks the entity handed back as
                            // DataSource.
                            session.Load(ent, ValueConverter.Int(Hash["txtHid"]));
                            DataSource = ent;
                            session.Evict(ent);
                            this.ResultType = Enums.Result.Success;
                        }
                        catch (Exception ex)
                        {
                            Message = "Some Technical problem";
                            ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }

        void IModel.Delete(object o)
        {
            if (o is HybridDictionary)
            {
                Hash = (HybridDictionary)o;
                if (ValueConverter.Str(Hash["withoutNHibernate"]) == "false")
                {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction transaction = null;
                    try
                    {
                        transaction = session.BeginTransaction();
                        session.Delete(" FROM TblReimbursements u WHERE u.ReimbursementPid = " + ValueConverter.Int(Hash["txtHidPol"]));
                        transaction.Commit();
                        Message = "Data deleted successfully";
                        ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Success;
                        // The audit entry is written only after the commit succeeds, using the
                        // integer form of txtHidPol as its key.
                        Core.AuditController.WriteAudit(ValueConverter.Int(Hash["txtHidPol"]).ToString(), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Reimbursement_Policy);
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        Message = "Some Technical problem";
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        this.ResultType = Enums.Result.Error;
                    }
                }
                else if (ValueConverter.Str(Hash["withoutNHibernate"]) == "true" && ValueConverter.Str(Hash["actiontype"]) == "PolSimDel")
                {
                    EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("Reimbursement_ViewPolicy");
                    dao.DeleteData(Hash, out ExcMessage);
                    // Success here means ExcMessage is exactly empty. Any other text, whatever its
                    // cause, is reported to the user as the record being in use.
                    if (ExcMessage == string.Empty)
                    {
                        Core.AuditController.WriteAudit(ValueConverter.Int(Hash["txtHidPol"]).ToString(), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Reimbursement_Policy);
                        this.ResultType = Enums.Result.Success;
                        this.Message = "Policy & General Data deleted successfully";
                    }
                    else
                    {
                        this.ResultType = Enums.Result.Error;
                        this.Message = "Data is already in use";
                    }
                }
            }
        }
    }
}
