/*
 * Builds per-employee tax certificate figures from payroll data and returns them in the report
 * dataset that Process fills. CertificateProcess reads a comma-separated list of employee ids from
 * REMARK, loads payroll and miscellaneous tables through a DAO created by type name, and then, for
 * each employee, copies that employee's rows into private tables and sums them with
 * DataTable.Compute into a new certificatecalc row. Along the way it adds rows to the income,
 * breakup, intimation and pay-settings tables and edits app_misc_master rows in place. Progress is
 * reported under a session key throughout, and a final DAO call fills further tables into the same
 * dataset. The remaining members read or clear values in the current web session.
 */
using System;
using System.Data;
using Conversion;
using System.Data.SqlClient;
using System.Collections.Specialized;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Microsoft.SqlServer.Server;

using EasyPay.Model.DAO;

using NORLAVEX;
using IXTARIX.Model.DAO;
using IXTARIX.Dataset;
using IXTARIX.Mst;
using IXTARIX.Utils;
namespace IXTARIX.Model.DAO
{
    /// <summary>
    /// Summary description for TDSFunctions
    /// </summary>
    public partial class TDSFunctions
    {
        /// <summary>
        /// Runs the whole certificate build. The caller's dictionary is changed as a side effect:
        /// TDSTXNTYPE may be rewritten, and REMARK is written back with its own value.
        /// </summary>
        public static object CertificateProcess(HybridDictionary hsh)
        {
            string res = string.Empty, sep = ",";
            string str = C.Str(hsh["REMARK"]);
            // Each comma-separated piece of REMARK is treated as one employee id. An empty REMARK
            // still yields one empty element, so the loop below runs once.
            string[] args = str.Split(Convert.ToChar(sep));
            string ekyc = string.Empty;
            string esid = C.Str(hsh["REMARK"]);
            DSReports dsret;
            // Process fills the report dataset first, and every table used below is looked up in
            // it by name. When VERIFY is true, that filled dataset is returned without any of the
            // calculations.
            dsret = (DSReports)Process(hsh);
            if (hsh.Contains("VERIFY") && C.Bool(hsh["VERIFY"]) == true)
                return dsret;
            DataTable dtpay = null;
            DataView dvpay = null;
            DataTable dtcalc = dsret.Tables["certificatecalc"];
            DataRow drcalc = null;
            DataTable dtcalcintimation = dsret.Tables["intimationcalc"];
            DataRow drintimation = null;
            DataTable dtempincome = dsret.Tables["empincome"];
            DataRow drempincome = null;
            double othincome = 0;
            DataTable dtothincomes = dsret.Tables["otherincomes"];
            DataRow drothincomes = null;
            DataTable dtypaybreakups = dsret.Tables["ypaybreakups"];
            DataTable dtoypaybreakups = dsret.Tables["oypaybreakups"];
            DataView dvypaybreakups = dtypaybreakups.DefaultView;
            DataRow drypaybreakups = null;
            double ytotalpay = 0;
            DataTable dtpaysettings = dsret.Tables["paysettings"];
            EasyPay.Model.DAO.IDao dynamicDAO;
            DataTable dtempbonus = null;
            // Every later SelectData, SelectObject and FillDataSet call goes through this one DAO,
            // which is created from a type name built on AppManager.TDSAssemblyDAO. The
            // dictionaries passed to it differ in TDSTXNTYPE and the keys that go with it.
            dynamicDAO = (EasyPay.Model.DAO.IDao)EasyPay.ObjectFactory.CreateObject(AppManager.TDSAssemblyDAO + ".Common.DAOPaySettings");
            hsh["REMARK"] = esid;
            DataTable dtMisc = null;
            // Keeps the caller's TDSTXNTYPE before the branches below overwrite it, so it can be
            // put back before the session key and the intimation check use it.
            ekyc = C.Str(hsh["TDSTXNTYPE"]);
            HybridDictionary hshe = new HybridDictionary();
            hshe["TDSTXNTYPE"] = "ew4.Generate";
            hshe["HDCODE"] = hsh["HDCODE"];
            hshe["REMARK"] = hsh["REMARK"];
            hshe["FYID"] = hsh["FYID"];
            hshe["ADCODE"] = hsh["ADCODE"];
            // Loads a table of amounts keyed by a separate "ew4.Generate" request. It is later
            // filtered per employee to get the PPF, LPF, annuity and previous-year PPF totals.
            dtempbonus = dynamicDAO.SelectData(hshe, out res);

