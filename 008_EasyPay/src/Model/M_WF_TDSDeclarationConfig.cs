/*
 * Routes TDS declaration configuration requests to the "WF_TDSDeclarationConfig" DAO, choosing the
 * action from the HybridDictionary's AppMode and EventType entries. Only a HybridDictionary whose
 * AppMode is EMPWEB reaches the DAO. The dictionary is kept in Hash, and results go back through
 * the inherited DataSource, Message, ResultType and ExcMessage. Save and Update run through
 * SetRecord, which writes an audit entry after a successful new insert or edit. Load passes the
 * whole hash to the DAO to read rows. Delete removes rows and audits every delete except a rule
 * delete.
 */
using System.Collections.Specialized;

using EasyPay;
using EasyPay.Core;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    public class M_WF_TDSDeclarationConfig : ModelBase, IModel
    {
        public M_WF_TDSDeclarationConfig()
        { }
        #region Base Functions

        void IModel.Save(object c)
        {
            SetRecord(c, Enums.CRUDMode.OverWrite);
        }

        /// <summary>
        /// Create passes CRUDMode.Save, and SetRecord has no branch for that mode, so this call
        /// inserts and updates nothing.
        /// </summary>
        void IModel.Create(object c)
        {
            SetRecord(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            SetRecord(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Returns its argument unchanged.
        /// </summary>
        private object GetRecordSummary(object c, bool isDetail)
        {
            return c;
        }

        private void SetRecord(object c, Enums.CRUDMode mode)
        {
            // Any argument that is not a HybridDictionary leaves Hash and every result field as
            // they were.
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                IDao oIBase = null;

                if (ValueConverter.Str(this.Hash[Constants.AppMode]) == Constants.EMPWEB)
                {



                    // OverWrite mode inserts only when EventType is AddNewWeb or AddInlineWeb. Any
                    // other event type in this mode reaches the shared error check without a DAO
                    // call.
                    if (mode == Enums.CRUDMode.OverWrite)
                    {
                        if (ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.AddNewWeb)
                        {
                            int autoID = 0;

                            oIBase = (IDao)ObjectFactory.CreateObject("WF_TDSDeclarationConfig");

                            autoID = oIBase.InsertData(this.Hash, out this.ExcMessage);
                            // Success is set before ExcMessage is checked. The shared check after
                            // the mode branches replaces it with DB_ERROR if the DAO reported an
                            // error.
                            this.Message = Constants.WF_SUCCESS;
                            this.ResultType = Enums.Result.Success;

                            if (this.ExcMessage == string.Empty)
                            {
                                // The audit entry is keyed by the id that InsertData returned. For
                                // example, a return of 42 is audited as "42", together with the
                                // config name and remarks from the hash.
                                AuditController.WriteAudit(ValueConverter.Str(autoID), ValueConverter.Str(this.Hash[Constants.TaxDeclarationConfigName]), ValueConverter.Str(this.Hash[Constants.Remarks]), null, mode, AuditController.AuditTypes.TDS_Declaration_Configuration);
                            }

                        }
                        else if (ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.AddInlineWeb)
                        {
                            oIBase = (IDao)ObjectFactory.CreateObject("WF_TDSDeclarationConfig");
                            // An inline add stores the row the same way as AddNewWeb but writes no
                            // audit entry and discards the returned id.
                            oIBase.InsertData(this.Hash, out this.ExcMessage);
                            this.Message = Constants.WF_SUCCESS;
                            this.ResultType = Enums.Result.Success;
                        }
                    }


                    else if (mode == Enums.CRUDMode.Update)
                    {
                        oIBase = (IDao)ObjectFactory.CreateObject("WF_TDSDeclarationConfig");
                        oIBase.UpdateData(this.Hash, out this.ExcMessage);
                        this.Message = Constants.WF_UPDATE_SUCCESS;
                        this.ResultType = Enums.Result.Success;

                        // Updates made through ActiveActionWeb are saved but not audited. Every
                        // other successful update is audited.
                        if (this.ExcMessage == string.Empty && ValueConverter.Str(this.Hash[Constants.EventType]) != Constants.ActiveActionWeb)
                        {
                            // An update produces no new id, so the audit entry uses the AutoID the
                            // caller put in the hash.
                            AuditController.WriteAudit(ValueConverter.Str(this.Hash[Constants.AutoID]), ValueConverter.Str(this.Hash[Constants.TaxDeclarationConfigName]), ValueConverter.Str(this.Hash[Constants.Remarks]), null, mode, AuditController.AuditTypes.TDS_Declaration_Configuration);
                        }
                    }

                    // A DAO error in either mode replaces the DAO's own text in ExcMessage with
                    // the generic DB_ERROR, so callers of SetRecord never see the raw error.
                    if (this.ExcMessage != string.Empty)
                    {
                        this.ResultType = Enums.Result.Error;
                        this.Message = Constants.DB_ERROR;
                        this.ExcMessage = Constants.DB_ERROR;
                    }
                }
            }

        }




        /// <summary>
        /// Every branch uses the same DAO and passes it the whole hash, EventType included. Only
        /// TDSDeclarationConfigDDL asks for a DataSet; the other listed events get SelectData's
        /// table. An event type that is not listed leaves DataSource as it was.
        /// </summary>
        void IModel.Load(object c)
        {

            if (c is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;

                if (ValueConverter.Str(this.Hash[Constants.AppMode]) == Constants.EMPWEB)
                {

                    if (ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.RecordCountWeb || ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.WebSummary || ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.CheckExist)
                    {
                        IDao oIBase = (IDao)ObjectFactory.CreateObject("WF_TDSDeclarationConfig");
                        this.DataSource = oIBase.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.ViewFinancialYears || ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.ViewConfig_Disable)
                    {
                        IDao oIBase = (IDao)ObjectFactory.CreateObject("WF_TDSDeclarationConfig");
                        this.DataSource = oIBase.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.EditWeb || ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.SelectDataWeb)
                    {
                        IDao oIBase = (IDao)ObjectFactory.CreateObject("WF_TDSDeclarationConfig");
                        this.DataSource = oIBase.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.AddInlineWeb || ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.SelectWeb)
                    {
                        IDao oIBase = (IDao)ObjectFactory.CreateObject("WF_TDSDeclarationConfig");
                        this.DataSource = oIBase.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.ActiveDisableActionWeb || ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.AddNewWeb)
                    {
                        IDao oIBase = (IDao)ObjectFactory.CreateObject("WF_TDSDeclarationConfig");
                        this.DataSource = oIBase.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.TDSDeclarationConfigDDL)
                    {
                        IDao oIBase = (IDao)ObjectFactory.CreateObject("WF_TDSDeclarationConfig");
                        // The dropdown event is the only one here that reads a DataSet rather than
                        // a single table.
                        this.DataSource = oIBase.SelectDataSet(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    // Unlike SetRecord, this path keeps the DAO's text in ExcMessage and replaces
                    // only Message and ResultType.
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = Constants.DB_ERROR;
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }




        }








        void IModel.Delete(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {

                this.Hash = (HybridDictionary)c;
                // The DAO is created before the AppMode check but is used only inside the EMPWEB
                // branch.
                IDao oIBase = (IDao)ObjectFactory.CreateObject("WF_TDSDeclarationConfig");

                if (ValueConverter.Str(this.Hash[Constants.AppMode]) == Constants.EMPWEB)
                {
                    // A rule delete writes no audit entry. On success it leaves Message as it was.
                    if (ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.TDSDeclarationConfigRuleDelete)
                    {
                        oIBase.DeleteData(this.Hash, out this.ExcMessage);
                        if (this.ExcMessage == string.Empty)
                        {
                            this.ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            this.ResultType = Enums.Result.Error;
                            this.Message = Constants.DELETE_FAILURE;
                            this.ExcMessage = this.ExcMessage;
                        }
                    }
                    else
                    {

                        // Message is set before the delete runs. It survives a successful delete
                        // and is replaced by DELETE_FAILURE on failure. Event types other than
                        // these two also reach the DeleteData call below.
                        if (ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.DeleteWeb)
                        {
                            this.Message = Constants.ERROR_DELETE_SELECT;
                        }
                        else if (ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.DisableWeb)
                        {
                            oIBase = (IDao)ObjectFactory.CreateObject("WF_TDSDeclarationConfig");
                            this.Message = Constants.ERROR_DISABLE_CONTACTS;
                        }
                        oIBase.DeleteData(this.Hash, out this.ExcMessage);
                        if (this.ExcMessage == string.Empty)
                        {
                            this.ResultType = Enums.Result.Success;

                            // Unlike the save audits, this entry is keyed by the config name from
                            // the hash, not by an id.
                            AuditController.WriteAudit(ValueConverter.Str(this.Hash[Constants.TaxDeclarationConfigName]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.TDS_Declaration_Configuration);
                        }
                        else
                        {
                            this.ResultType = Enums.Result.Error;
                            this.Message = Constants.DELETE_FAILURE;
                            this.ExcMessage = this.ExcMessage;
                        }
                    }
                }
            }
        }

        #endregion
    }


}
