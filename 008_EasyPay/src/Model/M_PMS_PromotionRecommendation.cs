/*
 * Inserts, updates, loads and deletes promotion criteria through a promotion-recommendation DAO
 * built by ObjectFactory. Request values come from a HybridDictionary, and results go on the
 * inherited DataSource, ExcMessage, Message and ResultType members. Save, Create and Update all
 * run EventManipulation, where CRUDProcess picks InsertData or UpdateData. Load picks one of two
 * selects, and Delete handles a single delete key. After a failed write or delete, the DAO's own
 * error text becomes Message, while a failed load shows the generic UnknownError.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Security;
using System.Security.Principal;
using System.Collections.Specialized;
using EasyPay.Model;
using EasyPay.Core;
using EasyPayDomain; 

namespace EasyPay.Model
{
    public class M_PMS_PromotionRecommendation : ModelBase, IModel
    {

        #region IModel Members

        public M_PMS_PromotionRecommendation()
        {
		
        }

        void IModel.Save(object c)
        {
            EventManipulation(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            EventManipulation(c,Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            EventManipulation(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Returns its argument unchanged without reading any dictionary values.
        /// </summary>
        private object GetData(Object c, bool isForKey)
        {
            return c;
        }
        private void EventManipulation(Object c,Enums.CRUDMode EP_CRUDMODE)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;

                if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.Operation]) == AppSettings.Operation.SELECT)
                {
                    EasyPay.Model.DAO.IDao _IDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(AppSettings.PMS_DAOSettings.ClassN_PMS_PmsPromotionRecDAO);
                    // Each write branch sets Success and its message straight after the DAO call,
                    // before ExcMessage is examined. The check after the branches then replaces
                    // both when the DAO reported an error.
                    if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.ModelSettings.sInsert)
                    {
                        this.DataSource = _IDAO.InsertData(this.Hash, out this.ExcMessage);
                        this.Message = AppSettings.SysMessage.RecordSaved;
                        this.ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.PMS_ModelSettings.sUpdate)
                    {
                        this.DataSource = _IDAO.UpdateData(this.Hash, out this.ExcMessage);
                        this.Message = AppSettings.SysMessage.UpdateSaved;
                        this.ResultType = Enums.Result.Success;
                      
                    }

                    // On error the DAO's ExcMessage text itself becomes Message. For example, an
                    // insert with an empty ExcMessage keeps RecordSaved and Success, while any
                    // non-empty text gives Error with that text as the message. If CRUDProcess
                    // matched neither key, only this check runs, on the earlier ExcMessage.
                    if (!(ValueConverter.IsEmpty(this.ExcMessage)))
                    {
                        this.Message = this.ExcMessage;
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Both keys run SelectData and set Success. A reported error switches the result to Error
        /// with the generic UnknownError, not the DAO text, and an unmatched key runs no query.
        /// </summary>
        void IModel.Load(Object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.Operation]) == AppSettings.Operation.SELECT)
                {
                    EasyPay.Model.DAO.IDao _IDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(AppSettings.PMS_DAOSettings.ClassN_PMS_PmsPromotionRecDAO);
                    if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.PMS_ModelSettings.sGetPromotioncriteriaByBandId)
                    {
                        this.DataSource = _IDAO.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.PMS_ModelSettings.sGetPromotionCriteriaByJobGroupId)
                    {
                        this.DataSource = _IDAO.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    if (!(ValueConverter.IsEmpty(this.ExcMessage)))
                    {
                        this.Message = AppSettings.SysMessage.UnknownError;
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Delete(Object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.Operation]) == AppSettings.Operation.SELECT)
                {
                    EasyPay.Model.DAO.IDao _IDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(AppSettings.PMS_DAOSettings.ClassN_PMS_PmsPromotionRecDAO);
                    // Only sDeletePromotionCriteriaByPromotionCodeId is handled, and, as with the
                    // writes, a failure puts the DAO's ExcMessage into Message. Any other key
                    // leaves every result member unchanged.
                    if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.PMS_ModelSettings.sDeletePromotionCriteriaByPromotionCodeId)
                    {
                        this.DataSource = _IDAO.DeleteData(this.Hash, out this.ExcMessage);
                        if (this.ExcMessage == string.Empty)
                        {
                            this.Message = AppSettings.SysMessage.RecordDeleted;
                            this.ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            this.Message = this.ExcMessage;
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
