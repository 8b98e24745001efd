/*
 * Handles reimbursement bills through a DAO that ObjectFactory creates from the daoReimb_Bill
 * name, plus a direct NHibernate delete of TblBills rows. Create, Update and Save all reach
 * transactionalfunction, where FunctionName picks InsertData or UpdateData. A successful write is
 * followed by an audit entry through AuditController, which receives the CRUD mode. Load sends
 * several named queries to the same SelectData call. Each method stores the request dictionary in
 * Hash and reports through the inherited DataSource, Message, ExcMessage and ResultType.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Microsoft.VisualBasic;
using EasyPayDomain;
using EasyPay.Core;
using EasyPay.Model.DAO;
using NHibernate;

namespace EasyPay.Model
{
    /// <summary>
    /// Summary description for M_Reimbursement_Bill .
    /// </summary>
    public class M_Reimbursement_Bill : ModelBase, IModel
    {
        public M_Reimbursement_Bill()
        {
        }

        #region IModel interface functions


        void IModel.Save(object obj)
        {
            transactionalfunction(obj, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object obj)
        {
            transactionalfunction(obj, Enums.CRUDMode.Save);
        }

        void IModel.Update(object obj)
        {
            transactionalfunction(obj, Enums.CRUDMode.Update);
        }

        private object FillDomain(object obj, bool createnew)
        {


            return obj;
        }


        /// <summary>
        /// The CRUD mode only reaches WriteAudit, as the operation recorded; which DAO call runs
        /// depends on FunctionName alone. Nothing happens unless classname equals classnBillsDAO.
        /// </summary>
        private void transactionalfunction(object obj, Enums.CRUDMode CReq)
        {
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;
                /////////////////////////
                //call class funtions according to the operation 
                if (ValueConverter.Str(Hash[AppDictionaryNames.classname]) == AppDictionaryNames.classnBillsDAO)
                {
                    IDao Dao = (IDao)ObjectFactory.CreateObject(AppDictionaryNames.daoReimb_Bill);
                    if (ValueConverter.Str(Hash[AppDictionaryNames.FunctionName]) == AppDictionaryNames.fun_Save)
                    {
                        // The DAO's return value becomes DataSource and, converted to a string, is
                        // also the key of the audit record for the insert.
                        DataSource = Dao.InsertData(Hash, out ExcMessage);
                        // Success is set before the error check and is overwritten only in the
                        // else branch below.
                        ResultType = Enums.Result.Success;
                        // The audit entry is written only when ExcMessage equals string.Empty. Its
                        // text is the start constant, the creator, the end constant and then the
                        // reason, and the full description is passed as a separate argument.
                        if (ExcMessage == string.Empty)
                        {
                            AuditController.WriteAudit(ValueConverter.Str(DataSource), ValueConverter.Str(Hash[AppDictionaryNames.Reimb_Bill_EmployeeFID]),
                                AppDictionaryNames.SecOp_Add_AuditMessage_Start + ValueConverter.Str(Hash[AppDictionaryNames.Reimb_Bill_CreatedBy]) +
                                AppDictionaryNames.SecOp_Add_AuditMessage_End + ValueConverter.Str(Hash[AppDictionaryNames.Reimb_Bill_Reason]),
                                ValueConverter.Str(Hash[AppDictionaryNames.Reimb_Bill_FullDesc]), CReq, AuditController.AuditTypes.Reimbursements_Bill);

                        }
                        else
                        {
                            Message = AppMessages.E_Get;
                            ResultType = Enums.Result.Error;
                        }
                    }

                    else if (ValueConverter.Str(Hash[AppDictionaryNames.FunctionName]) == AppDictionaryNames.fun_Update)
                    {
                        // The update result replaces DataSource, but the audit key below comes
                        // from the request, not from this value.
                        DataSource = Dao.UpdateData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                        // On update the audit record key is BillPid from the request. As on the
                        // insert path, this entry is written only when the update returned no error text.
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = AppMessages.E_Get;
                            ResultType = Enums.Result.Error;
                            return;
                        }
                        AuditController.WriteAudit(ValueConverter.Int(Hash[AppDictionaryNames.Reimb_Bill_BillPid]).ToString(), ValueConverter.Str(Hash[AppDictionaryNames.Reimb_Bill_EmployeeFID]),
                           AppDictionaryNames.SecOp_Add_AuditMessage_Start + ValueConverter.Str(Hash[AppDictionaryNames.Reimb_Bill_CreatedBy]) +
                           AppDictionaryNames.SecOp_Add_AuditMessage_End + ValueConverter.Str(Hash[AppDictionaryNames.Reimb_Bill_Reason]),
                           ValueConverter.Str(Hash[AppDictionaryNames.Reimb_Bill_FullDesc]), CReq, AuditController.AuditTypes.Reimbursements_Bill);

                    }
                }

            }


        }

        /// <summary>
        /// Every recognised FunctionName leads to the same SelectData call with the full
        /// dictionary. The branches differ only in which names they accept, and fun_GetAll and
        /// fun_GetBill_dependent share one branch.
        /// </summary>
        void IModel.Load(object obj)
        {
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;
                /////////////////////////
                //call class funtions according to the operation 


                if (ValueConverter.Str(Hash[AppDictionaryNames.classname]) == AppDictionaryNames.classnBillsDAO)
                {
                    IDao Dao = (IDao)ObjectFactory.CreateObject(AppDictionaryNames.daoReimb_Bill);

                    if (ValueConverter.Str(Hash[AppDictionaryNames.FunctionName]) == AppDictionaryNames.fun_GetBillByID)
                    {
                        DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash[AppDictionaryNames.FunctionName]) == AppDictionaryNames.fun_GetAll || ValueConverter.Str(Hash[AppDictionaryNames.FunctionName]) == AppDictionaryNames.fun_GetBill_dependent)
                    {
                        DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash[AppDictionaryNames.FunctionName]) == AppDictionaryNames.fun_GetBill_GetLapsedBills)
                    {
                        DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash[AppDictionaryNames.FunctionName]) == AppDictionaryNames.fun_GetBill_SalarylaspeBills)
                    {
                        DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[AppDictionaryNames.FunctionName]) == AppDictionaryNames.fun_GetBill_BillsWithBalance_Optimized)
                    {
                        DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // Checked once after all branches: any error text from the DAO replaces the
                    // Success just set with Error and E_Get.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = AppMessages.E_Get;
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }


            }

        }

        /// <summary>
        /// Deletes through the current NHibernate session with an HQL query keyed by the
        /// Bill_Data_BillPid entry, not the Reimb_Bill_BillPid entry used for auditing. No audit
        /// entry is written for deletes.
        /// </summary>
        void IModel.Delete(object obj)
        {
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;
                //call class funtions according to the operation                 
                if (ValueConverter.Str(Hash[AppDictionaryNames.classname]) == AppDictionaryNames.classnBillsDAO)
                {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction tx = null;
                    try
                    {
                        // The delete and the commit share one transaction. On an exception it is
                        // rolled back, and ExcMessage receives the exception text and the inner
                        // exception's text.
                        tx = session.BeginTransaction();
                        session.Delete("from TblBills where BillPid=" + ValueConverter.Int(Hash[AppDictionaryNames.Bill_Data_BillPid]));
                        tx.Commit();
                        Message = AppMessages.S_Delete_success;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;

                    }
                    catch (Exception ex)
                    {
                        tx.Rollback();
                        Message = AppMessages.E_Get;
                        ExcMessage = ex.Message + AppManager.NewLine +
                                     (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }

            }


        }
        #endregion
    }
}