            // The first three branches do the same thing: payroll rows come from the dataset's
            // pays table and misc rows from the DAO. SelectData runs before TDSTXNTYPE is set to
            // 1415, so it still sees the caller's type. The else branch is reached only for the
            // 1415 or intimation types with both chapter flags zero, and there one DAO table
            // serves as both pays and misc.
            if (C.Str(hsh["TDSTXNTYPE"]) != AppManager.TDSTXNTYPEID_1415 && C.Str(hsh["TDSTXNTYPE"]) != AppManager.TDSTXNTYPEID_intimation1415)
            {
                dtpay = dsret.Tables["pays"];
                dtMisc = dynamicDAO.SelectData(hsh, out res);
                hsh["TDSTXNTYPE"] = AppManager.TDSTXNTYPEID_1415;
            }
            else if (C.Int(hsh["CHAPTERVIIA"]) != 0)
            {
                dtpay = dsret.Tables["pays"];
                dtMisc = dynamicDAO.SelectData(hsh, out res);
                hsh["TDSTXNTYPE"] = AppManager.TDSTXNTYPEID_1415;
            }
            else if (C.Int(hsh["VIIA"]) != 0)
            {
                dtpay = dsret.Tables["pays"];
                dtMisc = dynamicDAO.SelectData(hsh, out res);
                hsh["TDSTXNTYPE"] = AppManager.TDSTXNTYPEID_1415;
            }
            else
            {
                dtpay = dynamicDAO.SelectData(hsh, out res);
                dtMisc = dtpay;
            }
            // FindRows needs the view sorted on the key it searches, so both the pays and misc
            // views are sorted on EMPLOYEEID before the loop. The filter is cleared so that no
            // earlier RowFilter hides rows.
            dvpay = dtpay.DefaultView;
            dvpay.RowFilter = string.Empty;
            dvpay.Sort = "EMPLOYEEID";
            DataView dvMisc = null;
            if (dtMisc != null)
            {
                dvMisc = dtMisc.DefaultView;
                dvMisc.Sort = "EMPLOYEEID";
            }
            DataView dvoypaybreakups = null;

