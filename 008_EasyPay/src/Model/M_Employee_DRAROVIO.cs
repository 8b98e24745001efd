/*
 * Runs employee full-and-final settlement and removal requests. Each request arrives as a
 * HybridDictionary, and its operation-mode entry picks the branch. Create, Save and Update all go
 * through one private Save, which hands its CRUD mode on to the audit log; Load and Delete branch
 * on their own modes. Each branch calls a DAO that ObjectFactory resolves by type name, stores the
 * result in DataSource, and reports through the inherited Message, ExcMessage and ResultType
 * fields, which callers read after the call. Requests that are not dictionaries or not in
 * component mode leave those fields untouched.
 */
using System;
using System.Data;
using System.Linq;
using EasyPay.Model.DAO;
using System.Collections.Specialized;
using EasyPay.Utils;
using EasyPay.Core;

namespace EasyPay.Model
{
    public class M_Employee_DRAROVIO : ModelBase, IModel
    {
        public M_Employee_DRAROVIO()
        {

        }
        /// <summary>
        /// Save, Create and Update differ only in the CRUD mode they pass on, and in this class
        /// that mode reaches only the audit entries.
        /// </summary>
        void IModel.Save(object c)
        {
            Save(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            Save(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            Save(c, Enums.CRUDMode.Update);
        }

        private object Load(object c, bool a)
        {
            return c;
        }

        private void Save(object c, Enums.CRUDMode a)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                // Only requests flagged as component mode are handled; any other request returns
                // with no result fields set.
                if (Conversion.C.Str(Hash[NameStore.ComponentMode]) == NameStore.Component)
                {
                    string EmpStr = string.Empty;
                    IDao dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.DRAROVIO.Drarovio_Employee_DALC");
                    // F_F_ALLOW is the only mode Save acts on, and it hands the whole request
                    // dictionary to ProcessFnF.StartProcesing.
                    if (Conversion.C.Str(Hash[NameStore.cnstOperationMode]) == "F_F_ALLOW")
                    {
                        ProcessFnF.StartProcesing(Hash);
                        if (EmpStr == string.Empty)
                        {
                            this.Message = "Saved Successfully";
                            this.ExcMessage = EmpStr;
                            this.ResultType = Enums.Result.Success;

                            // The employees to audit come from the session entry GetALLdata, not
                            // from the request; when that entry is null, success is still reported
                            // but no audit rows are written.
                            DataTable db = (DataTable)SessionValue.GetSessionValue("GetALLdata");
                            if (db != null)
                            {
                                for (int i = 0; i < db.Rows.Count; i++)
                                {
                                    // One audit entry is written per session row, with the row's
                                    // EMP_CODE, the request's AppPk and the CRUD mode that Save
                                    // received.
                                    AuditController.WriteAudit(Conversion.C.Str(db.Rows[i]["EMP_CODE"]), Conversion.C.Str(Hash["AppPk"]), string.Concat("Full and Final payment done for: ", Conversion.C.Int(db.Rows[i]["EMP_CODE"]), " @ DateTime: "), null, a, Core.AuditController.AuditTypes.Full_and_Final_payment);//Save History 
                                }
                            }
                        }
                        else
                        {

                            this.Message = "Query Execution Failed";
                            this.ExcMessage = EmpStr;
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }

        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (Conversion.C.Str(Hash[NameStore.ComponentMode]) == NameStore.Component)
                {
                    IDao dao = null;
                    dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.DRAROVIO.Drarovio_Employee_DALC");
                    // Each recognised mode fetches through the same DAO: the SelectData modes
                    // store its single result, F_F_DETAILS a DataSet, and
                    // DEACTIVATE_EMPLOYEE_DROP_DOWN_LIST whatever SelectObject returns.
                    if (Conversion.C.Str(Hash[NameStore.cnstOperationMode]) == "ADVANCE_BALANCE_SELECT_EMP_CHANGE")
                    {
                        this.DataSource = dao.SelectData(this.Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.C.Str(Hash[NameStore.cnstOperationMode]) == "ADVANCE_BALANCE_SELECT_EMP_CHANGE_INSTALL")
                    {
                        this.DataSource = dao.SelectData(this.Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.C.Str(Hash[NameStore.cnstOperationMode]) == "F_F_DETAILS")
                    {
                        this.DataSource = dao.SelectDataSet(this.Hash, out ExcMessage);
                        // A null DataSet returns at once, so ResultType, Message and the error
                        // check below are all skipped.
                        if (DataSource == null) { return; }
                        DataSet ds = (DataSet)DataSource;
                        // The first two tables are renamed so callers can find them by name; this
                        // needs at least two tables, because the Tables[1] indexer throws
                        // otherwise.
                        ds.Tables[0].TableName = "GetHiddenDetailFnF";
                        ds.Tables[1].TableName = "HrmSettlementRefund";
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.C.Str(Hash[NameStore.cnstOperationMode]) == "GET_FNF_UNSEEN")
                    {
                        this.DataSource = dao.SelectData(this.Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.C.Str(Hash[NameStore.cnstOperationMode]) == "DEACTIVATE_EMPLOYEE_DROP_DOWN_LIST")
                    {
                        this.DataSource = dao.SelectObject(this.Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // Any error text from the DAO turns the result into a generic failure,
                    // replacing the Success set in the branch above.
                    if (!Conversion.C.IsEmpty(ExcMessage))
                    {
                        this.Message = "Query Execution Failed";
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                IDao dao = null;
                this.Hash = (HybridDictionary)c;
                if (Conversion.C.Str(Hash[NameStore.ComponentMode]) == NameStore.Component)
                {
                    // Only EMPLOYEE_REMOVE_AND_NO_VALIDATE deletes, and its audit entry is written
                    // right after DeleteData, before its error text is looked at.
                    if (Conversion.C.Str(Hash[NameStore.cnstOperationMode]) == "EMPLOYEE_REMOVE_AND_NO_VALIDATE")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.DRAROVIO.Drarovio_Employee_DALC");
                        dao.DeleteData(this.Hash, out ExcMessage);
                        AuditController.WriteAudit(Conversion.C.Str(Hash["UserName"]), "Employee Removal", string.Concat("Full and Final payment done for: ", Conversion.C.Int(Hash["UserName"]), " @ DateTime: "), null, Enums.CRUDMode.Delete, Core.AuditController.AuditTypes.Full_and_Final_payment);//Save History 
                    }
                    // The outcome depends only on ExcMessage; a null value is not equal to
                    // string.Empty, so only an empty string yields the success message.
                    if (this.ExcMessage != string.Empty)
                    {
                        this.Message = "Query Execution Failed";
                        ResultType = Enums.Result.Error;
                    }
                    else
                    {
                        this.Message = "Employee Removed Successfully";
                        ResultType = Enums.Result.Success;
                    }
                }
            }
        }
    }
}
