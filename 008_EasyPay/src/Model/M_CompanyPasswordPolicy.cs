/*
 * Saves and loads a company's password policy through its DAO, using the same request dictionary
 * as the other company models. Create, Update and Save all enter CrudMethods, but only the
 * Constants.Save function mode writes anything. Each such write is audited against the logged-in
 * user's company. Load returns the policy rows for one function mode.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Core;
using EasyPay.Model.DAO;
using EasyPay.Model;

namespace EasyPay.Model
{
    public class M_CompanyPasswordPolicy : ModelBase, IModel
    {
        public M_CompanyPasswordPolicy()
            : base()
        {
        }

        /// <summary>
        /// Whatever CRUD mode arrives here, the write below is always audited as Update.
        /// </summary>
        void IModel.Save(Object C)
        {
            CrudMethods(C, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(Object C)
        {
            CrudMethods(C, Enums.CRUDMode.Save);
        }

        void IModel.Update(Object C)
        {
            CrudMethods(C, Enums.CRUDMode.Update);
        }

        private Object validate(Object C, bool Server)
        {
            return C;
        }

        private void CrudMethods(Object C, Enums.CRUDMode crudMode)
        {
            if (C is HybridDictionary)
            {
                Hash = (HybridDictionary)C;

                if (ValueConverter.Str(Hash[Constants.ModelMethod]) == StringTable.ResolveString(143281673))
                {
                    IDao Dao = (IDao)ObjectFactory.CreateObject("DAO.DAO_CompanyPasswordPolicy");
                    // Only this function mode writes. With any other value, the call does nothing
                    // except the error check below.
                    if (ValueConverter.Str(Hash[Constants.FunctionMode]) == Constants.Save)
                    {
                        DataSource = Dao.InsertData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        // The audit id is Users.CompanyID, not a request value. PWD_SELECT_VALUE
                        // and a resolved-name entry are logged with it. The call precedes the
                        // error check, so it runs even when InsertData set ExcMessage.
                        AuditController.WriteAudit(ValueConverter.Str(Users.CompanyID), ValueConverter.Str(Hash["PWD_SELECT_VALUE"]), ValueConverter.Str(Hash[StringTable.ResolveString(143278037)]), null, Enums.CRUDMode.Update, AuditController.AuditTypes.Password_Policy);
                    }

                    // This turns the provisional Success into Error when the insert reported a
                    // message.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Constants.ErrorMessage;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Load(Object C)
        {
            if (C is HybridDictionary)
            {
                Hash = (HybridDictionary)C;

                if (ValueConverter.Str(Hash[Constants.ModelMethod]) == StringTable.ResolveString(143281673))
                {
                    IDao Dao = (IDao)ObjectFactory.CreateObject("DAO.DAO_CompanyPasswordPolicy");
                    // Only one function mode reaches SelectData, and Load does no error-message
                    // handling.
                    if (ValueConverter.Str(Hash[Constants.FunctionMode]) == StringTable.ResolveString(143315919))
                    {
                        DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                }
            }
        }

        void IModel.Delete(Object C)
        {
        }
    }
}
