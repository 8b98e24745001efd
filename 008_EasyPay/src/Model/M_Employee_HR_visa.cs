/*
 * Records employee disciplinary entries as TblDiscipline objects by one of two routes, chosen by
 * the TYPE.TYPE_NAME entry in the HybridDictionary kept in Hash. With "NHIBERNATE", GetEntity
 * builds the entity from form keys in Hash, the current NHibernate session writes it inside a
 * transaction, and an audit entry follows. With TYPE.DATA, Hash is passed to a DAO that
 * ObjectFactory builds. Load uses DAO queries for TYPE.DATA, with separate DAO names for edit,
 * print and view, and a session load followed by evict for "NHIBERNATE" edits. Delete acts only on
 * "NHIBERNATE" requests and goes through the DAO; every outcome is left in Message, ExcMessage,
 * ResultType and DataSource.
 */
using System;
using System.Web;
using EasyPay.Core;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using NHibernate;
namespace EasyPay.Model
{
    public class M_Employee_HR_visa : ModelBase,IModel
    {
        #region Overridden/Added Methods
        public M_Employee_HR_visa()
        {

        }
        /// <summary>
        /// Save maps to OverWrite (SaveOrUpdate), Create to Save (insert) and Update to Update on
        /// the NHibernate route.
        /// </summary>
        void IModel.Save(object obj)
        {
            SaveData(obj, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object obj)
        {
            SaveData(obj, Enums.CRUDMode.Save);
        }

        void IModel.Update(object obj)
        {
            SaveData(obj, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Copies form values from Hash onto a TblDiscipline; any other object type is returned
        /// unchanged.
        /// </summary>
        object GetEntity(object obj, bool blnIsNew)
        {
            if (obj is EasyPayDomain.TblDiscipline)
            {
                EasyPayDomain.TblDiscipline eDiscipline = (EasyPayDomain.TblDiscipline)obj;
                // Only a new entity takes DisciplinePid from Hash; SaveData always passes true, so
                // the key always comes from Hash.
                if (blnIsNew)
                {
                    eDiscipline.DisciplinePid = Conversion.Int(Hash["DisciplinePid"]);
                }
                // The company comes from the current user, not from Hash.
                eDiscipline.CompanyFid=Users.CompanyID;
                // EmployeeFid must already be a non-null object on the entity, because only its
                // EmployeePid is assigned here.
                eDiscipline.EmployeeFid.EmployeePid = Conversion.Int(Hash["hdnEmployeePid"]);
                // This cast needs Hash to hold a DateTime or null under txtDateOfOffence; a string
                // there throws InvalidCastException.
                eDiscipline.Dateofoffence = (DateTime?)Hash["txtDateOfOffence"];
                // A selection of 0 or below, such as no offence chosen, clears the reference to
                // null. A positive id such as 4 sets OffencePid on the existing OffenceFid object.
                if (Conversion.Int(Hash["ddlOffence"]) > 0)
                {
                    eDiscipline.OffenceFid.OffencePid = Conversion.Int(Hash["ddlOffence"]);
                }
                else
                {
                    eDiscipline.OffenceFid = null;
                }
                eDiscipline.Offenceindetail = Conversion.Str(Hash["txtOfenceInDetail"]);
                eDiscipline.Explanationbyemployee = Conversion.Str(Hash["txtExplanationByEmployee"]);
                // Same rule for the action: a positive id fills ActionFid, and 0 or below clears
                // it to null.
                if (Conversion.Int(Hash["ddlAction"]) > 0)
                {
                    eDiscipline.ActionFid.ActionPid = Conversion.Int(Hash["ddlAction"]);
                }
                else
                {
                    eDiscipline.ActionFid = null;
                }
                eDiscipline.DisciplineRemarks = Conversion.Str(Hash["txtDscplnRemarks"]);
            }
            return obj;
        }

        private void SaveData(object obj, Enums.CRUDMode crudMode)
        {
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;
                IDao vIdao = null;
                if (Conversion.Str(Hash[TYPE.TYPE_NAME]) == "NHIBERNATE")
                {
                    //NHIBERNATE
                    EasyPayDomain.TblDiscipline _tblDiscipline = (EasyPayDomain.TblDiscipline)GetEntity(new EasyPayDomain.TblDiscipline(), true);
                    // The entity is built from Hash first, and only then is a transaction opened
                    // on the session from NHibernateHttpModule.CurrentSession.
                    ISession _session = NHibernateHttpModule.CurrentSession;
                    vIdao = (IDao)ObjectFactory.CreateObject(_instance.Get_Employee_HR_Visa);
                    ITransaction tranx = null;
                    try
                    {
                        tranx = _session.BeginTransaction();
                        // Save inserts and Update updates by DisciplinePid. OverWrite lets
                        // NHibernate's SaveOrUpdate choose between insert and update from the
                        // entity's identifier.
                        if (crudMode == Enums.CRUDMode.Save)
                        {
                            _session.Save(_tblDiscipline);
                        }
                        else if (crudMode == Enums.CRUDMode.Update)
                        {
                            _session.Update(_tblDiscipline, _tblDiscipline.DisciplinePid);
                        }

                        if (crudMode == Enums.CRUDMode.OverWrite)
                        {
                            _session.SaveOrUpdate(_tblDiscipline);
                        }
                        // The result fields and the audit entry are set only after Commit
                        // succeeds; an exception at any step before that goes to the catch, which
                        // rolls the transaction back.
                        tranx.Commit();
                        Message = (crudMode == Enums.CRUDMode.Save) ? _instance.DataSaved : _instance.DataModified;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                        // Writes the saved offence id back into Hash as text, or an empty string
                        // when no offence was chosen, so a caller holding the same dictionary can
                        // read it.
                        Hash["strOffenceFid"] = (_tblDiscipline.OffenceFid != null) ? Conversion.Str(_tblDiscipline.OffenceFid.OffencePid) : string.Empty;
                        // The audit entry is keyed by DisciplinePid. Its description is the
                        // employee code and name joined by a space, and the employee id is added
                        // as EmployeePID text.
                        AuditController.WriteAuditWithFromCondn(_tblDiscipline.DisciplinePid.ToString(), Conversion.Str(Hash["EmployeeCode"]) + ' ' + Conversion.Str(Hash["EmployeeName"]), "EmployeeHRVisa", null, crudMode, AuditController.AuditTypes.Employee_Disciplinary_Record, string.Empty, "EmployeePID :" + _tblDiscipline.EmployeeFid.EmployeePid.ToString());
                    }
                    catch (Exception ex)
                    {
                        tranx.Rollback();
                        ResultType = Enums.Result.Error;
                        Message = _instance.TransactionFail;
                        // ExcMessage joins the exception text and, when there is one, the inner
                        // exception text, separated by AppManager.NewLine.
                        ExcMessage = ex.Message + AppManager.NewLine + ((ex.InnerException != null) ? ex.InnerException.Message : string.Empty);
                    }
                }
                else if (Conversion.Str(Hash[TYPE.TYPE_NAME]) == TYPE.DATA)
                {
                    //ADO.Net
                    if (Conversion.Str(Hash[OPERATION.OPNAME]) == OPERATIONTYPES.SAVE)
                    {
                        // ResultType is set to Success here and turned to Error below when the DAO
                        // returns an ExcMessage.
                        vIdao = (IDao)ObjectFactory.CreateObject(_instance.Get_Employee_HR_Visa);
                        // DataSource keeps whatever InsertData returns; the UPDATE branch likewise
                        // keeps UpdateData's return.
                        DataSource = vIdao.InsertData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.Str(Hash[OPERATION.OPNAME]) == OPERATIONTYPES.UPDATE)
                    {
                        vIdao = (IDao)ObjectFactory.CreateObject(_instance.Get_Employee_HR_Visa);
                        DataSource = vIdao.UpdateData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // Operation names other than SAVE and UPDATE make no call, yet this check
                    // still applies to the ExcMessage already held.
                    if (!Conversion.IsEmpty(ExcMessage))
                    {
                        Message = _instance.TransactionFail;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Load(object obj)
        {
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;
                if (Conversion.Str(Hash[TYPE.TYPE_NAME]) == TYPE.DATA)
                {
                    IDao vIdao = null;
                    // Load also accepts SAVE and inserts through the DAO, the same call SaveData
                    // makes for that operation name.
                    if (Conversion.Str(Hash[OPERATION.OPNAME]) == OPERATIONTYPES.SAVE)
                    {
                        vIdao = (IDao)ObjectFactory.CreateObject(_instance.Get_Employee_HR_Visa);
                        DataSource = vIdao.InsertData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.Str(Hash[OPERATION.OPNAME]) == OPERATIONTYPES.LOADFOREDIT)
                    {
                        // Edit loads read through Get_Employee_HR_visa_dtls, while print and view
                        // loads below use Get_view_Employee_disciplanary1 and grid and validation
                        // loads use Get_Employee_HR_Visa.
                        vIdao = (IDao)ObjectFactory.CreateObject(_instance.Get_Employee_HR_visa_dtls);
                        DataSource = vIdao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.Str(Hash[OPERATION.OPNAME]) == OPERATIONTYPES.LOADGRIDVIEW)
                    {
                        vIdao = (IDao)ObjectFactory.CreateObject(_instance.Get_Employee_HR_Visa);
                        DataSource = vIdao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.Str(Hash[OPERATION.OPNAME]) == OPERATIONTYPES.VALIDATION)
                    {
                        vIdao = (IDao)ObjectFactory.CreateObject(_instance.Get_Employee_HR_Visa);
                        DataSource = vIdao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.Str(Hash[OPERATION.OPNAME]) == OPERATIONTYPES.LOADFORPRINT)
                    {
                        vIdao = (IDao)ObjectFactory.CreateObject(_instance.Get_view_Employee_disciplanary1);
                        DataSource = vIdao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.Str(Hash[OPERATION.OPNAME]) == OPERATIONTYPES.LOADFORVIEW)
                    {
                        vIdao = (IDao)ObjectFactory.CreateObject(_instance.Get_view_Employee_disciplanary1);
                        DataSource = vIdao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    
                    if (!Conversion.IsEmpty(ExcMessage))
                    {
                        Message = _instance.TransactionFail;
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (Conversion.Str(Hash[TYPE.TYPE_NAME]) == "NHIBERNATE")
                {
                    //NHIBERNATE
                    if (Conversion.Str(Hash[OPERATION.OPNAME]) == OPERATIONTYPES.LOADFOREDIT)
                    {
                        ISession session = NHibernateHttpModule.CurrentSession;
                        EasyPayDomain.TblDiscipline _tblDiscipline = new EasyPayDomain.TblDiscipline();
                        try
                        {
                            // session.Load with an existing instance fills that instance from the
                            // row whose key is DisciplinePid.
                            session.Load(_tblDiscipline, Conversion.Int(Hash["DisciplinePid"]));
                            DataSource = _tblDiscipline;
                            // Evict detaches the entity, so later changes made through DataSource
                            // are no longer tracked or flushed by the session.
                            session.Evict(_tblDiscipline);
                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception exc)
                        {
                            Message = _instance.TransactionFail;
                            ExcMessage = exc.Message + AppManager.NewLine + ((exc.InnerException != null) ? exc.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;

                        }

                    }
                }                
            }
        }

        void IModel.Delete(object obj)
        {
            if (obj is HybridDictionary)
            {
                // The DAO is built before the request is checked. A delete happens only when the
                // type is "NHIBERNATE" and the operation is DELETE, and it uses DeleteData rather
                // than the session.
                IDao vIdao = (IDao)ObjectFactory.CreateObject(_instance.Get_Employee_HR_Visa);
                Hash = (HybridDictionary)obj;
                if (Conversion.Str(Hash[TYPE.TYPE_NAME]) == "NHIBERNATE")
                {
                    if (Conversion.Str(Hash[OPERATION.OPNAME]) == OPERATIONTYPES.DELETE)
                    {
                        vIdao.DeleteData(Hash, out ExcMessage);
                        if (ExcMessage != string.Empty)
                        {
                            Message = _instance.TransactionFail;
                            ResultType = Enums.Result.Error;
                        }
                        else
                        {
                            // This model reports DataDeleted, not Deleted, on success.
                            Message = _instance.DataDeleted;
                            ResultType = Enums.Result.Success;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
