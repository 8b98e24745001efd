/*
 * Inserts and reads records through a DAO that ObjectFactory creates from the daoReimDepErps name,
 * selected when classname is classnReimDepErps. It also loads single departments directly through
 * NHibernate. Create, Update and Save all reach transactionalfunction, which acts only on fun_Save
 * and calls InsertData in every CRUD mode. Each method except Delete stores the request dictionary
 * in the inherited Hash and reports through DataSource, Message, ExcMessage and ResultType.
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
    /// Summary description for M_Reimbursement_ViewHeads.
    /// </summary>
    public class M_Reimbursement_ViewHeads : ModelBase, IModel
    {
        public M_Reimbursement_ViewHeads()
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
        /// Only classname classnReimDepErps with fun_Save writes, and the mode is ignored. No
        /// existence check runs before the insert.
        /// </summary>
        private void transactionalfunction(object obj, Enums.CRUDMode CReq)
        {
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;
                /////////////////////////
                //call class funtions according to the operation 
                if (ValueConverter.Str(Hash[AppDictionaryNames.classname]) == AppDictionaryNames.classnReimDepErps)
                {
                    if (ValueConverter.Str(Hash[AppDictionaryNames.FunctionName]) == AppDictionaryNames.fun_Save)
                    {
                        IDao Dao = (IDao)ObjectFactory.CreateObject(AppDictionaryNames.daoReimDepErps);
                        DataSource = Dao.InsertData(Hash, out ExcMessage);
                        // Error text from InsertData gives Error with the save failure message and
                        // returns early; otherwise Message becomes S_Save_success.
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = AppMessages.E_BeforeOps + AppMessages.E_Save;
                            ResultType = Enums.Result.Error;
                            return;
                        }
                        Message = AppMessages.S_Save_success;
                        ResultType = Enums.Result.Success;


                    }
                }

            }


        }

        /// <summary>
        /// Both fun_GetDepErps and fun_GetDataWhere_EmpID call the same SelectData with the full
        /// dictionary, so how the DAO reads Hash decides what comes back. A shared check afterwards
        /// converts any error text into Error with E_Get.
        /// </summary>
        void IModel.Load(object obj)
        {
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;
                /////////////////////////
                //call class funtions according to the operation 

                if (ValueConverter.Str(Hash[AppDictionaryNames.classname]) == AppDictionaryNames.classnReimDepErps)
                {
                    IDao Dao = (IDao)ObjectFactory.CreateObject(AppDictionaryNames.daoReimDepErps);

                    
                    if (ValueConverter.Str(Hash[AppDictionaryNames.FunctionName]) == AppDictionaryNames.fun_GetDepErps)
                    {
                        DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash[AppDictionaryNames.FunctionName]) == AppDictionaryNames.fun_GetDataWhere_EmpID)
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

                else if (ValueConverter.Str(Hash[AppDictionaryNames.classname]) == AppDictionaryNames.classnReimbDepartments)
                {

                    if (ValueConverter.Str(Hash[AppDictionaryNames.FunctionName]) == AppDictionaryNames.fun_GetDataWhere_ID)
                    {
                        ISession session = NHibernateHttpModule.CurrentSession;
                        EasyPayDomain.TblDepartment dept = new EasyPayDomain.TblDepartment();
                        try
                        {
                            // Loads the TblDepartment for the selectDepart id into the new
                            // instance, then evicts it so it is detached from the shared session
                            // before it is handed out as DataSource. Any failure becomes an Error
                            // result with both exception texts in ExcMessage.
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
        /// The body is empty, so Delete neither stores the dictionary in Hash nor changes any
        /// result field.
        /// </summary>
        void IModel.Delete(object obj)
        {
        }
        #endregion
    }
}
