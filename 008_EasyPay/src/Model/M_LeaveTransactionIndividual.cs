/*
 * Saves, loads and deletes individual leave transactions for a caller that passes its request as a
 * HybridDictionary of named values. Each IModel entry point stores that dictionary in the
 * inherited Hash. Loads, inserts and updates hand it to a DAO built by name through ObjectFactory,
 * while deletes go through the current NHibernate session. Results come back through the inherited
 * DataSource, ResultType, Message and ExcMessage. Save, Create and Update share one routine that
 * differs only in the CRUD mode it is given, and an input of any other type is ignored, leaving
 * the result fields untouched.
 */
namespace EasyPay.Model {
    using System;
    using System.Collections.Specialized;
    using EasyPay.Model.DAO;
    using NHibernate;
    using NHibernate.Criterion;
    
    
    /// <summary>
    /// Model for individual leave transactions whose outcome lives in the fields inherited from
    /// ModelBase rather than in return values.
    /// </summary>
    public class M_LeaveTransactionIndividual : ModelBase, IModel {
        
        public M_LeaveTransactionIndividual() {
        }
        
        /// <summary>
        /// Save lets the request decide between insert and update by passing the OverWrite mode.
        /// </summary>
        void IModel.Save(object c) {
            this.SaveUpdate(c, Enums.CRUDMode.OverWrite);
        }
        
        void IModel.Create(object c) {
            this.SaveUpdate(c, Enums.CRUDMode.Save);
        }
        
        void IModel.Update(object c) {
            this.SaveUpdate(c, Enums.CRUDMode.Update);
        }
        
        private object loadFormObject(object c, bool isUpdate) {
            return c;
        }
        
        /// <summary>
        /// Runs the DAO insert or update and treats any positive affected-row count as success. A
        /// count of zero or less marks an Error and puts the DAO's exception text in Message.
        /// </summary>
        private void SaveUpdate(object c, Enums.CRUDMode mode) {
            if ((c is HybridDictionary)) {
                IDao _dao = ((IDao)(ObjectFactory.CreateObject("EasyPay.Model.DAO.LeaveTransactionIndividualDAO, App_Code")));
                Hash = ((HybridDictionary)(c));
                string _ExcMessage = string.Empty;
                int rowAffected = 0;
                // OverWrite updates the transaction when the request carries its id and inserts it otherwise.
                if ((mode == Enums.CRUDMode.OverWrite)) {
                    // For example, a transactionId of 12 resolves to Update, while 0 or a negative
                    // value resolves to Save.
                    mode = ((ValueConverter.Int(Hash["transactionId"]) > 0) ? Enums.CRUDMode.Update : Enums.CRUDMode.Save);
                }
                if ((mode == ModelBase.Enums.CRUDMode.Save)) {
                    rowAffected = _dao.InsertData(Hash, out _ExcMessage);
                }
                else if ((mode == ModelBase.Enums.CRUDMode.Update)) {
                    rowAffected = _dao.UpdateData(Hash, out _ExcMessage);
                }
                if ((rowAffected > 0)) {
                    // DataSource holds the affected-row count, which the Save audit below passes
                    // as its first value.
                    DataSource = rowAffected;
                    ResultType = ModelBase.Enums.Result.Success;
                    Message = ((mode == ModelBase.Enums.CRUDMode.Save) ? "M_ALL_002" : "M_ALL_005");
                    ExcMessage = string.Empty;
                    ResultType = ModelBase.Enums.Result.Success;
                    // An insert is audited under the row count and an update under the request's
                    // EMPLOYEEFID. Both use DATETOUSE, AUDIT_TYPECODE and AUDIT_REMARKS from the
                    // request.
                    if ((mode == Enums.CRUDMode.Save)) {
                        Core.AuditController.WriteAudit(ValueConverter.Str(DataSource), ValueConverter.Str(Hash["DATETOUSE"]), ValueConverter.Str(Hash["AUDIT_TYPECODE"]), ValueConverter.Str(Hash["AUDIT_REMARKS"]), mode, Core.AuditController.AuditTypes.Attendance_Leave_Ledger_and_Transaction);
                    }
                    else {
                        Core.AuditController.WriteAudit(ValueConverter.Str(Hash["EMPLOYEEFID"]), ValueConverter.Str(Hash["DATETOUSE"]), ValueConverter.Str(Hash["AUDIT_TYPECODE"]), ValueConverter.Str(Hash["AUDIT_REMARKS"]), mode, Core.AuditController.AuditTypes.Attendance_Leave_Ledger_and_Transaction);
                    }
                }
                else {
                    ResultType = ModelBase.Enums.Result.Error;
                    Message = _ExcMessage;
                }
            }
        }
        
