/*
 * Branch model that maps a HybridDictionary request onto a TblBranch record, either through
 * NHibernate directly or through the branch DAOs, and reports results in the inherited Message,
 * ExcMessage, ResultType and DataSource members. The IModel Save, Create and Update methods all go
 * through DoWork. DoWork builds a TblBranch from Hash with Initialize, checks for duplicates on
 * create and update, writes inside a transaction on NHibernateHttpModule.CurrentSession and audits
 * the result. Load either routes SAVEMODE values to the plain or grid DAO or, for a branch
 * LOADBLANK request, loads one TblBranch by key and detaches it. Delete stops when
 * CheckRecordExist returns true, and otherwise deletes and audits.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using NHibernate;
using EasyPayDomain;
using System.Web;
using EasyPay.Core;

namespace EasyPay.Model
{
    public class M_Branch : ModelBase, IModel
    {

        #region IModel Members
       public M_Branch()
	    {

        }


        void IModel.Save(object c)
        {
            DoWork(c, Enums.CRUDMode.OverWrite);
        }
        void IModel.Create(object c)
        {
            DoWork(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            DoWork(c, Enums.CRUDMode.Update);
        }

        
        /// <summary>
        /// Copies request values onto c when it is a TblBranch; any other object is returned
        /// untouched. Initialize reads the Hash field, so Hash must already be set, as DoWork does.
        /// primaryRequired decides whether BranchPid is taken from the request; DoWork always
        /// passes true.
        /// </summary>
        private object Initialize(object c, bool primaryRequired)
        {
            if (c is TblBranch)
            {
                TblBranch t = (TblBranch)c;

                if(primaryRequired)
                    t.BranchPid = ValueConverter.Int(Hash[EBranch.BRANCH_PID]);
                // Each registration reference follows one rule. A value converting to nonzero is
                // written into the Pid of the related object t already holds, and 0 sets the
                // reference to null. For example, PF_REGISTRATION_FID 12 sets
                // PfregistrationFid.PfregistrationPid to 12, while 0 sets PfregistrationFid to
                // null.
                if (ValueConverter.Int(Hash[EBranch.PF_REGISTRATION_FID]) != 0)
                    t.PfregistrationFid.PfregistrationPid =  ValueConverter.Int(Hash[EBranch.PF_REGISTRATION_FID]);
                else
                    t.PfregistrationFid = null;

                if (ValueConverter.Int(Hash[EBranch.PTAX_REGISTRATION_FID]) != 0)
                    t.PtaxregistrationFid.PtaxregistrationPid = ValueConverter.Int(Hash[EBranch.PTAX_REGISTRATION_FID]);
                else
                    t.PtaxregistrationFid =null;


                if (ValueConverter.Int(Hash[EBranch.ESIC_REGISTRATION_FID]) != 0)
                    t.EsicregistrationFid.EsicregistrationPid = ValueConverter.Int(Hash[EBranch.ESIC_REGISTRATION_FID]);
                else
                    t.EsicregistrationFid = null;

                if (ValueConverter.Int(Hash[EBranch.TAN_REGISTRATION_FID]) != 0)
                    t.TanregistrationFid.TanregistrationPid = ValueConverter.Int(Hash[EBranch.TAN_REGISTRATION_FID]);
                else
                    t.TanregistrationFid = null;

                if (ValueConverter.Int(Hash[EBranch.LWF_REGISTRATION_FID]) != 0)
                    t.LwfregistrationFid.LwfregistrationPid = ValueConverter.Int(Hash[EBranch.LWF_REGISTRATION_FID]);
                else
                    t.LwfregistrationFid = null;

                // Region has no zero check, so its value is always written, 0 included.
                t.RegionFid.RegionPid = ValueConverter.Int(Hash[EBranch.REGION_FID]);
                t.Branchaddress1 = ValueConverter.Str(Hash[EBranch.BRANCHADDRESS1]);
                t.Branchaddress2 = ValueConverter.Str(Hash[EBranch.BRANCHADDRESS2]);
                t.Branchaddress3 = ValueConverter.Str(Hash[EBranch.BRANCHADDRESS3]);
                t.Branchaddress4 = ValueConverter.Str(Hash[EBranch.BRANCHADDRESS4]);
                t.Branchcity = ValueConverter.Str(Hash[EBranch.BRANCHCITY]);
                t.Branchcode = ValueConverter.Str(Hash[EBranch.BRANCHCODE]);
                t.Branchcountry = ValueConverter.Str(Hash[EBranch.BRANCHCOUNTRY]);
                t.Branchname = ValueConverter.Str(Hash[EBranch.BRANCHNAME]);
                t.Branchpincode = ValueConverter.Str(Hash[EBranch.BRANCHPINCODE]);
                t.Branchstate = ValueConverter.Str(Hash[EBranch.BRANCHSTATE]);
                // The company comes from Users.CompanyID, never from the dictionary.
                t.CompanyFid = Users.CompanyID;
                t.EmployeeCodeSeries = ValueConverter.Bool(Hash[EBranch.EMPLOYEE_CODE_SERIES]);
                t.EmployeeCodeSeriesStartAt = ValueConverter.Int(Hash[EBranch.EMPLOYEE_CODE_SERIES_START_AT]);
                t.EmployeeCodeSeriesEndAt = ValueConverter.Int(Hash[EBranch.EMPLOYEE_CODE_SERIES_END_AT]);

                // Only a converted value above 0 is kept; 0 or a negative value gives null. The
                // kept value is the raw dictionary object cast to int?, which unboxes without
                // conversion. It must therefore be stored as a boxed int, because a string such as
                // "5" throws InvalidCastException.
                t.BranchAdminEmployeeFid =  ValueConverter.Int(Hash[EBranch.BRANCH_ADMIN_EMPLOYEE_ID])>0? (int?)Hash[EBranch.BRANCH_ADMIN_EMPLOYEE_ID]:null;

            }
            return c;
        }

        void DoWork(object c, Enums.CRUDMode mode)
        {
            if (c is HybridDictionary)
            {
                // Reading the data
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash[ECOKeyList.REQUESTFORCONTROLLER]) == ECOValueList.BRANCH)
                {
                    // The mode is written into Hash before Hash is handed to the DAO, so
                    // CheckRecordExist receives it along with the request.
                    Hash[ECOKeyList.REQUESTEDCRUD] = mode;
                    IDao dao = (IDao)ObjectFactory.CreateObject(EDAOList.BRANCH_DAO);
                    // The entity is built before the try block, so an exception from Initialize is
                    // not handled by the catch below.
                    TblBranch obj = (TblBranch)Initialize(new TblBranch(),true);

                    ISession ses = NHibernateHttpModule.CurrentSession;
                    ITransaction txn = null;

                    try
                    {
                        txn = ses.BeginTransaction();

                        // Only Save and Update check for duplicates; OverWrite skips the check and
                        // lets SaveOrUpdate decide between insert and update. On a duplicate the
                        // method returns with an Alert before any write or Commit.
                        if (mode == Enums.CRUDMode.Save || mode == Enums.CRUDMode.Update)
                        {
                            if (dao.CheckRecordExist(Hash, out ExcMessage))
                            {
                                Message = EModelMsgAlreadyExist;
                                ExcMessage = EModelMsgAlreadyExist;
                                ResultType = Enums.Result.Alert;
                                return;
                            }
                        }

                        // Update attaches obj under the BranchPid that Initialize read from the
                        // request.
                        if (mode == Enums.CRUDMode.Save)
                            ses.Save(obj);
                        else if (mode == Enums.CRUDMode.Update)
                            ses.Update(obj, obj.BranchPid);

                        if (mode == Enums.CRUDMode.OverWrite)
                            ses.SaveOrUpdate(obj);

                        txn.Commit();

                        // Only Save reports the save message; Update and OverWrite both report the
                        // update message.
                        Message = mode == Enums.CRUDMode.Save ? EModelMSgForSaveOK : EModelMsgForUpdateOK;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;

                        // Audited after Commit with the entity's BranchPid, code and name.
                        AuditController.WriteAudit(obj.BranchPid.ToString(), obj.Branchcode, obj.Branchname, null, mode, AuditController.AuditTypes.Branch);

                    }

                    catch (Exception ex)
                    {
                        txn.Rollback();

                        ResultType = Enums.Result.Error;
                        // The exception text and, when present, the inner exception's text are
                        // joined with AppManager.NewLine into ExcMessage, while Message gets only
                        // the generic ERROR.
                        Message = ERROR; ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);

                    }
                   


                }

            }

        }

        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                // Reading the data
                Hash = (HybridDictionary)c;

                // DAO routing runs only when REQUESTFORCONTROLLER equals the bookmark-manager
                // value; a branch request is served only for SAVEMODE LOADBLANK in the else-if
                // below.
                if (ValueConverter.Str(Hash[ECOKeyList.REQUESTFORCONTROLLER]) == ECOValueList.BOOKMARKMANAGER)
                {

                    IDao dao = null;
                    // LOADMAIN and LOADBLANK use the plain branch DAO, and every other listed
                    // SAVEMODE uses the grid DAO. An unlisted SAVEMODE leaves dao null and
                    // DataSource unchanged.
                    if (ValueConverter.Str(Hash[ECOKeyList.SAVEMODE]) == EActionType.LOADMAIN)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(EDAOList.BRANCH_DAO);
                        DataSource = dao.SelectData(Hash, out ExcMessage); ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash[ECOKeyList.SAVEMODE]) == EActionType.LOADMAINGRID)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(EDAOList.BRANCH_GRID_DAO);
                        DataSource = dao.SelectData(Hash, out ExcMessage); ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(Hash[ECOKeyList.SAVEMODE]) == EActionType.LOADGRIDTBYQUERYANDCRITERIA)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(EDAOList.BRANCH_GRID_DAO);
                        DataSource = dao.SelectData(Hash, out ExcMessage); ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[ECOKeyList.SAVEMODE]) == EActionType.LOADDETAILDATA)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(EDAOList.BRANCH_GRID_DAO);
                        DataSource = dao.SelectData(Hash, out ExcMessage); ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[ECOKeyList.SAVEMODE]) == EActionType.LOADBYLIKE)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(EDAOList.BRANCH_GRID_DAO);
                        DataSource = dao.SelectData(Hash, out ExcMessage); ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[ECOKeyList.SAVEMODE]) == EActionType.LOADEXPORT)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(EDAOList.BRANCH_GRID_DAO);
                        DataSource = dao.SelectData(Hash, out ExcMessage); ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[ECOKeyList.SAVEMODE]) == StringTable.ResolveString(143682077))
                    {
                        dao = (IDao)ObjectFactory.CreateObject(EDAOList.BRANCH_GRID_DAO);
                        DataSource = dao.SelectData(Hash, out ExcMessage); ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[ECOKeyList.SAVEMODE]) == StringTable.ResolveString(143682216))
                    {
                        dao = (IDao)ObjectFactory.CreateObject(EDAOList.BRANCH_GRID_DAO);
                        DataSource = dao.SelectData(Hash, out ExcMessage); ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[ECOKeyList.SAVEMODE]) == EActionType.LOADBLANK)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(EDAOList.BRANCH_DAO);
                        DataSource = dao.SelectData(Hash, out ExcMessage); ResultType = Enums.Result.Success;
                    }


                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = ERROR;
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash[ECOKeyList.REQUESTFORCONTROLLER]) == ECOValueList.BRANCH &&
                    ValueConverter.Str(Hash[ECOKeyList.SAVEMODE]) == EActionType.LOADBLANK)
                {
                    ISession ses = NHibernateHttpModule.CurrentSession;
                    TblBranch po = new TblBranch();
                    try
                    {
                        // Load fills the existing po instance with the row keyed by BRANCH_PID.
                        // Evict then detaches it from the session, so later changes to DataSource
                        // are not tracked or flushed.
                        ses.Load(po, ValueConverter.Int(Hash[EBranch.BRANCH_PID]));
                        DataSource = po;
                        ses.Evict(po);
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        Message = ERROR;
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Delete also requires REQUESTFORCONTROLLER to equal the bookmark-manager value, then
        /// works through the branch DAO. REQUESTEDCRUD is set to Delete before CheckRecordExist, so
        /// the DAO receives the mode inside Hash.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                // Reading the data
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash[ECOKeyList.REQUESTFORCONTROLLER]) == ECOValueList.BOOKMARKMANAGER)
                {
                    Hash[ECOKeyList.REQUESTEDCRUD] = Enums.CRUDMode.Delete;

                    IDao dao = (IDao)ObjectFactory.CreateObject(EDAOList.BRANCH_DAO);

                    // A true result is reported as an Alert with the already-used message, and
                    // nothing is deleted.
                    if (dao.CheckRecordExist(Hash, out ExcMessage))
                    {
                        Message = EModelMSgForAlreadyUsed;
                        ExcMessage = EModelMSgForAlreadyUsed;
                        ResultType = Enums.Result.Alert;
                        return;
                    }

                    int count = 0;

                    count = dao.DeleteData(Hash, out ExcMessage);

                    // A negative count is an Error and returns without an audit. Any count of 0 or
                    // more is Success and is audited with BRANCH_PID.
                    if (count < 0)
                    {
                        Message = ERROR;
                        ResultType = Enums.Result.Error;
                        return;
                    }
                    else
                    {
                        Message = EModelMSgForDeleteOK;
                        ResultType = Enums.Result.Success;
                    }

                    AuditController.WriteAudit(ValueConverter.Str(Hash[EBranch.BRANCH_PID]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Branch);
                }

            }
        }
        #endregion
    }
}
