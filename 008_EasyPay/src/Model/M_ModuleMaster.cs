/*
 * Handles module records sent as a HybridDictionary, using the DAO created for "IM_ModuleMaster"
 * and acting only when the function flag is "1". Saving supports only updates, requested by the
 * Update or UpdateModule mode strings, and loading supports only the Loadmodules mode. Outcomes
 * are left in the shared DataSource, Message, ExcMessage and ResultType members.
 */
using EasyPay.Core;
using EasyPay.Model.DAO;

using NHibernate;

using System.Collections.Specialized;

namespace EasyPay.Model
{
    public class M_ModuleMaster : ModelBase, IModel
    {
        #region IModel Members

        public M_ModuleMaster()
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

        object COntoObject(object c, bool newModel)
        {
            return c;
        }

        void Saveperform(object c, Enums.CRUDMode cMode)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash[Cms_Function]) == "1")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("IM_ModuleMaster");

                    // The branch follows the mode string in Hash, not cMode. Save, Create and
                    // Update all run UpdateData when that string is Update or UpdateModule, and
                    // otherwise write nothing.
                    if (ValueConverter.Str(Hash[Cms_Mode]) == Enums.CRUDMode.Update.ToString() || ValueConverter.Str(Hash[Cms_Mode]) == Enums.CRUDMode.UpdateModule.ToString())
                    {
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        Message = AppMessages.m_Update;
                        ResultType = Enums.Result.Success;
                    }
                    // Unlike loading, a save error shows the DAO's own message as Message instead
                    // of the generic request text.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = ExcMessage;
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

                if (ValueConverter.Str(Hash[Cms_Function]) == "1")
                {

                    IDao dao = (IDao)ObjectFactory.CreateObject("IM_ModuleMaster");

                    // Only the Loadmodules mode reads data; Select or FillGrid requests return
                    // nothing here.
                    if (ValueConverter.Str(Hash[Cms_Mode]) == Enums.CRUDMode.Loadmodules.ToString())
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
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
                // Delete only stores the dictionary in Hash; no data call is made and no result
                // member is set.
                Hash = (HybridDictionary)c;
            }

        }

        #endregion

    }
}
