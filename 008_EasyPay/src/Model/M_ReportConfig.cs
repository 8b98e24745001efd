/*
 * Works with department records and with department and division head assignments, using a
 * HybridDictionary kept in the shared Hash field. Save has two paths. Under DELETE_OPERATION it
 * builds a TblDepartment with GetData and writes it through an NHibernate session transaction, and
 * the CRUD mode chooses among Save, Update and SaveOrUpdate. Under INSERT_OPERATION it dispatches
 * on SELECTOR to DAO writes for departments or heads. Successful head saves write one audit entry
 * per comma-separated employee name. Load returns department and head lists through DAOs, or a
 * single detached TblDepartment for EDIT. Delete removes departments or heads through a DAO, and
 * the head path audits each deleted name.
 */
using System;
using System.Collections.Specialized;
using EasyPayDomain;
using EasyPay.Core;
using System.Reflection;
using EasyPay.Model.DAO;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using NHibernate;
using System.Web;


namespace EasyPay.Model
{
    /// <summary>
    /// Class for Report Config Module
    /// </summary>
    public class M_ReportConfig : ModelBase, IModel
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="M_ReportConfig"/> class.
        /// </summary>
        public M_ReportConfig()
        {
        }

        #endregion

        #region IModel Members

        /// <summary>
        /// Implements Save of <see cref="IModel"/> class
        /// </summary>
        /// <param name="c">The <see cref="HybridDictionary"/> holding the values</param>
        void IModel.Save(object c)
        {
            // OverWrite skips the duplicate check, writes with SaveOrUpdate and reports the UPDATE
            // message.
            Save(c, Enums.CRUDMode.OverWrite);
        }
        /// <summary>
        /// Implements Create of <see cref="IModel"/> class
        /// </summary>
        /// <param name="c">The <see cref="HybridDictionary"/> holding the values</param>
        void IModel.Create(object c)
        {
            // Save mode runs the duplicate check, then session.Save, and reports the SAVE message.
            Save(c, Enums.CRUDMode.Save);
        }
        /// <summary>
        /// Implements Update of <see cref="IModel"/> class
        /// </summary>
        /// <param name="c">The <see cref="HybridDictionary"/> holding the values</param>
        void IModel.Update(object c)
        {
            // Update mode runs the duplicate check, then updates using the PID taken from the
            // dictionary.
            Save(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Copies the department code and name from Hash onto a TblDepartment, plus the PID when
        /// IsNew is true. The company key comes from Users.CompanyID. Any other object is returned
        /// unchanged.
        /// </summary>
        private object GetData(object c, bool IsNew)
        {
            if (c is TblDepartment)
            {
                TblDepartment ce = (TblDepartment)c;
                if (IsNew)
                {
                    ce.DepartmentPid = ValueConverter.Int(Hash[Constants.Department.PID]);
                }

                ce.Departmentcode = ValueConverter.Str(Hash[Constants.Department.CODE]);
                ce.Departmentname = ValueConverter.Str(Hash[Constants.Department.NAME]);
                ce.CompanyFid = Users.CompanyID;
             }
            return c;
        }
        /// <summary>
        /// Save operation for <see cref="IModel"/> class
        /// </summary>
        /// <param name="c">The <see cref="HybridDictionary"/> holding the values</param>
        /// <param name="e">The <see cref="Enums.CRUDMode"/> enumeration</param>
        private void Save(object c, Enums.CRUDMode e)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                // This path writes a department through the session when the operation is
                // DELETE_OPERATION.
                if (ValueConverter.Str(Hash[Constants.OPERATION]) == Constants.DELETE_OPERATION)
                {
                    // The mode is stored in the dictionary before CheckRecordExist, so the DAO
                    // receives it with the values.
                    Hash[Constants.CRUD_MODE] = e;

                    //DAO factory instance
                    IDao dao = (IDao)ObjectFactory.CreateObject(Constants.MODEL_DEPARTMENTS);

                    //department domain
                    TblDepartment ce = (TblDepartment)GetData(new TblDepartment(), true);

                    // The entity was built with IsNew true, so DepartmentPid always holds the
                    // dictionary's PID, and that is the key used by Update and SaveOrUpdate.
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction transaction = null;

                    try
                    {
                        transaction = session.BeginTransaction();

                        // Only Save and Update check for duplicates; OverWrite goes straight to
                        // SaveOrUpdate.
                        if (e == Enums.CRUDMode.Save || e == Enums.CRUDMode.Update)
                        {
                            // A match returns before any session write or commit and reports Alert
                            // with RECORDEXISTS.
                            if (dao.CheckRecordExist(Hash, out ExcMessage))
                            {
                                Message = Constants.RECORDEXISTS;
                                ExcMessage = Constants.RECORDEXISTS;
                                this.ResultType = Enums.Result.Alert;
                                return;
                            }
                        }

                        if (e == Enums.CRUDMode.Save)
                        {
                            session.Save(ce);
                        }
                        else if (e == Enums.CRUDMode.Update)
                        {
                            // Update is given the explicit identifier taken from the entity's
                            // DepartmentPid.
                            session.Update(ce, ce.DepartmentPid);
                        }

                        if (e == Enums.CRUDMode.OverWrite)
                        {
                            session.SaveOrUpdate(ce);
                        }
                        // The result fields and the audit entry are set only after the commit
                        // succeeds. The audit is keyed by DepartmentPid and carries the code and
                        // name. Any mode other than Save reports the UPDATE message.
                        transaction.Commit();
                        this.Message = e == Enums.CRUDMode.Save ? Constants.SAVE : Constants.UPDATE;
                        this.ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Success;

                        // For log history
                        AuditController.WriteAudit(ce.DepartmentPid.ToString(), ce.Departmentcode, ce.Departmentname, null, e,
    AuditController.AuditTypes.Department);


                    }
                    catch (Exception exc)
                    {
                        // The rollback undoes the session writes made since BeginTransaction when
                        // any step inside the try throws.
                        transaction.Rollback();
                        ResultType = Enums.Result.Error;
                        Message = Constants.DATA_NAVIGATION_ERROR;
                        // Joins the outer and inner exception messages, leaving the inner part
                        // empty when there is no inner exception.
                        ExcMessage = exc.Message + AppManager.NewLine + (exc.InnerException == null ? string.Empty : exc.InnerException.Message);
                    }

                }
                if (ValueConverter.Str(Hash[Constants.OPERATION]) == Constants.INSERT_OPERATION)
                {
                    Hash[Constants.CRUD_MODE] = e;
                    IDao dao = null;

                    // This selector inserts a department through the departments DAO after the
                    // same duplicate check.
                    if (ValueConverter.Str(Hash[Constants.SELECTOR]) == Constants.FILTERDEPARTMENT)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(Constants.MODEL_DEPARTMENTS);
                        if (dao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            Message = Constants.RECORDEXISTS;
                            ExcMessage = Constants.RECORDEXISTS;
                            this.ResultType = Enums.Result.Alert;
                            return;
                        }

                        DataSource = dao.InsertData(Hash, out ExcMessage);
                        // The result is Success only when the DAO left ExcMessage empty.
                        this.ResultType = ValueConverter.IsEmpty(ExcMessage) ? Enums.Result.Success : Enums.Result.Error;
                    }
                    // Department update, following the same duplicate-check-then-write pattern as
                    // the insert above.
                    if (ValueConverter.Str(Hash[Constants.SELECTOR]) == Constants.UPDATEDEPARTMENT)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(Constants.MODEL_DEPARTMENTS);

                        if (dao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            Message = Constants.RECORDEXISTS;
                            ExcMessage = Constants.RECORDEXISTS;
                            this.ResultType = Enums.Result.Alert;
                            return;
                        }

                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        this.ResultType = ValueConverter.IsEmpty(ExcMessage) ? Enums.Result.Success : Enums.Result.Error;
                    }
                    // Division head save: Success is set whatever ExcMessage holds, and auditing
                    // follows only on an exactly empty message.
                    if (ValueConverter.Str(Hash[Constants.SELECTOR]) == Constants.SAVEDIVISIONHEADS)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(Constants.M_DEPARTMENTDIVISIONHEAD);
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;

                        // The comparison is against string.Empty, so a null ExcMessage also skips
                        // the audit entries.
                        if (ExcMessage == string.Empty)
                        {
                            string sBlnkEmpName = ValueConverter.Str(Hash[Constants.DEPARTMENT_DIVISION_HEAD.EMPLOYEE_NAME]);

                            // One audit entry is written per comma-separated name. For example,
                            // "x,y" gives two entries, while an empty value still gives one entry
                            // with an empty name.
                            string[] empName = sBlnkEmpName.Split(',');

                            for (int ii = 0; ii < empName.Length; ii++)
                            {
                                // The audit key joins the division head code, the employee name
                                // and the NAME entry with no separator, and the type is
                                // Division_Head.
                                AuditController.WriteAuditWithFromCondn(ValueConverter.Str(Hash[Constants.Department_Division_Head.DIVISIONHEADCODE]) + ValueConverter.Str(empName[ii]) + ValueConverter.Str(Hash[Constants.Department_Division_Head.NAME]), Constants.SAVE_DIVISION_HEAD,
                                ValueConverter.Str(Hash[Constants.CreatedBy]), empName[ii], e, AuditController.AuditTypes.Division_Head, string.Empty, Constants.DIVISION_HEAD_LOG_MESSAGE + ValueConverter.Str(Hash[Constants.Department_Division_Head.DIVISIONHEADCODE]));

                            }

                        }

                    }
                    else if (ValueConverter.Str(Hash[Constants.SELECTOR]) == Constants.SAVEDEPARTMENTHEADS)
                    {
                        // Department head save follows the same flow and DAO as division heads,
                        // but audits under the Department_Head type.
                        dao = (IDao)ObjectFactory.CreateObject(Constants.M_DEPARTMENTDIVISIONHEAD);
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;

                        if (ExcMessage == string.Empty)
                        {
                            string sBlnkEmpName = ValueConverter.Str(Hash[Constants.DEPARTMENT_DIVISION_HEAD.EMPLOYEE_NAME]);

                            string[] empName = sBlnkEmpName.Split(',');

                            for (int ii = 0; ii < empName.Length; ii++)
                            {

                                AuditController.WriteAuditWithFromCondn(ValueConverter.Str(Hash[Constants.Department_Division_Head.DIVISIONHEADCODE]) + ValueConverter.Str(empName[ii]) + ValueConverter.Str(Hash[Constants.Department_Division_Head.NAME]), Constants.SAVE_DIVISION_HEAD,
                                 ValueConverter.Str(Hash[Constants.CreatedBy]), empName[ii], e, AuditController.AuditTypes.Department_Head, string.Empty, Constants.DIVISION_HEAD_LOG_MESSAGE + ValueConverter.Str(Hash[Constants.Department_Division_Head.DIVISIONHEADCODE]));

                            }
                        }

                    }
                }
            }
        }
        /// <summary>
        /// Load method for <see cref="M_ReportConfig"/> class
        /// </summary>
        /// <param name="c">A free object (or null)</param>
        void IModel.Load(object c)
        {
            // Under INSERT_OPERATION, Load picks the DAO by selector: departments for FILTER and
            // GRIDLOAD, and the division head DAO for the designation and head-list selectors.
            // Under DELETE_OPERATION with EDIT, it loads a single department.
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[Constants.OPERATION]) == Constants.INSERT_OPERATION)
                {
                    IDao dao = null;

                    // FILTER and GRIDLOAD run the same department SelectData query.
                    if (ValueConverter.Str(Hash[Constants.SELECTOR]) == Constants.FILTER)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(Constants.MODEL_DEPARTMENTS);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.SELECTOR]) == Constants.GRIDLOAD)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(Constants.MODEL_DEPARTMENTS);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.SELECTOR]) == Constants.FILTERDESIGNATION)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(Constants.M_DEPARTMENTDIVISIONHEAD);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.SELECTOR]) == Constants.GRIDGRIDLOADDESIGNATION)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(Constants.M_DEPARTMENTDIVISIONHEAD);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.SELECTOR]) == "gridloadStdDivisionHead")
                    {
                        dao = (IDao)ObjectFactory.CreateObject(Constants.M_DEPARTMENTDIVISIONHEAD);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.SELECTOR]) == StringTable.ResolveString(144266928))
                    {
                        dao = (IDao)ObjectFactory.CreateObject(Constants.M_DEPARTMENTDIVISIONHEAD);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    // This check sits outside the else-if chain above and is evaluated even when
                    // an earlier selector has matched.
                    if (ValueConverter.Str(Hash[Constants.SELECTOR]) == "gridloadStdDepartHead")
                    {

                        dao = (IDao)ObjectFactory.CreateObject(Constants.M_DEPARTMENTDIVISIONHEAD);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }


                    // A DAO message overrides Success and returns straight away.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        this.Message = Constants.CHECK_FOR_ERROR;
                        this.ResultType = Enums.Result.Error;
                        return;

                    }
                }
                else if (ValueConverter.Str(Hash[Constants.OPERATION]) == Constants.DELETE_OPERATION)
                {
                    // EDIT under DELETE_OPERATION reads the department directly through the
                    // session, not through a DAO.
                    if (ValueConverter.Str(Hash[Constants.SELECTOR]) == Constants.EDIT)
                    {
                        ISession session = NHibernateHttpModule.CurrentSession;
                        TblDepartment ce = new TblDepartment();

                        try
                        {
                            // Fills the new instance with the row whose key is the dictionary's
                            // PID.
                            session.Load(ce, ValueConverter.Int(Hash[Constants.Department.PID]));
                            DataSource = ce;
                            // Evicting the instance detaches it from the session, so later changes
                            // made by the caller are not flushed with the request's session.
                            session.Evict(ce);

                            this.ResultType = Enums.Result.Success;
                        }
                        catch (Exception exc)
                        {
                            this.Message = Constants.CHECK_FOR_ERROR;
                            // Joins the outer and inner exception messages, as the Save path does.
                            this.ExcMessage = exc.Message + AppManager.NewLine + (exc.InnerException == null ? string.Empty : exc.InnerException.Message);
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Delete operation for <see cref="IModel"/> class
        /// </summary>
        /// <param name="c">The <see cref="HybridDictionary"/> holding the values</param>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                // Department delete needs both INSERT_OPERATION and the DELETE selector, and
                // DataSource gets DeleteData's return value.
                if (ValueConverter.Str(Hash[Constants.OPERATION]) == Constants.INSERT_OPERATION && ValueConverter.Str(Hash[Constants.SELECTOR]) == Constants.DELETE)
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(Constants.MODEL_DEPARTMENTS);

                    DataSource = dao.DeleteData(Hash, out ExcMessage);
                    // ResultType is Error when the DAO put any text in ExcMessage.
                    this.ResultType = ValueConverter.IsEmpty(ExcMessage) ? Enums.Result.Success : Enums.Result.Error;
                }
                // Head delete under DELETE_OPERATION. Success is set at the end whatever
                // ExcMessage holds.
                if (ValueConverter.Str(Hash[Constants.OPERATION]) == Constants.DELETE_OPERATION)
                {
                    IDao dao = null;

                    dao = (IDao)ObjectFactory.CreateObject(Constants.M_DEPARTMENTDIVISIONHEAD);
                    dao = (IDao)ObjectFactory.CreateObject(Constants.M_DEPARTMENTDIVISIONHEAD);
                    DataSource = dao.DeleteData(Hash, out ExcMessage);
                    // Audits run only when ExcMessage equals string.Empty exactly; a null message
                    // skips them.
                    if (ExcMessage == string.Empty)
                    {
                        String StrsEmpName = ValueConverter.Str(Hash[Constants.DEPARTMENT_DIVISION_HEAD.EMPLOYEE_NAME]);
                        String StrsCode = ValueConverter.Str(Hash[Constants.DEPARTMENT_DIVISION_HEAD.CODE]);

                        // Names and codes are paired by index, so the code list must have at least
                        // as many comma-separated entries as the name list. Otherwise
                        // strsCodeArr[ii] throws IndexOutOfRangeException.
                        string[] strEmpNameArr = StrsEmpName.Split(',');
                        string[] strsCodeArr = StrsCode.Split(',');

                        for (int ii = 0; ii < strEmpNameArr.Length; ii++)
                        {
                            // A DELETE_INTIATE value equal to DIVISIONHEAD logs under the
                            // Division_Head type; any other value logs under Department_Head.
                            if (ValueConverter.Str(Hash[Constants.DEPARTMENT_DIVISION_HEAD.DELETE_INTIATE]) == Constants.DIVISIONHEAD)
                            {

                                // The audit key joins the code, the employee name and the NAME
                                // entry. For example, codes "c1,c2" with names "x,y" give keys
                                // starting "c1x" and "c2y".
                                AuditController.WriteAudit(ValueConverter.Str(strsCodeArr[ii]) + ValueConverter.Str(strEmpNameArr[ii]) + ValueConverter.Str(Hash[Constants.Department_Division_Head.NAME]), Constants.DELETE_DIVISION_HEAD,
         string.Empty, strEmpNameArr[ii], Enums.CRUDMode.Delete, AuditController.AuditTypes.Division_Head);
                            }
                            else
                            {
                                AuditController.WriteAudit(ValueConverter.Str(strsCodeArr[ii]) + ValueConverter.Str(strEmpNameArr[ii]) + ValueConverter.Str(Hash[Constants.Department_Division_Head.NAME]), Constants.DELETE_DIVISION_HEAD,
                                string.Empty, strEmpNameArr[ii], Enums.CRUDMode.Delete, AuditController.AuditTypes.Department_Head);


                            }




                        }

                    }

                    this.ResultType = Enums.Result.Success;
                }

            }
        }
        #endregion
    }

}
