/*
 * Prepares TDS certificates for printing or mailing through PrintMailUtility, or lists stored
 * certificate records. Load does the work when PermissionType equals du["Read"]. For
 * PrepareAndPrint it fetches the certificate tables, takes the report data set from session and
 * lets StoreReportLogic fill hTemp. It then either builds a zip or dispatches mail, depending on
 * IsZipCreate. Everything passes through the one Hash, whose DataProc entry is switched and
 * restored along the way.
 */
using System;
using System.Data;
using System.Web;
using System.Collections.Specialized;
using System.IO;
using System.Collections;
using System.Web.UI;
using EasyPay;

namespace IXTARIX.Model
{
    public class M_PrintMail : EasyPay.Model.ModelBase, EasyPay.Model.IModel
    {
        private static readonly du du = new du();
        #region "IModel Members"
        void EasyPay.Model.IModel.Save(object o)
        {
            doSave(o, Enums.CRUDMode.Save);
        }

        void EasyPay.Model.IModel.Create(object o)
        {
            doSave(o, Enums.CRUDMode.Create);
        }

        void EasyPay.Model.IModel.Update(object o)
        {
            doSave(o, Enums.CRUDMode.Update);
        }

        private object doUpdate(object objUpdate, bool bPropogate)
        {
            return objUpdate;
        }

        private void doSave(object o, Enums.CRUDMode enumMode)
        {
        }
        void EasyPay.Model.IModel.Load(object oSearchCriteria)
        {
            if (oSearchCriteria is HybridDictionary)
            {
                Hash = (HybridDictionary)oSearchCriteria;
                if (du.C.Str(Hash[du["PermissionType"]]) == du["Read"])
                {
                    // The DAO type name defaults to the TDSFunctions entry and is replaced
                    // whenever Hash has a DAOReference key, even one whose value is empty.
                    string sValue = du["IXTARIX.Model.DAO.TDSFunctions"];
                    if (Hash.Contains(du["DAOReference"]))
                    {
                        sValue = du.C.Str(Hash[du["DAOReference"]]);
                    }

                    if (du.C.Str(Hash[du["DataProc"]]) == du["PrepareAndPrint"])
                    {
                        EasyPay.Core.PrintMailUtility objPrintUtility = new EasyPay.Core.PrintMailUtility();
                        string strPrintUniqueID = EasyPay.Core.PrintMailUtility.GetUniqueID();
                        EasyPay.EntityProgStatus objProgress = new EasyPay.EntityProgStatus();
                        objProgress.Count = 0;
                        objProgress.CurrentPosition = 0;
                        objProgress.Name = string.Empty;
                        objProgress.Status = 0;
                        // ReportName and DataProc are set for the list query. DataProc is restored
                        // to PrepareAndPrint afterwards because the same Hash goes on to
                        // StoreReportLogic and to the zip or dispatch call.
                        Hash[du["ReportName"]] = du["SelectTDSCertificatesPath"];
                        Hash[du["DataProc"]] = du["List"];
                        EasyPay.Model.DAO.IDao objD = (EasyPay.Model.DAO.IDao)EasyPay.ObjectFactory.CreateObject(du["IXTARIX.Model.DAO.TDSCertificatesStore"]);
                        DataSet dsCertificatesTablies = objD.SelectDataSet(Hash, out ExcMessage);
                        Hash[du["CertificatesTablies"]] = dsCertificatesTablies;
                        Hash[du["DataProc"]] = du["PrepareAndPrint"];
                        objD = (EasyPay.Model.DAO.IDao)EasyPay.ObjectFactory.CreateObject(sValue);
                        // A stored value of another type fails this cast, while a missing one
                        // passes through as null.
                        IXTARIX.Dataset.DSReports dsReport = (IXTARIX.Dataset.DSReports)EasyPay.Utils.SessionValue.GetSessionValue(du["StoredReportDS"]);
                        Hash[du["DataSourceDSReports"]] = dsReport;
                        Hashtable hTemp = new Hashtable();
                        IXTARIX.Dataset.DSReports dscrtcertificate = new IXTARIX.Dataset.DSReports();
                        IXTARIX.Dataset.DSReports dscrt4 = new IXTARIX.Dataset.DSReports();

                        // Two empty DSReports go into Hash before StoreReportLogic runs. The hTemp
                        // it returns is also stored in Hash for the next call.
                        Hash[du["DSCertificatesTablies"]] = dscrtcertificate;
                        Hash[du["DSCertificatesTatbliesT4"]] = dscrt4;
                        EasyPay.Core.PrintMailUtility.StoreReportLogic(Hash, out hTemp);
                        Hash[du["hTemp"]] = hTemp;
                        DataTable dt = new DataTable();
                        if (du.C.Bool(Hash[du["IsZipCreate"]]))
                        {

                            // The count argument is hTemp.Count divided by 4 when hTemp has a
                            // Password key, otherwise hTemp.Count. For example, 12 entries give 3
                            // with that key and 12 without it, and integer division drops any
                            // remainder.
                            Hash[du["ZIPFILE"]] = EasyPay.Core.PrintMailUtility.CreatePaySlipsZip(Hash, hTemp.ContainsKey(du["Password"]) ? hTemp.Count / 4 : hTemp.Count, du.C.Bool(Hash[du["PasswordEnable"]]),false);
                            objProgress.Status = 100;
                            objProgress.CurrentPosition = objProgress.Count = 100;
                            // Progress is published under the fresh ID from GetUniqueID taken at
                            // the start of this branch.
                            EasyPay.ProgressInfo.SetEntityStatus(strPrintUniqueID, objProgress);
                            Message = du["PaySlipsCreated"];
                            // A null ExcMessage becomes empty. A non-empty one, such as from the
                            // certificate query, still turns this Success into Warning below.
                            ExcMessage = ExcMessage ?? string.Empty;
                            ResultType = Enums.Result.Success;
                            
                        }

                        else
                        {
                            // Without IsZipCreate, the dispatch routine fills dt, which becomes
                            // DataSource.
                            EasyPay.Core.PrintMailUtility.DispatchDataRoutine(Hash, out dt);
                            DataSource = dt;

                            objProgress.Status = 100;
                            objProgress.CurrentPosition = objProgress.Count = 100;
                            EasyPay.ProgressInfo.SetEntityStatus(strPrintUniqueID, objProgress);
                            Message = du["MailInQueue"];
                            ExcMessage = ExcMessage ?? string.Empty;
                            ResultType = Enums.Result.Success;


                        }



                    }


                    else if (du.C.Str(Hash[du["DataProc"]]) == du["Records"])
                    {
                        EasyPay.Model.DAO.IDao objD;

                        // Records uses the TDSCertificatesStore DAO in every case, ignoring the
                        // DAOReference override.
                        objD = (EasyPay.Model.DAO.IDao)EasyPay.ObjectFactory.CreateObject(du["IXTARIX.Model.DAO.TDSCertificatesStore"]);
                        DataSource = objD.SelectDataSet(Hash, out ExcMessage);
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
        void EasyPay.Model.IModel.Delete(object o)
        {
        }
        #endregion
    }
}
