/*
 * Manages grade records by two routes, chosen by the DataTransferMode entry of the request
 * dictionary. With the Grade_List node value, the request maps onto a TblGrade entity that is
 * saved through the NHibernate session inside a transaction. With Literal.External, a DAO from
 * ObjectFactory serves list, combo and grid loads and deletions. Save, Create and Update all call
 * the private Update with the OverWrite, Save or Update mode; it records the mode in Hash, rejects
 * duplicates for Save and Update, then persists, commits and audits. Load with Grade_List and the
 * Edit module fetches one grade by GradePid and also places extra grid data into Hash.
 */
using System;
using System.Collections.Specialized;
using NHibernate;
using EasyPayDomain;
using EasyPay.Model.DAO;
using EasyPay.Core;


namespace EasyPay.Model
{
    public class M_Grade : ModelBase, IModel
    {
        public M_Grade()
        {
        }

        #region IModel Members

        /// <summary>
        /// Over-write Injected
        /// </summary>
        /// <param name="c"></param>
        void IModel.Save(object c)
        {
            // OverWrite ends in SaveOrUpdate and skips the duplicate check that Save and Update
            // run first.
            this.Update(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            this.Update(c, Enums.CRUDMode.Save);

        }

        void IModel.Update(object c)
        {
            this.Update(c, Enums.CRUDMode.Update);

        }

        /// <summary>
        /// Copies request values from Hash onto a TblGrade and returns the same object; any other
        /// type is returned untouched. GradePid is copied only when isCreateMode is true. The only
        /// caller passes true, so the key always comes from Hash, which Update mode needs for its
        /// session call.
        /// </summary>
        private object assignValues(object c, bool isCreateMode)
        {
            if (c is TblGrade)
            {
                TblGrade objGrade = (TblGrade)c;

                if (isCreateMode)
                    objGrade.GradePid = ValueConverter.Int(Hash["GradePid"]);
                objGrade.Gradecode = ValueConverter.Str(this.Hash["Gradecode"]);
                objGrade.Gradename = ValueConverter.Str(this.Hash["Gradename"]);
                objGrade.GradeotRatePerhour = ValueConverter.Dbl(this.Hash["GradeotRatePerhour"]);
                objGrade.Grademaximumattendancedays = ValueConverter.Dbl(this.Hash["GradeMaximumAttendanceDays"]);
                objGrade.PayrollcalcbaseFid = ValueConverter.Str(this.Hash["PayrollcalcbaseFid"]);
                // Several Hash keys differ from the property names they fill
                // (IsGradewiseStructure, IsPublicHolidayBase, IsWeeklyOffBase, ctFid,
                // AdminEmployee), so the form must send exactly those keys.
                objGrade.Gradewisestructure = ValueConverter.Bool(this.Hash["IsGradewiseStructure"]);
                objGrade.BaseReductionPH = ValueConverter.Bool(this.Hash["IsPublicHolidayBase"]);
                objGrade.BaseReductionWO = ValueConverter.Bool(this.Hash["IsWeeklyOffBase"]);
                // The company comes from Users.CompanyID, not from Hash, so the request dictionary
                // cannot set it.
                objGrade.CompanyFid = Users.CompanyID;

                objGrade.GradeEmployeeCodeSeries = ValueConverter.Bool(this.Hash["GradeEmployeeCodeSeries"]);
                objGrade.GradeEmployeeCodeSeriesStartAt = ValueConverter.Int(this.Hash["GradeEmployeeCodeSeriesStartAt"]);
                objGrade.GradeEmployeeCodeSeriesEndAt = ValueConverter.Int(this.Hash["GradeEmployeeCodeSeriesEndAt"]);
                objGrade.GradeNoticePeriodDays = ValueConverter.Int(this.Hash["GradeNoticePeriodDays"]);
                objGrade.GradeDefaultNoticePeriodNotConfirmed = ValueConverter.Int(this.Hash["GradeDefaultNoticePeriodNotConfirmed"]);
                objGrade.CtFid = ValueConverter.Int(this.Hash["ctFid"]);
                objGrade.GradeAdminEmployeeFid = ValueConverter.Int(this.Hash["AdminEmployee"]);
            }
            return c;
        }

        private void Update(object c, Enums.CRUDMode cRUDMode)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;

                // Persistence runs only when DataTransferMode holds the Grade_List node value. Any
                // other mode, including External, does nothing here.
                if (ValueConverter.Str(this.Hash[Literal.DataTransferMode]) == EasyPay.ProgramTree.Nodes.Grade_List)
                {
                    // The mode is written into Hash before CheckRecordExist, which receives only
                    // the dictionary.
                    this.Hash[Literal.Operation] = cRUDMode;

                    IDao Obj = (IDao)(ObjectFactory.CreateObject(Literal.GardeDAO));
                   
                    // The entity is built from Hash, including GradePid, before the transaction
                    // begins.
                    TblGrade objGrade = (TblGrade)this.assignValues(new TblGrade(), true);

                    ISession objCurrentSession = NHibernateHttpModule.CurrentSession;
                    ITransaction objTransaction = null;
                    try
                    {
                        objTransaction = objCurrentSession.BeginTransaction();

                        #region COMMON FOR SAVE AND UPDATE
                        if (cRUDMode == Enums.CRUDMode.Save || cRUDMode == Enums.CRUDMode.Update)
                        {
                            // A duplicate ends the call with an Alert and returns before Commit,
                            // so nothing is saved on this path.
                            if (Obj.CheckRecordExist(this.Hash, out ExcMessage))
                            {
                                this.Message = Literal.DuplicateFound;
                                this.ExcMessage = Literal.DuplicateFound;
                                this.ResultType = Enums.Result.Alert;
                                return;
                            }
                        }
                        #endregion

                        #region SAVE MODE
                        if (cRUDMode == Enums.CRUDMode.Save)
                        {
                            objCurrentSession.Save(objGrade);
                        }
                        else if (cRUDMode == Enums.CRUDMode.Update)
                        {
                            // Update passes GradePid as the identifier, which is why assignValues
                            // copies the key in every mode.
                            objCurrentSession.Update(objGrade, objGrade.GradePid);
                        }
                        #endregion

                        if (cRUDMode == Enums.CRUDMode.OverWrite)
                        {
                            // OverWrite skips the duplicate check and lets NHibernate decide
                            // whether to insert or update the entity.
                            objCurrentSession.SaveOrUpdate(objGrade);
                        }

                        #region SUCCESS MODE
                        objTransaction.Commit();
                        // Message tells only Save apart from the other modes, so OverWrite reports
                        // the same text as Update.
                        this.Message = cRUDMode == Enums.CRUDMode.Save ? Literal.RecordCreatedSuccessfully : Literal.SetRecordSuccessfully;
                        this.ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Success;
                        // The audit runs only after a successful commit, so a rolled-back change
                        // leaves no audit entry.
                        AuditController.WriteAudit(ValueConverter.Str(objGrade.GradePid), (objGrade.Gradecode), objGrade.Gradename,null, cRUDMode, AuditController.AuditTypes.Grade);
                        #endregion

                    }
                     #region ERROR MODE
                    catch (Exception ex)
                    {
                        // Any exception after the transaction starts is rolled back. ExcMessage
                        // joins the outer and inner exception messages with AppManager.NewLine.
                        objTransaction.Rollback();
                        this.ResultType = Enums.Result.Error;
                        this.Message = Literal.SystemErr;
                        this.ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                    }
                    #endregion
                }
            }
        }

        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;

