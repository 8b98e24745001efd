/*
 * Passes shift binding requests from a HybridDictionary straight to the DAO created for
 * IShiftBindingDao, and acts only when the module name is the view module. Save, Create and Update
 * all reach actionSave, which inserts whatever the mode. Load selects and Delete removes through
 * the same DAO, and results come back through DataSource, Message and ResultType.
 */
using NHibernate;
using System.Collections.Specialized;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    public class M_ShiftBinding : ModelBase, IModel
    {
        public M_ShiftBinding()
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

        /// <summary>
        /// The mode argument is never read, so all three save entry points run InsertData with the
        /// same dictionary.
        /// </summary>
        private void actionSave(object c, Enums.CRUDMode mode)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[AppConstant.ModuleName]) == AppConstant.MODULE_VIEW)
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(AppConstant.IShiftBindingDao);
                    DataSource = dao.InsertData(Hash, out ExcMessage);
                    // Only an exact empty string counts as success; a null ExcMessage falls to the
                    // error branch.
                    if (ExcMessage == string.Empty)
                    {
                        // The DAO reports a duplicate by returning the ALREADY_EXIST value rather
                        // than an error. That case sets Alert and leaves Message as it was.
                        if (ValueConverter.Str(DataSource) == AppConstant.ALREADY_EXIST)
                        {
                            ResultType = Enums.Result.Alert;
                        }
                        else
                        {
                            this.Message = AppConstant.SAVE_SUCCESSFULLY;
                            this.ResultType = Enums.Result.Success;
                        }
                    }
                    else
                    {
                        this.Message = AppConstant.ERROR_WHILE_PROCESSING_TRANSACTION;
                        this.ResultType = Enums.Result.Error;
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
                    IDao dao = (IDao)ObjectFactory.CreateObject(AppConstant.IShiftBindingDao);
                    DataSource = dao.SelectData(Hash, out ExcMessage);
                    // Success is set first and is replaced by Error when SelectData returned a
                    // non-empty ExcMessage.
                    ResultType = Enums.Result.Success;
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
                    IDao dao = (IDao)ObjectFactory.CreateObject(AppConstant.IShiftBindingDao);
                    // Deletion also requires DAO_METHOD_NAME to be DELETE_DATA; any other value
                    // leaves every result field untouched.
                    if (ValueConverter.Str(Hash[AppConstant.DAO_METHOD_NAME]) == AppConstant.DELETE_DATA)
                    {
                        this.DataSource = dao.DeleteData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            this.Message = AppConstant.DELETE_SUCCESSFULLY;
                            this.ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            this.Message = AppConstant.ERROR_WHILE_PROCESSING_TRANSACTION;
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }
    } //end of the class
}
