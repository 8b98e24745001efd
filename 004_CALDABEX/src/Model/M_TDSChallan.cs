/*
 * Maintains TDS challan records through the DAO "TDSS2021.Model.DAO.TDSS2021020102", with a
 * session cache kept by TDSChallanStore. Save and Update go through KernelCUD, which builds an
 * insert or update query with TDSChallanStore, passes it to the DAO in Hash["TableName"], clears
 * the cached list on success and writes an audit entry. Load serves the "Init" list from the
 * session cache when present and fills the cache otherwise; other CRUD values query the DAO
 * directly. Delete calls DeleteData, returns the deleted code and audits it.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using System.Web;

using EasyPay;
using EasyPay.Model;
using EasyPay.Model.DAO;

using CALDABEX.Model.DAO;

namespace CALDABEX.Model
{
    /// <summary>
    /// This Class Represents the TDS Challan Master
    /// </summary>
    public class M_TDSChallan : ModelBase, IModel
    {
        #region Constructor....

        public M_TDSChallan() { }

        #endregion Constructor

        #region SaveModel Fns.....

        void IModel.Save(object o)
        {
            KernelCUD(o, Enums.CRUDMode.Save);
        }

        void IModel.Create(object o)
        {
            KernelCUD(o, Enums.CRUDMode.Create);
        }

        void IModel.Update(object o)
        {
            KernelCUD(o, Enums.CRUDMode.Update);
        }

        #endregion SaveModel Fns...

        #region Kernel....

        private object KernelFunction(object o, bool bo)
        {
            return o;
        }

        /// <summary>
        /// Create Update Fn....
        /// </summary>
        /// <param name="o"></param>
        /// <param name="cm"></param>
        private void KernelCUD(object o, Enums.CRUDMode cm)
        {
            if (o is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)o;

                #region Hash Is Set....
                if (Conversion.Str(Hash["ModelName"]) == "TDSS2021.Model")
                {
                    String sQuery = string.Empty;
                    IDao dao = (IDao)ObjectFactory.CreateObject("TDSS2021.Model.DAO.TDSS2021020102");

                    // The query is chosen by Hash["CRUD"], not by cm; for any other value sQuery
                    // stays empty and is still passed to InsertData.
                    if (Conversion.Str(Hash["CRUD"]) == "Save")
                    {
                        sQuery = CALDABEX.Model.DAO.TDSChallanStore.CreateInsertQuery(Hash);
                    }
                    else if (Conversion.Str(Hash["CRUD"]) == "Update")
                    {
                        sQuery = CALDABEX.Model.DAO.TDSChallanStore.CreateUpdateQuery(Hash);
                    }

                    // The built query travels to InsertData in Hash["TableName"], overwriting any
                    // value already there.
                    Hash["TableName"] = sQuery;

                    DataSource = dao.InsertData(Hash, out ExcMessage);

                    // A result that converts to 0, or a non-blank ExcMessage, is reported as a
                    // Warning with "Err_14" rather than an Error.
                    if (Conversion.Int(DataSource) == 0 || !Conversion.IsBlank(ExcMessage))
                    {
                        ResultType = Enums.Result.Warning;
                        Message = "Err_14";
                    }
                    else
                    {
                        ResultType = Enums.Result.Success;
                        // Clearing the cached list makes the next "Init" load read it again from
                        // the DAO.
                        EasyPay.Utils.SessionValue.DeleteSessionValue("TDSChallanStore"); // TDS Challan Removes In Session.

                        if (ExcMessage == string.Empty && Conversion.Str(Hash["CRUD"]) == "Save")
                        {
                            // For Save the audit key is the DAO result held in DataSource, and for
                            // Update it is Hash["PK"]; Code and Name come from Hash, and cm is
                            // recorded as the audit action.
                            Audit.WriteAudit(Conversion.Str(DataSource), Conversion.Str(Hash["Code"]), Conversion.Str(Hash["Name"]), null, cm, EasyPay.Core.AuditController.AuditTypes.TDS_Challan);
                        }
                        else if (ExcMessage == string.Empty && Conversion.Str(Hash["CRUD"]) == "Update")
                        {
                            Audit.WriteAudit(Conversion.Str(Hash["PK"]), Conversion.Str(Hash["Code"]), Conversion.Str(Hash["Name"]), null, cm, EasyPay.Core.AuditController.AuditTypes.TDS_Challan);
                        }
                    }
                }
                #endregion Hash Is Set....
            }
        }

        #endregion Kernel....

        /// <summary>
        /// Load Fn....
        /// </summary>
        /// <param name="o"></param>
        void IModel.Load(object o)
        {
            if (o is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)o;

                if (Conversion.Str(Hash["ModelName"]) == "TDSS2021.Model")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("TDSS2021.Model.DAO.TDSS2021020102");

                    if (Conversion.Str(Hash["CRUD"]) == "Init")
                    {
                        // GetDataStore(null) reads the cached table; null means nothing is cached
                        // yet.
                        DataTable dtTemp = DAO.TDSChallanStore.GetDataStore(null);

                        if (dtTemp == null)
                        {
                            DataSource = dao.SelectData(Hash, out ExcMessage); // Init
                            DAO.TDSChallanStore.GetDataStore(((DataTable)DataSource)); // Put In Session.
                        }
                        else
                        {
                            DataSource = dtTemp;
                        }

                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.Str(Hash["CRUD"]) == "TDS-CHALLAN")
                    {
                        // TDS-CHALLAN, Select, ViewByUsers and SelectById each make the same
                        // SelectData call, bypass the cache, and pass Hash with its CRUD value to
                        // the DAO.
                        DataSource = dao.SelectData(Hash, out ExcMessage); // TDS-CHALLAN
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.Str(Hash["CRUD"]) == "Select")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage); // Select
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.Str(Hash["CRUD"]) == "ViewByUsers")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.Str(Hash["CRUD"]) == "SelectById")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // An error from any branch overrides the Success set above.
                    if (!Conversion.IsEmpty(ExcMessage))
                    {
                        Message = "Err_01";
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Delete(object o)
        {
            if (o is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)o;

                if (Conversion.Str(Hash["ModelName"]) == "TDSS2021.Model")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("TDSS2021.Model.DAO.TDSS2021020102");

                    if (Conversion.Str(Hash["CRUD"]) == "Delete")
                    {
                        // The DeleteData result is replaced by Hash["Code"], so the caller gets
                        // back the code it asked to delete, whatever the DAO returned.
                        DataSource = dao.DeleteData(Hash, out ExcMessage);
                        DataSource = Hash["Code"];
                        ResultType = Enums.Result.Success;

                        // The audit entry is written only when ExcMessage is exactly empty.
                        if (ExcMessage == string.Empty)
                        {
                            Audit.WriteAudit(Conversion.Str(Hash["Code"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, EasyPay.Core.AuditController.AuditTypes.TDS_Challan);
                        }
                    }

                    if (!Conversion.IsEmpty(ExcMessage))
                    {
                        Message = "Err_01";
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
    }
}
