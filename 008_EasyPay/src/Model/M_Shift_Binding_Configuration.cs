/*
 * Routes shift binding configuration requests to the DAO created for
 * IShiftBindingConfigurationDao. The DAO call is chosen from the DAO_METHOD_NAME entry of the
 * request dictionary, and only the view module is handled. actionSave inserts or updates according
 * to that entry, not according to the CRUD mode passed by Save, Create or Update. Load selects and
 * Delete removes through the same DAO. On failure this class puts the DAO's own error text into
 * Message instead of a fixed error message.
 */
using NHibernate;
using System.Collections.Specialized;
using EasyPay.Core;
using EasyPay.Model.DAO;
using EasyPayDomain;

namespace EasyPay.Model
{
    public class M_Shift_Binding_Configuration : ModelBase, IModel
    {
        public M_Shift_Binding_Configuration()
        {
        }

        void IModel.Save(object c)
        {
            actionSave(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            actionSave(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            actionSave(c, Enums.CRUDMode.Update);
        }

        private object BusinessProcessObject(object c, bool IsUpdate)
        {
            return c;
        }

        private void actionSave(object c, Enums.CRUDMode mode)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[AppConstant.ModuleName]) == AppConstant.MODULE_VIEW)
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(AppConstant.IShiftBindingConfigurationDao); 
                    // INSERT_DATA calls InsertData and UPDATE_DATA calls UpdateData. Any other
                    // value skips both, and only the error check below can still change the
                    // result.
                    if (ValueConverter.Str(Hash[AppConstant.DAO_METHOD_NAME]) == AppConstant.INSERT_DATA)
                    {
                        this.DataSource = dao.InsertData(Hash, out ExcMessage);
                        this.Message = AppConstant.SAVE_SUCCESSFULLY;
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[AppConstant.DAO_METHOD_NAME]) == AppConstant.UPDATE_DATA)
                    {
                        this.DataSource = dao.UpdateData(Hash, out ExcMessage);
                        this.Message = AppConstant.UPDATE_SUCCESSFULLY;
                        this.ResultType = Enums.Result.Success;
                    }
                    // The success message and result are set before this check, so a non-empty
                    // ExcMessage replaces both: Message becomes the DAO text itself and ResultType
                    // becomes Error.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        this.Message = ExcMessage;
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

                if (ValueConverter.Str(Hash[AppConstant.ModuleName]) == AppConstant.MODULE_VIEW)
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(AppConstant.IShiftBindingConfigurationDao);
                    // SELECT_DATA and SELECT_SHIFT_BINDING_CONFIGURATION both call the same
                    // SelectData. The whole Hash, including DAO_METHOD_NAME, is passed, so any
                    // difference between the two is left to the DAO.
                    if (ValueConverter.Str(Hash[AppConstant.DAO_METHOD_NAME]) == AppConstant.SELECT_DATA)
                    {
                        this.DataSource = dao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[AppConstant.DAO_METHOD_NAME]) == AppConstant.SELECT_SHIFT_BINDING_CONFIGURATION)
                    {
                        this.DataSource = dao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    // If neither method name matched, no DAO call ran in this invocation, and the
                    // check uses whatever ExcMessage already holds.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = AppConstant.ERROR_WHILE_PROCESSING_TRANSACTION;
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash[AppConstant.ModuleName]) == AppConstant.MODULE_VIEW)
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(AppConstant.IShiftBindingConfigurationDao);
                    if (ValueConverter.Str(Hash[AppConstant.DAO_METHOD_NAME]) == AppConstant.DELETE_DATA)
                    {
                        this.DataSource = dao.DeleteData(Hash, out ExcMessage);
                        // This is an exact comparison with string.Empty, so a null ExcMessage
                        // takes the error branch and copies null into Message.
                        if (ExcMessage == string.Empty)
                        {
                            this.Message = AppConstant.DELETE_SUCCESSFULLY;
                            this.ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = ExcMessage;
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }
    }
}
