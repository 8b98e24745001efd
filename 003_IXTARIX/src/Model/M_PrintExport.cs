/*
 * Exports TDS certificates as one PDF per listed row and then zips the folder of PDFs. Load does
 * all the work, and only when the PermissionType entry equals du["Read"] and DataProc equals
 * du["Export"]. It reads the report parameters by ReportFormName and lists the rows through a DAO
 * built by ObjectFactory. CertificateProcess then builds the certificate data set, which is kept
 * in session. For each row, CopyReprortToDataSets copies that row's slice into a fresh DSReports,
 * which is bound to one Crystal report and exported. Progress is published under the parameters'
 * ProcessKey, and the zip path goes back in Hash under ZipPath.
 */
using System;
using System.Data;
using System.Web;
using System.Collections.Specialized;
using System.IO;
using EasyPay;

namespace IXTARIX.Model
{
    public class M_PrintExport : EasyPay.Model.ModelBase, EasyPay.Model.IModel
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
                // With any other PermissionType, Hash is still replaced, but DataSource, Message
                // and ResultType stay as they were.
                if (du.C.Str(Hash[du["PermissionType"]]) == du["Read"])
                {
                    EasyPay.Model.DAO.IDao objD = (EasyPay.Model.DAO.IDao)EasyPay.ObjectFactory.CreateObject(du["IXTARIX.Model.DAO.TDSFunctions"]);
                    if (du.C.Str(Hash[du["DataProc"]]) == du["Export"])
                    {
                        // sReportName has three roles below: the report file under du["CRPPath"],
                        // the selector for which tables CopyReprortToDataSets copies, and the test
                        // that decides whether a record selection formula is set.
                        string sReportName = du.C.Str(Hash[du["ReportName"]]);
                        // The parameter dictionary is also the DAO request, so its DataProc entry
                        // is overwritten twice: once for the row list, then with a certificate
                        // mode for CertificateProcess.
                        HybridDictionary hRptParamDetails = IXTARIX.Rpt.ReportParameters.GetReportParams(du.C.Str(Hash[du["ReportFormName"]]));
                        string sProcessKey=du.C.Str(hRptParamDetails[du["ProcessKey"]]);
                        EasyPay.EntityProgStatus objProgress = new EasyPay.EntityProgStatus();
                        objProgress.Count = 0;
                        objProgress.CurrentPosition = 0;
                        objProgress.Name = string.Empty;
                        objProgress.Status = 0;
                        string strReportPath = string.Empty;
                        // DataProc is switched to List before SelectData, and the table it returns
                        // drives the export loop, the sequence numbers and the file names.
                        hRptParamDetails[du["DataProc"]] = du["List"];
                        DataTable dtExportReportDetails = objD.SelectData(hRptParamDetails, out ExcMessage);
                        // Consolidated print asks CertificateProcess for du["CertificateDS"] and
                        // any other print type asks for du["CertificateTablesDS"]. The same
                        // PrintType test also picks the folder suffix and the file extension
                        // below.
                        if (du.C.Str(hRptParamDetails[du["PrintType"]]) == du["Consolidate"])
                        {
                            hRptParamDetails[du["DataProc"]] = du["CertificateDS"];
                        }
                        else
                        {
                            hRptParamDetails[du["DataProc"]] = du["CertificateTablesDS"];
                        }
                        HybridDictionary hSession = (HybridDictionary)HttpContext.Current.Session[du.C.Str(Hash[du["ReportFormName"]])];
                        // The processed data set is stored in session under the accounting year
                        // with dashes removed plus a suffix, so "2018-19" gives a key starting
                        // "201819". It is read back by the same key a few steps later as the
                        // source for every certificate.
                        EasyPay.Utils.SessionValue.SetSessionValue(AppManager.AccountingYear.Replace("-", string.Empty) + du["TDSCertificateDataSet"], IXTARIX.Model.DAO.TDSFunctions.CertificateProcess(hRptParamDetails));

                        // First progress update: position 1 of 2 with Status 100, published before
                        // the per-row export starts.
                        objProgress.Status = 100;
                        objProgress.Count = 2;
                        objProgress.CurrentPosition = 1;
                        EasyPay.ProgressInfo.SetEntityStatus(sProcessKey, objProgress);
                        // Hash gets PrepareAndPrint here, while the parameter dictionary keeps its
                        // certificate mode.
                        Hash[du["DataProc"]] = du["PrepareAndPrint"];
                        DataSet ds = (DataSet)EasyPay.Utils.SessionValue.GetSessionValue(AppManager.AccountingYear.Replace("-", string.Empty) + du["TDSCertificateDataSet"]);
                        IXTARIX.Dataset.DSReports dsReports = new IXTARIX.Dataset.DSReports();

                        // sSelFormula stays empty, so the selection formula is just the default
                        // prefix, the Sequence text and the row's sequence number.
                        string sSelFormula = "";
                        try
                        {

                            // One report document is loaded once and reused for every row. Each
                            // pass rebinds the data, resets the formula and refreshes before
                            // exporting, and the document is closed after the loop.
                            CrystalDecisions.CrystalReports.Engine.ReportDocument crReport = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            crReport.Load(System.Web.HttpContext.Current.Server.MapPath(du["CRPPath"] + sReportName));

                            EasyPay.EntityProgStatus objExportPrg;
                            int iEmployee, iSequence, iNoOfRpts;
                            CrystalDecisions.Shared.ExportOptions CrExportOptions;
                            CrystalDecisions.Shared.DiskFileDestinationOptions CrDiskFileDestinationOptions;

                            // The folder is AppDomainAppPath\Temp\ plus a unique string, the year
                            // without dashes and a suffix chosen by print type. Consolidate is
                            // tested before the password flag, so a consolidated run gets the
                            // Consolidate suffix even with password enabled.
                            if (du.C.Str(hRptParamDetails[du["PrintType"]]) == du["Consolidate"])
                            {
                                strReportPath = System.Web.HttpRuntime.AppDomainAppPath + "Temp\\" + EasyPay.AppManager.GetUniqueString() + AppManager.AccountingYear.Replace("-", string.Empty) + du["Consolidate"];
                            }
                            else if (du.C.Bool(hRptParamDetails[du["CertificateTablesPasswordEnable"]]))
                            {
                                strReportPath = System.Web.HttpRuntime.AppDomainAppPath + "Temp\\" + EasyPay.AppManager.GetUniqueString() + AppManager.AccountingYear.Replace("-", string.Empty) + du["Password"];
                            }
                            else
                            {
                                strReportPath = System.Web.HttpRuntime.AppDomainAppPath + "Temp\\" + EasyPay.AppManager.GetUniqueString() + AppManager.AccountingYear.Replace("-", string.Empty) + du["Individual"];
                            }


                            // The folder must exist before the loop, because Export writes into it
                            // and CreateZiIFile lists it afterwards, even when no rows were found.
                            if (!Directory.Exists(strReportPath))
                            {
                                Directory.CreateDirectory(strReportPath);
                            }


                            // With no rows, no PDF is written and the second progress object is
                            // never published. The report is still closed and the empty folder is
                            // still zipped.
                            if (dtExportReportDetails.Rows.Count > 0)
                            {
                                objExportPrg = new EasyPay.EntityProgStatus();
                                objExportPrg.Count = 0;
                                objExportPrg.CurrentPosition = 0;
                                objExportPrg.Name = string.Empty;
                                objExportPrg.Status = 0;
                                for (iEmployee = 0; iEmployee < dtExportReportDetails.Rows.Count; iEmployee++)
                                {
                                    // Count is the row count plus 2 and CurrentPosition is the
                                    // zero-based row index. With 3 rows the updates read 0, 1 and
                                    // 2 of 5, and the update after the loop sets both values to
                                    // 100.
                                    objExportPrg.Count = dtExportReportDetails.Rows.Count + 2;
                                    objExportPrg.CurrentPosition = iEmployee;
                                    objExportPrg.Description = du["Exporting"];

                                    if (objExportPrg.CurrentPosition == objExportPrg.Count)
                                    {
                                        objExportPrg.CurrentPosition = objExportPrg.Count - 1;
                                    }
                                    EasyPay.ProgressInfo.SetEntityStatus(sProcessKey, objExportPrg);

                                    // A new DSReports is needed for each row because
                                    // CopyReprortToDataSets merges into its target; reusing one
                                    // would carry earlier rows' data into later PDFs.
                                    dsReports = new IXTARIX.Dataset.DSReports();
                                    // The row's Sequence value selects its rows in the session
                                    // data set. It is also used in the record selection formula
                                    // and as the suffix for a duplicate file name.
                                    iSequence = du.C.Int(dtExportReportDetails.Rows[iEmployee][du["Sequence"]]);

                                    CopyReprortToDataSets(ds, dsReports, iSequence, sReportName);

                                    crReport.SetDataSource(dsReports);
                                    // Each subreport is bound to the same per-row data set one by
                                    // one, alongside the main report.
                                    for (iNoOfRpts = 0; iNoOfRpts < crReport.Subreports.Count; iNoOfRpts++)
                                    {
                                        crReport.Subreports[iNoOfRpts].SetDataSource(dsReports);
                                    }
                                    // For the CertificateTablesPath report no formula is set here,
                                    // so the formula it was loaded with applies.
                                    if (sReportName != du["CertificateTablesPath"])
                                    {
                                        crReport.RecordSelectionFormula = du["DefaultFormulaForTDSCertificates"] + sSelFormula + du["Sequence"] + iSequence;
                                    }
                                    crReport.Refresh();
                                    CrExportOptions = new CrystalDecisions.Shared.ExportOptions();
                                    CrDiskFileDestinationOptions = new CrystalDecisions.Shared.DiskFileDestinationOptions();
                                    string strFileName = string.Empty;
                                    if (du.C.Str(hRptParamDetails[du["PrintType"]]) == du["Consolidate"])
                                    {
                                        // File name is TAN_EmployeeName_Year plus an extension
                                        // that depends on print type. The TAN part and its
                                        // underscore are dropped when the TAN is blank, for
                                        // example "Ravi_201819" plus the extension. Two employees
                                        // with the same TAN and name map to the same name, so the
                                        // later one gets its sequence added to the file name.
                                        strFileName = strReportPath + "\\" +(du.C.Str(dtExportReportDetails.Rows[iEmployee][du["TAN"]]).Trim() == string.Empty ? string.Empty : du.C.Str(dtExportReportDetails.Rows[iEmployee][du["TAN"]]).Trim() + "_") + du.C.Str(dtExportReportDetails.Rows[iEmployee][du["EmployeeName"]]).Trim() + "_" + AppManager.AccountingYear.Replace("-", string.Empty) + du["PDF"];
                                    }
                                    else if (du.C.Bool(hRptParamDetails[du["CertificateTablesPasswordEnable"]]))
                                    {
                                        strFileName = strReportPath + "\\" + (du.C.Str(dtExportReportDetails.Rows[iEmployee][du["TAN"]]).Trim() == string.Empty ? string.Empty : du.C.Str(dtExportReportDetails.Rows[iEmployee][du["TAN"]]).Trim() + "_") + du.C.Str(dtExportReportDetails.Rows[iEmployee][du["EmployeeName"]]).Trim() + "_"+ AppManager.AccountingYear.Replace("-", string.Empty) + du["Pdf_Pass"];
                                    }
                                    else
                                    {
                                        strFileName = strReportPath + "\\" + (du.C.Str(dtExportReportDetails.Rows[iEmployee][du["TAN"]]).Trim() == string.Empty ? string.Empty : du.C.Str(dtExportReportDetails.Rows[iEmployee][du["TAN"]]).Trim() + "_") + du.C.Str(dtExportReportDetails.Rows[iEmployee][du["EmployeeName"]]).Trim() + "_"+ AppManager.AccountingYear.Replace("-", string.Empty) + du["Pdf"];
                                    }
                                    // For example, if ".../AB_Name_201819" with its extension
                                    // already exists and iSequence is 12, the new file becomes
                                    // ".../AB_Name_201819_12" with the same extension.
                                    if (File.Exists(strFileName))
                                    {
                                        strFileName = Path.Combine(Path.GetDirectoryName(strFileName), Path.GetFileNameWithoutExtension(strFileName) + "_" + iSequence + Path.GetExtension(strFileName));
                                    }
                                    CrDiskFileDestinationOptions.DiskFileName = strFileName;
                                    // The ExportOptions created above is replaced; the settings
                                    // are written onto the report's own ExportOptions so that
                                    // Export uses them. The format is PDF for every print type,
                                    // and only the file extension differs.
                                    CrExportOptions = crReport.ExportOptions;
                                    CrExportOptions.DestinationOptions = CrDiskFileDestinationOptions;
                                    CrExportOptions.ExportDestinationType = CrystalDecisions.Shared.ExportDestinationType.DiskFile;
                                    CrExportOptions.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;
                                    crReport.Export();
                                }

                                // Count is set to 100 and CurrentPosition is then set from it, so
                                // both read 100 alongside Status 100.
                                objExportPrg.Status = 100;
                                objExportPrg.CurrentPosition = objExportPrg.Count = 100;
                                EasyPay.ProgressInfo.SetEntityStatus(sProcessKey, objExportPrg);
                            }
                            crReport.Close();
                        }
                        catch (Exception ex)
                        { ExcMessage = ex.Message; }
                        // The zip is built even when the export threw, since the catch above
                        // only records the error. It then holds whatever files were written before the
                        // failure.
                        Hash[du["ZipPath"]] = CreateZiIFile(strReportPath);
                    }

                    // ExcMessage may come from the row listing or from the catch above, and either
                    // one turns the result into Warning with the RetrieveFailed message. This
                    // method never sets ResultType to Success.
                    if (!du.C.IsEmpty(ExcMessage))
                    {
                        Message = du["RetrieveFailed"];
                        ResultType = Enums.Result.Warning;
                    }
                }
            }
        }

        /// <summary>
        /// Copies one certificate's rows from the session data set into a per-row DSReports. Each
        /// section resets the table's DefaultView.RowFilter, filters on the Sequence column equal
        /// to iSequence, copies the view out with ToTable, and merges it into the same-named output
        /// table only if it has rows. The filter stays on the input views after return. Which
        /// tables are copied depends on ImporttantString, the report name passed in, and each named
        /// table must exist in both data sets.
        /// </summary>
        private void CopyReprortToDataSets(DataSet dsReportIn,  DataSet dsReportOut,int iSequence,string ImporttantString)
        {
            // This report name takes only the Certificate table. The T4Summary and
            // UnconsolidateInfoDS names take T1, T2, T3, UnconsolidateInfo and Firm instead.
            if (ImporttantString == du["CertificateTablesDS"])
            {
                //Table:Certificate
                dsReportIn.Tables[du["Certificate"]].DefaultView.RowFilter = string.Empty;
                // The filter text is the du["Sequence"] value, an '=' character and the number
                // appended as text, so iSequence 7 ends the filter with "=7".
                dsReportIn.Tables[du["Certificate"]].DefaultView.RowFilter = du["Sequence"] + '=' + iSequence;

                if (dsReportIn.Tables[du["Certificate"]].DefaultView.ToTable().Rows.Count > 0)
                {
                    dsReportOut.Tables[du["Certificate"]].Merge(dsReportIn.Tables[du["Certificate"]].DefaultView.ToTable().Copy());
                }
            }
            else if (ImporttantString == du["T4Summary"] || ImporttantString == du["UnconsolidateInfoDS"])
            {
                //Table:T1
                dsReportIn.Tables[du["T1"]].DefaultView.RowFilter = string.Empty;
                dsReportIn.Tables[du["T1"]].DefaultView.RowFilter = du["Sequence"] + '=' + iSequence;

                if (dsReportIn.Tables[du["T1"]].DefaultView.ToTable().Rows.Count > 0)
                {
                    dsReportOut.Tables[du["T1"]].Merge(dsReportIn.Tables[du["T1"]].DefaultView.ToTable().Copy());
                }


                //Table:T2
                dsReportIn.Tables[du["T2"]].DefaultView.RowFilter = string.Empty;
                dsReportIn.Tables[du["T2"]].DefaultView.RowFilter = du["Sequence"] + '=' + iSequence;

                if (dsReportIn.Tables[du["T2"]].DefaultView.ToTable().Rows.Count > 0)
                {
                    dsReportOut.Tables[du["T2"]].Merge(dsReportIn.Tables[du["T2"]].DefaultView.ToTable().Copy());
                }


                //Table:T3
                dsReportIn.Tables[du["T3"]].DefaultView.RowFilter = string.Empty;
                dsReportIn.Tables[du["T3"]].DefaultView.RowFilter = du["Sequence"] + '=' + iSequence;

                if (dsReportIn.Tables[du["T3"]].DefaultView.ToTable().Rows.Count > 0)
                {
                    dsReportOut.Tables[du["T3"]].Merge(dsReportIn.Tables[du["T3"]].DefaultView.ToTable().Copy());
                }

                //Table:UnconsolidateInfo
                dsReportIn.Tables[du["UnconsolidateInfo"]].DefaultView.RowFilter = string.Empty;
                dsReportIn.Tables[du["UnconsolidateInfo"]].DefaultView.RowFilter = du["Sequence"] + '=' + iSequence;

                if (dsReportIn.Tables[du["UnconsolidateInfo"]].DefaultView.ToTable().Rows.Count > 0)
                {
                    dsReportOut.Tables[du["UnconsolidateInfo"]].Merge(dsReportIn.Tables[du["UnconsolidateInfo"]].DefaultView.ToTable().Copy());
                }
                
                //Table:Firm
                dsReportIn.Tables[du["Firm"]].DefaultView.RowFilter = string.Empty;
                dsReportIn.Tables[du["Firm"]].DefaultView.RowFilter = du["Sequence"] + '=' + iSequence;

                if (dsReportIn.Tables[du["Firm"]].DefaultView.ToTable().Rows.Count > 0)
                {
                    dsReportOut.Tables[du["Firm"]].Merge(dsReportIn.Tables[du["Firm"]].DefaultView.ToTable().Copy());
                }

                // UnconsolidatePanSummary is merged whole and unfiltered, so each certificate's
                // data set receives all of its rows.
                dsReportOut.Tables[du["UnconsolidatePanSummary"]].Merge(dsReportIn.Tables[du["UnconsolidatePanSummary"]].Copy());

            }

            //Table:PartATotal
            dsReportIn.Tables[du["PartATotal"]].DefaultView.RowFilter = string.Empty;
            // PartATotal, FirmAddressTemplate, FormBInputs and NatureOfPayments are copied for
            // every report name.
            dsReportIn.Tables[du["PartATotal"]].DefaultView.RowFilter = du["Sequence"] + '=' + iSequence;

            if (dsReportIn.Tables[du["PartATotal"]].DefaultView.ToTable().Rows.Count > 0)
            {
                dsReportOut.Tables[du["PartATotal"]].Merge(dsReportIn.Tables[du["PartATotal"]].DefaultView.ToTable().Copy());
            }

            //Table:FirmAddressTemplate
            dsReportIn.Tables[du["FirmAddressTemplate"]].DefaultView.RowFilter = string.Empty;
            dsReportIn.Tables[du["FirmAddressTemplate"]].DefaultView.RowFilter = du["Sequence"] + '=' + iSequence;

            if (dsReportIn.Tables[du["FirmAddressTemplate"]].DefaultView.ToTable().Rows.Count > 0)
            {
                dsReportOut.Tables[du["FirmAddressTemplate"]].Merge(dsReportIn.Tables[du["FirmAddressTemplate"]].DefaultView.ToTable().Copy());
            }

            //Table:FormBInputs
            dsReportIn.Tables[du["FormBInputs"]].DefaultView.RowFilter = string.Empty;
            dsReportIn.Tables[du["FormBInputs"]].DefaultView.RowFilter = du["Sequence"] + '=' + iSequence;

            if (dsReportIn.Tables[du["FormBInputs"]].DefaultView.ToTable().Rows.Count > 0)
            {
                dsReportOut.Tables[du["FormBInputs"]].Merge(dsReportIn.Tables[du["FormBInputs"]].DefaultView.ToTable().Copy());
            }

            // NatureOfPayments goes in unfiltered, with all its rows on each call.
            dsReportOut.Tables[du["NatureOfPayments"]].Merge(dsReportIn.Tables[du["NatureOfPayments"]].Copy());

            //Table: FormBInputsTemplateSummary 
            if (ImporttantString == du["CertificateTablesPath"])
            {
                // FormBTemplateOutPut is copied only for the CertificateTablesPath report, the
                // same report that gets no selection formula in Load.
                dsReportIn.Tables[du["FormBTemplateOutPut"]].DefaultView.RowFilter = string.Empty;
                dsReportIn.Tables[du["FormBTemplateOutPut"]].DefaultView.RowFilter = du["Sequence"] + '=' + iSequence;

                if (dsReportIn.Tables[du["FormBTemplateOutPut"]].DefaultView.ToTable().Rows.Count > 0)
                {
                    dsReportOut.Tables[du["FormBTemplateOutPut"]].Merge(dsReportIn.Tables[du["FormBTemplateOutPut"]].DefaultView.ToTable().Copy());
                }
            }

        }

        /// <summary>
        /// Clears dtCloneTo, then imports each row of dtCloneFrom with ImportRow, which keeps the
        /// row's values and state. If an import throws, the loop stops and the method returns
        /// normally with the rows imported so far.
        /// </summary>
        private void datatableClone(DataTable dtCloneFrom, DataTable dtCloneTo)
        {
            dtCloneTo.Clear();
            try
            {
                for (int i = 0; i < dtCloneFrom.Rows.Count; i++)
                {
                    dtCloneTo.ImportRow(dtCloneFrom.Rows[i]);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Works like datatableClone, but the source is an array of DataRowView, so each view's
        /// underlying Row is imported. An empty array leaves the target cleared.
        /// </summary>
        private void datatableCopy(DataRowView[] drCopyFrom, DataTable dtCloneTo)
        {
            dtCloneTo.Clear();
            try
            {
                for (int i = 0; i < drCopyFrom.Length; i++)
                {
                    dtCloneTo.ImportRow(drCopyFrom[i].Row);
                }
            }
            catch (Exception)
            {
            }
        }
        void EasyPay.Model.IModel.Delete(object o)
        {
        }
        /// <summary>
        /// Zips the output folder into a file whose path is the folder path plus du["Zip"], so the
        /// archive sits beside the folder rather than inside it. Zip64 is used only when sizes need
        /// it. Returns that path, which Load stores in Hash under ZipPath.
        /// </summary>
        private string CreateZiIFile(string sSourcePath)
        {
            string sTargetPath = string.Empty;
            string[] fileEntries = Directory.GetFiles(sSourcePath);
            sTargetPath = sSourcePath + du["Zip"];
            Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile();
            zip.UseZip64WhenSaving = Ionic.Zip.Zip64Option.AsNecessary;
            zip.AddDirectory(sSourcePath);
            zip.Save(sTargetPath);
            return sTargetPath;
        }

        #endregion
    }
}
