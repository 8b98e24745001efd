/*
 * Manages reimbursement ERP records through a DAO that ObjectFactory creates from the daoReimErp
 * name, and loads single departments directly through NHibernate. Create, Update and Save all
 * reach transactionalfunction, where FunctionName picks insert or update. Both first ask the DAO
 * whether a matching record exists and stop with an Alert result if it does. Each method stores
 * the request dictionary in the inherited Hash and reports through the inherited DataSource,
 * Message, ExcMessage and ResultType.
 */
using System;
using System.Collections.Specialized;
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
    /// Summary description for M_Reimbursement_ViewGroup.
    /// </summary>
    public class M_Reimbursement_ViewGroup : ModelBase, IModel
    {
        public M_Reimbursement_ViewGroup()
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
        /// The CRUD mode is not consulted; FunctionName alone picks the branch, and each branch
        /// creates its own DAO instance.
        /// </summary>
        private void transactionalfunction(object obj, Enums.CRUDMode CReq)
        {
            
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;
                /////////////////////////
                //call class funtions according to the operation 
                if (ValueConverter.Str(Hash[AppDictionaryNames.classname]) == AppDictionaryNames.classnReimErp)
                {
                    
                    if (ValueConverter.Str(Hash[AppDictionaryNames.FunctionName]) == AppDictionaryNames.fun_Save)
                    {
                        IDao Dao = (IDao)ObjectFactory.CreateObject(AppDictionaryNames.daoReimErp);
                        // The duplicate check comes first. When CheckRecordExist returns true,
                        // nothing is written, Message and ExcMessage are cleared and ResultType is
                        // Alert, so the caller can tell a duplicate from an error. Any text it
                        // leaves in ExcMessage when returning false is overwritten by InsertData's
                        // out argument below.
                        if (Dao.CheckRecordExist(Hash,out ExcMessage) )
                       {
                            Message = "";
                            ExcMessage = "" ;
                           ResultType = Enums.Result.Alert;
                            return;
                       }
                       // InsertData's result becomes DataSource; error text turns the result into
                       // Error with the save failure message and returns before the success
                       // message is set.
                       DataSource = Dao.InsertData(Hash, out ExcMessage);
                       if (!ValueConverter.IsEmpty(ExcMessage))
                       {
                           Message = AppMessages.E_BeforeOps + AppMessages.E_Save;
                           ResultType = Enums.Result.Error;
                           return;
                       }
                       Message = AppMessages.S_Save_success ;
                       ResultType = Enums.Result.Success;
                       

                    }

                    else if (ValueConverter.Str(Hash[AppDictionaryNames.FunctionName]) == AppDictionaryNames.fun_Update)
                    {
                        IDao Dao = (IDao)ObjectFactory.CreateObject(AppDictionaryNames.daoReimErp);
                        // Update runs the same existence check with the same dictionary, so it too
                        // ends with Alert and no write when the DAO reports a match.
                        if (Dao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            Message = "";
                            ExcMessage = "";
                            ResultType = Enums.Result.Alert;
                            return;
                        }
                        DataSource = Dao.UpdateData(Hash, out ExcMessage);
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = AppMessages.E_BeforeOps + AppMessages.E_Save;
                            ResultType = Enums.Result.Error;
                            return;
                        }
                        // A successful update reports S_Edit_success rather than S_Save_success.
                        Message = AppMessages.S_Edit_success;
                        ResultType = Enums.Result.Success;
                       
                    }
                }

            }


        }
        
        /// <summary>
        /// For classnReimErp, both the list name and the by-id name make the same SelectData call.
        /// For classnReimbDepartments, a single department is loaded by the selectDepart entry
        /// instead.
        /// </summary>
        void IModel.Load(object obj)
        {
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;
                /////////////////////////
                //call class funtions according to the operation 
                
                if (ValueConverter.Str(Hash[AppDictionaryNames.classname]) == AppDictionaryNames.classnReimErp)
                {
                    IDao Dao = (IDao)ObjectFactory.CreateObject(AppDictionaryNames.daoReimErp);
                    
                    if (ValueConverter.Str(Hash[AppDictionaryNames.FunctionName]) == AppDictionaryNames.fun_GetReimbErps)
                    {
                        DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    /////////////////////////////////////////////////
                    else if (ValueConverter.Str(Hash[AppDictionaryNames.FunctionName]) == AppDictionaryNames.fun_GetReimbErp_WhereID)
                    {
                        DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // Any error text from SelectData turns the Success just set into Error with
                    // E_Get.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = AppMessages.E_Get;
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                
                //////////////////////////////////////////////////

                else if (ValueConverter.Str(Hash[AppDictionaryNames.classname]) == AppDictionaryNames.classnReimbDepartments)
                {

                    if (ValueConverter.Str(Hash[AppDictionaryNames.FunctionName]) == AppDictionaryNames.fun_GetDataWhere_ID)
                    {
                        ISession session = NHibernateHttpModule.CurrentSession;
                        EasyPayDomain.TblDepartment dept = new EasyPayDomain.TblDepartment();
                        try
                        {
                            // session.Load fills the new TblDepartment for the selectDepart id.
                            // Evict detaches it from the shared session, so changes callers make
                            // to DataSource are not flushed. Failures become an Error result with
                            // both exception texts.
                            session.Load(dept, ValueConverter.Int(Hash[AppDictionaryNames.selectDepart]));
                            DataSource = dept;
                            session.Evict(dept);
                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception ex)
                        {
                            Message = AppMessages.E_Get;
                            ExcMessage = ex.Message + AppManager.NewLine +
                                         (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
                
                

            }
            
        }
        
        /// <summary>
        /// Acts only for classname classnReimErp with FunctionName fun_Delete, and keeps
        /// DeleteData's return value in DataSource.
        /// </summary>
        void IModel.Delete(object obj)
        {
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;
                //call class funtions according to the operation 
                
                if (ValueConverter.Str(Hash[AppDictionaryNames.classname]) == AppDictionaryNames.classnReimErp)
                {
                    IDao Dao = (IDao)ObjectFactory.CreateObject(AppDictionaryNames.daoReimErp);
                    if (ValueConverter.Str(Hash[AppDictionaryNames.FunctionName]) == AppDictionaryNames.fun_Delete)
                    {
                        // ResultType is set to Error when the DAO leaves text in ExcMessage.
                        DataSource = Dao.DeleteData(Hash, out ExcMessage);
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = AppMessages.E_Get;
                            ResultType = Enums.Result.Error;
                            return;
                        }
                        // Success on this path sets no Message.
                        ResultType = Enums.Result.Success;

                    }
                }
                
            }


        }
        #endregion
    }
}
