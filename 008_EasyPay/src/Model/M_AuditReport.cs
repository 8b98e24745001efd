/*
 * Maps form values onto a TblAsset entity and inserts, updates or deletes it through the current
 * NHibernate session. It also serves report data chosen by a WhichDAO key. The IModel write
 * members share one private Save and differ only in CRUD mode. Every entry point first stores its
 * HybridDictionary in the inherited Hash field, which the mapping method reads. Report loads
 * either take AuditController's table or ask a DAO, whose type name is resolved through
 * StringTable, for a data table or a data set. No audit entries are written by this class.
 */
using System;

namespace EasyPay.Model
{
    /// <summary>
    /// Outcomes are reported through inherited members, so callers check ResultType and Message
    /// after each IModel call.
    /// </summary>
    public class M_AuditReport : ModelBase, IModel
    {
        #region Constructor
        public M_AuditReport()
        {
        }
        #endregion

        #region IModel Interface
        /// <summary>
        /// Save uses OverWrite mode, which skips the duplicate check and calls SaveOrUpdate.
        /// </summary>
        void IModel.Save(object c)
        {
            Save(c, Enums.CRUDMode.OverWrite);
        }

        /// <summary>
        /// Create uses Save mode: it checks for a duplicate asset code, then inserts.
        /// </summary>
        void IModel.Create(object c)
        {
            Save(c, Enums.CRUDMode.Save);
        }

        /// <summary>
        /// Update checks for a duplicate, then updates the row identified by the form's AssetID.
        /// </summary>
        void IModel.Update(object c)
        {
            Save(c, Enums.CRUDMode.Update);
        }
        #endregion

        #region Assign Value Form To Object
        /// <summary>
        /// Fills a TblAsset from Hash; any other object type passes through unchanged. The keys for
        /// code and name are resolved through StringTable at run time rather than written here as
        /// literals.
        /// </summary>
        private object AssignValueFormToObject(object c, bool newRecord)
        {
            if (c is EasyPayDomain.TblAsset)
            {
                EasyPayDomain.TblAsset o = (EasyPayDomain.TblAsset)c;
                //For New Record
                if (newRecord)
                    o.AssetPid = ValueConverter.Int(Hash["AssetID"]);
                //Common For Both Update & New Record
                o.Assetcode = ValueConverter.Str(Hash[StringTable.ResolveString(143262103)]);
                // Code and name both come from resolved keys, so the form field names must match
                // whatever StringTable returns.
                o.Assetname = ValueConverter.Str(Hash[StringTable.ResolveString(143341191)]);
                o.Assetdetails = ValueConverter.Str(Hash["AssetDetails"]);
                // The approximate value is converted with ValueConverter.Dbl and stored as a
                // double.
                o.Approxassetvalue = ValueConverter.Dbl(Hash["AssetApproxValue"]);
                // The group id is written onto the existing AssetgroupFid object. If that
                // reference were null on a new TblAsset, this line would throw
                // NullReferenceException.
                o.AssetgroupFid.AssetgroupPid = ValueConverter.Int(Hash["AssetGroupID"]);
                // The company comes from the logged-in user, not from the form.
                o.CompanyFid = Users.CompanyID;
            }
            return c;
        }
        #endregion

        /// <summary>
        /// Only dictionary input whose WhichPage is "Form" is handled; anything else leaves the
        /// status members unchanged.
        /// </summary>
        private void Save(object c, Enums.CRUDMode eMode)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                // Save Against Form
                if (ValueConverter.Str(Hash["WhichPage"]) == "Form")
                {
                    //Update Case
                    Hash["Mode"] = eMode;
                    // The DAO type name is resolved through StringTable, and the DAO is used only
                    // for the duplicate check.
                    EasyPay.Model.DAO.IDao iDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143052384));

                    //Assign Form to Entity
                    //--------------------
                    EasyPayDomain.TblAsset oEntity = (EasyPayDomain.TblAsset)AssignValueFormToObject(new EasyPayDomain.TblAsset(), true);

                    //Begin Transaction
                    //-----------------
                    NHibernate.ISession oSession = NHibernateHttpModule.CurrentSession;
                    // Declared before the try block so the catch block can roll it back.
                    NHibernate.ITransaction oTransaction = null;

