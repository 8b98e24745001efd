/*
 * Exports one PDF per employee from a Crystal report and packs them into a zip for the caller.
 * IModel.Load acts only for ModelName "TDSS2021.Model" with CRUD "ExportSelected". It reads the
 * report parameters stored for the form, selects employee rows through the DAO, and runs the
 * certificate process into a session dataset. For each row, DispatchDataRoutine copies that
 * employee's rows from the session dataset into a fresh DSReports, which is bound to the report
 * and its subreports and exported to a folder under UserData. GetReportFile resolves the report
 * under ~/Rpt/, ZipUserData archives the folder and its path is returned in Hash["ZipPath"], while
 * progress goes to ProgressInfo under the ProgKey from the report parameters.
 */
using System;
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
using CALDABEX.Model.DAO;

using Ionic.Zip;

namespace CALDABEX.Model
{
    /// <summary>
    /// Model For Printing Data. Independent Report Export, it may be any Report.
    /// The Param Collection Should Contain Param "ReportPath". Params for the Report
    /// are taken from EasyPay.Rpt.ReportParameters
    /// </summary>
    public class M_PrintExport :ModelBase, IModel
    {
        #region Constructor....

        public M_PrintExport() { }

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

        }

        /// <summary>
        /// Load Fn....
        /// </summary>
        /// <param name="o"></param>
        void IModel.Load(object o)
        {
            if (o is System.Collections.Specialized.HybridDictionary)
            {
                // Hash holds the caller's own dictionary, so the "ZipPath" entry written near the
                // end is visible to the caller after Load returns.
                Hash = (System.Collections.Specialized.HybridDictionary)o;

                // The model name and the DAO name use the "TDSS2021" prefix, not the "CALDABEX"
                // namespace. They are matched as exact strings.
                if (Conversion.Str(Hash["ModelName"]) == "TDSS2021.Model")
                {
                    // The DAO is created by name through ObjectFactory and is used only for the
                    // employee select below.
                    IDao dao = (IDao)ObjectFactory.CreateObject("TDSS2021.Model.DAO.TDSS2021011100");

                    if (Conversion.Str(Hash["CRUD"]) == "ExportSelected")
                    {
                        string reportPath = Conversion.Str(Hash["ReportPath"]);

                        // hshIn comes from the parameters stored for the form named in
                        // Hash["FormName"], not from Hash itself; ProgKey, SelectEmp, IsAutomated
                        // and the DAO select criteria are all read from it.
                        HybridDictionary hshIn = EasyPay.Rpt.ReportParameters.GetReportParams(Conversion.Str(Hash["FormName"]));
                        string sKey = Conversion.Str(hshIn["ProgKey"]);
                        // es is the first progress entry; it is published once, after the
                        // certificate process, as position 1 of 2 with Status 100.
                        EntityProgStatus es = new EntityProgStatus();
                        es.Count = 0;
                        es.CurrentPosition = 0;
                        es.Name = string.Empty;
                        es.Status = 0;

                        string path = string.Empty;

                        // The employee rows that drive the export loop are always selected with
                        // CRUD "SendPaySlip", whatever SelectEmp holds; only the certificate
                        // process below sees the individual variant.
                        hshIn["CRUD"] = "SendPaySlip";

                        // dt must carry the columns EmpSNo, EmpCode and Scale, which the loop
                        // reads for every row.
                        DataTable dt = dao.SelectData(hshIn, out ExcMessage);


                        // SelectEmp "SelectedOne" switches the certificate process to
                        // "SendPaySlipIndividual" and, further down, picks the "Individual" folder
                        // and file suffixes.
                        if (Conversion.Str(hshIn["SelectEmp"]) == "SelectedOne")
                        {
                            hshIn["CRUD"] = "SendPaySlipIndividual";
                        }
                        else
                        {
                            hshIn["CRUD"] = "SendPaySlip";
                        }

                        HybridDictionary hshForm = (HybridDictionary)HttpContext.Current.Session[Conversion.Str(Hash["FormName"])];

                        // The certificate result is stored in session under the accounting year
                        // with slashes removed plus "UserData", then read back below as
                        // dsUserData; the two keys must stay identical.
                        EasyPay.Utils.SessionValue.SetSessionValue(AppManager.AccountingYear.Replace("/", string.Empty) + "UserData", DAO.TDSFunctions.CertificateProcess(hshIn));


                        es.Status = 100;

                        es.Count = 2;
                        es.CurrentPosition = 1;
                        ProgressInfo.SetEntityStatus(sKey, es);

                        Hash["CRUD"] = "ExportSelected";

                        DataSet dsUserData = (DataSet)EasyPay.Utils.SessionValue.GetSessionValue(AppManager.AccountingYear.Replace("/", string.Empty) + "UserData");

                        #region Report Generation and Zipping....


                        Dataset.DSReports dsRpt = new Dataset.DSReports();
                        // sCon names the table and field in the record selection formula; for
                        // EmpNo 57 the formula becomes {DSChallan.CSNO}=57.
                        string sCon = "DSChallan.CSNO";

                        try
                        {
                            // One ReportDocument is loaded once and reused for every employee;
                            // only its data source, selection formula and export file change per
                            // row, and it is closed after the loop.
                            ReportDocument rpt = new ReportDocument();

                            // GetReportFile throws if ReportPath resolves outside ~/Rpt/. That
                            // exception is caught below, and zipping is skipped when no folder exists.
                            rpt.Load(GetReportFile(reportPath));

                            EntityProgStatus esr = null;

                            if (Conversion.Str(hshIn["SelectEmp"]) == "SelectedOne")
                            {
                                // The folder path joins AppDomainAppPath, "\UserData\", a unique
                                // string from AppManager, the accounting year without slashes and
                                // a suffix chosen in the same SelectEmp then IsAutomated order
                                // used for the file names below. Although it ends in ".zip", it is
                                // created as a directory, and ZipUserData writes the archive
                                // beside it under the same name plus a second ".zip".
                                path = HttpRuntime.AppDomainAppPath + @"\UserData\" + EasyPay.AppManager.GetUniqueString() + AppManager.AccountingYear.Replace("/", string.Empty) + "Individual.zip";
                            }
                            else if (Conversion.Bool(hshIn["IsAutomated"]))
                            {
                                path = HttpRuntime.AppDomainAppPath + @"\UserData\" + EasyPay.AppManager.GetUniqueString() + AppManager.AccountingYear.Replace("/", string.Empty) + "Auto.zip";
                            }
                            else
                            {
                                path = HttpRuntime.AppDomainAppPath + @"\UserData\" + EasyPay.AppManager.GetUniqueString() + AppManager.AccountingYear.Replace("/", string.Empty) + "Mail.zip";
                            }

                            // The folder is created before any export, so it exists even when dt
                            // has no rows, and the zip is then built from an empty folder.
                            if (!Directory.Exists(path))
                            {
                                Directory.CreateDirectory(path);
                            }


                            // With no rows, no progress beyond es is published and no PDF is
                            // written.
                            if (dt.Rows.Count > 0)
                            {
                                esr = new EntityProgStatus();
                                esr.Count = 0;
                                esr.CurrentPosition = 0;
                                esr.Name = string.Empty;
                                esr.Status = 0;

                                for (int k = 0; k < dt.Rows.Count; k++)
                                {
                                    // Count is the row count plus 2 and the position is the
                                    // zero-based row index, so with 10 rows the progress shows 0
                                    // to 9 of 12 during the loop and 100 of 100 once it ends.
                                    esr.Count = dt.Rows.Count + 2;
                                    esr.CurrentPosition = k;
                                    esr.Description = "Generating PaySlip of an Employee";
                                    if (esr.CurrentPosition == esr.Count)
                                    {
                                        esr.CurrentPosition = esr.Count - 1;
                                    }
                                    ProgressInfo.SetEntityStatus(sKey, esr);

                                    // A new DSReports for each employee keeps the rows merged for
                                    // earlier employees out of this export.
                                    dsRpt = new Dataset.DSReports();
                                    int EmpNo = Conversion.Int(dt.Rows[k]["EmpSNo"]);

                                    // Argument order matters: dsUserData is passed as
                                    // DispatchDataRoutine's source (its dsTemp) and dsRpt as its
                                    // target, so the session data is filtered to this EmpNo and
                                    // merged into dsRpt.
                                    DispatchDataRoutine(dsUserData, dsRpt, EmpNo, reportPath);

                                    rpt.SetDataSource(dsRpt);

                                    // Every subreport is bound to the same per-employee dataset as
                                    // the main report.
                                    for (int count = 0; count < rpt.Subreports.Count; count++)
                                    {
                                        rpt.Subreports[count].SetDataSource(dsRpt);
                                    }

                                    // For Dratavik_CALDABEX022213.rpt no selection formula is set
                                    // here, so its rows are limited only by the filtering in
                                    // DispatchDataRoutine.
                                    if (!(reportPath == "Dratavik_CALDABEX022213.rpt"))
                                    {
                                        rpt.RecordSelectionFormula = "{" + sCon + "}=" + EmpNo;
                                    }

                                    rpt.Refresh();

                                    ExportOptions exportOpts = new CrystalDecisions.Shared.ExportOptions();
                                    DiskFileDestinationOptions diskOpts = new DiskFileDestinationOptions();

                                    string tempPath = string.Empty;
                                    if (Conversion.Str(hshIn["SelectEmp"]) == "SelectedOne")
                                    {

                                        // The file name is the trimmed Scale plus "_" when Scale
                                        // is not blank, the trimmed EmpCode, "_", the accounting
                                        // year without slashes and a mode suffix; Scale "A" and
                                        // EmpCode "E01" give "A_E01_<year>_Individual", and a
                                        // blank Scale drops the "A_". Two rows with the same Scale
                                        // and EmpCode map to the same file name.
                                        tempPath = path + @"/" + ((Conversion.Str(dt.Rows[k]["Scale"]).Trim() == string.Empty) ? string.Empty : (Conversion.Str(dt.Rows[k]["Scale"]).Trim() + "_")) + Conversion.Str(dt.Rows[k]["EmpCode"]).Trim() + "_" + AppManager.AccountingYear.Replace("/", string.Empty) + "_Individual";
                                    }
                                    else if (Conversion.Bool(hshIn["IsAutomated"]))
                                    {
                                        tempPath = path + @"/" + ((Conversion.Str(dt.Rows[k]["Scale"]).Trim() == string.Empty) ? string.Empty : (Conversion.Str(dt.Rows[k]["Scale"]).Trim() + "_")) + Conversion.Str(dt.Rows[k]["EmpCode"]).Trim() + "_" + AppManager.AccountingYear.Replace("/", string.Empty) + "_Automated";
                                    }
                                    else
                                    {
                                        tempPath = path + @"/" + ((Conversion.Str(dt.Rows[k]["Scale"]).Trim() == string.Empty) ? string.Empty : (Conversion.Str(dt.Rows[k]["Scale"]).Trim() + "_")) + Conversion.Str(dt.Rows[k]["EmpCode"]).Trim() + "_" + AppManager.AccountingYear.Replace("/", string.Empty) + "_Mail";
                                    }

                                    // ".pdf" is appended here to match the PortableDocFormat set
                                    // below.
                                    diskOpts.DiskFileName = tempPath + ".pdf";
                                    // exportOpts is replaced by the report's own ExportOptions
                                    // object, so setting its destination and format configures
                                    // what rpt.Export writes.
                                    exportOpts = rpt.ExportOptions;
                                    exportOpts.DestinationOptions = diskOpts;
                                    exportOpts.ExportDestinationType = CrystalDecisions.Shared.ExportDestinationType.DiskFile;
                                    exportOpts.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;

                                    rpt.Export();
                                }
                                // After the loop the progress is set to 100 of 100 with Status
                                // 100.
                                esr.Status = 100;
                                esr.CurrentPosition = esr.Count = 100;
                                ProgressInfo.SetEntityStatus(sKey, esr);
                            }
                            rpt.Close();
                        }
                        catch (Exception ex)
                        {
                            // Export errors are caught here and reported as an error result.
                            string _Message = ex.Message.ToString();
                            // The exception text is not passed on; the caller sees only the
                            // "Err_01" code and an Error result.
                            Message = "Err_01";
                            ResultType = Enums.Result.Error;
                        }
                        #endregion Report Generation and Zipping....

                        // ZipPath is set only when the folder exists, so the caller must allow for
                        // the key being absent.
                        if (Directory.Exists(path))
                        {
                            Hash["ZipPath"] = ZipUserData(path);
                        }

                    }

                    // ExcMessage comes from the DAO select; a non-empty value turns the result
                    // into an error even when the export ran.
                    if (!Conversion.IsEmpty(ExcMessage))
                    {
                        Message = "Err_01";
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Dispatch Fn
        /// </summary>
        /// <param name="dsTemp"></param>
        /// <param name="dsUserData"></param>
        /// <param name="userno"></param>
        /// <param name="reportPath"></param>
        private void DispatchDataRoutine(DataSet dsTemp, DataSet dsUserData, int userno, string reportPath)
        {
            // In every block the source table's DefaultView filter is cleared, then set to the
            // employee key ("CSNO = 57" for userno 57, "CSNo" for DSChallan), and a copy of the
            // matching rows is merged into the same-named table of dsUserData only when at least
            // one row matches. Here dsTemp is the source and dsUserData the target.
            if (reportPath == "Dratavik_CALDABEX022213.rpt")
            {
                // The filter stays set on the source table's DefaultView after the call; the next
                // call replaces it.
                dsTemp.Tables["DSChallan"].DefaultView.RowFilter = string.Empty;
                dsTemp.Tables["DSChallan"].DefaultView.RowFilter = "CSNo = " + userno;
                if (dsTemp.Tables["DSChallan"].DefaultView.ToTable().Rows.Count > 0)
                {
                    dsUserData.Tables["DSChallan"].Merge(dsTemp.Tables["DSChallan"].DefaultView.ToTable().Copy());
                }
            }
            else if (reportPath == "Dratavik_CALDABEX022214.rpt" || reportPath == "Dratavik_CALDABEX022215.rpt")
            {
                // Reports 022214 and 022215 also need the bank, bank count, TDS detail, F640
                // header and F630 employee tables, each filtered to the employee.
                dsTemp.Tables["DSBanks"].DefaultView.RowFilter = string.Empty;
                dsTemp.Tables["DSBanks"].DefaultView.RowFilter = "CSNO = " + userno;
                if (dsTemp.Tables["DSBanks"].DefaultView.ToTable().Rows.Count > 0)
                {
                    dsUserData.Tables["DSBanks"].Merge(dsTemp.Tables["DSBanks"].DefaultView.ToTable().Copy());
                }

                dsTemp.Tables["DSNoOfBanks"].DefaultView.RowFilter = string.Empty;
                dsTemp.Tables["DSNoOfBanks"].DefaultView.RowFilter = "CSNO = " + userno;
                if (dsTemp.Tables["DSNoOfBanks"].DefaultView.ToTable().Rows.Count > 0)
                {
                    dsUserData.Tables["DSNoOfBanks"].Merge(dsTemp.Tables["DSNoOfBanks"].DefaultView.ToTable().Copy());
                }

                dsTemp.Tables["DSTDSDetails"].DefaultView.RowFilter = string.Empty;
                dsTemp.Tables["DSTDSDetails"].DefaultView.RowFilter = "CSNO = " + userno;
                if (dsTemp.Tables["DSTDSDetails"].DefaultView.ToTable().Rows.Count > 0)
                {
                    dsUserData.Tables["DSTDSDetails"].Merge(dsTemp.Tables["DSTDSDetails"].DefaultView.ToTable().Copy());
                }

                dsTemp.Tables["DSF640Header"].DefaultView.RowFilter = string.Empty;
                dsTemp.Tables["DSF640Header"].DefaultView.RowFilter = "CSNO = " + userno;
                if (dsTemp.Tables["DSF640Header"].DefaultView.ToTable().Rows.Count > 0)
                {
                    dsUserData.Tables["DSF640Header"].Merge(dsTemp.Tables["DSF640Header"].DefaultView.ToTable().Copy());
                }

                dsTemp.Tables["DSF630EmpList"].DefaultView.RowFilter = string.Empty;
                dsTemp.Tables["DSF630EmpList"].DefaultView.RowFilter = "CSNO = " + userno;
                if (dsTemp.Tables["DSF630EmpList"].DefaultView.ToTable().Rows.Count > 0)
                {
                    dsUserData.Tables["DSF630EmpList"].Merge(dsTemp.Tables["DSF630EmpList"].DefaultView.ToTable().Copy());
                }

                // DSF630CoList is merged whole, without the employee filter, so all its rows reach
                // every export of these two reports.
                dsUserData.Tables["DSF630CoList"].Merge(dsTemp.Tables["DSF630CoList"].Copy());
            }

            // DSEmp, DSOESCDetails and DSEmpDtls are filtered and merged for every report path.
            dsTemp.Tables["DSEmp"].DefaultView.RowFilter = string.Empty;
            dsTemp.Tables["DSEmp"].DefaultView.RowFilter = "CSNO = " + userno;
            if (dsTemp.Tables["DSEmp"].DefaultView.ToTable().Rows.Count > 0)
            {
                dsUserData.Tables["DSEmp"].Merge(dsTemp.Tables["DSEmp"].DefaultView.ToTable().Copy());
            }

            dsTemp.Tables["DSOESCDetails"].DefaultView.RowFilter = string.Empty;
            dsTemp.Tables["DSOESCDetails"].DefaultView.RowFilter = "CSNO = " + userno;
            if (dsTemp.Tables["DSOESCDetails"].DefaultView.ToTable().Rows.Count > 0)
            {
                dsUserData.Tables["DSOESCDetails"].Merge(dsTemp.Tables["DSOESCDetails"].DefaultView.ToTable().Copy());
            }

            dsTemp.Tables["DSEmpDtls"].DefaultView.RowFilter = string.Empty;
            dsTemp.Tables["DSEmpDtls"].DefaultView.RowFilter = "CSNO = " + userno;
            if (dsTemp.Tables["DSEmpDtls"].DefaultView.ToTable().Rows.Count > 0)
            {
                dsUserData.Tables["DSEmpDtls"].Merge(dsTemp.Tables["DSEmpDtls"].DefaultView.ToTable().Copy());
            }

            // DSR is merged unfiltered for every report.
            dsUserData.Tables["DSR"].Merge(dsTemp.Tables["DSR"].Copy());

            // DSPaySlip is copied only for Dratavik_CALDABEX022220.rpt.
            if (reportPath == "Dratavik_CALDABEX022220.rpt")
            {
                dsTemp.Tables["DSPaySlip"].DefaultView.RowFilter = string.Empty;
                dsTemp.Tables["DSPaySlip"].DefaultView.RowFilter = "CSNO = " + userno;
                if (dsTemp.Tables["DSPaySlip"].DefaultView.ToTable().Rows.Count > 0)
                {
                    dsUserData.Tables["DSPaySlip"].Merge(dsTemp.Tables["DSPaySlip"].DefaultView.ToTable().Copy());
                }
            }
        }

        /// <summary>
        /// Clears the destination, then imports each source row in order; an exception ends the
        /// copy silently and leaves the rows imported so far.
        /// </summary>
        private void CopyDataTable(DataTable source, DataTable destination)
        {
            destination.Clear();
            try
            {
                for (int count = 0; count < source.Rows.Count; count++)
                {
                    destination.ImportRow(source.Rows[count]);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Same as the DataTable overload, but imports the underlying Row of each DataRowView.
        /// </summary>
        private void CopyDataTable(DataRowView[] source, DataTable destination)
        {
            destination.Clear();
            try
            {
                for (int count = 0; count < source.Length; count++)
                {
                    destination.ImportRow(source[count].Row);
                }
            }
            catch (Exception ex)
            {
            }
        }

        #endregion Kernel....

        void IModel.Delete(object o) { }

        private static string GetReportFile(string reportPath)
        {
            // baseDir is the full path of ~/Rpt/ with a trailing separator, so a sibling folder
            // whose name merely starts with "Rpt" does not pass the prefix test.
            string baseDir = Path.GetFullPath(HttpContext.Current.Server.MapPath(@"~/Rpt/"));
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseDir += Path.DirectorySeparatorChar;
            }
            // GetFullPath collapses ".." segments, so a value such as "../x.rpt" resolves outside
            // baseDir and is rejected; the prefix comparison ignores case.
            string fullPath = Path.GetFullPath(HttpContext.Current.Server.MapPath(@"~/Rpt/" + reportPath));
            if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("Report path is outside the report folder.", "reportPath");
            }
            // The absolute path is returned for ReportDocument.Load.
            return fullPath;
        }

        private string ZipUserData(string path)
        {
            string zipPath = string.Empty;

            string[] folderNames = Directory.GetFiles(path);

            // The archive is written beside the folder, at the folder path plus ".zip".
            zipPath = path + ".zip";

            Ionic.Zip.ZipFile zipObj = new Ionic.Zip.ZipFile();
            // Zip64 extensions are used only when the archive's size or entry count needs them.
            zipObj.UseZip64WhenSaving = Zip64Option.AsNecessary;
            // AddDirectory adds the exported PDFs in the folder to the archive before it is saved
            // to zipPath.
            zipObj.AddDirectory(path);
            zipObj.Save(zipPath);

            return zipPath;
        }
    }


}