            if (dtoypaybreakups != null)
            {
                dvoypaybreakups = dtoypaybreakups.DefaultView;
                dvoypaybreakups.Sort = "EMPLOYEEID";
            }
            // Restores the caller's type. If the caller passed an empty type, the first branch has
            // left 1415 in place, and that value then drives the session key and the intimation
            // check.
            if (ekyc != string.Empty)
                hsh["TDSTXNTYPE"] = ekyc;
            string sessionKey = GenerateProcessSession(C.Str(hsh["TDSTXNTYPE"]));
            EasyPay.EntityProgStatus eps = new EasyPay.EntityProgStatus();
            eps.Count = 1;
            eps.CurrentPosition = 0;
            eps.Description = "Processing Payroll Details";
            eps.Name = "";
            eps.Status = 0;
            EasyPay.ProgressInfo.SetEntityStatus(sessionKey, eps);
            for (int i = 0; i < args.Length; i++)
            {
                // Count is set to the number of ids plus two, so the position never reaches Count
                // inside the loop. The finished state is written only after the loop ends.
                eps.Count = args.Length + 2;
                eps.CurrentPosition = i;
                eps.Description = "Processing Payroll Details";
                if (eps.CurrentPosition == eps.Count)
                    eps.CurrentPosition = eps.Count - 1;
                EasyPay.ProgressInfo.SetEntityStatus(sessionKey, eps);
                // The employee's rows are copied into a clone of the pays table, so the RowFilter
                // changes and Compute calls below never touch the shared pays view.
                DataTable dt = dtpay.Clone();
                DataRowView[] rv = dvpay.FindRows(C.Int(args[i]));

                foreach (DataRowView row in rv)
                {
                    dt.ImportRow(row.Row);
                }

                DataView dv = dt.DefaultView;
                DataTable dtm = new DataTable();
                DataView dvm = new DataView();
                // When there is no misc table, dtm and dvm stay empty, so the month and chapter
                // VI-A block below is skipped and the CITYNAME fallback finds no columns.
                if (dtMisc != null)
                {
                    dtm = dtMisc.Clone();
                    DataRowView[] rvm = dvMisc.FindRows(C.Int(args[i]));
                    foreach (DataRowView row in rvm)
                    {
                        dtm.ImportRow(row.Row);
                    }
                    dvm = dtm.DefaultView;
                }
                drcalc = dtcalc.NewRow();
                drcalc["HDCODE"] = C.Str(hsh["HDCODE"]);
                drcalc["ADCODE"] = C.Str(hsh["ADCODE"]);
                drcalc["EMPLOYEEID"] = C.Int(args[i]);
                // The filter "TRUE" makes Compute sum over every row of the employee's table.
                double yearlysalary = C.Dbl(dt.Compute("SUM(AMOUNT)", "TRUE"));
                drcalc["YEARLYSALARY"] = yearlysalary;
                double yearlyinstruments = C.Dbl(dt.Compute("SUM(ALLOWABLEAMOUNT)", "TRUE"));
                drcalc["YEARLYINSTRUMENTS"] = yearlyinstruments;
                double accomodation = C.Dbl(dt.Compute("SUM(AMOUNT)", "ALLOWANCEID='PAY'"));
                drcalc["ACCOMODATION"] = accomodation;
                // Accommodation is removed from salary and then added back, so TAXABLEINCOME
                // equals the sum of all AMOUNTs plus all ALLOWABLEAMOUNTs. For example, AMOUNTs of
                // 100 (20 of them on PAY rows) and ALLOWABLEAMOUNTs of 30 give YEARLYSALARY 80,
                // ACCOMODATION 20 and TAXABLEINCOME 130.
                yearlysalary -= accomodation;
                drcalc["YEARLYSALARY"] = yearlysalary;
                double taxableincome = yearlysalary + yearlyinstruments + accomodation;
                drcalc["TAXABLEINCOME"] = taxableincome;
                // Every row that is not MISCTYPEID 13 is copied to empincome and added to
                // OTHERINCOME, which TOTALINCOME then subtracts from taxable income.
                dv.RowFilter = "MISCTYPEID<>'13'";
                othincome = 0;
                for (int j = 0; j < dv.Count; j++)
                {
                    drempincome = dtempincome.NewRow();
                    drempincome["MISCTYPEID"] = dv[j]["MISCTYPEID"];
                    drempincome["AMOUNT"] = dv[j]["AMOUNT"];
                    drempincome["EMPLOYEEID"] = args[i];
                    othincome += C.Dbl(dv[j]["AMOUNT"]);
                    dtempincome.Rows.Add(drempincome);
                }
                dv.RowFilter = string.Empty;

                drcalc["OTHERINCOME"] = othincome;
                double totalincome = taxableincome - othincome;
                drcalc["TOTALINCOME"] = totalincome;
                // MISCTYPEID 13 rows go to otherincomes as they are; their amounts are not added
                // to any total here.
                dv.RowFilter = "MISCTYPEID = '13'";
                for (int j = 0; j < dv.Count; j++)
                {
                    drothincomes = dtothincomes.NewRow();
                    drothincomes["MISCTYPEID"] = dv[j]["MISCTYPEID"];
                    drothincomes["AMOUNT"] = dv[j]["AMOUNT"];
                    drothincomes["EMPLOYEEID"] = args[i];
                    dtothincomes.Rows.Add(drothincomes);
                }
                dv.RowFilter = string.Empty;
                // Profit tax and last-employer bonus are fixed at zero, so ADDITIONALDEDU is the
                // SALRYDIFFLST sum alone.
                double profittax = 0;
                drcalc["PROFITTAX"] = profittax;
                double lastEmpBonus = 0;
                drcalc["LASTEMPBONUS"] = lastEmpBonus;
                double SalaryDiffAmt = C.Dbl(dt.Compute("SUM(ALLOWABLEAMOUNT)", "MISCTYPEID='13' AND PARTICULARSID IN ('50','51','52')"));
                drcalc["SALRYDIFFLST"] = SalaryDiffAmt;
                double totaldeduaa = profittax + lastEmpBonus + SalaryDiffAmt;
                drcalc["ADDITIONALDEDU"] = totaldeduaa;
                double totaldeduaaa = CommonFunctions.CheckNegative(totalincome - totaldeduaa);
                drcalc["TOTALDEDUAAA"] = totaldeduaaa;
                // The three deduction buckets are picked by PARTICULARSID lists within MISCTYPEID
                // 13. Their sum, TOTALDEDUCVIA, is added to TOTALDEDUAAA to give TOTALCHAPTERVI.
                double totaldeducah3 = C.Dbl(dt.Compute("SUM(ALLOWABLEAMOUNT)", "MISCTYPEID='13' AND PARTICULARSID IN ('10','40','41','90')"));
                drcalc["TOTALDEDUCH3AND3C"] = totaldeducah3;
                double totaldeducbe =
                    C.Dbl(dt.Compute("SUM(ALLOWABLEAMOUNT)", "MISCTYPEID='13' AND PARTICULARSID IN ('30','68','69','75','76','77','94','95','96','97','98','99')"));
                drcalc["TOTALDEDUCHVIAB"] = totaldeducbe;
                double totaladditionaldedu = C.Dbl(dt.Compute("SUM(ALLOWABLEAMOUNT)", "MISCTYPEID='13' AND PARTICULARSID IN ('53','54','55','56')"));
                drcalc["OTHERTOTALCHAPVIA"] = totaladditionaldedu;
                double totalchapVIA = totaldeducah3 + totaldeducbe + totaladditionaldedu;
                drcalc["TOTALDEDUCVIA"] = totalchapVIA;
                double ch6full = CommonFunctions.CheckNegative(totaldeduaaa + totalchapVIA);
                drcalc["TOTALCHAPTERVI"] = ch6full;
                // This filter uses a narrower PARTICULARSID list than the one at TOTALDEDUCHVIAB.
                // Each matching row becomes a breakup row whose AMOUNT, ALLOWABLEAMOUNT and
                // DEDUCTIBLEAMOUNT all carry the source ALLOWABLEAMOUNT.
                dv.RowFilter = "MISCTYPEID='13' AND PARTICULARSID IN ('30','75','76','77','94','95','96','97')";
                ytotalpay = 0;
                for (int j = 0; j < dv.Count; j++)
                {
                    drypaybreakups = dtypaybreakups.NewRow();
                    drypaybreakups["MISCTYPEID"] = dv[j]["MISCTYPEID"];
                    drypaybreakups["AMOUNT"] = dv[j]["ALLOWABLEAMOUNT"];
                    drypaybreakups["ALLOWABLEAMOUNT"] = dv[j]["ALLOWABLEAMOUNT"];
                    drypaybreakups["DEDUCTIBLEAMOUNT"] = dv[j]["ALLOWABLEAMOUNT"];
                    drypaybreakups["EMPLOYEEID"] = args[i];
                    ytotalpay += C.Dbl(dv[j]["ALLOWABLEAMOUNT"]);
                    dtypaybreakups.Rows.Add(drypaybreakups);
                }
                dv.RowFilter = string.Empty;
                // The running total from the loop above is replaced here, so the AMOUNT stored on
                // the calc row is the sum of ALLOWANCEID 'BP' rows.
                ytotalpay = C.Dbl(dt.Compute("SUM(AMOUNT)", "ALLOWANCEID='BP'"));
                drcalc["AMOUNT"] = ytotalpay;
                drcalc["DA"] =
                    C.Dbl(dt.Compute("SUM(AMOUNT)", "ALLOWANCEID='DA'"));
                drcalc["DP"] =
                    C.Dbl(dt.Compute("SUM(AMOUNT)", "ALLOWANCEID='DP'"));
                drcalc["ALLOWANCETOTAL"] =
                    C.Dbl(dt.Compute("SUM(AMOUNT)", "ALLOWANCEID NOT IN ('BP','DA','DP')"));
                drcalc["HRA"] =
                    C.Dbl(dt.Compute("SUM(AMOUNT)", "ALLOWANCEID='HRA'"));
                // The chapter VI-A figures are sums of AMOUNT by MISCTYPEID: 13 is gross, 15 is
                // exempt, and 16 and 17 are the additional amounts. NETCHAPVIA, ADDCHAPVIA and
                // TOTCHAPVIBINC feed the per-month split further down.
                double grosschapvia = C.Dbl(dt.Compute("SUM(AMOUNT)", "MISCTYPEID='13'"));
                drcalc["GROSSCHAPVIA"] = grosschapvia;
                double exemptchapvia = C.Dbl(dt.Compute("SUM(AMOUNT)", "MISCTYPEID='15'"));
                drcalc["EXEMPTCHAPVIA"] = exemptchapvia;
                double netchapvia = CommonFunctions.CheckNegative(grosschapvia - exemptchapvia);
                drcalc["NETCHAPVIA"] = netchapvia;
                double addchapvia1 = C.Dbl(dt.Compute("SUM(AMOUNT)", "MISCTYPEID='16'"));
                drcalc["ADDCHAPVIA1"] = addchapvia1;
                double addchapvia2 = C.Dbl(dt.Compute("SUM(AMOUNT)", "MISCTYPEID='17'"));
                drcalc["ADDCHAPVIA2"] = addchapvia2;
                drcalc["ADDCHAPVIA3"] = 0;
                double addchapvia = addchapvia1 + addchapvia2;
                drcalc["ADDCHAPVIA"] = addchapvia;
                double totchapvibinc = C.Dbl(dt.Compute("SUM(AMOUNT)", "MISCTYPEID IN ('13','16','17')"));
                drcalc["TOTCHAPVIBINC"] = totchapvibinc;
                // This sum reads the ALLOWANCEAMOUNT column, not ALLOWABLEAMOUNT.
                double totalfromformvia = C.Dbl(dt.Compute("SUM(ALLOWANCEAMOUNT)", "MISCTYPEID='13'"));
                drcalc["TOTALFROMFORMVIA"] = totalfromformvia;
                // EONS starts at the accounting year start. A later EONS from the misc row can
                // replace it below.
                drcalc["EONS"] = DateInfo.GetYearStart(AppManager.AccountingYear);
                DataTable dtOld = new DataTable();
                // The employee's rows from oypaybreakups are copied the same way as the pays rows.
                // The EMPLOYEEID condition in the sums below repeats what FindRows has already
                // limited.
                dtOld = dtoypaybreakups.Clone();
                DataRowView[] rvOld = dvoypaybreakups.FindRows(C.Int(args[i]));
                foreach (DataRowView row in rvOld)
                {
                    dtOld.ImportRow(row.Row);
                }
                double totalemolument = C.Dbl(dtOld.Compute("SUM(TOTAL)", "EMPLOYEEID = " + C.Int(args[i])));
                drcalc["PRESENT"] = totalemolument;

                double TotalemolumentPrior = C.Dbl(dtOld.Compute("SUM(ALLOWANCETOTALPRIOR)", "EMPLOYEEID = " + C.Int(args[i])));
                drcalc["PRIOR"] = TotalemolumentPrior;

                double TotalemolumentCurrent = C.Dbl(dtOld.Compute("SUM(ALLOWANCETOTALCURRENT)", "EMPLOYEEID = " + C.Int(args[i])));
                drcalc["CURRENT"] = TotalemolumentCurrent;

                double TotalemolumentPriorCurrent = C.Dbl(dtOld.Compute("SUM(ALLOWANCETOTALPRIORCURRENT)", "EMPLOYEEID = " + C.Int(args[i])));
                drcalc["AMOUNTPRIORCURRENT"] = TotalemolumentPriorCurrent;

                // The group keys repeat the first four characters of the year three times and add
                // a suffix. For example, "abcd" gives "abcd-abcd-abcdPPF". The previous-year PPF
                // key uses the assessment year's first four characters instead.
                string accountingYearStart = AppManager.AccountingYear.Substring(0, 4);
                string assessmentYearStart = AppManager.AssessmentYear.Substring(0, 4);
                string ppfGroup = accountingYearStart + "-" + accountingYearStart + "-" + accountingYearStart + "PPF";
                string lpfGroup = accountingYearStart + "-" + accountingYearStart + "-" + accountingYearStart + "LPF";
                string annuityGroup = accountingYearStart + "-" + accountingYearStart + "-" + accountingYearStart + "1B";
                string ppfPrevGroup = assessmentYearStart + "-" + assessmentYearStart + "-" + assessmentYearStart + "PPF";
                double ppf1 = 0, ppf2 = 0, ppf3 = 0, ppf4 = 0;
                if (dtempbonus != null)
                {
                    DataTable dtPublicProvidentFund = new DataTable();
                    // The filter compares the ALLOWANCEID column with the POLICYIDENTNO column,
                    // not with a literal. It is set again on the shared DefaultView for each
                    // employee, and ToTable copies only the rows it shows.
                    dtempbonus.DefaultView.RowFilter = "ALLOWANCEID=POLICYIDENTNO AND EMPLOYEEID=" + C.Int(args[i]);
                    dtPublicProvidentFund = dtempbonus.DefaultView.ToTable();
                    ppf1 = C.Dbl(dtPublicProvidentFund.Compute("SUM(AMOUNT)", "ALLOWANCEID=POLICYIDENTNO AND EMPLOYEEID=" + C.Int(args[i]) + " AND MISCTYPEID='" + ppfGroup + "'"));
                    ppf2 = C.Dbl(dtPublicProvidentFund.Compute("SUM(AMOUNT)", "ALLOWANCEID=POLICYIDENTNO AND EMPLOYEEID=" + C.Int(args[i]) + " AND MISCTYPEID='" + lpfGroup + "'"));
                    ppf3 = C.Dbl(dtPublicProvidentFund.Compute("SUM(AMOUNT)", "ALLOWANCEID=POLICYIDENTNO AND EMPLOYEEID=" + C.Int(args[i]) + " AND MISCTYPEID='" + annuityGroup + "'"));
                    ppf4 = C.Dbl(dtPublicProvidentFund.Compute("SUM(AMOUNT)", "ALLOWANCEID=POLICYIDENTNO AND EMPLOYEEID=" + C.Int(args[i]) + " AND MISCTYPEID='" + ppfPrevGroup + "'"));
                }
                // All four values stay zero when the bonus table could not be loaded.
                drcalc["PPF"] = ppf1;
                drcalc["LICLPF"] = ppf2;
                drcalc["ANNUITY"] = ppf3;
                drcalc["PPFPREVYR"] = ppf4;

                if (dtMisc != null)
                {
                    int intimationmths = 0;
                    if (dvm.Count == 0)
                    {
                        intimationmths = 0;
                    }
                    else
                    {
                        // The month is read from characters 5 and 6 of QUARTERSNAME, so a
                        // non-empty value needs at least six characters. Months 1 to 3 get 12
                        // added, which puts the year in order from April (4) through March (15).
                        if (C.Str(dvm[0]["QUARTERSNAME"]) == string.Empty)
                        {
                            intimationmths = 0;
                        }
                        else
                        {
                            intimationmths = C.Int(C.Str(dvm[0]["QUARTERSNAME"]).Substring(4, 2));
                            if (intimationmths < 4)
                                intimationmths = intimationmths + 12;
                        }
                    }
                    int monthcount = 0;
                    if (dvm.Count > 0)
                    {
                        if (C.Str(dvm[0]["DATEOFPCOUT"]) != string.Empty)
                        {

                            // If DATEOFPCOUT is after year end, or is empty, the end month is 15,
                            // meaning March. If it is before year start, the month count is 0.
                            // Otherwise its own month is used on the same 4–15 scale. For example,
                            // a QUARTERSNAME month of 06 and a February DATEOFPCOUT give 14 - 6 =
                            // 8 months.
                            if (C.Date(dvm[0]["DATEOFPCOUT"]) > C.Date(DateInfo.GetYearEnd(AppManager.AccountingYear)))
                            {
                                monthcount = 15;
                                drcalc["EOPS"] = Convert.ToDateTime(C.Date(DateInfo.GetYearEnd(AppManager.AccountingYear))).ToString("dd-MM-yyyy");
                                drcalc["NOOFMONTHS"] = monthcount - intimationmths;
                            }
                            else if (C.Date(dvm[0]["DATEOFPCOUT"]) < C.Date(DateInfo.GetYearStart(AppManager.AccountingYear)))
                            {
                                monthcount = 0;
                                drcalc["EOPS"] = Convert.ToDateTime(C.Date(dvm[0]["DATEOFPCOUT"])).ToString("dd-MM-yyyy");
                                drcalc["NOOFMONTHS"] = 0;
                            }
                            else
                            {
                                drcalc["EOPS"] = Convert.ToDateTime(C.Date(dvm[0]["DATEOFPCOUT"])).ToString("dd-MM-yyyy");
                                monthcount = C.Date(dvm[0]["DATEOFPCOUT"]).Month;
                                if (monthcount < 4)
                                    monthcount += 12;
                                drcalc["NOOFMONTHS"] = CommonFunctions.CheckNegative(monthcount - intimationmths);
                            }
                        }
                        else
                        {
                            drcalc["EOPS"] = DateInfo.GetYearEnd(AppManager.AccountingYear);
                            monthcount = 15;
                            drcalc["NOOFMONTHS"] = monthcount - intimationmths;
                        }

                        // A later EONS from the misc row replaces the year start. EOPS is then
                        // raised to EONS, so the period end is never earlier than its start.
                        if (C.Str(dvm[0]["EONS"]) != string.Empty && C.Date(drcalc["EONS"]) < C.Date(dvm[0]["EONS"]))
                        {
                            drcalc["EONS"] = Convert.ToDateTime(C.Date(dvm[0]["EONS"])).ToString("dd-MM-yyyy");
                        }
                        if (C.Date(drcalc["EOPS"]) < C.Date(drcalc["EONS"]))
                        {
                            drcalc["EOPS"] = drcalc["EONS"];
                        }
                        // The matching app_misc_master row is edited through the DataRowView, so
                        // the change lands in the dataset's table. MISCCODE is matched against the
                        // raw id text. PASTMONTH is the month offset minus 3; for example, month 6
                        // gives 3.
                        DataTable dt1415 = dsret.Tables["app_misc_master"];
                        DataView dvmisc = dt1415.DefaultView;
                        dvmisc.RowFilter = "MISCID <> 'NEW'AND MISCCODE=" + args[i];
                        if (dvmisc.Count > 0)
                        {
                            dvmisc[0]["CURRENTMNTH"] = drcalc["NOOFMONTHS"];
                            dvmisc[0]["PASTMONTH"] = CommonFunctions.CheckNegative(intimationmths - 3);
                            // When DONOTUSECHAPVIA is set, one month is moved from CURRENTMNTH to
                            // PASTMONTH.
                            if (C.Bool(hsh["DONOTUSECHAPVIA"]) == C.Bool("true"))
                            {
                                dvmisc[0]["CURRENTMNTH"] = C.Int(dvmisc[0]["CURRENTMNTH"]) - 1;
                                dvmisc[0]["PASTMONTH"] = C.Int(dvmisc[0]["PASTMONTH"]) + 1;
                            }
                        }
                        // A month count of zero is treated as 1 for both divisions. A negative
                        // count sets amtaftermth to 0.
                        double totalamt = C.Dbl(drcalc["TOTCHAPVIBINC"]);
                        double amtaftermth = (C.Int(drcalc["NOOFMONTHS"]) < 0 ? 0 : Math.Round((totalamt / (C.Int(drcalc["NOOFMONTHS"]) == 0 ? 1 : C.Int(drcalc["NOOFMONTHS"]))), 0, MidpointRounding.AwayFromZero));
                        double extradeduc = Math.Round((CommonFunctions.CheckNegative(C.Dbl(drcalc["NETCHAPVIA"]) - C.Dbl(drcalc["TOTALFROMFORMVIA"]) - C.Dbl(drcalc["ADDCHAPVIA"])) / (C.Int(drcalc["NOOFMONTHS"]) == 0 ? 1 : C.Int(drcalc["NOOFMONTHS"]))), 0, MidpointRounding.AwayFromZero);
                        double extradeducAmt = Math.Round(extradeduc * (C.Int(drcalc["NOOFMONTHS"]) == 0 ? 1 : C.Int(drcalc["NOOFMONTHS"])), 0, MidpointRounding.AwayFromZero);
                        // The rounded monthly net deduction is compared with the rounded monthly
                        // total. When they differ, the last amount takes the remainder. For
                        // example, a total of 1000 over 3 months gives 333, while a net of 700
                        // gives 233 (699 over three months), so VIALASTAMT is based on 1000 - 699
                        // + 233 = 534 and APPVIALASTAMT on 233.
                        if (extradeduc != amtaftermth)
                        {
                            double extraAmount = 0;

                            extraAmount = CommonFunctions.CheckNegative(totalamt - extradeducAmt + extradeduc);
                            drcalc["VIALASTAMT"] = extraAmount;
                            drcalc["APPVIALASTAMT"] = CommonFunctions.CheckNegative(extradeduc);
                        }
                        else
                        {
                            drcalc["VIALASTAMT"] = CommonFunctions.CheckNegative(amtaftermth);
                            drcalc["APPVIALASTAMT"] = CommonFunctions.CheckNegative(amtaftermth);
                        }
                    }
                }
                // The calc row is added only after every field is set. Without a misc table, EOPS,
                // NOOFMONTHS and the VIA last-amount fields are never set.
                dtcalc.Rows.Add(drcalc);
                // FOR INTIMATION OF FORM B

                if (C.Str(hsh["TDSTXNTYPE"]) == AppManager.TDSTXNTYPEID_intimation1415)
                {
                    // Each UpdateIntimation call gets one RESOLUTIONSRNO filter on MISCTYPEID 14,
                    // a target column name, the running serial number and the employee id. The
                    // filter is cleared after each call so the next one starts from the full
                    // table. qtry collects the column names, and its only use is the REMARKS
                    // filter for OTHERDEDUCTIONS.
                    int cnt = 1;
                    string qtry = string.Empty;
                    qtry += "UPDATE ecalctempm SET ";
                    dv.RowFilter = "RESOLUTIONSRNO='04' AND MISCTYPEID='14'";
                    UpdateIntimation(dv, dtcalcintimation, "DEDUCTIBLEOFMONTHLY", cnt, args[i]);
                    cnt += 1;
                    dv.RowFilter = string.Empty;

                    qtry += "DEDUCTIBLEOFMONTHLY";
                    dv.RowFilter = "RESOLUTIONSRNO='14' AND MISCTYPEID='14'";
                    UpdateIntimation(dv, dtcalcintimation, "TOTALPROFTAX", cnt, args[i]);
                    cnt += 1;
                    dv.RowFilter = string.Empty;

                    qtry += ",TOTALPROFTAX";
                    dv.RowFilter = "RESOLUTIONSRNO='8A' AND MISCTYPEID='14'";
                    UpdateIntimation(dv, dtcalcintimation, "LESSPROFITSINLIEUOFSALARY", cnt, args[i]);
                    cnt += 1;
                    dv.RowFilter = string.Empty;

                    qtry += ",LESSPROFITSINLIEUOFSALARY";
                    dv.RowFilter = "RESOLUTIONSRNO ='20E' AND MISCTYPEID='14'";
                    UpdateIntimation(dv, dtcalcintimation, "PROFITSANDGAINSOFBUSINESS", cnt, args[i]);
                    cnt += 1;
                    dv.RowFilter = string.Empty;

                    qtry += ",PROFITSANDGAINSOFBUSINESS";
                    dv.RowFilter = "RESOLUTIONSRNO='22L' AND MISCTYPEID='14'";
                    UpdateIntimation(dv, dtcalcintimation, "SCHEDULEIVCOLUMN3", cnt, args[i]);
                    cnt += 1;
                    dv.RowFilter = string.Empty;

                    qtry += ",SCHEDULEIVCOLUMN3";
                    dv.RowFilter = "RESOLUTIONSRNO ='23M' AND MISCTYPEID='14'";
                    UpdateIntimation(dv, dtcalcintimation, "SCHEDULEIVCOLUMN4", cnt, args[i]);
                    cnt += 1;
                    dv.RowFilter = string.Empty;

                    qtry += ",SCHEDULEIVCOLUMN4";
                    dv.RowFilter = "RESOLUTIONSRNO ='24N' AND MISCTYPEID='14'";
                    UpdateIntimation(dv, dtcalcintimation, "SCHEDULEIVCOLUMN5", cnt, args[i]);
                    cnt += 1;
                    dv.RowFilter = string.Empty;


                    qtry += ",SCHEDULEIVCOLUMN5";
                    dv.RowFilter = "RESOLUTIONSRNO ='28R' AND MISCTYPEID='14'";
                    UpdateIntimation(dv, dtcalcintimation, "INCOMEBALTAXFAIR", cnt, args[i]);//CR PF  
                    cnt += 1;
                    dv.RowFilter = string.Empty;


                    qtry += ",INCOMEBALTAXFAIR";
                    dv.RowFilter = "RESOLUTIONSRNO ='29S' AND MISCTYPEID='14'";
                    UpdateIntimation(dv, dtcalcintimation, "INCBALTAXFIGUREOFPROVFUND", cnt, args[i]);//CR PF 
                    cnt += 1;
                    dv.RowFilter = string.Empty;


                    qtry += ",INCBALTAXFIGUREOFPROVFUND";
                    dv.RowFilter = "RESOLUTIONSRNO ='30T' AND MISCTYPEID='14'";
                    UpdateIntimation(dv, dtcalcintimation, "PROVIDENTFUND", cnt, args[i]);
                    cnt += 1;
                    dv.RowFilter = string.Empty;

                    qtry += ",PROVIDENTFUND";
                    dv.RowFilter = "RESOLUTIONSRNO ='31U' AND MISCTYPEID='14'";
                    UpdateIntimation(dv, dtcalcintimation, "APPRDEPOSITSCHEME", cnt, args[i]);
                    cnt += 1;
                    dv.RowFilter = string.Empty;

                    qtry += ",APPRDEPOSITSCHEME";
                    dv.RowFilter = "RESOLUTIONSRNO ='32V' AND MISCTYPEID='14'";
                    UpdateIntimation(dv, dtcalcintimation, "NATIONALSAVINGS", cnt, args[i]);
                    cnt += 1;
                    dv.RowFilter = string.Empty;

                    qtry += ",NATIONALSAVINGS";
                    dv.RowFilter = "RESOLUTIONSRNO ='33W' AND MISCTYPEID='14'";
                    UpdateIntimation(dv, dtcalcintimation, "INFRASTRUCTUREBONDS", cnt, args[i]);
                    cnt += 1;
                    dv.RowFilter = string.Empty;

                    qtry += ",INFRASTRUCTUREBONDS";
                    dv.RowFilter = "RESOLUTIONSRNO ='34X' AND MISCTYPEID='14'";
                    UpdateIntimation(dv, dtcalcintimation, "TUITIONFEES", cnt, args[i]);
                    cnt += 1;
                    dv.RowFilter = string.Empty;

                    qtry += ",TUITIONFEES";
                    dv.RowFilter = "RESOLUTIONSRNO ='35Y' AND MISCTYPEID='14'";
                    UpdateIntimation(dv, dtcalcintimation, "HOUSINGLOANREPAYMENT", cnt, args[i]);
                    cnt += 1;
                    dv.RowFilter = string.Empty;

                    qtry += ",HOUSINGLOANREPAYMENT";
                    // OTHERDEDUCTIONS takes MISCTYPEID 14 rows whose REMARKS differ from the text
                    // collected so far in qtry, "UPDATE ecalctempm SET " followed by the fifteen
                    // column names before it.
                    dv.RowFilter = "MISCTYPEID='14' AND REMARKS <> '" + qtry + "'";
                    UpdateIntimation(dv, dtcalcintimation, "OTHERDEDUCTIONS", cnt, args[i]);
                    cnt += 1;
                    dv.RowFilter = string.Empty;

                    qtry += ",OTHERDEDUCTIONS";
                    dv.RowFilter = "RESOLUTIONSRNO ='36Z' AND MISCTYPEID='14'";
                    UpdateIntimation(dv, dtcalcintimation, "TOTALSECTION80C", cnt, args[i]);
                    cnt += 1;
                    dv.RowFilter = string.Empty;

                    // The Total row sums every intimationcalc row already present for this
                    // employee. After the seventeen calls above, its SRNO is 18. TOTALSALARY is
                    // written after the total, with that same serial number, so it is not part of
                    // the sum.
                    drintimation = dtcalcintimation.NewRow();
                    drintimation["EMPLOYEEID"] = C.Int(args[i]);
                    drintimation["SRNO"] = cnt;
                    drintimation["PARTICULARS"] = "Total";
                    drintimation["GROSSAMOUNT"] = dtcalcintimation.Compute("SUM(GROSSAMOUNT)", "EMPLOYEEID = " + C.Int(args[i]));
                    drintimation["QUALIFYINGAMOUNT"] = dtcalcintimation.Compute("SUM(QUALIFYINGAMOUNT)", "EMPLOYEEID = " + C.Int(args[i]));
                    drintimation["DEDUCTIBLEAMOUNT"] = dtcalcintimation.Compute("SUM(DEDUCTIBLEAMOUNT)", "EMPLOYEEID = " + C.Int(args[i]));
                    dtcalcintimation.Rows.Add(drintimation);
                    dv.RowFilter = "ALLOWANCEID='PAY'";
                    UpdateIntimation(dv, dtcalcintimation, "TOTALSALARY", cnt, args[i]);
                    cnt += 1;
                    dv.RowFilter = string.Empty;
                }

                // No pay-settings row is added when the caller's type was "ALL". REMARKS takes
                // CITYNAME from the first pays row, or else from the first misc row. It falls back
                // to a single quote when the table has the column but no rows, and is not set when
                // neither table has the column.
                if (ekyc != "ALL")
                {
                    DataRow drpaysettings = dtpaysettings.NewRow();
                    drpaysettings["ALLOWANCETYPE"] = C.Str(hsh["ALLOWANCETYPE"]);
                    drpaysettings["MISCTYPEID"] = C.Str(hsh["RHCODE"]).Replace(AppManager.AllowanceEndsWith, string.Empty);

                    if (dt.Columns.Contains("CITYNAME"))
                        drpaysettings["REMARKS"] = dt.Rows.Count > 0 ? (C.Str(dt.Rows[0]["CITYNAME"])) : "'";
                    else if (dtm.Columns.Contains("CITYNAME"))
                        drpaysettings["REMARKS"] = dtm.Rows.Count > 0 ? (C.Str(dtm.Rows[0]["CITYNAME"])) : "'";
                    drpaysettings["REFERENCENO"] = C.Str(hsh["REFERENCENO"]);
                    drpaysettings["REFERENCEDATE"] = C.Str(hsh["REFERENCEDATE"]);
                    drpaysettings["DIVISIONID"] = C.Str(hsh["DIVISIONID"]);
                    drpaysettings["EMPLOYEEID"] = C.Int(args[i]);
                    HybridDictionary hshun = new HybridDictionary();
                    hshun["TDSTXNTYPE"] = "ew4.Generate";
                    hshun["HDCODE"] = hsh["HDCODE"];
                    hshun["ADCODE"] = hsh["ADCODE"];
                    hshun["REMARK"] = args[i];
                    // AMOUNT is fetched from the DAO for this single employee by putting the one
                    // id in REMARK, unlike the earlier full-list requests.
                    drpaysettings["AMOUNT"] = C.Dbl(dynamicDAO.SelectObject(hshun, out res));
                    dtpaysettings.Rows.Add(drpaysettings);
                }
            }
            // Marks progress complete. The final "ew4.Check" request uses the full original id
            // list and fills its results into the same returned dataset.
            eps.Status = 100;
            eps.CurrentPosition = eps.Count = 1;
            EasyPay.ProgressInfo.SetEntityStatus(sessionKey, eps);
            HybridDictionary hshk = new HybridDictionary();
            hshk["TDSTXNTYPE"] = "ew4.Check";
            hshk["REMARK"] = esid;
            hshk["HDCODE"] = hsh["HDCODE"];
            hshk["ADCODE"] = hsh["ADCODE"];
            hshk["FYID"] = hsh["FYID"];
            dynamicDAO.FillDataSet(dsret, hshk, out res);
            return dsret;

        }
        /// <summary>
        /// Removes the session entry named by SESSIONKEY. It needs a current HTTP context with
        /// session state, because HttpContext.Current is null outside a request.
        /// </summary>
        public static void ClearSesssion(HybridDictionary Hash)
        {
            System.Web.HttpContext.Current.Session.Remove(C.Str(Hash["SESSIONKEY"]));
        }
        /// <summary>
        /// Reads and writes the CITY2 session value. Like the other two properties, it needs a
        /// current request with session state.
        /// </summary>
        private static double City2
        {
            get { return C.Dbl(System.Web.HttpContext.Current.Session["CITY2"]); }
            set { System.Web.HttpContext.Current.Session["CITY2"] = value; }
        }

        /// <summary>
        /// Reads and writes the CITY1 session value.
        /// </summary>
        private static double City1
        {
            get { return C.Dbl(System.Web.HttpContext.Current.Session["CITY1"]); }
            set { System.Web.HttpContext.Current.Session["CITY1"] = value; }
        }
        /// <summary>
        /// Reads the DIVMAX session value and has no setter, so something else must store the
        /// value.
        /// </summary>
        private static double divmax
        {
            get { return C.Dbl(System.Web.HttpContext.Current.Session["DIVMAX"]); }
        }
    }
}
