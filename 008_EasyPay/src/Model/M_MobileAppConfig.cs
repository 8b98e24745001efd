/*
 * Handles mobile app configuration records sent as a HybridDictionary, using the DAO created for
 * "IM_MobileAppConfig" and acting only when the function flag is "1". Saves branch on the mode
 * string already in the dictionary. For Save or Update, that entry is rewritten as the enum value,
 * a duplicate check runs, and the write happens only when no match is found. Load serves Select
 * and FillGrid through the same SelectData call. Delete first asks the DAO whether the record is
 * in use and refuses with an Alert if it is; outcomes are left in the shared DataSource, Message,
 * ExcMessage and ResultType members.
 */
using EasyPay.Core;
using EasyPay.Model.DAO;

using NHibernate;

using System.Collections.Specialized;

namespace EasyPay.Model
{
    public class M_MobileAppConfig : ModelBase, IModel
    {
        #region IModel Members

        public M_MobileAppConfig()
        { }

        void IModel.Save(object c)
        {
            Saveperform(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            Saveperform(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            Saveperform(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Returns its argument unchanged.
        /// </summary>
        object COntoObject(object c, bool newModel)
        {
            return c;
        }

        /// <summary>
        /// The cMode argument is not consulted, so Save, Create and Update behave alike. A mode
        /// string other than "Save" or "Update" leaves every result member as it was.
        /// </summary>
        void Saveperform(object c, Enums.CRUDMode cMode)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash[Cms_Function]) == "1")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("IM_MobileAppConfig");

                    if (ValueConverter.Str(Hash[Cms_Mode]) == Enums.CRUDMode.Save.ToString())
                    {
                        // The mode is stored as an enum value in the dictionary that
                        // CheckRecordExist and InsertData both receive.
                        Hash[Cms_Mode] = Enums.CRUDMode.Save;

                        // A match aborts before inserting, and the fixed alert text overwrites
                        // both messages.
                        if (dao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            Message = "Already exist";
                            ExcMessage = "Already exist";
                            ResultType = Enums.Result.Alert;
                            return;
                        }

                        DataSource = dao.InsertData(Hash, out ExcMessage);
                        // ResultType becomes Success unless the insert call set an error message.
                        // ExcMessage stays as the data call left it.
                        ResultType = Enums.Result.Success;
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = AppMessages.err_request;
                            ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(Hash[Cms_Mode]) == Enums.CRUDMode.Update.ToString())
                    {
                        Hash[Cms_Mode] = Enums.CRUDMode.Update;
                        // The update path runs the same duplicate check with the Update mode
                        // stored, and aborts the same way on a match.
                        if (dao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            Message = "Already exist";
                            ExcMessage = "Already exist";
                            ResultType = Enums.Result.Alert;
                            return;
                        }
                        // UpdateData's return value becomes DataSource; only ExcMessage decides
                        // between Success and Error.
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = AppMessages.err_request;
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }

        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash[Cms_Function]) == "1")
                {

                    IDao dao = (IDao)ObjectFactory.CreateObject("IM_MobileAppConfig");

                    // Select and FillGrid are handled identically; the mode string stays in Hash
                    // for SelectData to read.
                    if (ValueConverter.Str(Hash[Cms_Mode]) == Enums.CRUDMode.Select.ToString())
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Cms_Mode]) == Enums.CRUDMode.FillGrid.ToString())
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // Any message from SelectData changes the outcome to Error with the generic
                    // request text, while DataSource still holds what was returned.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = AppMessages.err_request;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash[Cms_Function]) == "1")
                {
                    // The Delete mode is set before CheckRecordExist, where, going by the alert
                    // text, a true result means the record is used by another form and must be
                    // kept.
                    Hash[Cms_Mode] = Enums.CRUDMode.Delete;
                    IDao dao = (IDao)ObjectFactory.CreateObject("IM_MobileAppConfig");

                    if (dao.CheckRecordExist(Hash, out ExcMessage))
                    {
                        Message = "Already used in mainform so you can't delete";
                        ExcMessage = "Already used in mainform so you can't delete";
                        ResultType = Enums.Result.Alert;
                        return;
                    }


                    int result = 0;


                    result = dao.DeleteData(Hash, out ExcMessage);

                    // Only a negative count is treated as failure: -1 gives Error, while 0 or 1
                    // give Success. ExcMessage is not consulted here.
                    if (result < 0)
                    {
                        Message = AppMessages.err_request;
                        ResultType = Enums.Result.Error;
                    }
                    else
                    {
                        Message = AppMessages.m_Delete;
                        ResultType = Enums.Result.Success;
                    }


                }
            }

        }

        #endregion

    }
}