        void IModel.Load(object c) {
            if ((c is HybridDictionary)) {
                Hash = ((HybridDictionary)(c));
                // Only Selection requests query; any other ACTIONTYPE leaves the result fields as
                // they were.
                if ((ValueConverter.Str(Hash["ACTIONTYPE"]) == "Selection")) {
                    IDao _dao = ((IDao)(ObjectFactory.CreateObject("EasyPay.Model.DAO.LeaveTransactionIndividualDAO, App_Code")));
                    // All of these actions run the same SelectData call with the whole request,
                    // MODELACTION included, so the DAO receives which action was asked for.
                    if (((ValueConverter.Str(Hash["MODELACTION"]) == "Preview") 
                                || ((ValueConverter.Str(Hash["MODELACTION"]) == "Cancel") 
                                || ((ValueConverter.Str(Hash["MODELACTION"]) == "Export") 
                                || ((ValueConverter.Str(Hash["MODELACTION"]) == "ExportIndividualLedger") 
                                || ((ValueConverter.Str(Hash["MODELACTION"]) == "ExportLedger") 
                                || ((ValueConverter.Str(Hash["MODELACTION"]) == "ExportSummaryLedger") 
                                || ((ValueConverter.Str(Hash["MODELACTION"]) == "ExportMastefileLeave") 
                                || ((ValueConverter.Str(Hash["MODELACTION"]) == "ExportMasterfileLeaveForAll") 
                                || ((ValueConverter.Str(Hash["MODELACTION"]) == "ExportToBiotime") 
                                || ((ValueConverter.Str(Hash["MODELACTION"]) == "ExportMasterfileLeaveForIndividual") 
                                || (ValueConverter.Str(Hash["MODELACTION"]) == StringTable.ResolveString(143902376))))))))))))) {
                        DataSource = _dao.SelectData(Hash, out ExcMessage);
                        ResultType = ModelBase.Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["MODELACTION"]) == "CheckDuplicate")) {
                        DataSource = _dao.SelectData(Hash, out ExcMessage);
                        ResultType = ModelBase.Enums.Result.Success;
                    }
                    // Runs after either branch, so any exception text left by the query turns the
                    // result into an Error with Message M_ALL_003 even though DataSource was
                    // already set.
                    if (!ValueConverter.IsEmpty(ExcMessage)) {
                        Message = "M_ALL_003";
                        ResultType = ModelBase.Enums.Result.Error;
                    }
                }
            }
        }
        
        void IModel.Delete(object c) {
            if ((c is HybridDictionary)) {
                Hash = ((HybridDictionary)(c));
                // Only Transaction requests delete; any other ACTIONTYPE does nothing.
                if ((ValueConverter.Str(Hash["ACTIONTYPE"]) == "Transaction")) {
                    ISession _S = NHibernateHttpModule.CurrentSession;
                    ITransaction tx = null;
                    try {
                        tx = _S.BeginTransaction();
                        // Deletes, through an HQL query, every TblLeavetransactionindividual row
                        // whose LeavetransactionaccrualsPid equals the request's PID. The
                        // transaction makes the removal commit or roll back as a whole.
                        _S.Delete(("from TblLeavetransactionindividual where LeavetransactionaccrualsPid = " 
                                        + ValueConverter.Int(Hash["PID"])));
                        tx.Commit();
                        Message = "M_ALL_004";
                        ExcMessage = string.Empty;
                        ResultType = ModelBase.Enums.Result.Success;
                    }
                    catch (Exception _ex) {
                        tx.Rollback();
                        Message = "M_ALL_003";
                        // Joins the exception message and, when present, the inner exception
                        // message with AppManager.NewLine between them.
                        ExcMessage = _ex.Message + AppManager.NewLine + (_ex.InnerException != null ? _ex.InnerException.Message : string.Empty);
                        ResultType = ModelBase.Enums.Result.Error;
                    }
                }
            }
        }
    }
}
