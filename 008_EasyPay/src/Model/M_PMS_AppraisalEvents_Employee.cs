/*
 * Handles employee-level appraisal-event requests through the DAO registered as
 * "dao.AppraisalEvents_Employee", and acts only when the HybridDictionary's Module is
 * "AppraisalEvent". Load supports a single Mode, "Approved", which puts SelectData's result in
 * DataSource. Save, Create and Update share CommonSave, which turns ExcMessage into Message and
 * ResultType.
 */
using System.Collections.Specialized;
using EasyPayDomain;
using EasyPay.Core;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    public class M_PMS_AppraisalEvents_Employee : ModelBase, IModel
    {
        
        public M_PMS_AppraisalEvents_Employee()
        {
            
        }

        #region IModel Members

        void IModel.Save(object c)
        {
            CommonSave(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            CommonSave(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            CommonSave(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Copies course fields from Hash onto a TblCourse, taking the key only for new records and
        /// always taking the company from the logged-in user; other types are returned unchanged.
        /// </summary>
        private object GetDomainFromForm(object t, bool isNew)
        {
            if (t is TblCourse)
            {
                TblCourse dom = (TblCourse)t;
                if (isNew) { dom.CoursePid = ValueConverter.Int(Hash["Pid"]); }
                dom.Coursecode = ValueConverter.Str(Hash["Coursecode"]);
                dom.Coursename = ValueConverter.Str(Hash["Coursename"]);
                dom.Coursedetails = ValueConverter.Str(Hash["Coursedetails"]);
                dom.CompanyFid = Users.CompanyID;
            }
            return t;
        }

        private void CommonSave(object c, Enums.CRUDMode m)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["Module"]) == "AppraisalEvent")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("dao.AppraisalEvents_Employee");
                    // An empty ExcMessage gives the save-success message; anything else gives a
                    // generic database error, with no alert outcome.
                    if (ExcMessage == string.Empty)
                    {
                        base.Message = MessageCatalog.Common.RECORD_SAVE_OR_UPDATE_SUCCESSFUL;
                        ResultType = Enums.Result.Success;
                    }
                    else
                    {
                        base.Message = MessageCatalog.Common.GENERIC_DATABASE_ERROR;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["Module"]) == "AppraisalEvent")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("dao.AppraisalEvents_Employee");
                    // Any Mode other than "Approved" leaves DataSource unchanged, but the error
                    // check below still runs against ExcMessage.
                    if (ValueConverter.Str(Hash["Mode"]) == "Approved")
                    {
                        base.DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = MessageCatalog.Common.GENERIC_DATABASE_ERROR;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Delete(object c)
        {
           if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["Module"]) == "AppraisalEvent")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("dao.AppraisalEvents_Employee");
                    
                }
            }
        }

        #endregion

       
    }
}
