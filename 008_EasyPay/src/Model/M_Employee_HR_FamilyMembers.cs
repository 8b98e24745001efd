/*
 * Creates, updates, loads and deletes employee family-member records, driven by a HybridDictionary
 * whose entries carry both the field values and the routing keys. A mode entry picks the path:
 * "Save" maps the entries onto a TblEmployeefamilymembers entity and persists it through the
 * current NHibernate session inside a transaction, while "DataObject" passes the dictionary to a
 * DAO created by name through ObjectFactory, often after WorkflowRecords helpers rewrite it. Each
 * entry point replaces the inherited Hash with the caller's dictionary before anything else, so
 * MapObject and the workflow calls all read that same dictionary. Results come back through
 * Message, ExcMessage, ResultType and DataSource rather than return values. Insert and update also
 * write audit rows through AuditController, and some workflow actions send an email alert.
 */
using System;
using System.Collections.Specialized;
using System.Data;

namespace EasyPay.Model
{
	/// <summary>
	/// Works only through the explicit IModel members, so callers must hold the object as IModel.
	/// Any container that is not a HybridDictionary is ignored, and no result member is set.
	/// </summary>
	public class M_Employee_HR_FamilyMembers : ModelBase, IModel
    {
        public M_Employee_HR_FamilyMembers()
        {
        }

        /// <summary>
        /// IModel.Save uses OverWrite, which ends in SaveOrUpdate. It reports "Record updated
        /// successfully." even when the row turns out to be new, because only CRUDMode.Save yields
        /// the "inserted" text.
        /// </summary>
        void IModel.Save(object HybridContainer)
        {
            ModifyData(HybridContainer, Enums.CRUDMode.OverWrite);
        }

        /// <summary>
        /// Create uses CRUDMode.Save, so NewSession.Save runs and the message is "Record inserted
        /// successfully."
        /// </summary>
        void IModel.Create(object HybridContainer)
        {
            ModifyData(HybridContainer, Enums.CRUDMode.Save);
        }

