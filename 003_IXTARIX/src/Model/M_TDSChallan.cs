/*
 * Saves, lists and deletes TDS challans through the DAO created from
 * du["IXTARIX.Model.DAO.TDSChallanStore"], writing audit entries for successful writes and
 * deletes. Save, Create and Update build an insert or update SQL string with TDSChallanStore's
 * static helpers, pass it in Hash under Query and run it through InsertData. Load chooses a
 * SelectData call by DataProc, and the challan list goes through TDSChallanStore.GetDataStore
 * first. Every entry point acts only when the PermissionType entry equals du["Read"].
 */
using System;
using System.Data;
using System.Web;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using EasyPay;
using IXTARIX.Model.DAO;
using System.Web.UI;
using Telerik.Web.UI;
using System.Web.UI.HtmlControls;

namespace IXTARIX.Model
{
    public class M_TDSChallan : EasyPay.Model.ModelBase, EasyPay.Model.IModel
    {
        private static readonly du du = new du();
        #region IModel Members
        void EasyPay.Model.IModel.Save(object o)
        {
            // The CRUD mode passed here reaches only the audit record.
            doUpdate(o, Enums.CRUDMode.Save);
        }

        void EasyPay.Model.IModel.Create(object o)
        {
            doUpdate(o, Enums.CRUDMode.Create);
        }
        void EasyPay.Model.IModel.Update(object o)
        {
            doUpdate(o, Enums.CRUDMode.Update);
        }

        private object doUpdate(object ObjectToUpdate, bool PropogateFurther)
        {
            return ObjectToUpdate;
        }

        private void doUpdate(object o, Enums.CRUDMode mode)
        {
            if (o is HybridDictionary)
            {
                Hash = (HybridDictionary)o;
                if (du.C.Str(Hash[du["PermissionType"]]) == du["Read"])
                {
                    String sQuery = string.Empty;
                    EasyPay.Model.DAO.IDao objD = (EasyPay.Model.DAO.IDao)EasyPay.ObjectFactory.CreateObject(du["IXTARIX.Model.DAO.TDSChallanStore"]);

                    // Insert and Update take their query from the matching static builder; any
                    // other DataProc leaves sQuery empty.
                    if (du.C.Str(Hash[du["DataProc"]]) == du["Insert"])
                    {
                        sQuery = TDSChallanStore.CreateInsertQuery(Hash);
                    }
                    else if (du.C.Str(Hash[du["DataProc"]]) == du["Update"])
                    {

                        sQuery = TDSChallanStore.CreateUpdateQuery(Hash);
                    }

                    Hash[du["Query"]] = sQuery;

                    // InsertData's return value is kept in DataSource, and for an insert it is
                    // also the record ID written to the audit.
                    DataSource = objD.InsertData(Hash, out ExcMessage);

                    // Failure means a return that converts to 0 or any ExcMessage text. For
                    // example, a return of 0 with no message still gives Error and SaveFailed.
                    if (du.C.Int(DataSource) == 0 || !du.C.IsBlank(ExcMessage))
                    {
                        ResultType = Enums.Result.Error;
                        Message = du["SaveFailed"];

                    }
                    else
                    {
                        ResultType = Enums.Result.Success;

                        // On success, the OutwardSupplyDataSet session entry is removed.
                        EasyPay.Utils.SessionValue.DeleteSessionValue(du["OutwardSupplyDataSet"]);

                        // The audit is written only when ExcMessage is exactly the empty string.
                        // Insert audits use the returned DataSource as the ID, and update audits
                        // use the ChallanId entry.
                        if (ExcMessage == string.Empty)
                        {
                            if (du.C.Str(Hash[du["DataProc"]]) == du["Insert"])
                            {
                                Audit.WriteAudit(du.C.Str(DataSource), du.C.Str(Hash[du["UserFormName"]]), du.C.Str(Hash[du["AuditData"]]), null, mode, EasyPay.Core.AuditController.AuditTypes.OUTWARDSUPPLY);
                            }
                            else if (du.C.Str(Hash[du["DataProc"]]) == du["Update"])
                            {
                                Audit.WriteAudit(du.C.Str(Hash[du["ChallanId"]]), du.C.Str(Hash[du["UserFormName"]]), du.C.Str(Hash[du["AuditData"]]), null, mode, EasyPay.Core.AuditController.AuditTypes.OUTWARDSUPPLY);
                            }
                        }
                    }
                }
            }
        }

