/*
 * Manages department records and department or division heads through the IModel calls, each
 * taking a HybridDictionary whose "Decide" entry chooses master work (WSE_MASTERS) or transaction
 * work (WSE_TRANSACTIONS). Master saves map dictionary values onto a TblDepartment and write it
 * through the current NHibernate session inside a transaction, with a duplicate check for Create
 * and Update; master loads fetch one department by id. Transaction work mostly goes through the
 * DAO created as "M_Department" for head inserts, removals and lookups. After a head removal, one
 * audit entry is written for each employee id listed in EmployeeFidMulti. Results come back
 * through the shared Hash, DataSource, Message, ExcMessage and ResultType members.
 */
using System;
using System.Collections.Specialized;

using EasyPay.Core;
using EasyPay.Model.DAO;

using EasyPayDomain;

using NHibernate;
using NHibernate.Criterion;

namespace EasyPay.Model
{
    public class M_Department : ModelBase, IModel
    {
        public M_Department()
        {

        }

        /// <summary>
        /// Save passes OverWrite, which skips the duplicate check and writes with SaveOrUpdate;
        /// Create and Update pass Save and Update.
        /// </summary>
        void IModel.Save(object c)
        {
            this.DoPersist(c, Enums.CRUDMode.OverWrite);
        }


        void IModel.Create(object c)
        {
            this.DoPersist(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            this.DoPersist(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Copies the DepartmentMaster.* dictionary entries onto the entity; with p true it also
        /// copies the primary key, which Update and SaveOrUpdate need to find the row. CompanyFid
        /// comes from Users.CompanyID, not from the dictionary.
        /// </summary>
        private object Map(object c, bool p)
        {
            if (c is TblDepartment)
            {
                TblDepartment e = (TblDepartment)c;
                if (p == true)
                {
                    e.DepartmentPid = ValueConverter.Int(Hash["DepartmentMaster.DepartmentPid"]);
                }
                
                e.Departmentcode = ValueConverter.Str(Hash["DepartmentMaster.DepartmentCode"]);
                e.Departmentname = ValueConverter.Str(Hash["DepartmentMaster.DepartmentName"]);
                e.CompanyFid = Users.CompanyID;
                e.DepartmentAdminEmployeeFid = ValueConverter.Int(Hash["DepartmentMaster.DepartmentExcludEnforceTime"]);
                
            }
            return c;
        }

        private void DoPersist(object c, Enums.CRUDMode pMode)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["Decide"]) == Constants.WSE_MASTERS)
                {
                    // The mode is stored under DAction before the DAO is called, so the dictionary
                    // handed to CheckRecordExist carries it along with the other entries.
                    Hash["DAction"] = pMode;
                    IDao idao = (IDao)ObjectFactory.CreateObject("M_Department");

                    // The entity is built before the transaction opens, and with p true it carries
                    // DepartmentPid from the dictionary.
                    TblDepartment o =(TblDepartment) this.Map(new TblDepartment(), true);
                    NHibernate.ISession curSession = NHibernateHttpModule.CurrentSession;
                    ITransaction objTrans = null;
                    try
                    {
                        objTrans = curSession.BeginTransaction();
                        // OverWrite skips this check, so only Create and Update can be stopped by
                        // an existing matching record.
                        if(pMode == Enums.CRUDMode.Save || pMode == Enums.CRUDMode.Update)
                        {
                            if (idao.CheckRecordExist(Hash, out ExcMessage))
                            {
                                this.Message = Messages.MSG_DEPTEXIST;
                                this.ExcMessage = Messages.MSG_DEPTEXIST;
                                this.ResultType = Enums.Result.Alert;
                                // This return leaves before Commit with ResultType Alert, so
                                // nothing is saved and no audit entry is written.
                                return;
                            }
                        }
                        if (pMode == Enums.CRUDMode.Save)
                        {
                            curSession.Save(o);
                        }
                        else if (pMode == Enums.CRUDMode.Update)
                        {
                            // Update passes DepartmentPid explicitly as the id, so the entity is
                            // attached under that key.
                            curSession.Update(o, o.DepartmentPid);
                        }
                        
                        if(pMode == Enums.CRUDMode.OverWrite)
                        {
                            curSession.SaveOrUpdate(o);
                        }
                        // Commit comes before the messages and the audit, so Success and the audit
                        // entry follow only a committed write; a failing commit goes to the catch.
                        objTrans.Commit();
                        this.Message = (pMode == Enums.CRUDMode.Save) ? Messages.MSG_PAYENCRNEW : Messages.MSG_PAYENCRMODIFY;
                        this.ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Success;
                        AuditController.WriteAudit(o.DepartmentPid.ToString(), o.Departmentcode, o.Departmentname, null, pMode, AuditController.AuditTypes.Department);
                        return;
                    }
                    catch (Exception ex)
                    {
                        objTrans.Rollback();
                        ResultType = Enums.Result.Error;
                        this.Message = Messages.MSG_PAYENCRTRNERR;
                        // ExcMessage joins the exception text and the inner exception's text with
                        // AppManager.NewLine; with no inner exception the second part is empty.
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        return;
                    }

                }
                // This is a separate if rather than else, but every path through the masters
                // branch above returns, so it runs only when Decide is WSE_TRANSACTIONS.
                if (ValueConverter.Str(Hash["Decide"]) == Constants.WSE_TRANSACTIONS)
                {
                    IDao idao = null;
                    if (ValueConverter.Str(Hash["Action"]) == Constants.InsertDepartmentHead)
                    {
                        idao = (IDao)ObjectFactory.CreateObject("M_Department");
                        this.DataSource = idao.InsertData(Hash, out ExcMessage);
                        // ResultType stays Success even when ExcMessage is set, because this
                        // branch has no closing ExcMessage check.
                        ResultType = Enums.Result.Success;
                    }
                    // These insert actions use independent ifs, so after one of them matches, the
                    // DeleteDepartmentHead/DeleteDivisionHead chain below is still tested.
                    if (ValueConverter.Str(Hash["Action"]) == Constants.InsertDepartmentHeadFromDepartment)
                    {
                        idao = (IDao)ObjectFactory.CreateObject("M_Department");
                        this.DataSource = idao.InsertData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (ValueConverter.Str(Hash["Action"]) == Constants.DeleteDepartmentHead)
                    {
                        idao = (IDao)ObjectFactory.CreateObject("M_Department");
                        // Removing a department head also goes through InsertData; the DAO
                        // receives the Action entry with the rest of the dictionary.
                        this.DataSource = idao.InsertData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        // Audit entries are written only when the DAO reported no error text.
                        // Example: CompanyFid "2", EmployeeFidMulti "10,11" and DeptFid "5" give
                        // keys "2105" and "2115", each with a last argument of "D2".
                        if (ExcMessage == string.Empty)
                        {
                            string strid = ValueConverter.Str(Hash["EmployeeFidMulti"]);
                            string[] strlevel;
                            strlevel = strid.Split(Constants.Intconstants.STR_COMMA_SYMBOL_CHAR);
                            for (int j = 0; j < strlevel.Length; j++)
                            {
                                AuditController.WriteAuditWithFromCondn(ValueConverter.Str(Hash["CompanyFid"]) + ValueConverter.Str(strlevel[j]) + ValueConverter.Str(Hash["DeptFid"]), Messages.AuditDeptHead, ValueConverter.Str(Hash["DeptName"]), strlevel[j], pMode, AuditController.AuditTypes.Department_Head, string.Empty, "D" + ValueConverter.Str(Hash["CompanyFid"])  );
                            }
                             

                        }
                    }
                    else if (ValueConverter.Str(Hash["Action"]) == Constants.DeleteDivisionHead)
                    {
                        idao = (IDao)ObjectFactory.CreateObject("M_Department");
                        this.DataSource = idao.InsertData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        if (ExcMessage == string.Empty)
                        {
                            string strid = ValueConverter.Str(Hash["EmployeeFidMulti"]);
                            string[] strlevel;
                            strlevel = strid.Split(Constants.Intconstants.STR_COMMA_SYMBOL_CHAR);
                            for (int j = 0; j < strlevel.Length; j++)
                            {
                                // Uses the same key layout as the department-head loop above, but
                                // records under AuditTypes.Division_Head.
                                AuditController.WriteAuditWithFromCondn(ValueConverter.Str(Hash["CompanyFid"]) + ValueConverter.Str(strlevel[j]) + ValueConverter.Str(Hash["DeptFid"]), Messages.AuditDeptHead, ValueConverter.Str(Hash["DeptName"]), strlevel[j], pMode, AuditController.AuditTypes.Division_Head, string.Empty, "D" + ValueConverter.Str(Hash["CompanyFid"]));
                            }
                        }
                    }
                    
                }
            }
        }