        /// <summary>
        /// Update is the only mode that takes the before and after snapshots and writes the
        /// row-level audit comparison.
        /// </summary>
        void IModel.Update(object HybridContainer)
        {
            ModifyData(HybridContainer, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Copies every field from Hash onto the given entity and returns the same instance. An
        /// object of any other type is returned unchanged, with no fields set.
        /// </summary>
        private object MapObject(object Obj, bool IsPrimaryKeyModification)
        {
            if (Obj is EasyPayDomain.TblEmployeefamilymembers)
            {
                EasyPayDomain.TblEmployeefamilymembers objTblEmployeefamilymembers = (EasyPayDomain.TblEmployeefamilymembers)Obj;
                if (IsPrimaryKeyModification)
                {
                    // The primary key is copied only when asked. ModifyData always passes true, so
                    // the key in Hash decides which row Update or SaveOrUpdate touches.
                    objTblEmployeefamilymembers.EmployeefamilymembersPid = ValueConverter.Int(Hash[StringTable.ResolveString(143201757)]); //************* Primary Key for Edit mode
                }
                objTblEmployeefamilymembers.EfmName = ValueConverter.Str(Hash[StringTable.ResolveString(143341191)]);

                // A direct cast rather than a ValueConverter call, so this entry must hold a
                // DateTime or null. Any other type, such as a date string, throws an
                // InvalidCastException here.
                objTblEmployeefamilymembers.EfmDateofBirth = (Nullable<DateTime>)Hash[StringTable.ResolveString(143212856)];
                objTblEmployeefamilymembers.EfmAddress = ValueConverter.Str(Hash[StringTable.ResolveString(143183851)]);
                objTblEmployeefamilymembers.EfmRelationship = ValueConverter.Str(Hash[StringTable.ResolveString(143209123)]);
                objTblEmployeefamilymembers.EfmDependent = ValueConverter.Bool(Hash[StringTable.ResolveString(143209148)]);
                objTblEmployeefamilymembers.EfmReasonfordependence = ValueConverter.Str(Hash[StringTable.ResolveString(143209100)]);
                objTblEmployeefamilymembers.EfmEarningmember = ValueConverter.Bool(Hash[StringTable.ResolveString(143208806)]);
                objTblEmployeefamilymembers.EfmAddresswhereemployed = ValueConverter.Str(Hash[StringTable.ResolveString(143208818)]);
                objTblEmployeefamilymembers.EfmMonthlyincome = ValueConverter.Dbl(Hash[StringTable.ResolveString(143208791)]);
                objTblEmployeefamilymembers.EfmGratuitynominee = ValueConverter.Bool(Hash[StringTable.ResolveString(143208739)]);
                objTblEmployeefamilymembers.EfmPfnominee = ValueConverter.Bool(Hash[StringTable.ResolveString(143208761)]);
                objTblEmployeefamilymembers.EfmPhone = ValueConverter.Str(Hash[StringTable.ResolveString(143209158)]);
                objTblEmployeefamilymembers.EfmEmail = ValueConverter.Str(Hash[StringTable.ResolveString(143383042)]);
                objTblEmployeefamilymembers.EfmEmergencycontact = ValueConverter.Bool(Hash[StringTable.ResolveString(143209162)]);
                // Writes into the existing EmployeeFid object instead of assigning a new
                // reference. The entity must already carry a non-null EmployeeFid, or a
                // NullReferenceException is thrown.
                objTblEmployeefamilymembers.EmployeeFid.EmployeePid = ValueConverter.Int(Hash[StringTable.ResolveString(143215126)]);
                objTblEmployeefamilymembers.EfmLicnominee = ValueConverter.Bool(Hash[StringTable.ResolveString(143208713)]);
                // The company key is filled by ModifyData just before mapping, either from the DAO
                // lookup or from Users.CompanyID. For that reason MapObject must not be called
                // before that lookup.
                objTblEmployeefamilymembers.CompanyFid = ValueConverter.Int(Hash[StringTable.ResolveString(143264901)]);
                objTblEmployeefamilymembers.EfmPfnomineeshare = ValueConverter.Dbl(Hash[StringTable.ResolveString(143208728)]);
                objTblEmployeefamilymembers.EfmPensionnominee = ValueConverter.Bool(Hash[StringTable.ResolveString(143208944)]);
                objTblEmployeefamilymembers.EfmNonfamilypensionmember = ValueConverter.Bool(Hash[StringTable.ResolveString(143208904)]);
                objTblEmployeefamilymembers.Gender = ValueConverter.Str(Hash[StringTable.ResolveString(143380788)]);
            }
            return Obj;
        }

        /// <summary>
        /// Shared body of Save, Create and Update. The mode entry in Hash selects the NHibernate
        /// path ("Save") or the DAO/workflow path ("DataObject"), while CRUDMode only affects the
        /// NHibernate path. Any other mode value leaves every result member untouched.
        /// </summary>
        private void ModifyData(object HybridContainer, Enums.CRUDMode CRUDMode)
        {
            if (HybridContainer is HybridDictionary)
            {
                Hash = (HybridDictionary)HybridContainer;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == "Save")
                {

                    // The DAO is resolved by name at run time, so the name must match what
                    // ObjectFactory can create.
                    EasyPay.Model.DAO.IDao objIDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("I_Employee_HR_FamilyMembers_Dao");
                    // The action entry is set to "Save" and a company-ID query from
                    // ReportConstants is placed in Hash, so that the following SelectData runs
                    // that lookup.
                    Hash[StringTable.ResolveString(143289925)] = "Save";

                    Hash[StringTable.ResolveString(143282900)] = EasyPay.Model.DAO.MsSql.ReportConstants.GetCompanyIDSql(Hash);
                    DataTable CDt = objIDao.SelectData(Hash, out ExcMessage);
                    // Only the first cell of the first row is used. For example, a result whose
                    // first row starts with 12 stores 12 under the company key. A null or empty
                    // table falls back to the logged-in user's Users.CompanyID.
                    if (CDt != null && CDt.Rows.Count > 0)
                    {
                        Hash[StringTable.ResolveString(143264901)] = CDt.Rows[0][0];
                    }
                    else
                    {
                        Hash[StringTable.ResolveString(143264901)] = Users.CompanyID;
                    }


                    // Mapping happens after the company ID is stored, so CompanyFid reads the
                    // value chosen above.
                    EasyPayDomain.TblEmployeefamilymembers objTblEmployeefamilymembers = (EasyPayDomain.TblEmployeefamilymembers)MapObject(new EasyPayDomain.TblEmployeefamilymembers(), true);

                    NHibernate.ISession NewSession = NHibernateHttpModule.CurrentSession;
                    NHibernate.ITransaction tx = null;
                    try
                    {
                        // The audit snapshot, the write and the commit all run inside this
                        // transaction. A failure before Commit is rolled back in the catch block.
                        tx = NewSession.BeginTransaction();
                        #region Taking old data for audit trail
                        HybridDictionary hsForaudit = new HybridDictionary();
                        DataTable dtOlddata = new DataTable();
                        DataTable dtNewData = new DataTable();
                        //-------------------For Maintaining Audit Trail between different modes
                        if (CRUDMode == Enums.CRUDMode.Update)
                        {
                            // The old-data snapshot is read before the entity is written, so it
                            // holds the row as it stood before this update. It is keyed by the
                            // value under the same Hash entry that later labels the audit.
                            hsForaudit[StringTable.ResolveString(143282841)] = ValueConverter.Int(Hash[StringTable.ResolveString(143289972)]);
                            hsForaudit[StringTable.ResolveString(143323592)] = StringTable.ResolveString(144621712);
                            dtOlddata = objIDao.SelectData(hsForaudit, out ExcMessage);
                            // The snapshot is parked in hsForaudit so the audit step can read it
                            // back after the new snapshot is taken.
                            hsForaudit[StringTable.ResolveString(146612394)] = dtOlddata;
                        }
                        #endregion

                        #region Mode

                        // Exactly one of the three writes runs, because CRUDMode holds one value.
                        // Save inserts, Update attaches the entity under its mapped primary key,
                        // and OverWrite lets NHibernate pick insert or update.
                        if (CRUDMode == Enums.CRUDMode.Save)
                        {
                            NewSession.Save(objTblEmployeefamilymembers);
                        }
                        else if (CRUDMode == Enums.CRUDMode.Update)
                        {
                            NewSession.Update(objTblEmployeefamilymembers, objTblEmployeefamilymembers.EmployeefamilymembersPid);
                        }
                        if (CRUDMode == Enums.CRUDMode.OverWrite)
                        {
                            NewSession.SaveOrUpdate(objTblEmployeefamilymembers);
                        }

                        #endregion

                        tx.Commit();
                        // The success state is set right after Commit, before the audit steps. An
                        // exception in those later steps still turns the result into Error with
                        // "Unable to save data.", even though the data stays committed.
                        Message = CRUDMode == Enums.CRUDMode.Save ? "Record inserted successfully." : "Record updated successfully.";
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;

                        #region Taking New Data For AuditTrail
                        //-------------------For Maintaining Audit Trail between different modes
                        if (CRUDMode == Enums.CRUDMode.Update)
                        {
                            // The after snapshot uses the same query as the before snapshot but
                            // runs after Commit, so it reflects the saved row.
                            hsForaudit[StringTable.ResolveString(143282841)] = ValueConverter.Int(Hash[StringTable.ResolveString(143289972)]);
                            hsForaudit[StringTable.ResolveString(143323592)] = StringTable.ResolveString(144621712);
                            dtNewData = objIDao.SelectData(hsForaudit, out ExcMessage);
                            hsForaudit[StringTable.ResolveString(146612358)] = dtNewData;
                        }
                        #endregion

                        #region Audit Part
                        // For inserts, the audit records the entity's primary key and
                        // family-member name, with an ",EmployeePid = n" condition taken from the
                        // mapped employee key.
                        if (CRUDMode == Enums.CRUDMode.Save)
                        {
                            EasyPay.Core.AuditController.WriteAuditWithFromCondn(ValueConverter.Str(objTblEmployeefamilymembers.EmployeefamilymembersPid), "OE20",
                            "Employee Family Details Table " + objTblEmployeefamilymembers.EfmName, ValueConverter.Int(Hash[StringTable.ResolveString(143289972)]).ToString(), CRUDMode, EasyPay.Core.AuditController.AuditTypes.Employee_Family_Members, string.Empty, ",EmployeePid = " + ValueConverter.Str(objTblEmployeefamilymembers.EmployeeFid.EmployeePid));                            
                        }

                        if (CRUDMode == Enums.CRUDMode.Update)
                        {
                            // Both snapshots are read back from hsForaudit by their keys before
                            // the rows are compared.
                            dtOlddata = (DataTable)hsForaudit[StringTable.ResolveString(146612394)];
                            dtNewData = (DataTable)hsForaudit[StringTable.ResolveString(146612358)];

                            // Each snapshot is filtered with a DataTable.Select expression on Pid.
                            // The value is run through ValueConverter.Int first, so the expression
                            // is always a numeric comparison such as "Pid = 57". dtAfter comes
                            // from the old data and dtBefore from the new, and they are passed to
                            // the audit in that order.
                            DataRow[] dtAfter = dtOlddata.Select("Pid = " + ValueConverter.Int(Hash[StringTable.ResolveString(143208872)]));
                            DataRow[] dtBefore = dtNewData.Select("Pid = " + ValueConverter.Int(Hash[StringTable.ResolveString(143208872)]));
                            Hash[StringTable.ResolveString(144734868)] = "Employee Family Details Table " + ValueConverter.Str(Hash[StringTable.ResolveString(143289972)]) + "";
                            // The comparison audit is written only when both snapshots contain a
                            // matching row. Otherwise the update stands with no row-level audit
                            // entry.
                            if (dtAfter.Length > 0 && dtBefore.Length > 0)
                            {
                                EasyPay.Core.AuditController.WriteAuditWithFromCondn(ValueConverter.Str(objTblEmployeefamilymembers.EmployeefamilymembersPid), "OE20",
                                                               ValueConverter.Str(Hash[StringTable.ResolveString(144734868)]), ValueConverter.Int(Hash[StringTable.ResolveString(143289972)]).ToString(),
                                                               CRUDMode, EasyPay.Core.AuditController.AuditTypes.Employee_Family_Members, string.Empty, ",EmployeePid = " + ValueConverter.Str(objTblEmployeefamilymembers.EmployeeFid.EmployeePid), dtAfter[0], dtBefore[0]);
                            }

                        }

                        #endregion

                    }
                    catch (Exception Ex)
                    {
                        // Rollback runs only if a transaction was started and is still active. A
                        // failure after Commit leaves the transaction inactive, so nothing is
                        // rolled back in that case.
                        if (tx != null && tx.IsActive)
                        {
                            tx.Rollback();
                        }
                        ResultType = Enums.Result.Error;
                        Message = "Unable to save data.";
                        // ExcMessage joins the exception text and, when present, the inner
                        // exception text with AppManager.NewLine between them.
                        ExcMessage = Ex.Message + AppManager.NewLine + (Ex.InnerException != null ? Ex.InnerException.Message : string.Empty);
                    }

                }
                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == "DataObject")
                {

                    // The workflow path uses no NHibernate transaction here. The DAO and
                    // WorkflowRecords helpers do the work, and intResult holds the DAO's affected
                    // count.
                    int intResult = 0;

                    EasyPay.Model.DAO.IDao objIDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("I_Employee_HR_FamilyMembers_Dao");

                    #region 1
                    // First workflow action. The helper returns a replacement dictionary, so every
                    // read after it goes to the returned Hash and not the caller's original.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146616157))
                    {
                        Hash[StringTable.ResolveString(143226319)] = StringTable.ResolveString(143226261);
                        // The role test ignores case here. "Maker" or "CHECKER" both choose
                        // UpdateWorkflowConfigRecords, and every other role uses
                        // EmployeeWorkflowConfigRecords.
                        if (ValueConverter.Str(Hash[StringTable.ResolveString(143185491)]).ToLower() == "maker" || ValueConverter.Str(Hash[StringTable.ResolveString(143185491)]).ToLower() == "checker")
                        {
                            Hash = EasyPay.Core.WorkflowRecords.UpdateWorkflowConfigRecords(Hash);
                        }
                        else
                        {
                            Hash = EasyPay.Core.WorkflowRecords.EmployeeWorkflowConfigRecords(Hash);
                        }

                        // Any value other than 1 under this flag lets the update go ahead. A value
                        // of 1 leads to the Alert branch, which stops without calling UpdateData.
                        if (ValueConverter.Int(Hash[StringTable.ResolveString(143215201)]) != 1)
                        {
                            intResult = 0;
                            Hash[StringTable.ResolveString(143226319)] = StringTable.ResolveString(143226261);
                            // The action entry is overwritten just before UpdateData, so the DAO
                            // receives its own action value rather than the one that routed the
                            // request here.
                            Hash[StringTable.ResolveString(143289925)] = StringTable.ResolveString(144676123);
                            intResult = objIDao.UpdateData(Hash, out ExcMessage);
                            ResultType = Enums.Result.Success;

                            // An email is attempted only when UpdateData left no exception text
                            // and both flag entries are true. If these conditions fail, ResultType
                            // stays Success and Message is left as it was.
                            if (ValueConverter.IsBlank(ExcMessage) && ValueConverter.Bool(Hash[StringTable.ResolveString(143330774)]) && ValueConverter.Bool(Hash[StringTable.ResolveString(143330694)]))
                            {
                                Hash[StringTable.ResolveString(143361645)] = "Employee Family Members 14/09/2014";
                                Hash[StringTable.ResolveString(143228885)] = "Family Details OE20";

                                // The entry is stored back in the form ValueConverter.Str returns,
                                // next to two fixed label texts that SendEmail reads from Hash.
                                Hash[StringTable.ResolveString(143228838)] = ValueConverter.Str(Hash[StringTable.ResolveString(143228838)]);
                                // A failed send turns the whole call into Error, even though
                                // UpdateData has already run.
                                bool IsSendSuccess = EasyPay.Core.WorkflowRecords.SendEmail(Hash, out ExcMessage);
                                if (!IsSendSuccess)
                                {
                                    Message = "Email Alert issue : " + ExcMessage;
                                    ExcMessage = "Email Alert issue : " + ExcMessage;
                                    ResultType = Enums.Result.Error;
                                    return;
                                }
                                else
                                {
                                    Message = StringTable.ResolveString(143292572);
                                    ResultType = Enums.Result.Success;
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // This role check is case-sensitive, so only the exact "Maker" reads
                            // the message entry directly. Every other role first checks that the
                            // entry exists and otherwise falls back to "This is Under Processing."
                            if (ValueConverter.Str(Hash[StringTable.ResolveString(143185491)]) == "Maker")
                            {
                                Message = ValueConverter.Str(Hash[StringTable.ResolveString(143215172)]);
                            }
                            else
                            {
                                if (Hash.Contains(StringTable.ResolveString(143215172)))
                                {
                                    Message = ValueConverter.Str(Hash[StringTable.ResolveString(143215172)]);
                                }
                                else
                                {
                                    Message = "This is Under Processing.";
                                }
                            }
                            // Alert means the record was left unchanged because the workflow flag
                            // was 1.
                            ResultType = Enums.Result.Alert;
                            return;
                        }

                    }
                    #endregion

                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]).ToLower() == "btnfamilyapprove" || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]).ToLower() == "btnfamilyreject")
                    {
                        // The lowercased action is saved before the maker or checker helper
                        // replaces Hash, so it can be put back before UpdateData.
                        string strRslt = ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]).ToLower();
                        Hash[StringTable.ResolveString(143226319)] = StringTable.ResolveString(143226261);
                        // These role names are compared exactly: lowercase "maker" and the two
                        // "Local Body" roles go to EmployeeMaker, and every other value goes to
                        // EmployeeChecker.
                        if (ValueConverter.Str(Hash[StringTable.ResolveString(143185491)]) == "maker" || ValueConverter.Str(Hash[StringTable.ResolveString(143185491)]) == "Local Body Maker" || ValueConverter.Str(Hash[StringTable.ResolveString(143185491)]) == "Local Body Checker")
                        {
                            Hash = EasyPay.Core.WorkflowRecords.EmployeeMaker(Hash);
                        }
                        else
                        {
                            Hash = EasyPay.Core.WorkflowRecords.EmployeeChecker(Hash);
                        }

