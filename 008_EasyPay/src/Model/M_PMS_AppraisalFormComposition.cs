/*
 * Maintains the step composition of appraisal forms through the DAO registered as
 * "dao.AppraisalFormComposition", and acts only when the HybridDictionary's Module is
 * "AppraisalEvent". Save, Create and Update share CommonSave, which inserts or updates depending
 * on whether Mode names a copy or a final-step operation. Load serves the composition grid as a
 * DataSet and status or existence lookups through SelectData. Delete handles only removing grid
 * steps. None of these paths writes an audit entry, and every result is reported through
 * DataSource, Message and ResultType.
 */
using System.Collections.Specialized;
using EasyPayDomain;
using EasyPay.Core;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    public class M_PMS_AppraisalFormComposition : ModelBase, IModel
    {
        
        public M_PMS_AppraisalFormComposition()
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

        private void CommonSave(object c, Enums.CRUDMode m)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["Module"]) == "AppraisalEvent")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("dao.AppraisalFormComposition");
                    // SaveNew_From_Copy and Saving_Final_StepsInsert_into_Grid call InsertData,
                    // while Update_From_Copy and Update_From_Final call UpdateData; each stores
                    // the DAO result in DataSource.
                    if (ValueConverter.Str(Hash["Mode"]) == "SaveNew_From_Copy")
                    {
                        base.DataSource = dao.InsertData(Hash, out ExcMessage);
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "Update_From_Copy")
                    {
                        base.DataSource = dao.UpdateData(Hash, out ExcMessage);
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "Update_From_Final")
                    {
                        base.DataSource = dao.UpdateData(Hash, out ExcMessage);
                        
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "Saving_Final_StepsInsert_into_Grid")
                    {
                        base.DataSource = dao.InsertData(Hash, out ExcMessage);
                    }
                   

                    // Any non-empty ExcMessage, including a value left from before when no Mode
                    // matched, becomes a generic database error; there is no alert outcome.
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
                    IDao dao = (IDao)ObjectFactory.CreateObject("dao.AppraisalFormComposition");
                    // The grid load is the only mode that returns a DataSet; the other three modes
                    // use SelectData with the same Hash.
                    if (ValueConverter.Str(Hash["Mode"]) == "OnLoadData_Appraisal_Form_Composititon_Grid")
                    {
                        base.DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "Get_AppraisalForm_Status")
                    {
                        base.DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "StatusAll")
                    {
                        base.DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "Check_BBFStep_Exist")
                    {
                        base.DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                   
                    // An error overrides the Success set in the branch; an unknown Mode sets
                    // nothing but still runs this check.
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
                    IDao dao = (IDao)ObjectFactory.CreateObject("dao.AppraisalFormComposition");
                    // Grid steps are deleted directly, with no existence check and no audit;
                    // success and failure map to the delete message or a generic database error.
                    if (ValueConverter.Str(Hash["Mode"]) == "Deleting_Steps_in_Grid")
                    {
                        base.DataSource = dao.DeleteData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            base.Message = MessageCatalog.Common.RECORD_DELETE_SUCCESSFUL;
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
        }

        #endregion

       
    }
}
