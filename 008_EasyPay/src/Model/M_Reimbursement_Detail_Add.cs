/*
 * Saves, updates and reads reimbursement bill detail rows through a DAO that ObjectFactory creates
 * from the daoReimb_Detail name. That DAO is used when the dictionary's classname equals
 * classnReimbursment_Bill_Details. Create, Update and Save all reach transactionalfunction, where
 * only FunctionName matters and the CRUD mode has no effect. Delete instead removes a
 * TblAttachment row directly through the NHibernate session. Results come back in the inherited
 * DataSource, Message, ExcMessage and ResultType, after the dictionary is stored in Hash.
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
    /// Summary description for M_Reimbursement_Detail_Add .
    /// </summary>
    public class M_Reimbursement_Detail_Add : ModelBase, IModel
    {
        public M_Reimbursement_Detail_Add()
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
        /// FunctionName picks UpdateData or InsertData. The single ExcMessage check after both ifs
        /// turns any returned error text into Error with E_Get, replacing the success values set
        /// inside the branch.
        /// </summary>
        private void transactionalfunction(object obj, Enums.CRUDMode CReq)
        {
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;
                /////////////////////////
                //call class funtions according to the operation 
                if (ValueConverter.Str(Hash[AppDictionaryNames.classname]) == AppDictionaryNames.classnReimbursment_Bill_Details)
                {
                    IDao Dao = (IDao)ObjectFactory.CreateObject(AppDictionaryNames.daoReimb_Detail);


                    if (ValueConverter.Str(Hash[AppDictionaryNames.FunctionName]) == AppDictionaryNames.fun_Update)
                   {
                       DataSource = Dao.UpdateData(Hash, out ExcMessage);
                       ResultType = Enums.Result.Success;


                   }
                    if (ValueConverter.Str(Hash[AppDictionaryNames.FunctionName]) == AppDictionaryNames.fun_Save)
                    {
                        DataSource = Dao.InsertData(Hash, out ExcMessage);
                        // Insert sets S_Save_success up front and a later error overwrites it; a
                        // successful update leaves Message unchanged.
                        Message = AppMessages.S_Save_success;
                        ResultType = Enums.Result.Success;
                    }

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
        /// Only fun_Get_Data_For_Reimbursment_Details runs a query. Its result goes to DataSource,
        /// and the check that follows decides between Success and Error.
        /// </summary>
        void IModel.Load(object obj)
        {
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;
                /////////////////////////
                //call class funtions according to the operation 

                if (ValueConverter.Str(Hash[AppDictionaryNames.classname]) == AppDictionaryNames.classnReimbursment_Bill_Details)
                {
                    IDao Dao = (IDao)ObjectFactory.CreateObject(AppDictionaryNames.daoReimb_Detail);

                    if (ValueConverter.Str(Hash[AppDictionaryNames.FunctionName]) == AppDictionaryNames.fun_Get_Data_For_Reimbursment_Details)
                    {
                        DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    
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
        /// Runs an HQL delete on TblAttachment keyed by modelRequestedId inside its own
        /// transaction, which any exception rolls back. Nothing happens unless classname is
        /// classnTblAttachement.
        /// </summary>
        void IModel.Delete(object obj)
        {
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;
                //call class funtions according to the operation                  
                if (ValueConverter.Str(Hash[AppDictionaryNames.classname]) == AppDictionaryNames.classnTblAttachement)
                {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction tx = null;
                    try
                    {
                        tx = session.BeginTransaction();
                        session.Delete("from TblAttachment where AttachmentPid=" + ValueConverter.Int(Hash[AppDictionaryNames.modelRequestedId]));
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
