/*
 * Saves, loads and deletes an employee's payment account record for the IModel contract, taking
 * every input from a HybridDictionary that becomes the model's shared Hash. The "DataSourceType"
 * entry picks the route. "Session" maps the dictionary onto a TblEmployeepaymentinformation
 * through SetValue and writes it with the current NHibernate session, after duplicate and
 * transfer-ratio checks. "Database" passes the dictionary to the D_Employee_PL_PayInformation DAO
 * and the workflow helpers so the change goes for approval. Results come back through Message,
 * ExcMessage, ResultType and, for reads, DataSource rather than return values, and Save, Create
 * and Update differ only in the CRUD mode they give Execute.
 */
using System;
using System.Web.UI;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using EasyPayDomain;
using EasyPay.Core;
using EasyPay.Model.DAO;
using EasyPay.Model.DAO.MsSql;

namespace EasyPay.Model
{
    /// <summary>
    /// Each IModel call stores its argument in Hash, so working keys written later (DataState,
    /// CommandName, CompanyCode, EmployeePaymentInfoID and others) land in the caller's own
    /// dictionary object until a workflow helper returns a replacement.
    /// </summary>
    public class M_Employee_PL_PayInformation : ModelBase, IModel
    {
        public M_Employee_PL_PayInformation() //! Constructor method.
        { }

        /// <summary>
        /// Save runs in OverWrite mode, which reaches ISession.SaveOrUpdate and lets NHibernate
        /// choose between insert and update; its success text is "recordupdatedsuccessfully",
        /// because only Save mode selects the saved text.
        /// </summary>
        void IModel.Save(object objHashMaster)
        {
            Execute(objHashMaster, Enums.CRUDMode.OverWrite);
        }

        /// <summary>
        /// Create runs in Save mode: a plain insert through ISession.Save followed, on success, by
        /// a basic audit entry without before and after rows.
        /// </summary>
        void IModel.Create(object objHashMaster)
        {
            Execute(objHashMaster, Enums.CRUDMode.Save);
        }

