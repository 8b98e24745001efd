/*
 * Handles create, save, update, load and delete requests for report writer records. Each request
 * arrives as a HybridDictionary whose entries name the application, the stored procedure and the
 * values to pass. Every IModel method stores the dictionary in the inherited Hash, goes on only
 * when the application name equals DB.DBName, and then picks a DAO from ObjectFactory by procedure
 * name. Results are reported through the inherited Message, ExcMessage, ResultType and DataSource
 * members. Successful deletes, and inserts or updates, also write an audit entry whose type is
 * chosen by the writer type "HR" or "SAL".
 */
using System;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using Conversion;
using EasyPay.Core;

namespace EasyPay.Model
{
    public class M_ReportWriter : ModelBase, IModel
    {
        #region Constructor

        public M_ReportWriter() { }

        #endregion

        #region Interface Methods

        /// <summary>
        /// Save passes OverWrite mode to Execute, while Create passes Save mode, so only Create
        /// reaches the insert branches below.
        /// </summary>
        void IModel.Save(Object c)
        {
            Execute(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(Object c)
        {
            Execute(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(Object c)
        {
            Execute(c, Enums.CRUDMode.Update);
        }

        private Object PopulateHash(Object c, Boolean ShowOnlyCurrentFinYear)
        {
            return c;
        }

        /// <summary>
        /// Shared write path for Save, Create and Update; it does nothing when the argument is not
        /// a HybridDictionary or the application name does not match, and leaves the result members
        /// as they were.
        /// </summary>
        private void Execute(Object c, Enums.CRUDMode Mode)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[DB.AppName]) == DB.DBName)
                {
                    Int32 Result = 0;
                    String Msg = String.Empty;
                    // One DAO instance serves both procedure branches below.
                    IDao dao1 = (IDao)ObjectFactory.CreateObject(ClassNames.BDAO_ReportWriter);

                    if (ValueConverter.Str(Hash[DB.ProcName]) == P.pR_ReportWriterDetails)
                    {
                        if (Mode == Enums.CRUDMode.Save)
                        {
                            // The DAO's return value becomes the audit record id, and Msg receives
                            // the DAO's error text.
                            Result = dao1.InsertData(Hash, out Msg);
                            // Only writer types "HR" and "SAL" are audited; any other type is
                            // inserted without an audit entry.
                            if(ValueConverter.Str(Hash[P.WriterType])== "HR")
                                AuditController.WriteAudit(Result.ToString(), ValueConverter.Str(Hash[P.Query_Name]), ValueConverter.Str(Hash[P.Description]),
                                                       null, Mode, AuditController.AuditTypes.HR_Report_Writer);
                            else if (ValueConverter.Str(Hash[P.WriterType]) == "SAL")
                                AuditController.WriteAudit(Result.ToString(), ValueConverter.Str(Hash[P.Query_Name]), ValueConverter.Str(Hash[P.Description]),
                                                                                           null, Mode, AuditController.AuditTypes.Salary_Report_Writer);
                        }
                        else if (Mode == Enums.CRUDMode.Update)
                        {

                            // For updates, the audit id comes from ReportWriterId in the
                            // dictionary rather than from the DAO's return value.
                            Result = dao1.UpdateData(Hash, out Msg);
                            if (ValueConverter.Str(Hash[P.WriterType]) == "HR")
                                AuditController.WriteAudit(ValueConverter.Str(Hash[P.ReportWriterId]).ToString(), ValueConverter.Str(Hash[P.Query_Name]), ValueConverter.Str(Hash[P.Description]),
                                                       null, Mode, AuditController.AuditTypes.HR_Report_Writer);
                            else if (ValueConverter.Str(Hash[P.WriterType]) == "SAL")
                                AuditController.WriteAudit(ValueConverter.Str(Hash[P.ReportWriterId]).ToString(), ValueConverter.Str(Hash[P.Query_Name]), ValueConverter.Str(Hash[P.Description]),
                                            null, Mode, AuditController.AuditTypes.Salary_Report_Writer);
                        }
                    }
                    else if (ValueConverter.Str(Hash[DB.ProcName]) == P.pR_ReportWriterPagedSelectMaster)
                    {
                        if (Mode == Enums.CRUDMode.Save)
                        {
                            // Modes other than Save skip the insert and leave Result at 0 and Msg
                            // empty, so the audit below still runs with id "0".
                            Result = dao1.InsertData(Hash, out Msg);
                        }
                        if (Msg == String.Empty)
                        {
                            // The from-condition is P.@FrmCnd with the integer ReportWriterId
                            // appended; an id of 12 gives FrmCnd followed by "12".
                            if (ValueConverter.Str(Hash[P.WriterType]) == "HR")
                                AuditController.WriteAuditWithFromCondn(ValueConverter.Str(Result), ValueConverter.Str(Hash[P.CompanyId]), 
                                    "Report Writer Accesses Create",
                                       null, Mode, AuditController.AuditTypes.HR_Report_Writer, string.Empty, P.@FrmCnd + ValueConverter.Int(Hash[P.ReportWriterId]));
                            else if (ValueConverter.Str(Hash[P.WriterType]) == "SAL")
                                AuditController.WriteAuditWithFromCondn(ValueConverter.Str(Result), ValueConverter.Str(Hash[P.CompanyId]),
                                    "Report Writer Accesses Create",
                                                                                           null, Mode, AuditController.AuditTypes.Salary_Report_Writer, string.Empty, P.@FrmCnd + ValueConverter.Int(Hash[P.ReportWriterId]));
                        }
                    }
                    // Success is judged only by Msg being empty, not by the numeric Result.
                    if (Msg == String.Empty)
                    {
                        Message = M.msg_SaveSuccess;
                        ExcMessage = Msg;
                        ResultType = Enums.Result.Success;
                    }
                    else
                    {
                        Message = M.msg_SaveFailure;
                        ExcMessage = Msg;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Accepts four procedure names, all of which go to the report writer DAO's SelectData,
        /// with rows placed in DataSource and any error text in ExcMessage.
        /// </summary>
        void IModel.Load(Object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[DB.AppName]) == DB.DBName)
                {
                    IDao dao = null;
                    if (ValueConverter.Str(Hash[DB.ProcName]) == P.pR_ReportWriterDetails
                        || ValueConverter.Str(Hash[DB.ProcName]) == P.pR_EmployeeActiveSelectFromV
                        || ValueConverter.Str(Hash[DB.ProcName]) == P.pR_ReportWriterPagedSelectMaster
                        || ValueConverter.Str(Hash[DB.ProcName]) == P.pR_Department)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(ClassNames.BDAO_ReportWriter);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        
                        // Success is set before the error check, so the check below can override
                        // it with Error.
                        ResultType = Enums.Result.Success;
                    }
                    
                    // With an unmatched procedure name, ResultType is not set here, and this check
                    // sees whatever ExcMessage already held.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = M.msg_SaveFailure;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes through one of two DAOs chosen by procedure name, then audits the removed report
        /// writer on success.
        /// </summary>
        void IModel.Delete(Object c)
        {
            if (c is HybridDictionary)
            {
                IDao dao = null;
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[DB.AppName]) == DB.DBName)
                {
                    if (ValueConverter.Str(Hash[DB.ProcName]) == P.pR_ReportWriterDeleteDetails)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(ClassNames.BDAO_ReportWriter);
                        dao.DeleteData(Hash, out ExcMessage);
                    }
                    else if (ValueConverter.Str(Hash[DB.ProcName]) == P.pR_ManageEmployeeInsertActiveSP)
                    {
                        // The employee-management procedure is routed to the employee DAO rather
                        // than the report writer DAO.
                        IDao dao1;
                        dao1 = (IDao)ObjectFactory.CreateObject(ClassNames.BDAO_ManageEmployee);
                        dao1.DeleteData(Hash, out ExcMessage);
                    }
                    // If neither procedure matched, ExcMessage keeps its earlier value, and that
                    // value decides which branch runs.
                    if (ExcMessage != String.Empty)
                    {
                        Message = M.msg_SaveFailure;
                        ResultType = Enums.Result.Error;
                    }
                    else
                    {
                        Message = M.msg_DeleteSuccess;
                        ResultType = Enums.Result.Success;
                        // The audit id is ReportWriterId converted to an integer and back to text,
                        // so "7" becomes 7 and then "7".
                        if (ValueConverter.Str(Hash[P.WriterType]) == "HR")
                        {
                            Int32 ReportWriterId = ValueConverter.Int(Hash[P.ReportWriterId]);
                            AuditController.WriteAudit(ReportWriterId.ToString(), String.Empty, String.Empty,
                                                    null, Enums.CRUDMode.Delete, AuditController.AuditTypes.HR_Report_Writer);
                        }
                        else if (ValueConverter.Str(Hash[P.WriterType]) == "SAL")
                        {
                            AuditController.WriteAudit(ValueConverter.Int(Hash[P.ReportWriterId]).ToString(), String.Empty, String.Empty,
                                                    null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Salary_Report_Writer);
                        }
                    }
                }
            }
        }

        #endregion
    }
}