                        // Sets an Alert but does not return, so UpdateData and the final result
                        // block still run and may replace this message and result.
                        if (ValueConverter.Int(Hash[StringTable.ResolveString(143182830)]) == 1)
                        {
                            Message = "This is Under Processing.";
                            ResultType = Enums.Result.Alert;
                        }

                        // Restores the button action, such as "btnfamilyreject", so the DAO can
                        // tell approve from reject.
                        Hash[StringTable.ResolveString(143289925)] = strRslt;
                        intResult = objIDao.UpdateData(Hash, out ExcMessage);

                        // Unlike the first action, the email here depends on a positive affected
                        // count and not on a blank ExcMessage. Before sending, the employee key is
                        // also copied under another entry for SendEmail.
                        if (intResult > 0 && ValueConverter.Bool(Hash[StringTable.ResolveString(143330774)]) && ValueConverter.Bool(Hash[StringTable.ResolveString(143330694)]))
                        {
                            Hash[StringTable.ResolveString(143361645)] = "Employee Family Members 14/09/2014";
                            Hash[StringTable.ResolveString(143228885)] = "Family Details OE20";
                            Hash[StringTable.ResolveString(143228838)] = ValueConverter.Str(Hash[StringTable.ResolveString(143228838)]);
                            Hash[StringTable.ResolveString(143311421)] = ValueConverter.Int(Hash[StringTable.ResolveString(143215126)]);
                            bool IsSendSuccess = EasyPay.Core.WorkflowRecords.SendEmail(Hash, out ExcMessage);
                            if (!IsSendSuccess)
                            {
                                Message = "Email Alert issue : " + ExcMessage;
                                ExcMessage = "Email Alert issue : " + ExcMessage;
                                ResultType = Enums.Result.Error;
                            }
                            else
                            {
                                Message = StringTable.ResolveString(143292572);
                                ResultType = Enums.Result.Success;
                            }
                        }