        /// <summary>
        /// Update is the only mode that reads the stored account before and after the write, so its
        /// audit entry can carry both rows.
        /// </summary>
        void IModel.Update(object objHashMaster)
        {
            Execute(objHashMaster, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Copies the form values in Hash onto the given entity and returns the same object; any
        /// argument that is not a TblEmployeepaymentinformation is returned unchanged. Each raw
        /// dictionary value goes through ValueConverter into the column's type, so a missing key
        /// becomes whatever ValueConverter makes of null.
        /// </summary>
        private object SetValue(object objHashMaster, bool isNew)
        {
            
            if (objHashMaster is TblEmployeepaymentinformation)
            {
                TblEmployeepaymentinformation objObject = (TblEmployeepaymentinformation)objHashMaster;

                // The primary key is set from MasterCode only when isNew is true; Execute always
                // passes true, so Update and OverWrite also take their id from MasterCode.
                if (isNew)
                {
                    objObject.EmployeepaymentinformationPid = ValueConverter.Int(Hash["MasterCode"]);
                }

                objObject.EmployeeFid.EmployeePid = ValueConverter.Int(Hash["EmployeeCode"]);
                objObject.PaymentmodeFid.PaymentmodePid = ValueConverter.Str(Hash["PaymentMode"]);
                // A branch code of zero or less, for example a blank field converted to 0, clears
                // the branch reference instead of pointing it at branch 0.
                if (ValueConverter.Int(Hash["BankBranchCode"]) > 0)
                {
                    objObject.BankbranchFid.BankbranchPid = ValueConverter.Int(Hash["BankBranchCode"]);
                }
                else
                {
                    objObject.BankbranchFid = null;
                }
                objObject.Bankaccountno = ValueConverter.Str(Hash["BankAccountNo"]);
                objObject.Userno = ValueConverter.Str(Hash["UserNo"]);
                objObject.Ecscode = ValueConverter.Str(Hash["ECSCode"]);
                objObject.Ledgerfolio = ValueConverter.Str(Hash["LedgerFolio"]);
                objObject.Accounttype = ValueConverter.Str(Hash["AccType"]);
                // Unlike the other fields this is a direct unboxing cast: null or a boxed DateTime
                // is accepted, while any other type, such as a date string, throws
                // InvalidCastException. Execute calls SetValue before its try block, so that
                // exception goes straight to the caller.
                objObject.Employeepaymentinformationdateofeffect = (DateTime?)Hash["EffectDate"];
                objObject.Accountingcode = ValueConverter.Str(Hash["AccountingCode"]);
                objObject.Bankaccountname = ValueConverter.Str(Hash["AccountName"]);
                objObject.RTGS_IFSC = ValueConverter.Str(Hash["RTGS_IFSC"]);
                objObject.RTGS_Location = ValueConverter.Str(Hash["RTGS_Location"]);
                objObject.Transferratio = ValueConverter.Dbl(Hash["TransferRatio"]);
                objObject.Transferfixedamount = ValueConverter.Bool(Hash["TransferFixedAmount"]);
                objObject.Transferamount = ValueConverter.Dbl(Hash["TransferAmount"]);
                objObject.Employeepaymentinformationremarks = ValueConverter.Str(Hash["Remarks"]);
                objObject.Eraaccount = ValueConverter.Bool(Hash["Era"]);
                objObject.Prioritynumber = ValueConverter.Int(Hash["PriorityNo"]);
                objObject.CriticalAmount = ValueConverter.Dbl(Hash["CriticalAmount"]);
                // The same BankAccountCode value is sent as EmployerPaymentInfoCode in the Update
                // snapshot queries in Execute.
                objObject.EmployerpaymentinformationFid = ValueConverter.Int(Hash["BankAccountCode"]);
                // CompanyCode is filled by the company lookup in Execute just before SetValue
                // runs, so that lookup must come first.
                objObject.CompanyFid = ValueConverter.Int(Hash["CompanyCode"]);
            }

            return objHashMaster;
        }

        /// <summary>
        /// Shared write path for Save, Create and Update. Under "Session" it resolves the company,
        /// maps the entity, runs the checks and writes inside an NHibernate transaction. Under
        /// "Database" it hands the record to the maker or checker workflow and the DAO. If the
        /// argument is not a HybridDictionary, or DataSourceType matches neither branch, nothing
        /// runs and the result fields keep their previous values.
        /// </summary>
        private void Execute(object objHashMaster, Enums.CRUDMode crudMode)
        {
            if (objHashMaster is HybridDictionary)
            {
                this.Hash = (HybridDictionary)objHashMaster;

                #region Session

                if (ValueConverter.Str(Hash["DataSourceType"]) == "Session")
                {
                    // The DAO is created from its type name through ObjectFactory, and this single
                    // instance serves the lookup, the existence checks, the ratio queries and the
                    // record count update below.
                    IDao objDao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.MsSql.D_Employee_PL_PayInformation");

                    //Start get company code
                    string selectAction = ValueConverter.Str(Hash["DataState"]);
                    // The company lookup borrows DataState, so its previous value is kept in
                    // selectAction and put back before any later step reads it.
                    Hash["DataState"] = "GetCompanyID";
                    Hash["EmployeeID"] = ReportConstants.GetCompanyIDSql(Hash);
                    DataTable dtbCompany = objDao.SelectData(Hash, out this.ExcMessage);
                    // The first cell of the first row is used; with no table or no rows the
                    // logged-in user's company is used instead, so CompanyCode is always set
                    // before SetValue reads it.
                    if (dtbCompany != null && dtbCompany.Rows.Count > 0)
                        Hash["CompanyCode"] = dtbCompany.Rows[0][0];
                    else
                        Hash["CompanyCode"] = Users.CompanyID;
                    Hash["DataState"] = selectAction;
                    // End get company code

                    //ORM Mapping
                    TblEmployeepaymentinformation objHashObjectMapping = (TblEmployeepaymentinformation)SetValue(new TblEmployeepaymentinformation(), true);

                    //NHibernate session
                    NHibernate.ISession objSession = NHibernateHttpModule.CurrentSession;

                    // Declared outside the try so the transaction exists across all of the checks;
                    // Commit is called only on the two paths that write the entity.
                    NHibernate.ITransaction objTransaction = null;

                    try
                    {
                        objTransaction = objSession.BeginTransaction();

                        // Bank account check start...
                        if (crudMode == Enums.CRUDMode.Save || crudMode == Enums.CRUDMode.Update || crudMode == Enums.CRUDMode.OverWrite)
                        {
                            // DataState now holds the CRUDMode enum value itself, not a string,
                            // for the DAO's existence checks.
                            Hash["DataState"] = crudMode;
                            Hash["CommandName"] = "CheckFormEmployeeBankInformationExists";

                            // A separate dictionary keeps the audit snapshot keys out of Hash and
                            // carries the before and after tables from the pre-write step to the
                            // audit step.
                            HybridDictionary hashBAC = new HybridDictionary();

                            // check for same account on update
                            if(crudMode == Enums.CRUDMode.Update)
                            {
                                // Update reads the stored account with the same keys that are used
                                // again after the write, giving the "before" image for the audit
                                // comparison.
                                hashBAC["EmployeeId"] = ValueConverter.Int(Hash["EmployeeCode"]);
                                hashBAC["AccountTypeCode"] = ValueConverter.Str(Hash["PaymentMode"]);
                                hashBAC["EmployerPaymentInfoCode"] = ValueConverter.Int(Hash["BankAccountCode"]);
                                hashBAC["EmployeeBankAccountCode"] = ValueConverter.Int(Hash["MasterCode"]);
                                hashBAC["SelectType"] = "FormEmployeePaymentInfo";

                                // In this method the before table is stored only in Update mode,
                                // and the audit block that reads it back also runs only in Update
                                // mode.
                                DataTable dtbBaCheck = objDao.SelectData(hashBAC, out this.ExcMessage);
                                hashBAC["dtBACheck"] = dtbBaCheck;
                            }

                            // The first duplicate check runs only when the user's
                            // BankAccountDuplicationCheck setting is on; the && short-circuits, so
                            // the DAO is not queried otherwise. A hit ends the call as an Alert
                            // with nothing written.
                            if (Users.BankAccountDuplicationCheck && objDao.CheckRecordExist(Hash, out this.ExcMessage))
                            {
                                this.Message = "bankaccountinformationexist";
                                this.ExcMessage = string.Empty;
                                this.ResultType = Enums.Result.Alert;
                                return;
                            }

                            // The second check always runs against the same Hash with only
                            // CommandName switched; a hit also returns an Alert before any write.
                            Hash["CommandName"] = "BankBranchCode";
                            if (objDao.CheckRecordExist(Hash, out this.ExcMessage))
                            {
                                this.Message = "bankaccountdetailsalreadyexist";
                                this.ExcMessage = string.Empty;
                                this.ResultType = Enums.Result.Alert;
                                return;
                            }
                            
                            
                            // A ratio of exactly 100 sends the whole amount to this account and
                            // skips the payment-mode and ratio-sum checks; any other value,
                            // including 0 or more than 100, takes the else branch.
                            if (ValueConverter.Dbl(Hash["TransferRatio"]) == 100)
                            {
                                // Each CRUD mode reaches exactly one of the three session calls
                                // here, since Save, Update and OverWrite are distinct values.
                                if (crudMode == Enums.CRUDMode.Save)
                                {
                                    objSession.Save(objHashObjectMapping);
                                }
                                else if (crudMode == Enums.CRUDMode.Update)
                                {
                                    objSession.Update(objHashObjectMapping, objHashObjectMapping.EmployeepaymentinformationPid);
                                }


                                if (crudMode == Enums.CRUDMode.OverWrite)
                                {
                                    objSession.SaveOrUpdate(objHashObjectMapping);
                                }

                                // Commit comes before the record count update and the audits, so
                                // those steps run outside the transaction; if one of them throws,
                                // the write stays committed while the catch still reports Error.
                                objTransaction.Commit();

                                Hash["DataState"] = "UpdateRecordCount";
                                // After the write the entity's id identifies the row, so the DAO's
                                // UpdateRecordCount step receives the stored id rather than the
                                // raw form value.
                                Hash["EmployeePaymentInfoID"] = objHashObjectMapping.EmployeepaymentinformationPid;
                
                                objDao.UpdateData(Hash, out this.ExcMessage);

                                // OverWrite also gets the "updated" text because the condition
                                // tests for Save only.
                                this.Message = crudMode == Enums.CRUDMode.Save ? "recordsavedsuccessfully" : "recordupdatedsuccessfully";
                                this.ExcMessage = string.Empty;
                                this.ResultType = Enums.Result.Success;

                                if (crudMode == Enums.CRUDMode.Update)
                                {
                                    hashBAC["EmployeeId"] = ValueConverter.Int(Hash["EmployeeCode"]);
                                    hashBAC["AccountTypeCode"] = ValueConverter.Str(Hash["PaymentMode"]);
                                    hashBAC["EmployerPaymentInfoCode"] = ValueConverter.Int(Hash["BankAccountCode"]);
                                    hashBAC["EmployeeBankAccountCode"] = ValueConverter.Int(Hash["MasterCode"]);
                                    hashBAC["SelectType"] = "FormEmployeePaymentInfo";

                                    DataTable dtbBaCheckAfterUpdate = objDao.SelectData(hashBAC, out this.ExcMessage);
                                    hashBAC["dtBACheckAfter"] = dtbBaCheckAfterUpdate;
                                }

                                // Save writes an audit entry keyed by the record id and the
                                // employee code, using the caller's AUDIT_USERNO and
                                // AUDIT_REMARKS.
                                if (crudMode == Enums.CRUDMode.Save)
                                    AuditController.WriteAudit(ValueConverter.Str(objHashObjectMapping.EmployeepaymentinformationPid), ValueConverter.Str(Hash["AUDIT_USERNO"]), ValueConverter.Str(Hash["AUDIT_REMARKS"]), ValueConverter.Str(Hash["EmployeeCode"]), crudMode, AuditController.AuditTypes.Employee_Payment_Information);

                                // Start of Audit
                                if (crudMode == Enums.CRUDMode.Update)
                                {
                                    // Both snapshots are filtered to the current employee with a
                                    // DataTable.Select expression such as "EmployeeId=42", and
                                    // only the first matching row of each is compared.
                                    DataTable dtBACBefore = (DataTable)hashBAC["dtBACheck"];
                                    DataTable dtBACAfter = (DataTable)hashBAC["dtBACheckAfter"];

                                    DataRow[] drBefore = dtBACBefore.Select("EmployeeId=" + ValueConverter.Int(Hash["EmployeeCode"]));

                                    DataRow[] drAfter = dtBACAfter.Select("EmployeeId=" + ValueConverter.Int(Hash["EmployeeCode"]));


                                    Hash["Auditremarks"] = "For Employee Bank Account " + ValueConverter.Str(Hash["EmployeeId"]) + " Modified";

                                    // If either snapshot has no row for the employee, no Update
                                    // audit entry is written, although the change has already been
                                    // committed.
                                    if (drBefore.Length > 0 && drAfter.Length > 0)
                                    {
                                        AuditController.WriteAudit(ValueConverter.Str(objHashObjectMapping.EmployeepaymentinformationPid), ValueConverter.Str(Hash["AUDIT_USERNO"]), ValueConverter.Str(Hash["Auditremarks"]), ValueConverter.Int(Hash["EmployeeCode"]).ToString(), crudMode, AuditController.AuditTypes.Employee_Payment_Information, drBefore[0], drAfter[0]);

                                    }

                                }
                                // End of Audit
                            }
                            else
                            {
                                // This query reuses Hash with CommandName still set to
                                // "BankBranchCode"; if it returns any row, a record for this
                                // payment mode already exists and the method ends with an alert
                                // instead of writing.
                                DataTable dB = objDao.SelectData(Hash, out this.ExcMessage);

                                if (dB.Rows.Count < 1)
                                {
                                    // Any row from the SelectPercentageOrgCode query also blocks
                                    // the write; that path returns an Alert without setting
                                    // Message.
                                    Hash["CommandName"] = "SelectPercentageOrgCode";
                                    dB = objDao.SelectData(Hash, out this.ExcMessage);

                                    if (dB.Rows.Count < 1)
                                    {
                                        Hash["CommandName"] = "SelectTransferRationEmpCode";
                                        // Reading Rows[0] needs at least one row in the result; an
                                        // empty result throws, and the catch below reports it as
                                        // Error.
                                        dB = objDao.SelectData(Hash, out this.ExcMessage);
                                        double total = ValueConverter.Dbl(dB.Rows[0]["SumOfTransferRatio"]);

                                        double transferRatio = ValueConverter.Dbl(Hash["TransferRatio"]);
                                        double nTotal = total + transferRatio;

                                        // Example: if the employee's stored ratios sum to 60, a
                                        // new ratio of 40 gives 100 and is written, while 50 gives
                                        // 110 and is refused with "transferratiogreaterthan".
                                        if (nTotal <= 100)
                                        {
                                            // From here to the end of the block the steps match
                                            // the 100 percent path: write by mode, commit, record
                                            // count update, then the audits.
                                            if (crudMode == Enums.CRUDMode.Save)
                                            {
                                                objSession.Save(objHashObjectMapping);
                                            }
                                            else if (crudMode == Enums.CRUDMode.Update)
                                            {
                                                objSession.Update(objHashObjectMapping, objHashObjectMapping.EmployeepaymentinformationPid);
                                            }

                                            if (crudMode == Enums.CRUDMode.OverWrite)
                                            {
                                                objSession.SaveOrUpdate(objHashObjectMapping);
                                            }

                                            objTransaction.Commit();

                                            Hash["DataState"] = "UpdateRecordCount";
                                            Hash["EmployeePaymentInfoID"] = objHashObjectMapping.EmployeepaymentinformationPid;

                                            objDao.UpdateData(Hash, out this.ExcMessage);

                                            this.Message = crudMode == Enums.CRUDMode.Save ? "recordsavedsuccessfully" : "recordupdatedsuccessfully";
                                            this.ExcMessage = string.Empty;
                                            this.ResultType = Enums.Result.Success;

                                            // Audit Trail Log
                                            if (crudMode == Enums.CRUDMode.Update)
                                            {
                                                // Repeats the pre-write query with identical keys,
                                                // so the after table is directly comparable with the
                                                // before table captured before the write.
                                                hashBAC["EmployeeId"] = ValueConverter.Int(Hash["EmployeeCode"]);
                                                hashBAC["AccountTypeCode"] = ValueConverter.Str(Hash["PaymentMode"]);
                                                hashBAC["EmployerPaymentInfoCode"] = ValueConverter.Int(Hash["BankAccountCode"]);
                                                hashBAC["EmployeeBankAccountCode"] = ValueConverter.Int(Hash["MasterCode"]);
                                                hashBAC["SelectType"] = "FormEmployeePaymentInfo";

                                                DataTable dtbBaCheckAfterUpdate = objDao.SelectData(hashBAC, out this.ExcMessage);
                                                hashBAC["dtBACheckAfter"] = dtbBaCheckAfterUpdate;
                                            }

                                            
                                            if (crudMode == Enums.CRUDMode.Save)
                                                AuditController.WriteAudit(ValueConverter.Str(objHashObjectMapping.EmployeepaymentinformationPid), ValueConverter.Str(Hash["AUDIT_USERNO"]), ValueConverter.Str(Hash["AUDIT_REMARKS"]), ValueConverter.Str(Hash["EmployeeCode"]), crudMode, AuditController.AuditTypes.Employee_Payment_Information);

                                            // Start of Audit
                                            if (crudMode == Enums.CRUDMode.Update)
                                            {
                                                DataTable dtBACBefore = (DataTable)hashBAC["dtBACheck"];
                                                DataTable dtBACAfter = (DataTable)hashBAC["dtBACheckAfter"];

                                                DataRow[] drBefore = dtBACBefore.Select("EmployeeId=" + ValueConverter.Int(Hash["EmployeeCode"]));

                                                DataRow[] drAfter = dtBACAfter.Select("EmployeeId=" + ValueConverter.Int(Hash["EmployeeCode"]));


                                                Hash["Auditremarks"] = "For Employee Bank Account " + ValueConverter.Str(Hash["EmployeeId"]) + " Modified";

                                                if (drBefore.Length > 0 && drAfter.Length > 0)
                                                {
                                                    AuditController.WriteAudit(ValueConverter.Str(objHashObjectMapping.EmployeepaymentinformationPid), ValueConverter.Str(Hash["AUDIT_USERNO"]), ValueConverter.Str(Hash["Auditremarks"]), ValueConverter.Int(Hash["EmployeeCode"]).ToString(), crudMode, AuditController.AuditTypes.Employee_Payment_Information, drBefore[0], drAfter[0]);

                                                }

                                            }
                                            // End of Audit
                                        }
                                        else
                                        {
                                            // Nothing has been written on this path; the call
                                            // returns before any session write or commit.
                                            this.ResultType = Enums.Result.Alert;
                                            this.Message = "transferratiogreaterthan";
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        this.ResultType = Enums.Result.Alert;
                                        return;
                                    }

                                }
                                else
                                {
                                    // Message here is literal text built with the payment mode,
                                    // not a message key like the other results.
                                    this.Message = "The Payment Mode " + ValueConverter.Str(Hash["PaymentMode"]) + " is Already Exists ";

                                    // The wording depends on UpdateButtonShow; in both cases the
                                    // result is an Alert and nothing is written.
                                    if (ValueConverter.Bool(Hash["UpdateButtonShow"]))
                                    {
                                        // The "\\n" in source yields a backslash followed by n in
                                        // the string, not a line break.
                                        this.Message = this.Message + " An Record Already present with this payment mode" + ".\\n" + "Changed payment mode will create a New Record";
                                    }
                                    else
                                    {
                                        this.Message = this.Message + ".\\n" + "Only One Record Will Be Create Per Payment Mode.\\n";
                                    }
                                    this.ResultType = Enums.Result.Alert;
                                    return;
                                }
                            }
                        }

                        // Bank account check end..

                    }
                    catch (Exception ex)
                    {
                        // Any exception in the checks, the write or the audits ends here as Error;
                        // ExcMessage joins the exception message and its inner exception's message
                        // with AppManager.NewLine.
                        this.ResultType = Enums.Result.Error;
                        this.Message = "operationfailed";
                        this.ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                    }
                }
                #endregion

                #region Database

                // Only a DataState of "insert" or "insertcopy", in any letter case, is handled;
                // any other state ends the call without changing the result fields.
                if (ValueConverter.Str(Hash["DataSourceType"]) == "Database")
                {
                    int iRetVal = 0;

                    IDao objDao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.MsSql.D_Employee_PL_PayInformation");

                    if (ValueConverter.Str(Hash["DataState"]).ToLower() == "insert" || ValueConverter.Str(Hash["DataState"]).ToLower() == "insertcopy")
                    {
                        // StackIDClear is placed in Hash before the workflow step, so both that
                        // step and the DAO receive it.
                        Hash["Action"] = "StackIDClear";

                        // Depending on DataState the dictionary goes through the maker or the
                        // checker step; the dictionary returned by that step replaces Hash for the
                        // rest of the call.
                        if (ValueConverter.Str(Hash["DataState"]) == "InsertRecord" || ValueConverter.Str(Hash["DataState"]) == "InsertRecordCopy" || ValueConverter.Str(Hash["DataState"]) == StringTable.ResolveString(143546417))
                        {
                            Hash = WorkflowRecords.EmployeeMaker(Hash);
                        }
                        else
                        {
                            Hash = WorkflowRecords.EmployeeChecker(Hash);
                        }

                        // A ConflictErrorCode of 1 from the workflow step stops the call with the
                        // approvalrejectlockerror alert before the DAO is called.
                        if (ValueConverter.Int(Hash["ConflictErrorCode"]) == 1)
                        {
                            Message = "approvalrejectlockerror";
                            ResultType = Enums.Result.Alert;
                            return;
                        }

                        // The email step runs only when UpdateData reports a positive count and
                        // both EmailStatus and WorkflowEnable are true.
                        iRetVal = objDao.UpdateData(Hash, out this.ExcMessage);

                        if (iRetVal > 0)
                        {
                            if (ValueConverter.Bool(Hash["EmailStatus"]) && ValueConverter.Bool(Hash["WorkflowEnable"]))
                            {
                                Hash["EmailAction"] = "SendEmail";
                                Hash["MailPriority"] = "Normal";
                                // EmailCode and RuleCode are written back as a string and an int,
                                // so SendEmail receives typed values rather than raw form objects.
                                Hash["EmailCode"] = ValueConverter.Str(Hash["EmailCode"]);
                                Hash["RuleCode"] = ValueConverter.Int(Hash["RuleCode"]);
                                bool bEmail = WorkflowRecords.SendEmail(Hash, out this.ExcMessage);
                                // A failed send also writes into ExcMessage, so the blank check
                                // below ends the call as Error with that text.
                                if (bEmail == false)
                                {
                                    this.Message = "operationfailed" + ExcMessage;
                                    this.ExcMessage = "operationfailed" + ExcMessage;
                                    this.ResultType = Enums.Result.Error;
                                }
                                else
                                {
                                    this.Message = "recordsavedinapproval";
                                    this.ResultType = Enums.Result.Success;
                                }
                            }
                        }

                        // Any error text left by the DAO or the mail step wins; Message receives
                        // that raw text and the method returns.
                        if (ValueConverter.IsBlank(ExcMessage) == false)
                        {
                            Message = ExcMessage;
                            ExcMessage = ExcMessage;
                            ResultType = Enums.Result.Error;
                            return;
                        }

                        // Reached whenever no error text remains, including when UpdateData
                        // affected no rows; it also replaces the "recordsavedinapproval" message
                        // set after a successful email.
                        this.Message = "recordsuccessfullysmttoapporoval";
                        this.ExcMessage = "recordsuccessfullysmttoapporoval";
                        this.ResultType = Enums.Result.Success;
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Read-only queries chosen by DataState, with the result placed in DataSource as a
        /// DataTable, a DataSet or a mapped entity. Under "Database" an unmatched DataState runs no
        /// query and leaves ResultType as it was, but the ExcMessage check still applies.
        /// </summary>
        void IModel.Load(object objHashMaster)
        {
            if (objHashMaster is HybridDictionary)
            {
                this.Hash = (HybridDictionary)objHashMaster;

                if (ValueConverter.Str(Hash["DataSourceType"]) == "Database")
                {
                    if (ValueConverter.Str(Hash["DataState"]) == "GetCurrentDate")
                    {
                         // The current date comes from a different DAO, D_SingLeRecord; every
                         // other Database query here uses D_Employee_PL_PayInformation.
                         IDao objDao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.MsSql.D_SingLeRecord");
                         this.DataSource = objDao.SelectData(Hash, out this.ExcMessage);
                         this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["DataState"]) == "CheckFormEmployeeBankInformationExists")
                    {
                        IDao objDao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.MsSql.D_Employee_PL_PayInformation");
                        this.DataSource = objDao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["DataState"]) == "RecordDetailsQuery")
                    {
                        IDao objDao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.MsSql.D_Employee_PL_PayInformation");
                        // The workflow helper prepares the record-details keys first, and its
                        // returned dictionary replaces Hash before the query runs.
                        Hash = WorkflowRecords.RecordDetailsQuery(Hash);
                        this.DataSource = objDao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["DataState"]) == "SelectPaymentInformation" || ValueConverter.Str(Hash["DataState"]) == "BankAccountCode")
                    {
                        IDao objDao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.MsSql.D_Employee_PL_PayInformation");
                        this.DataSource = objDao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["DataState"]) == "GetWFDetails")
                    {
                        IDao objDao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.MsSql.D_Employee_PL_PayInformation");
                        // GetWFDetails is the only state that returns a DataSet instead of a
                        // DataTable.
                        this.DataSource = objDao.SelectDataSet(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    // Any error text from the DAO overrides the Success set above with
                    // "dataloaderror".
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        this.Message = "dataloaderror";
                        this.ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash["DataSourceType"]) == "Session" && ValueConverter.Str(Hash["DataState"]) == "SelectPaymentInformation")
                {
                    //ORM Mapping
                    NHibernate.ISession objSession = NHibernateHttpModule.CurrentSession;
                    // Session reads are served only for SelectPaymentInformation; the entity is
                    // filled by id from MasterCode.
                    TblEmployeepaymentinformation objEmployeepaymentinformationMapping = new TblEmployeepaymentinformation();
                    try
                    { 
                        objSession.Load(objEmployeepaymentinformationMapping, ValueConverter.Int(Hash["MasterCode"]));
                        this.DataSource = objEmployeepaymentinformationMapping;
                        // Evict detaches the filled entity from the session, so changes the caller
                        // later makes to DataSource are not flushed back through this session.
                        objSession.Evict(objEmployeepaymentinformationMapping);
                        this.ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {

                        this.Message = "dataloaderror";
                        this.ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Under "Session" the record is deleted at once inside a transaction; under "Database" the
        /// delete goes through the DAO and is reported as sent for approval, followed by an audit
        /// entry.
        /// </summary>
        void IModel.Delete(object objHashMaster)
        {
            if (objHashMaster is HybridDictionary)
            {
                this.Hash = (HybridDictionary)objHashMaster;

                if (ValueConverter.Str(Hash["DataSourceType"]) == "Session")
                {
                    NHibernate.ISession objSession = NHibernateHttpModule.CurrentSession;
                    NHibernate.ITransaction objTransaction = null;

                    try
                    {
                        objTransaction = objSession.BeginTransaction();
                        // The HQL text is built from MasterCode converted to an int, and
                        // ISession.Delete(string) deletes every entity that query returns.
                        objSession.Delete("from TblEmployeepaymentinformation where EmployeepaymentinformationPid=" + ValueConverter.Int(Hash["MasterCode"]));
                        objTransaction.Commit();
                        // Message here is literal text rather than a key like
                        // "recordsentforapproval".
                        this.Message = "Record deleted successfully";
                        this.ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        this.Message = "dataloaderror";
                        this.ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        this.ResultType = Enums.Result.Error;
                    }
                }
                else if (ValueConverter.Str(Hash["DataSourceType"]) == "Database")
                {
                    IDao objDao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.MsSql.D_Employee_PL_PayInformation");
                    // DataSource receives whatever DeleteData returns, so callers of Delete can
                    // read it like a Load result.
                    this.DataSource = objDao.DeleteData(Hash, out this.ExcMessage);
                    // Only an exactly empty ExcMessage counts as success; any other value,
                    // including null, reports "dataloaderror".
                    if (this.ExcMessage == string.Empty)
                    {
                        this.Message = "recordsentforapproval";
                        this.ResultType = Enums.Result.Success;

                        // AuditPid and Auditremarks are placed in Hash, which is passed whole to
                        // WriteAudit. CompareTable is cast to DataTable, so a value of any other
                        // type throws InvalidCastException here; this block has no try.
                        Hash["AuditPid"] = "PAYINFOPID";

                        Hash["Auditremarks"] = "For Employee Bank Account " + ValueConverter.Str(Hash["BankAccountFidCode"]) + " Modified";
                        AuditController.WriteAudit(ValueConverter.Str(Hash["MasterCode"]), string.Empty, ValueConverter.Str(Hash["Auditremarks"]), ValueConverter.Int(Hash["BankAccountFidCode"]).ToString(), Enums.CRUDMode.Delete, AuditController.AuditTypes.Employee_Payment_Information, (DataTable)Hash["CompareTable"], Hash);
                    }
                    else
                    {
                        this.Message = "dataloaderror";
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }
    }
}
