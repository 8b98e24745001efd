/*
 * Maps form values onto either a bank or a bank branch entity, choosing between them by the
 * WhichDAO string, and saves, loads or deletes that entity through the current NHibernate session.
 * Create, Update and Save all reach one private Save that carries the CRUD mode. Each WhichDAO
 * branch of Save fills a fresh entity through AssignValueFormToObject, runs the DAO duplicate
 * check for Save and Update, writes, commits, and then audits. Load serves report lists through
 * one DAO, or a single entity by id. Every entry point first stores the request in the inherited
 * Hash field, which the mapping method reads.
 */
using System;

namespace EasyPay.Model
{
    /// <summary>
    /// Results go to the inherited Message, ExcMessage, ResultType and DataSource members. A newly
    /// inserted bank's id is also returned in DataSource.
    /// </summary>
    public class M_Bank : ModelBase, IModel
    {
        #region Constructor
        public M_Bank()
        {
        }
        #endregion

        #region IModel Interface
        /// <summary>
        /// Save uses OverWrite mode, which skips the duplicate check and lets SaveOrUpdate decide
        /// between insert and update.
        /// </summary>
        void IModel.Save(object c)
        {
            Save(c, Enums.CRUDMode.OverWrite);
        }

        /// <summary>
        /// Create uses Save mode, which checks for duplicates and inserts; for a bank, it also
        /// returns the new id.
        /// </summary>
        void IModel.Create(object c)
        {
            Save(c, Enums.CRUDMode.Save);
        }

        /// <summary>
        /// Update checks for duplicates, then updates by the id mapped from the form.
        /// </summary>
        void IModel.Update(object c)
        {
            Save(c, Enums.CRUDMode.Update);
        }
        #endregion

        #region Assign Value Form To Object
        /// <summary>
        /// Dispatches on the runtime type of c: a TblBank or a TblBankbranch gets its fields from
        /// Hash, and any other object comes back unchanged. The code, name and address keys are
        /// resolved through the same StringTable entries for both types, so the bank form and the
        /// branch form use identical key names for those three fields.
        /// </summary>
        private object AssignValueFormToObject(object c, bool newRecord)
        {
            if (c is EasyPayDomain.TblBank)
            {
                // The id is copied only for a new record; every caller passes true, so the form's
                // BankID always reaches the entity.
                EasyPayDomain.TblBank o = (EasyPayDomain.TblBank)c;
                //For New Record
                if (newRecord)
                    o.BankPid = ValueConverter.Int(Hash["BankID"]);

                //Common For Both Update & New Record
                o.Bankcode = ValueConverter.Str(Hash[StringTable.ResolveString(143262103)]);
                o.Bankname = ValueConverter.Str(Hash[StringTable.ResolveString(143341191)]);
                o.BankhOaddress = ValueConverter.Str(Hash[StringTable.ResolveString(143183851)]);
                // AccountWidth is stored as the integer ValueConverter.Int returns, with no range
                // check here.
                o.Accountwidth = ValueConverter.Int(Hash["AccountWidth"]);
                // The company always comes from the logged-in user's CompanyID.
                o.CompanyFid = Users.CompanyID;
            }
            else if (c is EasyPayDomain.TblBankbranch)
            {
                // The parent bank is set by writing BankPid onto the existing BankFid reference,
                // which must be non-null on a new TblBankbranch or that assignment throws
                // NullReferenceException. That key is also resolved through StringTable.
                EasyPayDomain.TblBankbranch o = (EasyPayDomain.TblBankbranch)c;
                //For New Record
                if (newRecord)
                    o.BankbranchPid = ValueConverter.Int(Hash["BankBranchID"]);

                //Common For Both Update & New Record
                o.BankFid.BankPid = ValueConverter.Int(Hash[StringTable.ResolveString(144338646)]);
                o.Bankbranchaddress = ValueConverter.Str(Hash[StringTable.ResolveString(143183851)]);
                o.Bankbranchcode = ValueConverter.Str(Hash[StringTable.ResolveString(143262103)]);
                o.Bankbranchname = ValueConverter.Str(Hash[StringTable.ResolveString(143341191)]);
                // Telephone is stored as a string, so no format is enforced here.
                o.Bankbranchtelephone = ValueConverter.Str(Hash["BankBranchTelephoneNo"]);

                o.Bsbcode = ValueConverter.Str(Hash["bsb_code"]);
                // Bsrcode takes its value from the key rsb_code, so renaming either the property
                // or the form key must keep the two matched.
                o.Bsrcode = ValueConverter.Str(Hash["rsb_code"]);
                // Foreignbranch is read from the chkForeign value through ValueConverter.Bool.
                o.Foreignbranch = ValueConverter.Bool(Hash["chkForeign"]);
                o.Ifscode = ValueConverter.Str(Hash["IFS_code"]);
                o.Micrcode = ValueConverter.Str(Hash["MICR_code"]);
                o.Swiftcode = ValueConverter.Str(Hash["SWIFT_code"]);
                o.Userno = ValueConverter.Str(Hash["USER_no"]);
                // As with banks, the branch's company is the logged-in user's, not a form value.
                o.CompanyFid = Users.CompanyID;
            }
            return c;
        }
        #endregion

