/*
 * Saves, loads and deletes bonus policies through the bonus policy DAO, and uses an employee
 * salary DAO for one dropdown. Each IModel entry point takes a HybridDictionary, keeps it in Hash
 * and acts only when GroupName equals M_LOAD. Save, Create and Update share M_Save, where the CRUD
 * mode only picks the success message. Whether a row is inserted or updated depends on
 * BonusPolicyID in Hash. Results follow the same Message, ExcMessage, ResultType and DataSource
 * pattern as the other models, and audit entries are written on success.
 */
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using NHibernate;
using EasyPay.Core;

namespace EasyPay.Model {
    using Core = EasyPay.CoreKeys;
    public class M_BonusPolicy : ModelBase, IModel {
        
        public M_BonusPolicy() {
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
        /// and stamps Users.CompanyID. Any other object is returned unchanged.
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
                    string ExcMsg = string.Empty;
                    IDao dao = (IDao)ObjectFactory.CreateObject(Core.BONUS_POLICY);
                    // A BonusPolicyID of zero or less means insert, and a positive one means
                    // update. For example, 0 leads to InsertData and 7 leads to UpdateData.
                    if (ValueConverter.Int(Hash["BonusPolicyID"]) <= 0) {
                        i = dao.InsertData(Hash, out ExcMsg);
                    }
                    else {
                        i = dao.UpdateData(Hash, out ExcMsg);
                    }
                    // Success needs a positive return from the DAO, so zero counts as failure
                    // here. Delete below treats only negative returns as failure.
                    if (i >0) {
                        ResultType = Enums.Result.Success;
                        // Create reports "Saved", and Update and Save (OverWrite) report
                        // "Updated", whichever DAO call actually ran.
                        Message = m == Enums.CRUDMode.Save ? "Record Saved Successfully" : "Record Updated Successfully";
                        ExcMessage = string.Empty;
                        // OperationMode is switched to BONUS_POLICY before GetStringData, so that
                        // call runs under that mode. The change also stays in the caller's
                        // dictionary.
                        Hash["OperationMode"] = Core.BONUS_POLICY;
                        if (ValueConverter.Int(Hash["BonusPolicyID"]) <= 0)
                        {
                            // For a new policy, Hash still holds an ID of zero or less, so the new
                            // ID for the audit text is fetched through GetStringData.
                            AuditController.WriteAudit("BonusPolicy ID: " + dao.GetStringData(Hash, out ExcMsg) + " Saved.", string.Empty, "Description: " + ValueConverter.Str(Hash["Description"]), null, m, EasyPay.Core.AuditController.AuditTypes.Bonus_Policy);
                        }
                        else
                        {
                            AuditController.WriteAudit(ValueConverter.Str(Hash["BonusPolicyID"]), string.Empty, "Description: " + ValueConverter.Str(Hash["Description"]), null, m, EasyPay.Core.AuditController.AuditTypes.Bonus_Policy);
                        }
                    }
                    else {
                        ResultType = Enums.Result.Error;
                        Message = "Failed to Save/Update/Delete Data";
                        ExcMessage = ExcMsg;
                        return;
                    }
                }
            }
        }

        void IModel.Load(object c) {
            if (c is HybridDictionary) {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["GroupName"]) == Core.M_LOAD) {
                    IDao dao = null;
                    if (ValueConverter.Str(Hash["OperationMode"]) == Core.BONUS_POLICY_OPEN || ValueConverter.Str(Hash["OperationMode"]) == Core.BONUS_POLICY_MAIN ||
                        ValueConverter.Str(Hash["OperationMode"]) == Core.BONUS_RPT || ValueConverter.Str(Hash["OperationMode"]) == Core.BONUS_DICTIONARY_LOAD || ValueConverter.Str(Hash["OperationMode"]) == Core.BONUS_DICTIONARY_LOAD_BONUSTYPE) {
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
                        dao = (IDao)ObjectFactory.CreateObject(Core.BONUS_POLICY);
                        // Unlike the bonus model, the object-dictionary mode here calls
                        // SelectData.
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // A non-empty ExcMessage from any branch above turns the result into Error.
                    if (!ValueConverter.IsEmpty(ExcMessage)) {
                        Message = "Failed To Fetch Data";
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// DeleteData is called whatever the OperationMode is, and only a negative return counts as
        /// failure. After a success the audit is keyed by Hash["BonusPolicyID"].
        /// </summary>
        void IModel.Delete(object c) {   
            if (c is HybridDictionary) { 
                IDao objDAO = null;
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["GroupName"]) == Core.M_LOAD) {
                    int i = 0;
                    objDAO = (IDao)ObjectFactory.CreateObject(Core.BONUS_POLICY);
                    i = objDAO.DeleteData(Hash, out ExcMessage);
                    if (i < 0) {
                        Message = "Failed to Save/Update/Delete Data";
                        ResultType = Enums.Result.Error;
                        return;
                    }
                    else {
                        Message = "Record Deleted Successfully";
                        ResultType = Enums.Result.Success;
                        AuditController.WriteAudit(ValueConverter.Str(Hash["BonusPolicyID"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Bonus_Policy);
                    }
                }
            }
        }
        #endregion
    }
}