        void EasyPay.Model.IModel.Load(object oSearchCriteria)
        {
            if (oSearchCriteria is HybridDictionary)
            {
                Hash = (HybridDictionary)oSearchCriteria;
                if (du.C.Str(Hash[du["PermissionType"]]) == du["Read"])
                {
                    EasyPay.Model.DAO.IDao objD = (EasyPay.Model.DAO.IDao)EasyPay.ObjectFactory.CreateObject(du["IXTARIX.Model.DAO.TDSChallanStore"]);



                    if (du.C.Str(Hash[du["DataProc"]]) == du["ChallanList"])
                    {
                        DataTable dt;
                        // GetDataStore is called with null first. Only when that returns null is
                        // the list queried and the resulting table passed back to GetDataStore;
                        // otherwise the returned table is used as it is.
                        dt = TDSChallanStore.GetDataStore(null);
                        if (dt == null)
                        {
                            DataSource = objD.SelectData(Hash, out ExcMessage);
                            TDSChallanStore.GetDataStore((DataTable)DataSource);
                        }
                        else
                        {
                            DataSource = dt;
                        }
                        ResultType = Enums.Result.Success;
                    }
                    else if (du.C.Str(Hash[du["DataProc"]]) == du["AdvanceTax"])
                    {
                        DataSource = objD.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (du.C.Str(Hash[du["DataProc"]]) == du["Insert"])
                    {
                        // The Insert and Update DataProc values reach the same SelectData call as
                        // AdvanceTax, and the DAO receives DataProc in Hash.
                        DataSource = objD.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                    }
                    else if (du.C.Str(Hash[du["DataProc"]]) == du["Update"])
                    {
                        DataSource = objD.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (du.C.Str(Hash[du["DataProc"]]) == du["IXTARIX.Model.DAO.TDSChallanStore"])
                    {
                        // A DataProc equal to the DAO name entry also reads through SelectData.
                        DataSource = objD.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (!du.C.IsEmpty(ExcMessage))
                    {
                        Message = du["RetrieveFailed"];
                        ResultType = Enums.Result.Warning;
                    }
                }
            }
        }

        void EasyPay.Model.IModel.Delete(object oSearchCriteria)
        {
            if (oSearchCriteria is HybridDictionary)
            {
                Hash = (HybridDictionary)oSearchCriteria;
                if (du.C.Str(Hash[du["PermissionType"]]) == du["Read"])
                {
                    EasyPay.Model.DAO.IDao objD = (EasyPay.Model.DAO.IDao)EasyPay.ObjectFactory.CreateObject(du["IXTARIX.Model.DAO.TDSChallanStore"]);
                    if (du.C.Str(Hash[du["DataProc"]]) == du["DelChallan"])
                    {
                        // DeleteData's result is overwritten at once, so callers receive the
                        // ChallanId entry as DataSource.
                        DataSource = objD.DeleteData(Hash, out ExcMessage);
                        DataSource = Hash[du["ChallanId"]];

                        ResultType = Enums.Result.Success;

                        // The Delete audit is written only when ExcMessage is exactly empty, and
                        // the user form and audit data are passed empty.
                        if (ExcMessage == string.Empty)
                        {
                            Audit.WriteAudit(du.C.Str(Hash[du["ChallanId"]]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, EasyPay.Core.AuditController.AuditTypes.OUTWARDSUPPLY);
                        }
                    }

                    // A delete error is reported as Warning with the RetrieveFailed message, the
                    // same as in Load.
                    if (!du.C.IsEmpty(ExcMessage))
                    {
                        Message = du["RetrieveFailed"];
                        ResultType = Enums.Result.Warning;
                    }
                }
            }
        }
        #endregion
    }
}