                        // Any ExcMessage, whether from UpdateData or from a failed email, ends as
                        // Error. Otherwise the fixed "approved" text replaces the earlier message
                        // for both approve and reject.
                        if (!ValueConverter.IsBlank(ExcMessage))
                        {
                            Message = ExcMessage;
                            ExcMessage = ExcMessage;
                            ResultType = Enums.Result.Error;
                            return;
                        }
                        else
                        {
                            Message = "Record has been approved successfully";
                            ExcMessage = "Record has been approved successfully";
                            ResultType = Enums.Result.Success;
                        }

                    }
                }
            }
        }


        /// <summary>
        /// Loads data without writing. In "DataObject" mode the action entry picks the DAO call. In
        /// "Save" mode the action must be "DataTable", and the row is then loaded through
        /// NHibernate by primary key.
        /// </summary>
        void IModel.Load(object HybridContainer)
        {
            if (HybridContainer is HybridDictionary)
            {
                Hash = (HybridDictionary)HybridContainer;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == "DataObject")
                {
                    EasyPay.Model.DAO.IDao objIDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("I_Employee_HR_FamilyMembers_Dao");
                    // "DataTable", "count" and "CheckAuth" all run the same SelectData on the
                    // dictionary as given. Only "DataSet" returns a DataSet. An unknown action
                    // sets no DataSource, and the check below then uses whatever ExcMessage
                    // already holds.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == "DataSet")
                    {
                        DataSource = objIDao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == "DataTable")
                    {
                        DataSource = objIDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == "count")
                    {                        
                        DataSource = objIDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == "CheckApprove")
                    {
                        // RecordDetailsQuery replaces Hash before the select, so the DAO runs
                        // against the dictionary that helper returns.
                        Hash = EasyPay.Core.WorkflowRecords.RecordDetailsQuery(Hash);
                        DataSource = objIDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == "CheckAuth")
                    {
                        DataSource = objIDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // Any ExcMessage after the select turns the result into Error, even though
                    // DataSource was already set.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = "Unable to load data.";
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == "Save" && ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == "DataTable")
                {
                    // This path reads one entity by primary key through the current session, with
                    // no transaction.
                    NHibernate.ISession NewSession = NHibernateHttpModule.CurrentSession;

                    EasyPayDomain.TblEmployeefamilymembers objTblEmployeefamilymembers = new EasyPayDomain.TblEmployeefamilymembers();

                    try
                    {
                        // NHibernate's Load(object, id) fills the supplied instance with the row
                        // whose key is taken from Hash.
                        NewSession.Load(objTblEmployeefamilymembers, ValueConverter.Int(Hash[StringTable.ResolveString(143201757)])); //************* Primary Key for Edit mode

                        DataSource = objTblEmployeefamilymembers;

                        // The entity is evicted after loading, so later changes the caller makes
                        // to the returned object are not tracked or flushed by this session.
                        NewSession.Evict(objTblEmployeefamilymembers);
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception Ex)
                    {
                        Message = "Unable to load data.";
                        ExcMessage = Ex.Message + AppManager.NewLine + (Ex.InnerException != null ? Ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes a record. "Save" mode removes the entity through an HQL query inside a
        /// transaction. "DataObject" mode either deletes through the DAO or routes the delete
        /// through the employee workflow.
        /// </summary>
        void IModel.Delete(object HybridContainer)
        {
            int intResult = 0;
            if (HybridContainer is HybridDictionary)
            {
                Hash = (HybridDictionary)HybridContainer;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == "Save")
                {
                    NHibernate.ISession NewSession = NHibernateHttpModule.CurrentSession;

                    NHibernate.ITransaction tx = null;
                    try
                    {
                        tx = NewSession.BeginTransaction();

                        // The key is converted to an integer before being joined into the HQL
                        // text, so the query is always a numeric comparison. Every entity matching
                        // that key is deleted.
                        NewSession.Delete("FROM EasyPayDomain.TblEmployeefamilymembers FMembers WHERE FMembers.EmployeefamilymembersPid = " + ValueConverter.Int(Hash[StringTable.ResolveString(143201757)])); //************* Primary Key

                        tx.Commit();
                        Message = "Record deleted successfully.";                    
                        ExcMessage = string.Empty;                        
                        ResultType = Enums.Result.Success;
                        // The audit is written after Commit. If it throws, the transaction is no
                        // longer active, so the delete stays done while the result becomes Error.
                        EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(143201757)]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, EasyPay.Core.AuditController.AuditTypes.Employee_Family_Members);
                    }
                    catch (Exception Ex)
                    {
                        if (tx != null && tx.IsActive)
                        {
                            tx.Rollback();
                        }
                        // The failure message here is the same "Unable to load data." text that
                        // Load uses.
                        Message = "Unable to load data.";
                        ExcMessage = Ex.Message + AppManager.NewLine + (Ex.InnerException != null ? Ex.InnerException.Message : string.Empty);                      
                        ResultType = Enums.Result.Error;
                    }
                }

                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == "DataObject")
                {
                    EasyPay.Model.DAO.IDao objIDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("I_Employee_HR_FamilyMembers_Dao");

                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == "DataTable")
                    {

                        // The DAO's return value is stored as DataSource. The delete counts as
                        // failed only when ExcMessage comes back non-blank.
                        DataSource = objIDao.DeleteData(Hash, out ExcMessage);
                        if (!ValueConverter.IsBlank(ExcMessage))
                        {
                            Message = "Unable to delete data.";
                            ResultType = Enums.Result.Error;
                            return;
                        }
                       
                        ResultType = Enums.Result.Success;
                        // Audit labels are placed in Hash first, because WriteAudit receives the
                        // whole dictionary along with a DataTable cast from another Hash entry.
                        Hash[StringTable.ResolveString(143325067)] = "Family Details OE20";
                        Hash[StringTable.ResolveString(144734868)] = "Employee Family Details Table " + ValueConverter.Str(Hash[StringTable.ResolveString(143289972)]) + "";
                        EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(143201757)]), string.Empty, 
                            ValueConverter.Str(Hash[StringTable.ResolveString(144734868)]), ValueConverter.Int(Hash[StringTable.ResolveString(143289972)]).ToString(), Enums.CRUDMode.Delete, EasyPay.Core.AuditController.AuditTypes.Employee_Family_Members, (DataTable)Hash[StringTable.ResolveString(144675435)], Hash);
                        return;
                    }

                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146616157))
                    {
                        // Always uses EmployeeWorkflowConfigRecords, whatever the role, and
                        // continues with the dictionary it returns.
                        Hash = EasyPay.Core.WorkflowRecords.EmployeeWorkflowConfigRecords(Hash);

                        if (ValueConverter.Int(Hash[StringTable.ResolveString(143215201)]) != 1)
                        {

                            intResult = 0;
                            // Only "Admin" and "Maker" get a role-specific DAO action. Any other
                            // role deletes with the action entry left as it was.
                            if (ValueConverter.Str(Hash[StringTable.ResolveString(143185491)]) == "Admin")
                            {
                                Hash[StringTable.ResolveString(143289925)] = StringTable.ResolveString(144676345);
                            }
                            else if (ValueConverter.Str(Hash[StringTable.ResolveString(143185491)]) == "Maker")
                            {
                                Hash[StringTable.ResolveString(143289925)] = StringTable.ResolveString(144676319);
                            }
                            // ResultType becomes Success here without checking ExcMessage from
                            // DeleteData.
                            intResult = objIDao.DeleteData(Hash, out ExcMessage);
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            // On the blocked path, the workflow's own message is used when the
                            // entry exists, and "This is Under Processing." otherwise.
                            if (Hash.Contains(StringTable.ResolveString(143215172)))
                            {
                                Message = ValueConverter.Str(Hash[StringTable.ResolveString(143215172)]);
                            }
                            else
                            {
                                Message = "This is Under Processing.";
                            }
                            ResultType = Enums.Result.Alert;
                        }
                        // When the workflow flag was 1, intResult stays 0, so the email is
                        // skipped. An email is attempted only after a delete that reports affected
                        // rows while both flags are true.
                        if (intResult > 0 && ValueConverter.Bool(Hash[StringTable.ResolveString(143330774)]) && ValueConverter.Bool(Hash[StringTable.ResolveString(143330694)]))
                        {
                            Hash[StringTable.ResolveString(143361645)] = "Employee Family Members 14/09/2014";
                            Hash[StringTable.ResolveString(143228885)] = "Family Details OE20";
                            Hash[StringTable.ResolveString(143228838)] = ValueConverter.Str(Hash[StringTable.ResolveString(143228838)]);
                            bool IsSendSuccess = EasyPay.Core.WorkflowRecords.SendEmail(Hash, out ExcMessage);
                            if (!IsSendSuccess)
                            {
                                Message = "Email Alert issue : " + ExcMessage;
                                ExcMessage = "Email Alert issue : " + ExcMessage;
                                ResultType = Enums.Result.Error;
                                return;
                            }
                            else
                            {
                                Message = StringTable.ResolveString(143292572);
                                ResultType = Enums.Result.Success;
                            }
                        }
                    }
                }
            }
        }       
    }
}
