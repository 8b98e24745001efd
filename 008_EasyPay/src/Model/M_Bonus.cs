/*
 * Works with bonus calculation records: saves them and marks them paid through the bonus DAO, runs
 * bonus generation, loads lists and dictionaries, and deletes or rolls back bonuses. Each IModel
 * entry point takes a HybridDictionary, keeps it in Hash, and acts only when GroupName equals
 * M_LOAD, branching on OperationMode. Save, Create and Update all call M_Save, which never reads
 * the CRUD mode passed in and chooses between insert and update from the BonusID in Hash. Results
 * come back through the inherited Message, ExcMessage, ResultType and DataSource members, and
 * audit entries are written with AuditController.
 */
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPay.Core;
using NHibernate;

namespace EasyPay.Model  {
    public class M_Bonus : ModelBase, IModel{

        public M_Bonus() {
        }

        #region IModel Members

        void IModel.Save(object c) {
            M_Save(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c) {
            M_Save(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c) {
            M_Save(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Copies DepartmentID (when isID is true), Code and Name from Hash onto a TblDepartment
        /// and sets CompanyFid to Users.CompanyID. Any other object is returned unchanged.
        /// </summary>
        private object M_getModel(object c, bool isID) {
            if (c is EasyPayDomain.TblDepartment) {
                EasyPayDomain.TblDepartment o = (EasyPayDomain.TblDepartment)c;
                if (isID) {
                    o.DepartmentPid = ValueConverter.Int(Hash["DepartmentID"]);
                }
                o.Departmentcode = ValueConverter.Str(Hash["Code"]);
                o.Departmentname = ValueConverter.Str(Hash["Name"]);
                o.CompanyFid = Users.CompanyID;
            }
            return c;
        }

        private void M_Save(object c, Enums.CRUDMode m) {
            if (c is HybridDictionary) {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["GroupName"]) == Core.M_LOAD) {
                    int i = 0;
                    // ExcMsg is a local that starts empty, so this call's outcome depends only on
                    // what this DAO call reports.
                    string ExcMsg = string.Empty;
                    IDao dao = (IDao)ObjectFactory.CreateObject(Core.BONUS);
                    if (ValueConverter.Str(Hash["OperationMode"]) == Core.BONUS_CALCULATION) {
                        // A missing or empty BonusID means insert, and a present one means update.
                        // For example, BonusID "" leads to InsertData with InsertData's return
                        // value logged as the record key, while BonusID "12" leads to UpdateData
                        // with "12" logged.
                        if (ValueConverter.Str(Hash["BonusID"]) == string.Empty || Hash["BonusID"] == null) {
                            i = dao.InsertData(Hash, out ExcMsg);
                            // The audit entry is written right after the DAO call, before ExcMsg
                            // is checked.
                            AuditController.WriteAudit(ValueConverter.Str(i), ValueConverter.Str(Hash["BaseMonthYear"]),ValueConverter.Str( Hash["BaseMonthDesc"]), string.Empty, Enums.CRUDMode.Save, AuditController.AuditTypes.Bonus_Calculation);
                        }
                        else {
                            i = dao.UpdateData(Hash, out ExcMsg);                             
                            AuditController.WriteAudit(ValueConverter.Str(Hash["BonusID"]), ValueConverter.Str(Hash["BaseMonthYear"]), ValueConverter.Str(Hash["BaseMonthDesc"]), string.Empty, Enums.CRUDMode.Update, AuditController.AuditTypes.Bonus_Calculation);
                        }
                        // Success depends only on ExcMsg being exactly empty; the row count in i
                        // is not checked.
                        if (ExcMsg == string.Empty) {
                            Message = "Record Saved Successfully";
                            ExcMessage = ExcMsg;
                            ResultType = Enums.Result.Success;
                        }
                        else {
                            Message = "Failed to Save/Update/Delete Data";
                            ExcMessage = ExcMsg;
                            ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(Hash["OperationMode"]) == Core.BONUS_MARK_AS_PAID) {
                        // Marking a bonus as paid also uses UpdateData, with Hash carrying the
                        // mode. This path writes no audit entry.
                        i = dao.UpdateData(Hash, out ExcMsg);
                        if (ExcMsg == string.Empty) {
                            Message = "Record Saved Successfully";
                            ExcMessage = ExcMsg;
                            ResultType = Enums.Result.Success;
                        }
                        else {
                            Message = "Failed to Save/Update/Delete Data";
                            ExcMessage = ExcMsg;
                            ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(Hash["OperationMode"]) == Core.BONUS_GENERATE) {
                        // ProcessBonus is called with an empty string. The audit then reads
                        // BonusID, the start and end dates (formatted dd/MM/yyyy) and EmpList from
                        // SalaryData after ProcessBonus returns. This branch sets neither Message
                        // nor ResultType.
                        EasyPay.Core.BonusProcessing.ProcessBonus(string.Empty);
                        AuditController.SaveAudit(ValueConverter.Str(SalaryData.BonusID), "Month Start Date: " + ValueConverter.Date(SalaryData.BaseMonthStartDate).ToString("dd/MM/yyyy") + " Month End Date: " + ValueConverter.Date(SalaryData.BaseMonthEndDate).ToString("dd/MM/yyyy"), SalaryData.EmpList, Enums.CRUDMode.Save, EasyPay.Core.AuditController.AuditTypes.Bonus_Calculation,true);
                    }
                }
            }
        }

        void IModel.Load(object c) {
            if (c is HybridDictionary) {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["GroupName"]) == Core.M_LOAD) {
                    IDao dao = null;
                    // These six modes all go to SelectData on the bonus DAO, and the mode in Hash
                    // is passed along with the rest of the request.
                    if (ValueConverter.Str(Hash["OperationMode"]) == Core.BONUS_CALCULATION || ValueConverter.Str(Hash["OperationMode"]) == Core.BONUS_PREVIEW || ValueConverter.Str(Hash["OperationMode"]) == Core.BONUS_LIST ||
                        ValueConverter.Str(Hash["OperationMode"]) == Core.BONUS_RPT || ValueConverter.Str(Hash["OperationMode"]) == Core.BONUS_DICTIONARY_LOAD || ValueConverter.Str(Hash["OperationMode"]) == Core.BONUS_DICTIONARY_LOAD_BONUSTYPE) {
                        dao = (IDao)ObjectFactory.CreateObject(Core.BONUS);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["OperationMode"]) == Core.BONUS_POLICY_OPEN) {
                        dao = (IDao)ObjectFactory.CreateObject(Core.BONUS_POLICY);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["OperationMode"]) == Core.BONUS_POLICY_EE_SALARY_DROPDOWNLIST) {
                        dao = (IDao)ObjectFactory.CreateObject(Core.EMPLOYEE_SALARY);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["OperationMode"]) == Core.BONUS_DICTIONARY_LOAD_OBJECT) {
                        dao = (IDao)ObjectFactory.CreateObject(Core.BONUS);
                        // The object-dictionary mode calls SelectObject instead of SelectData.
                        DataSource = dao.SelectObject(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // A non-empty ExcMessage from any DAO call above turns the result into Error.
                    if (!ValueConverter.IsEmpty(ExcMessage)) {
                        Message = "Failed To Fetch Data";
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Both rollback and delete go to DeleteData on the bonus DAO. Failure is judged only by
        /// ExcMessage not being exactly empty, and after a success the audit is keyed by
        /// Hash["BonusID"].
        /// </summary>
        void IModel.Delete(object c) {
            if (c is HybridDictionary) { 
                IDao objDAO = null;
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["GroupName"]) == Core.M_LOAD) {
                    if (ValueConverter.Str(Hash["OperationMode"]) == Core.BONUS_ROLLBACK ||
                        ValueConverter.Str(Hash["OperationMode"]) == Core.BONUS_DELETE) {
                        objDAO = (IDao)ObjectFactory.CreateObject(Core.BONUS);
                        objDAO.DeleteData(Hash, out ExcMessage);
                    }
                    if (ExcMessage != string.Empty) {
                        Message = "Failed to Save/Update/Delete Data";
                        ResultType = Enums.Result.Error;
                        return;
                    }
                    else {
                        Message = "Record Deleted Successfully";
                        ResultType = Enums.Result.Success;
                        AuditController.WriteAudit(ValueConverter.Str(Hash["BonusID"]), string.Empty, string.Empty,string.Empty, Enums.CRUDMode.Delete, AuditController.AuditTypes.Bonus_Calculation);
                    }
                }
            }
        }

        #endregion
    
    }
}
