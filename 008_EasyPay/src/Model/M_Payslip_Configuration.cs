/*
 * Handles payslip configuration requests passed as a HybridDictionary with __COMMAND__ set to
 * CRUD, using a DAO that ObjectFactory resolves under Daos.PayrunDAO. Save, Create and Update all
 * run ModelValidationCommon, which sends the GetPayslipConfiguration command to UpdateData, while
 * Load sends LoadPayslipConfiguration to SelectData. Each path stores the DAO result in the
 * inherited DataSource and reports through Message and ResultType, falling back to DATABASE_ERR
 * when the DAO fills ExcMessage.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Core;
using EasyPay.Model.DAO;
namespace EasyPay.Model
{
    /// <summary>
    /// This is the model of payslip configuration
    /// </summary>
    public class M_Payslip_Configuration : ModelBase, IModel
    {
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public M_Payslip_Configuration()
        { }
        #endregion
        #region IModel Members
        // <summary>
        /// Save record/(s)
        /// </summary>
        /// <param name="c">Hash Object will be sent</param>

        void IModel.Save(object c)
        {
            // The three entry points differ only in the CRUD mode they pass, and
            // ModelValidationCommon in this class does not read it, so all three behave
            // identically.
            ModelValidationCommon(c, Enums.CRUDMode.OverWrite);
        }
        /// <summary>
        /// Create new record/(s)
        /// </summary>
        /// <param name="c">Hash Object will be sent</param>
        void IModel.Create(object c)
        {
            ModelValidationCommon(c, Enums.CRUDMode.Save);
        }
        /// <summary>
        /// Update records
        /// </summary>
        /// <param name="c">Hash Object will be sent</param>
        void IModel.Update(object c)
        {
            ModelValidationCommon(c, Enums.CRUDMode.Update);
        }
        /// <summary>
        /// Validations
        /// </summary>
        private object ModelValidations(object c, bool isCreatable)
        {
            return c;
        }
        /// <summary>
        /// Validation & Operation common code
        /// </summary>
        private void ModelValidationCommon(object c, Enums.CRUDMode e)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[Props.__COMMAND__]) == Props.CRUD)
                {
                   
                    IDao dao = (IDao)ObjectFactory.CreateObject(Daos.PayrunDAO);
                    // Only this command name leads to a write; any other name leaves DataSource,
                    // Message and ResultType as they were.
                    if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.GetPayslipConfiguration)
                    {
                        this.DataSource = dao.UpdateData(Hash, out this.ExcMessage);
                        
                        this.ResultType = Enums.Result.Success;
                        // The fixed success text is set before the error check, so the Default
                        // block below replaces both it and Success when ExcMessage is non-empty.
                        this.Message = "Attachment successfully";
                    }
                    #region Default
                    // Sits inside the CRUD test but outside the command check, so it runs even
                    // when no branch matched.
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = Messages.DATABASE_ERR;
                        this.ResultType = Enums.Result.Error;
                    }
                    #endregion
                }
            }
           
            
        }
        /// <param name="c">HybridDictionary</param>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[Props.__COMMAND__]) == Props.CRUD)
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(Daos.PayrunDAO);
                    if (ValueConverter.Str(Hash[Props.__COMMAND_NAME__]) == Commands.LoadPayslipConfiguration)
                    {
                        // Load marks Success unconditionally and does not set Message; a non-empty
                        // ExcMessage then switches the result to DATABASE_ERR and Error.
                        this.DataSource = dao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    #region Default
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = Messages.DATABASE_ERR;
                        this.ResultType = Enums.Result.Error;
                    }
                    #endregion
                }
            }
        }
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[Props.__COMMAND__]) == Props.CRUD)
                {
                }
            }
        }
        #endregion
    }
}
