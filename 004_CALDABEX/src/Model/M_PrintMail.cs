/*
 * Two IModel implementations load print and report data through DAOs created by name.
 * M_PrintMail.Load, for ModelName "TDSS2021.Model", either builds pay slips for CRUD "SendPaySlip"
 * or returns a DataSet for "SPReport". The pay slip path stages its data in Hash: it selects a
 * challan DataSet with CRUD briefly switched to "ExportSelected", adds a master dataset from
 * session and two empty DSReports, and lets PrintMailUtility.StoreReportLogic fill a Hashtable. It
 * then either zips the slips or returns a DataTable from PrintMailUtility.DispatchDataRoutine.
 * M_SPayment only loads data for CRUD "TDSS2021022268".
 */
using System;
using System.Collections;
using System.Data;
using System.Collections.Specialized;
using System.Web;
using System.IO;

using EasyPay;
using EasyPay.Model;
using EasyPay.Model.DAO;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

using CALDABEX.Dataset;
using CALDABEX.Rpt;

using Ionic.Zip;

namespace CALDABEX.Model
{
    /// <summary>
    /// This Model is Used to Print Data....
    /// </summary>
    public class M_PrintMail :ModelBase, IModel
    {
        public M_PrintMail() { }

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

        }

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
                    // Default DAO name; Hash["DaoName"] replaces it whenever the key is present,
                    // even if its value is empty.
                    string sDaoName = "TDSS2021.Model.DAO.TDSS2021011100";

                    if (Hash.Contains("DaoName"))
                    {
                        sDaoName = Conversion.Str(Hash["DaoName"]);
                    }

                    if (Conversion.Str(Hash["CRUD"]) == "SendPaySlip")
                    {
                        #region Generating File In Session Itself, Reduce Disk Operation....
                        EasyPay.Core.PrintMailUtility pmu = new EasyPay.Core.PrintMailUtility();

                        // The progress key is generated here rather than read from Hash.
                        string key = EasyPay.Core.PrintMailUtility.GetUniqueID();
                        EntityProgStatus es = new EntityProgStatus();
                        es.Count = 0;
                        es.CurrentPosition = 0;
                        es.Name = string.Empty;
                        es.Status = 0;

                        // Hash carries "FilePath" and the datasets added below into the
                        // PrintMailUtility calls.
                        Hash["FilePath"] = "UserData";

                        // CRUD is "ExportSelected" only for the challan select and is set back to
                        // "SendPaySlip" right after, so the later utility calls see the original
                        // value.
                        Hash["CRUD"] = "ExportSelected";

                        // This uses the "CALDABEX" DAO name, unlike the "TDSS2021" default in
                        // sDaoName.
                        IDao dao = (IDao)ObjectFactory.CreateObject("CALDABEX.Model.DAO.TDSS2021011100");
                        System.Data.DataSet dsChallan = dao.SelectDataSet(Hash, out ExcMessage);

                        Hash["dsChallan"] = dsChallan;

                        Hash["CRUD"] = "SendPaySlip";

                        // On a select error the method returns before any pay slip work or
                        // progress update.
                        if (!Conversion.IsEmpty(ExcMessage))
                        {
                            Message = "Err_01";
                            ResultType = Enums.Result.Error;
                            return;
                        }

                        IDao dao1 = (IDao)ObjectFactory.CreateObject(sDaoName);
                        // The master dataset is read from a fixed session key, cast to DSReports
                        // and handed on through Hash["dsMaster"].
                        CALDABEX.Dataset.DSReports dsMaster = (CALDABEX.Dataset.DSReports)EasyPay.Utils.SessionValue.GetSessionValue("UserData20202021");
                        Hash["dsMaster"] = dsMaster;

                        System.Collections.Hashtable ht = new System.Collections.Hashtable();
                        // dsReports and dsReportsCopy start empty and are handed to the utility
                        // through Hash.
                        CALDABEX.Dataset.DSReports dsReports = new Dataset.DSReports();

                        Hash["dsReports"] = dsReports;

                        CALDABEX.Dataset.DSReports dsReports1 = new CALDABEX.Dataset.DSReports();
                        Hash["dsReportsCopy"] = dsReports1;

                        // StoreReportLogic reads the staged Hash and fills ht, which is then
                        // stored back as Hash["ht"].
                        EasyPay.Core.PrintMailUtility.StoreReportLogic(Hash, out ht);

                        Hash["ht"] = ht;

                        DataTable dt = new DataTable();
                        if (Conversion.Bool(Hash["IsCompression"]))
                        {
                            // The slip count is ht.Count, or ht.Count / 4 when ht has an
                            // "FTStatus" key, so 12 entries with FTStatus give 3. joinAllPaySlip
                            // is passed through, the last argument is always false, and the result
                            // is stored as Hash["FilePathName"].
                            Hash["FilePathName"] = EasyPay.Core.PrintMailUtility.CreatePaySlipsZip(Hash, (ht.ContainsKey("FTStatus") ? ht.Count / 4 : ht.Count), Conversion.Bool(Hash["joinAllPaySlip"]), false);

                            es.Status = 100;
                            es.CurrentPosition = es.Count = 100;
                            ProgressInfo.SetEntityStatus(key, es);
                            Message = "Compression Done";
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            // Without compression the utility returns a DataTable that becomes
                            // DataSource.
                            EasyPay.Core.PrintMailUtility.DispatchDataRoutine(Hash, out dt);

                            DataSource = dt;
                            es.Status = 100;
                            es.CurrentPosition = es.Count = 100;
                            ProgressInfo.SetEntityStatus(key, es);
                            Message = "Generated Successfully.";
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Success;
                        }

                        #endregion Generating File In Session Itself, Reduce Disk Operation....
                    }

                    else if (Conversion.Str(Hash["CRUD"]) == "SPReport")
                    {
                        // SPReport always uses the CALDABEX DAO, whatever Hash["DaoName"] holds.
                        IDao dao1 = (IDao)ObjectFactory.CreateObject("CALDABEX.Model.DAO.TDSS2021011100");
                        DataSource = dao1.SelectDataSet(Hash, out ExcMessage);

                        ResultType = Enums.Result.Success;
                    }

                    // An error from the select is reported even though the branch above
                    // already set Success.
                    if (!Conversion.IsEmpty(ExcMessage))
                    {
                        Message = "Err_01";
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
            }
        }

        #endregion Kernel....

        void IModel.Delete(object o) { }
    }

    /// <summary>
    /// Loads data only for ModelName "TDSS2021.Model" with CRUD "TDSS2021022268", creating the DAO
    /// under that same string; a non-empty ExcMessage turns the result into an Error with "Err_01".
    /// </summary>
    public class M_SPayment : ModelBase, IModel
    {
        public M_SPayment() { }

        #region SaveModel Fns.....
        
        void IModel.Save(object o)
        { }

        void IModel.Create(object o)
        { }

        void IModel.Update(object o)
        { }

        #endregion SaveModel Fns...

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
                    IDao dao = null;

                    if (Conversion.Str(Hash["CRUD"]) == "TDSS2021022268")
                    {
                        dao = (IDao)ObjectFactory.CreateObject("TDSS2021022268");
                        DataSource = dao.SelectData(Hash, out ExcMessage);

                        ResultType = Enums.Result.Success;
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