        /// <summary>
        /// Transaction lookups run through an if/else-if chain plus a separate SelectDept test; the
        /// master path loads one TblDepartment by id.
        /// </summary>
        void IModel.Load(object c)
        {
            if ((c is HybridDictionary))
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash["Decide"]) == Constants.WSE_TRANSACTIONS)
                {
                    IDao idao = null;
                    if (ValueConverter.Str(Hash["Action"]) == Constants.SelectSpecificDepartment)
                    {
                        idao = (IDao)ObjectFactory.CreateObject("M_Department");
                        this.DataSource = idao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Action"]) == Constants.SelectSpecificDepartmentHead)
                    {
                        // This lookup creates its DAO from the USP_PAYROLL_CheckRecEmpExist
                        // constant instead of "M_Department".
                        idao = (IDao)ObjectFactory.CreateObject(Constants.USP_PAYROLL_CheckRecEmpExist);
                        this.DataSource = idao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Action"]) == Constants.SelectCheckRecordExist)
                    {
                        idao = (IDao)ObjectFactory.CreateObject("M_Department");
                        this.DataSource = idao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Action"]) == Constants.SelectDepartmentHead)
                    {
                        idao = (IDao)ObjectFactory.CreateObject("M_Department");
                        this.DataSource = idao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Action"]) == Constants.SelectDepartmentHeadDivi)
                    {
                        idao = (IDao)ObjectFactory.CreateObject("M_Department");
                        this.DataSource = idao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Action"]) == Constants.SelectDivisionDeptbasedExist)
                    {
                        idao = (IDao)ObjectFactory.CreateObject("M_Department");
                        this.DataSource = idao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // This is a separate if rather than else-if, so it is tested even after an
                    // earlier branch ran, and it replaces DataSource when it matches.
                    if (ValueConverter.Str(Hash["Action"]) == Constants.SelectDept)
                    {
                        idao = (IDao)ObjectFactory.CreateObject("M_Department");
                        this.DataSource = idao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // Turns any branch's Success into Error when ExcMessage holds text, including
                    // text left by an earlier call when no Action matched.
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = Messages.MSG_COMMONERROR;
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }

                else if (ValueConverter.Str(Hash["Decide"]) == Constants.WSE_MASTERS && ValueConverter.Str(Hash["Action"]) == Constants.SelectSpecificDeptLoadOne)
                {
                    NHibernate.ISession curSession = NHibernateHttpModule.CurrentSession;
                    TblDepartment objBGV = new TblDepartment();
                    try
                    {
                        // Load fills objBGV from the session by DepartmentPid; any exception from
                        // it or from the lookup below goes to the catch.
                        curSession.Load(objBGV, ValueConverter.Int(Hash["DepartmentPid"]));
                        this.DataSource = objBGV;
                        // Evict detaches the entity from the session, so later changes the caller
                        // makes to DataSource are not tracked or flushed by that session.
                        curSession.Evict(objBGV);
                        ResultType = Enums.Result.Success;
                        IDao idao = null;
                        idao = (IDao)ObjectFactory.CreateObject("M_Department");
                        // The audit lookup result goes back inside the caller's dictionary under
                        // DepartmentAudit rather than in DataSource; error text from it does not
                        // change the Success result.
                        Hash["DepartmentAudit"] = idao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        this.Message = Messages.MSG_COMMONERROR;
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// A master delete is refused with an Alert when CheckRecordExist reports a match; a
        /// transaction delete removes head assignments and writes an audit entry for each listed
        /// employee.
        /// </summary>
        void IModel.Delete(object c)
        {
       
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["Decide"]) == Constants.WSE_MASTERS)
                {
                    // DAction is set to Delete so that the dictionary handed to the DAO carries
                    // the mode.
                    Hash["DAction"] = Enums.CRUDMode.Delete;
                    IDao idao = (IDao)ObjectFactory.CreateObject("M_Department");
                    if (idao.CheckRecordExist(Hash, out ExcMessage))
                    {
                        this.Message = Messages.MSG_RECORDEXIST;
                        this.ExcMessage = Messages.MSG_RECORDEXIST;
                        this.ResultType = Enums.Result.Alert;
                        return;
                    }
                    int result = 0;
                    result = idao.DeleteData(Hash, out ExcMessage);
                    // Only a negative return counts as failure; zero is reported as a successful
                    // delete and is audited.
                    if (result < 0)
                    {
                        this.Message = Messages.MSG_COMMONERROR;
                        ResultType = Enums.Result.Error;
                    }
                    else
                    {
                        this.Message = Messages.MSG_DEPTDELETE;
                        ResultType = Enums.Result.Success;
                        AuditController.WriteAudit(ValueConverter.Str(Hash["DepartmentPid"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Department);
                    }
                   

                }
                if (ValueConverter.Str(Hash["Decide"]) == Constants.WSE_TRANSACTIONS)
                {
                    IDao idao = (IDao)ObjectFactory.CreateObject("M_Department");
                    idao = (IDao)ObjectFactory.CreateObject("M_Department");
                    this.DataSource = idao.DeleteData(Hash, out ExcMessage);
                    if (ExcMessage == string.Empty)
                    {
                        string strid = ValueConverter.Str(Hash["EmployeeFidMulti"]);
                        string strtype = ValueConverter.Str(Hash["deptdivtype"]);
                        string[] strlevel;
                        string[] strlevelType;
                        // The two comma lists are read in parallel by index, so deptdivtype must
                        // have at least as many entries as EmployeeFidMulti, or strlevelType[j]
                        // throws IndexOutOfRangeException.
                        strlevel = strid.Split(Constants.Intconstants.STR_COMMA_SYMBOL_CHAR);
                        strlevelType = strtype.Split(Constants.Intconstants.STR_COMMA_SYMBOL_CHAR);
                        for (int j = 0; j < strlevel.Length; j++)
                        {
                            // A DeptFid equal to STR_ZERO marks a division head, and any other
                            // value a department head. Example: deptdivtype "A,B", ids "10,11" and
                            // DeptFid "5" give keys "A105" and "B115" under Department_Head.
                            if( ValueConverter.Str(Hash["DeptFid"]) == Constants.Intconstants.STR_ZERO)
                            {
                                AuditController.WriteAudit(ValueConverter.Str(strlevelType[j]) + ValueConverter.Str(strlevel[j]) + ValueConverter.Str(Hash["DeptFid"]), Messages.AuditDivHead, string.Empty, strlevel[j], Enums.CRUDMode.Delete, AuditController.AuditTypes.Division_Head);
                            }
                            else
                            {
                                AuditController.WriteAudit(ValueConverter.Str(strlevelType[j]) + ValueConverter.Str(strlevel[j]) + ValueConverter.Str(Hash["DeptFid"]), Messages.AuditDeptHead, string.Empty, strlevel[j], Enums.CRUDMode.Delete, AuditController.AuditTypes.Department_Head);
                            }
                        }
                    }
                    // Success is set whether or not DeleteData reported error text, because this
                    // branch has no ExcMessage check.
                    ResultType = Enums.Result.Success;

                }
            }
        }
    }
}