                    try
                    {
                        oTransaction = oSession.BeginTransaction();

                        //Duplicate Entry Checking
                        //------------------------
                        if ((eMode == Enums.CRUDMode.Save || eMode == Enums.CRUDMode.Update) && iDao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            // A duplicate ends the call with an Alert result, before any write.
                            Message = "Asset Code Already Exists!";
                            ExcMessage = "Asset Code Already Exists!";
                            ResultType = Enums.Result.Alert;
                            return;
                        }

                        //Save Entity
                        //-----------
                        if (eMode == Enums.CRUDMode.Save)
                            oSession.Save(oEntity);
                        else if (eMode == Enums.CRUDMode.Update)
                            oSession.Update(oEntity, oEntity.AssetPid);
                        // The modes are exclusive, so at most one session write runs per call.
                        if (eMode == Enums.CRUDMode.OverWrite)
                            oSession.SaveOrUpdate(oEntity);

                        oTransaction.Commit();
                        // OverWrite and Update both report the update message.
                        Message = eMode == Enums.CRUDMode.Save ? "Record Successfully Added To Database!" : "Record Successfully Updated In Database!";
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        oTransaction.Rollback();
                        ResultType = Enums.Result.Error;
                        // The error message text comes from StringTable; ExcMessage below carries
                        // the exception details.
                        Message = StringTable.ResolveString(143279899);
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Only Report requests are handled; Form requests and non-dictionary input leave the
        /// status members unchanged. The DAO is created before WhichDAO is examined, even for the
        /// Tbl branch, which does not use it.
        /// </summary>
        void IModel.Load(object c)
        {
            //Loading from Report
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash["WhichPage"]) == "Report")
                {
                    EasyPay.Model.DAO.IDao iDao;
                    // The DAO type name is resolved through StringTable at run time.
                    iDao = iDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146636455));
                    if (ValueConverter.Str(Hash["WhichDAO"]) == "Tbl")
                    {
                        // Tbl returns AuditController's table directly, without calling the DAO.
                        DataSource = EasyPay.Core.AuditController.GetTable();
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["WhichDAO"]) == "Physical" || ValueConverter.Str(Hash["WhichDAO"]) == "NonPhysical")
                    {
                        // Physical and NonPhysical make the same SelectData call; they differ only
                        // in the WhichDAO value carried inside Hash.
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["WhichDAO"]) == "AssetGroupWise")
                    {
                        // AssetGroupWise is the only branch that uses SelectDataSet, so here
                        // DataSource holds whatever that method returns rather than a SelectData
                        // result.
                        DataSource = iDao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["WhichDAO"]) == "Group" || ValueConverter.Str(Hash["WhichDAO"]) == StringTable.ResolveString(142973227))
                    {
                        //In case of Group Assignment
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        // The Group branch and the StringTable-resolved key both call SelectData,
                        // again passing the full Hash.
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["WhichDAO"]) == "Unassigned")
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        // Unassigned is a separate branch but makes the same call as the ones
                        // above.
                        ResultType = Enums.Result.Success;
                    }
                    // This check runs after every branch and also when none matched, so it tests
                    // whatever ExcMessage currently holds.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = "Problem While Processing Your Data!";
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the asset whose id is the form's AssetID converted to an integer, inside its own
        /// transaction. Nothing is audited.
        /// </summary>
        void IModel.Delete(object c)
        {
            // If Delete Case
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash["WhichPage"]) == "Form") //Delete Against Form
                {
                    // Delete Record
                    NHibernate.ISession oSession = NHibernateHttpModule.CurrentSession;
                    NHibernate.ITransaction oTransaction = null;
                    try
                    {
                        oTransaction = oSession.BeginTransaction();
                        // ValueConverter.Int turns the id into an integer before it is appended to
                        // the delete query string.
                        oSession.Delete("DELETE TblAsset Where AssetPID=" + ValueConverter.Int(Hash["AssetID"]));
                        oTransaction.Commit();
                        Message = "Record Successfully Deleted From Database!";
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        oTransaction.Rollback();
                        Message = "Problem While Processing Your Data!";
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
    }
}