                if (ValueConverter.Str(this.Hash[Literal.DataTransferMode]) == Literal.External)
                {
                    // The Load module reads from the grade DAO. Combo, LoadGrid and LoadChildForm
                    // all make the same SelectData call on the SpTblComboBox DAO, so only the
                    // contents of Hash distinguish them.
                    if (ValueConverter.Str(Hash[Literal.ModuleName]) == DataTransfer.Load)
                    {
                        IDao Obj = (IDao)(ObjectFactory.CreateObject(Literal.GardeDAO));

                        this.DataSource = Obj.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Literal.ModuleName]) == DataTransfer.Combo)
                    {
                        IDao Obj = (IDao)(ObjectFactory.CreateObject(Literal.SpTblComboBox));
                        this.DataSource = Obj.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Literal.ModuleName]) == DataTransfer.LoadGrid)
                    {
                        IDao Obj = (IDao)(ObjectFactory.CreateObject(Literal.SpTblComboBox));
                        this.DataSource = Obj.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Literal.ModuleName]) == Literal.LoadChildForm)
                    {
                        IDao Obj = (IDao)(ObjectFactory.CreateObject(Literal.SpTblComboBox));
                        this.DataSource = Obj.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    // A non-empty ExcMessage replaces Success with an Error. For an unrecognised
                    // module name no DAO call runs, and ExcMessage keeps its earlier value.
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = Literal.SystemErr;
                        this.ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(this.Hash[Literal.DataTransferMode]) == EasyPay.ProgramTree.Nodes.Grade_List)
                {
                    // Under Grade_List, only the Edit module loads anything; other module names
                    // leave the model's results unchanged.
                    if (ValueConverter.Str(Hash[Literal.ModuleName]) == DataTransfer.Edit)
                    {
                        //To Load the grade detail using Current Session.Load method.

                        ISession objCurrentSession = NHibernateHttpModule.CurrentSession;
                        TblGrade objGrade = new TblGrade();               

                        try
                        {
                            // Session.Load fills the new TblGrade for the requested GradePid.
                            // Evict then detaches it, so later changes to the returned object are
                            // not tracked by the session.
                            objCurrentSession.Load(objGrade, ValueConverter.Int(this.Hash["GradePid"]));
                            this.DataSource = objGrade;
                            objCurrentSession.Evict(objGrade);
                            this.ResultType = Enums.Result.Success;

                            IDao Obj = null;
                            Obj = (IDao)(ObjectFactory.CreateObject(Literal.GardeDAO));
                            // A second query through the grade DAO stores its result under
                            // PayrollCalcGridSourceCode in Hash, so callers read it from the
                            // dictionary rather than from DataSource.
                            this.Hash["PayrollCalcGridSourceCode"] = Obj.SelectData(this.Hash, out this.ExcMessage);
                            this.ResultType = Enums.Result.Success;
                        }
                        catch (Exception ex)
                        {
                            // A failure in either the load or the follow-up query is reported as
                            // an Error, even if DataSource was already set.
                            this.Message = Literal.SystemErr;
                            this.ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                   
                }
            }
        }

        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;

                if (ValueConverter.Str(this.Hash[Literal.DataTransferMode]) == Literal.External)
                {
                    // Delete is written into Hash before CheckRecordExist. When that check returns
                    // true, the delete is refused with an Alert and the RemoveDependantRecords
                    // message. Update uses the same DAO method for its duplicate check, and the
                    // Operation entry is the only visible difference.
                    this.Hash[Literal.Operation] = Enums.CRUDMode.Delete;

                    IDao Obj = (IDao)(ObjectFactory.CreateObject(Literal.GardeDAO));
                    if (Obj.CheckRecordExist(this.Hash, out this.ExcMessage))
                    {
                        this.Message = Literal.RemoveDependantRecords;
                        this.ExcMessage = Literal.RemoveDependantRecords;
                        this.ResultType = Enums.Result.Alert;
                        return;
                    }

                    int intStatus = 0;
                    intStatus = Obj.DeleteData(this.Hash, out this.ExcMessage);
                    // A negative status means failure. On success the audit records only GradePid,
                    // with blank code and name.
                    if (intStatus < 0)
                    {
                        this.Message = Literal.SystemErr;
                        this.ResultType = Enums.Result.Error;
                        return;
                    }
                    this.Message = Literal.RecordDeletedSuccessfully;
                    this.ResultType = Enums.Result.Success;
                    AuditController.WriteAudit(ValueConverter.Str(this.Hash["GradePid"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Grade);
                    
                }
            }
        }
        #endregion
        
    }
}