        /// <summary>
        /// Only Form requests whose WhichDAO is DAO.D_Bank or DAO.D_Bank_Branch are handled; any
        /// other value does nothing and leaves the status members unchanged.
        /// </summary>
        private void Save(object c, Enums.CRUDMode eMode)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                // Save Against Form
                if (ValueConverter.Str(Hash["WhichPage"]) == "Form")
                {
                    //For Bank
                    //--------
                    if (ValueConverter.Str(Hash["WhichDAO"]) == "DAO.D_Bank")
                    {
                        //Update Case
                        Hash["Mode"] = eMode;
                        // Created by name and used only for the duplicate check on bank codes.
                        EasyPay.Model.DAO.IDao iDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("DAO.D_Bank");

                        //Assign Form to Entity
                        //--------------------
                        EasyPayDomain.TblBank oEntity = (EasyPayDomain.TblBank)AssignValueFormToObject(new EasyPayDomain.TblBank(), true);

                        //Begin Transaction
                        //-----------------
                        NHibernate.ISession oSession = NHibernateHttpModule.CurrentSession;
                        // Declared outside the try block so the catch block can roll it back.
                        NHibernate.ITransaction oTransaction = null;

                        try
                        {
                            oTransaction = oSession.BeginTransaction();

                            //Duplicate Entry Checking
                            //------------------------
                            if ((eMode == Enums.CRUDMode.Save || eMode == Enums.CRUDMode.Update) && iDao.CheckRecordExist(Hash, out ExcMessage))
                            {
                                // A duplicate bank code ends the call with an Alert result before
                                // any write.
                                Message = "Bank Code Already Exists!";
                                ExcMessage = "Bank Code Already Exists!";
                                ResultType = Enums.Result.Alert;
                                return;
                            }

                            //Save Entity
                            //-----------
                            if (eMode == Enums.CRUDMode.Save)
                            {
                                oSession.Save(oEntity);
                                // DataSource receives BankPid as it stands on the entity after
                                // Session.Save, so the caller can use the new bank's id. No other
                                // mode or branch sets DataSource.
                                DataSource = oEntity.BankPid;
                            }
                            else if (eMode == Enums.CRUDMode.Update)
                                oSession.Update(oEntity, oEntity.BankPid);

                            // The modes are exclusive, so only one of the three writes runs.
                            if (eMode == Enums.CRUDMode.OverWrite)
                                oSession.SaveOrUpdate(oEntity);

                            oTransaction.Commit();

                            // OverWrite shares the update message with Update.
                            Message = eMode == Enums.CRUDMode.Save ? "Record Successfully Added To Database!" : "Record Successfully Updated In Database!";
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Success;

                            // Audits after the commit, using the id, code and name now on the
                            // entity, with no parent id.
                            EasyPay.Core.AuditController.WriteAudit(oEntity.BankPid.ToString(), oEntity.Bankcode, oEntity.Bankname, null, eMode, EasyPay.Core.AuditController.AuditTypes.Bank);

                        }
                        catch (Exception ex)
                        {
                            oTransaction.Rollback();
                            ResultType = Enums.Result.Error;
                            Message = "Problem While Processing Your Data!";
                            ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        }

                    }
                    else if (ValueConverter.Str(Hash["WhichDAO"]) == "DAO.D_Bank_Branch")
                    {
                        //For Branch
                        //----------
                        //Update Case
                        Hash["Mode"] = eMode;
                        // The branch path also creates DAO.D_Bank, so the branch duplicate check
                        // is that DAO's CheckRecordExist, called with the branch values in Hash.
                        EasyPay.Model.DAO.IDao iDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("DAO.D_Bank");

                        //Assign Form to Entity
                        //--------------------
                        EasyPayDomain.TblBankbranch oEntity = (EasyPayDomain.TblBankbranch)AssignValueFormToObject(new EasyPayDomain.TblBankbranch(), true);

                        //Begin Transaction
                        //-----------------
                        NHibernate.ISession oSession = NHibernateHttpModule.CurrentSession;
                        NHibernate.ITransaction oTransaction = null;

                        try
                        {
                            oTransaction = oSession.BeginTransaction();

                            //Duplicate Entry Checking
                            //------------------------
                            if ((eMode == Enums.CRUDMode.Save || eMode == Enums.CRUDMode.Update) && iDao.CheckRecordExist(Hash, out ExcMessage))
                            {
                                // When the DAO reports a match, the branch name is treated as
                                // already taken; the call returns with an Alert and nothing is
                                // written.
                                Message = "Branch Name Already Exists!";
                                ExcMessage = "Branch Name Already Exists!";
                                ResultType = Enums.Result.Alert;
                                return;
                            }

                            //Save Entity
                            //-----------
                            if (eMode == Enums.CRUDMode.Save)
                                oSession.Save(oEntity);
                            else if (eMode == Enums.CRUDMode.Update)
                                oSession.Update(oEntity, oEntity.BankbranchPid);
                            // Exclusive modes again; OverWrite goes through SaveOrUpdate with the
                            // form's BankBranchID.
                            if (eMode == Enums.CRUDMode.OverWrite)
                                oSession.SaveOrUpdate(oEntity);

                            oTransaction.Commit();

                            Message = eMode == Enums.CRUDMode.Save ? "Record Successfully Added To Database!" : "Record Successfully Updated In Database!";
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Success;

                            // The branch audit passes the parent bank id as its fourth argument,
                            // where the bank audit passes null.
                            EasyPay.Core.AuditController.WriteAudit(oEntity.BankbranchPid.ToString(), oEntity.Bankbranchcode, oEntity.Bankbranchname, oEntity.BankFid.BankPid.ToString(), eMode, EasyPay.Core.AuditController.AuditTypes.Bank_Branch);
                        }
                        catch (Exception ex)
                        {
                            oTransaction.Rollback();
                            ResultType = Enums.Result.Error;
                            Message = "Problem While Processing Your Data!";
                            // Failure details combine the outer and inner exception messages, the
                            // same way as on the bank path.
                            ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Report requests fetch lists through one DAO, and Form requests load a single bank or
        /// branch by id. WhichDAO values that match no branch leave DataSource and ResultType
        /// unchanged.
        /// </summary>
        void IModel.Load(object c)
        {
            //Loading from Report
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash["WhichPage"]) == "Report")
                {
                    // One DAO serves both report kinds. The bank and branch branches make the same
                    // SelectData call and differ only in the WhichDAO value carried inside Hash.
                    EasyPay.Model.DAO.IDao iDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("DAO.D_Bank");
                    //For Bank
                    if (ValueConverter.Str(Hash["WhichDAO"]) == StringTable.ResolveString(144335008))
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                        //For Branch
                    else if (ValueConverter.Str(Hash["WhichDAO"]) == StringTable.ResolveString(144338787))
                    {
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // This check runs after either branch, and also when neither matched, so it
                    // tests whatever ExcMessage currently holds.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = "Problem While Processing Your Data!";
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash["WhichPage"]) == "Form")
                {
                    //For Bank
                    if (ValueConverter.Str(Hash["WhichDAO"]) == StringTable.ResolveString(146636233))
                    {
                        //In case of Single Record
                        NHibernate.ISession oSession = NHibernateHttpModule.CurrentSession;
                        // A new instance is created for Session.Load to fill from the row whose id
                        // is BankID.
                        EasyPayDomain.TblBank oEntity = new EasyPayDomain.TblBank();
                        try
                        {
                            oSession.Load(oEntity, ValueConverter.Int(Hash["BankID"]));
                            DataSource = oEntity;
                            // Evict detaches the entity after it is handed to DataSource, so this
                            // session no longer tracks the caller's later edits.
                            oSession.Evict(oEntity);
                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception ex)
                        {
                            Message = "Problem While Processing Your Data!";
                            ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }
                    // For Branch
                    else if (ValueConverter.Str(Hash["WhichDAO"]) == StringTable.ResolveString(144338287))
                    {
                        //In case of Single Record
                        NHibernate.ISession oSession = NHibernateHttpModule.CurrentSession;
                        // The branch is loaded the same way, by BankBranchID, and is also evicted
                        // after being handed to DataSource.
                        EasyPayDomain.TblBankbranch oEntity = new EasyPayDomain.TblBankbranch();
                        try
                        {
                            oSession.Load(oEntity, ValueConverter.Int(Hash["BankBranchID"]));
                            DataSource = oEntity;
                            oSession.Evict(oEntity);
                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception ex)
                        {
                            Message = "Problem While Processing Your Data!";
                            ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes either a bank or a branch by integer id, each in its own transaction, and audits
        /// the deletion with only the id.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash["WhichPage"]) == "Form")
                {
                    // Delete Record
                    NHibernate.ISession oSession = NHibernateHttpModule.CurrentSession;
                    NHibernate.ITransaction oTransaction = null;
                    // Both delete keys are resolved through StringTable. If neither matches,
                    // nothing is deleted and the status members stay as they were.
                    if (ValueConverter.Str(Hash["WhichDAO"]) == StringTable.ResolveString(146636254))//Delete Against Form
                    {
                        try
                        {
                            oTransaction = oSession.BeginTransaction();
                            // The id passes through ValueConverter.Int before it is appended, so
                            // the query text holds an integer.
                            oSession.Delete("DELETE TblBank Where BankPid=" + ValueConverter.Int(Hash["BankID"]));
                            oTransaction.Commit();
                            Message = "Record Successfully Deleted From Database!";
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Success;

                            EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash["BankID"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, EasyPay.Core.AuditController.AuditTypes.Bank);
                        }
                        catch (Exception ex)
                        {
                            oTransaction.Rollback();
                            Message = "Problem While Processing Your Data!";
                            // For any failure deleting a bank, ExcMessage appends a fixed note
                            // that an employee exists in this record, instead of the inner
                            // exception message.
                            ExcMessage = ex.Message + " - An Employee Exist In this Record.";
                            ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(Hash["WhichDAO"]) == StringTable.ResolveString(146635869))//Delete Against Form
                    {
                        try
                        {
                            oTransaction = oSession.BeginTransaction();
                            // Branch deletion works the same way, keyed by BankBranchID.
                            oSession.Delete("DELETE TblBankbranch Where BankbranchPid=" + ValueConverter.Int(Hash["BankBranchID"]));
                            oTransaction.Commit();
                            Message = "Record Successfully Deleted From Database!";
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Success;

                            // The audit entry records the branch id as the form gave it, with
                            // empty name and detail fields.
                            EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash["BankBranchID"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, EasyPay.Core.AuditController.AuditTypes.Bank_Branch);
                        }
                        catch (Exception ex)
                        {
                            oTransaction.Rollback();
                            Message = "Problem While Processing Your Data!";
                            // The branch path reports the inner exception message, unlike the
                            // fixed note used on the bank path.
                            ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }
    }
}
