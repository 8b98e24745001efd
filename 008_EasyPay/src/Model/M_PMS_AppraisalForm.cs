/*
 * Manages appraisal form records through the DAO registered as "dao.AppraisalForm", and acts only
 * when the HybridDictionary's Module is "AppraisalEvent". Save, Create and Update share
 * CommonSave, which inserts on "SaveNew" or updates on "Update" and writes an Appraisal_Form audit
 * entry after a clean result. Load returns lists for three Mode values, and Delete removes a form
 * only when the DAO's existence check finds nothing blocking. Every path reports through
 * DataSource, Message and ResultType.
 */
using System.Collections.Specialized;
using EasyPayDomain;
using EasyPay.Core;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    public class M_PMS_AppraisalForm : ModelBase, IModel
    {
        
        public M_PMS_AppraisalForm()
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

        private object GetDomainFromForm(object t, bool isNew)
        {
            return t;
        }

        /// <summary>
        /// The m argument only feeds the audit entry. A Mode other than SaveNew or Update makes no
        /// DAO call, and the message block then reads ExcMessage as it already stood.
        /// </summary>
        private void CommonSave(object c, Enums.CRUDMode m)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["Module"]) == "AppraisalEvent")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("dao.AppraisalForm");
                    if (ValueConverter.Str(Hash["Mode"]) == "SaveNew")
                    {
                        // The insert's return value stays in DataSource and is used as the audit
                        // record key.
                        base.DataSource = dao.InsertData(Hash, out ExcMessage);

                        if (ExcMessage == string.Empty)
                        {
                            // The audit text joins code, description and status; for example,
                            // FormCode "F1", Description "Annual" and Status "Active" give "Form
                            // Code ; F1" and "Annual with Status : Active.".
                            AuditController.WriteAudit(ValueConverter.Str(base.DataSource), "Form Code ; " + ValueConverter.Str(Hash["FormCode"]), ValueConverter.Str(Hash["Description"]) + " with Status : " + ValueConverter.Str(Hash["Status"]) + ".", null, m, AuditController.AuditTypes.Appraisal_Form);
                        }

                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "Update")
                    {
                        base.DataSource = dao.UpdateData(Hash, out ExcMessage);

                        if (ExcMessage == string.Empty)
                        {
                            // An update audits against the existing key in Hash["nPID"].
                            AuditController.WriteAudit(ValueConverter.Str(Hash["nPID"]), "Form Code ; " + ValueConverter.Str(Hash["FormCode"]), ValueConverter.Str(Hash["Description"]) + " with Status : " + ValueConverter.Str(Hash["Status"]) + ".", null, m, AuditController.AuditTypes.Appraisal_Form);
                        }
                    }

                   

                    // There is no alert outcome on save: any non-empty ExcMessage is reported as a
                    // generic database error.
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
                    IDao dao = (IDao)ObjectFactory.CreateObject("dao.AppraisalForm");
                    // All three modes call SelectData with the same Hash and leave the DAO to tell
                    // them apart by Mode; an unknown Mode sets neither DataSource nor ResultType.
                    if (ValueConverter.Str(Hash["Mode"]) == "StatusAll")
                    {
                        base.DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "StatusActive")
                    {
                        base.DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "FormTypeActive")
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
                    IDao dao = (IDao)ObjectFactory.CreateObject("dao.AppraisalForm");
                    if (ValueConverter.Str(Hash["Mode"]) == "AppFormDel")
                    {
                        // The form is deleted only when the check, read through
                        // ValueConverter.Bool, is false. Otherwise no delete is attempted and the
                        // cannot-delete-scorecard Alert is returned. A successful delete is
                        // audited against Hash["nPID"].
                        if (!ValueConverter.Bool(dao.CheckRecordExist(Hash, out ExcMessage)))
                        {
                            base.DataSource = dao.DeleteData(Hash, out ExcMessage);
                            if (ExcMessage == string.Empty)
                            {
                                base.Message = MessageCatalog.Common.RECORD_DELETE_SUCCESSFUL;
                                ResultType = Enums.Result.Success;
                                AuditController.WriteAudit(ValueConverter.Str(Hash["nPID"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Appraisal_Form);
                            }
                            else
                            {
                                base.Message = MessageCatalog.Common.GENERIC_DATABASE_ERROR;
                                ResultType = Enums.Result.Error;
                            }

                        }
                        else
                        {
                            Message = MessageCatalog.Appraisal.CANNOT_DELETE_SCORECARD;
                            ResultType = Enums.Result.Alert;
                        }
                    }
                }
            }
        }

        #endregion

       
    }
}
