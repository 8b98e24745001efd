/*
 * Manages projects and the assignment of employees to them, dispatching on the request
 * dictionary's SelectMode to a DAO that ObjectFactory creates under the class name. Work is done
 * only for a HybridDictionary argument whose UserAccess is "All". Project inserts, project deletes
 * and assignment deletes are guarded by the DAO's CheckRecordExist. Successful writes are audited
 * as Manage_Project, Manage_Project_Users or Manage_HR_Users, depending on the mode and the
 * IsProject flag. SaveData and Delete set their result inside each branch with no trailing
 * ExcMessage check; Load alone ends with one.
 */
using EasyPay.Core;
using EasyPay.Model.DAO;
using System.Collections.Specialized;

namespace EasyPay.Model
{
  public class M_TS_Project : ModelBase, IModel
  {
    public M_TS_Project()
    {
    }

        /// <summary>
        /// The three write entry points differ only in the CRUDMode handed to SaveData, and that
        /// mode is recorded in the audit entries.
        /// </summary>
        void IModel.Save(object c)
        {
            SaveData(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            SaveData(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            SaveData(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Each write branch reports "SQL Error...." instead of the DAO's own text, which is left
        /// in ExcMessage.
        /// </summary>
        private void SaveData(object c, Enums.CRUDMode mode)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(this.Hash["UserAccess"]) == "All")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("M_TS_Project");
                    // A_TS_INSERT: if CheckRecordExist, read through ValueConverter.Bool, returns
                    // true, the request counts as an existing record and is refused with an Alert.
                    if (ValueConverter.Str(this.Hash["SelectMode"]) == "A_TS_INSERT")
                    {
                        // CheckRecordExist fills ExcMessage first, and InsertData must assign it
                        // again as an out argument, so the tests below reflect only the insert.
                        if (!ValueConverter.Bool(dao.CheckRecordExist(this.Hash, out this.ExcMessage)))
                        {
                            this.DataSource = dao.InsertData(this.Hash, out this.ExcMessage);
                            // The audit entry is keyed by InsertData's return value as a string
                            // and is written before the result is set, only when ExcMessage is
                            // exactly empty.
                            if (this.ExcMessage == string.Empty)
                                AuditController.WriteAudit(ValueConverter.Str(this.DataSource), ValueConverter.Str(this.Hash["EmpName"]), ValueConverter.Str(this.Hash["EmpID"]), null, mode, AuditController.AuditTypes.Manage_Project);
                            if (this.ExcMessage == string.Empty)
                            {
                                this.Message = "Successfully saved...";
                                this.ResultType = Enums.Result.Success;
                            }
                            else
                            {
                                this.Message = "SQL Error....";
                                this.ResultType = Enums.Result.Error;
                            }
                        }
                        else
                        {
                            this.Message = "Existing Record!";
                            this.ResultType = Enums.Result.Alert;
                        }
                    }
                    else if (ValueConverter.Str(this.Hash["SelectMode"]) == "A_PROJ_USER_Insert")
                    {
                        this.DataSource = dao.InsertData(this.Hash, out this.ExcMessage);
                        if (this.ExcMessage == string.Empty)
                        {
                            // IsProject must be the exact string "True" to audit as
                            // Manage_Project_Users with Users.LoginEmployeeId recorded. Any other
                            // value audits as Manage_HR_Users without it. For example, EmpID E01
                            // produces "The E01 has been assigned on this project."
                            if (ValueConverter.Str(this.Hash["IsProject"]) == "True")
                                AuditController.WriteAudit(ValueConverter.Str(this.Hash["pId"]), ValueConverter.Str(this.Hash["EmpName"]), "The " + ValueConverter.Str(this.Hash["EmpID"]) + " has been assigned on this project.", ValueConverter.Str(Users.LoginEmployeeId), mode, AuditController.AuditTypes.Manage_Project_Users);
                            else
                                AuditController.WriteAudit(ValueConverter.Str(this.Hash["pId"]), ValueConverter.Str(this.Hash["EmpName"]), "The " + ValueConverter.Str(this.Hash["EmpID"]) + " has been assigned on this project.", null, mode, AuditController.AuditTypes.Manage_HR_Users);
                            this.Message = "Successfully saved...";
                            this.ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            this.Message = "SQL Error....";
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(this.Hash["SelectMode"]) == "A_TS_UPDATE" || ValueConverter.Str(this.Hash["SelectMode"]) == "A_PROJ_USER_Update")
                    {
                        this.DataSource = dao.UpdateData(this.Hash, out this.ExcMessage);
                        if (this.ExcMessage == string.Empty && ValueConverter.Str(this.Hash["SelectMode"]) == "A_TS_UPDATE")
                            AuditController.WriteAudit(ValueConverter.Str(this.Hash["pId"]), ValueConverter.Str(this.Hash["EmpName"]), ValueConverter.Str(this.Hash["EmpID"]), null, mode, AuditController.AuditTypes.Manage_Project);
                        if (this.ExcMessage == string.Empty)
                        {
                            this.Message = "Successfully saved...";
                            this.ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            this.Message = "SQL Error....";
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Load is read-only. Its trailing check replaces Success with the generic "SQL Error...."
        /// whenever the DAO reported an error.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(this.Hash["UserAccess"]) == "All")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("M_TS_Project");
                    // Eight listing, count and paging modes share one SelectData call, and the
                    // grouping parentheses do not affect the outcome, because every operand is
                    // joined with ||.
                    if (ValueConverter.Str(this.Hash["SelectMode"]) == "PROJECT_ALL" || ValueConverter.Str(this.Hash["SelectMode"]) == "A_PROJ_USER_All" || (ValueConverter.Str(this.Hash["SelectMode"]) == "A_TS_AllSelect" || ValueConverter.Str(this.Hash["SelectMode"]) == "A_PROJ_COUNT_All") || (ValueConverter.Str(this.Hash["SelectMode"]) == "A_PROJ_USER_COUNT_All" || ValueConverter.Str(this.Hash["SelectMode"]) == "A_TS_PAGING") || (ValueConverter.Str(this.Hash["SelectMode"]) == "A_PROJ_PAGING" || ValueConverter.Str(this.Hash["SelectMode"]) == "A_TS_PAGING_BOTH"))
                    {
                        this.DataSource = dao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["SelectMode"]) == "A_TS_AllSelect_Users")
                    {
                        // A_TS_AllSelect_Users alone calls SelectDataSet, so DataSource holds that
                        // method's result rather than SelectData's.
                        this.DataSource = dao.SelectDataSet(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    if (ValueConverter.IsEmpty(this.ExcMessage))
                        return;
                    this.Message = "SQL Error....";
                    this.ResultType = Enums.Result.Error;
                }
            }
        }

        /// <summary>
        /// Both delete modes run CheckRecordExist first and delete only when it reports false. A
        /// true result ends in an Alert and skips the DAO delete.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(this.Hash["UserAccess"]) == "All")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("M_TS_Project");
                    if (ValueConverter.Str(this.Hash["SelectMode"]) == "A_TS_DELETE")
                    {
                        // For a project, a true CheckRecordExist result is reported as the project
                        // still being assigned to an employee.
                        if (!ValueConverter.Bool(dao.CheckRecordExist(this.Hash, out this.ExcMessage)))
                        {
                            this.DataSource = dao.DeleteData(this.Hash, out this.ExcMessage);
                            // The project delete is audited under Hash["pId"] with a fixed Delete
                            // mode and an empty name and ID.
                            if (this.ExcMessage == string.Empty)
                                AuditController.WriteAudit(ValueConverter.Str(this.Hash["pId"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Manage_Project);
                            if (this.ExcMessage == string.Empty)
                            {
                                this.Message = "Successfully Deleted...";
                                this.ResultType = Enums.Result.Success;
                            }
                            else
                            {
                                this.Message = "SQL Error....";
                                this.ResultType = Enums.Result.Error;
                            }
                        }
                        else
                        {
                            this.Message = "Can't delete! Already Assigned on Employee!";
                            this.ResultType = Enums.Result.Alert;
                        }
                    }
                    else if (ValueConverter.Str(this.Hash["SelectMode"]) == "A_PROJ_USER_Delete")
                    {
                        // For an assignment, a true result produces the task-tagging Alert, whose
                        // message contains a line break.
                        if (!ValueConverter.Bool(dao.CheckRecordExist(this.Hash, out this.ExcMessage)))
                        {
                            this.DataSource = dao.DeleteData(this.Hash, out this.ExcMessage);
                            if (this.ExcMessage == string.Empty)
                            {
                                // The audit reuses the assignment wording, with CRUDMode.Delete
                                // marking the entry as a removal. The IsProject rule is the same
                                // as in the insert branch.
                                if (ValueConverter.Str(this.Hash["IsProject"]) == "True")
                                    AuditController.WriteAudit(ValueConverter.Str(this.Hash["pId"]), ValueConverter.Str(this.Hash["EmpName"]), "The " + ValueConverter.Str(this.Hash["EmpID"]) + " has been assigned on this project.", ValueConverter.Str(Users.LoginEmployeeId), Enums.CRUDMode.Delete, AuditController.AuditTypes.Manage_Project_Users);
                                else
                                    AuditController.WriteAudit(ValueConverter.Str(this.Hash["pId"]), ValueConverter.Str(this.Hash["EmpName"]), "The " + ValueConverter.Str(this.Hash["EmpID"]) + " has been assigned on this project.", null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Manage_HR_Users);
                                this.Message = "Successfully Deleted...";
                                this.ResultType = Enums.Result.Success;
                            }
                            else
                            {
                                this.Message = "SQL Error....";
                                this.ResultType = Enums.Result.Error;
                            }
                        }
                        else
                        {
                            this.Message = "Can't delete this task!\nPlease delete this task to task tagging.";
                            this.ResultType = Enums.Result.Alert;
                        }
                    }
                }
            }
        }
  }
}
