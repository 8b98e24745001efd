/*
 * Saves and reads reimbursement settings through a DAO that ObjectFactory creates from the
 * daoReimb_Settings name, selected when the dictionary's classname is classnReimbursment_Settings.
 * Create, Update and Save all go to transactionalfunction, which acts only on fun_Save and calls
 * InsertData in every CRUD mode. Load answers fun_GetReimb_Settings with SelectData, and Delete
 * only stores the dictionary in Hash. Outcomes come back in the inherited DataSource, Message,
 * ExcMessage and ResultType.
 */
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
    /// Summary description for M_Reimbursement_Settings.
    /// </summary>
    public class M_Reimbursement_Settings : ModelBase, IModel
    {
        public M_Reimbursement_Settings()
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
        /// The CRUD mode is not consulted; only classname classnReimbursment_Settings together with
        /// FunctionName fun_Save leads to a write.
        /// </summary>
        private void transactionalfunction(object obj, Enums.CRUDMode CReq)
        {
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;
                /////////////////////////
                //call class funtions according to the operation 
                if (ValueConverter.Str(Hash[AppDictionaryNames.classname]) == AppDictionaryNames.classnReimbursment_Settings)
                {
                    IDao Dao = (IDao)ObjectFactory.CreateObject(AppDictionaryNames.daoReimb_Settings);

                    if (ValueConverter.Str(Hash[AppDictionaryNames.FunctionName]) == AppDictionaryNames.fun_Save)
                    {
                        
                        // Success is set first and replaced by Error, with the save failure
                        // message, when the DAO returns any error text. A successful save leaves
                        // Message unchanged.
                        DataSource = Dao.InsertData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = AppMessages.E_BeforeOps + AppMessages.E_Save;
                            ResultType = Enums.Result.Error;
                        }
                    }

                
                }

            }


        }

        /// <summary>
        /// Only fun_GetReimb_Settings runs a query, handing the whole dictionary to SelectData and
        /// its result to DataSource.
        /// </summary>
        void IModel.Load(object obj)
        {
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;
                /////////////////////////
                //call class funtions according to the operation 

                if (ValueConverter.Str(Hash[AppDictionaryNames.classname]) == AppDictionaryNames.classnReimbursment_Settings)
                {
                    IDao Dao = (IDao)ObjectFactory.CreateObject(AppDictionaryNames.daoReimb_Settings);

                    if (ValueConverter.Str(Hash[AppDictionaryNames.FunctionName]) == AppDictionaryNames.fun_GetReimb_Settings)
                    {
                        DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    
                    // Error text from the DAO replaces the Success just set with Error and the
                    // read failure message E_Get.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = AppMessages.E_Get;
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                

            }
            
        }

        void IModel.Delete(object obj)
        {
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;
               
            }


        }
        #endregion
    }
}
