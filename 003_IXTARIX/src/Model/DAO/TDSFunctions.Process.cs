/*
 * Builds and returns a DSReports dataset for a comma-separated list of employee codes. For each
 * code, queryDao builds two query strings and the chosen reportDao loads the employee's result
 * tables. Extra result tables are merged into the main ones, and a fixed sequence of labelled
 * amount rows is appended to the payments table. SalaryIncome and the other running amounts are
 * reset before each employee and read only after the Calculate... helpers run, so those helpers
 * must run in the order shown. After the loop the report tables may be handed to
 * reportDao.InsertData, and one address row is always added.
 */
#region NameSpaces

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Web;

using Telerik.Web.UI;

using EP = EasyPay;
using EW = IXTARIX;

#endregion

namespace IXTARIX.Model.DAO
{
    public partial class TDSFunctions
    {

        #region Process

        /// <summary>
        /// Hash carries the request parameters in and is also changed along the way: the filter,
        /// the current employee id, the query strings and a flag are written into it for each
        /// employee. The result is the filled DSReports, returned as Object.
        /// </summary>
        public static Object Process(HybridDictionary Hash)
        {
            // The key is built from the selector entry of Hash. It is used only when publishing
            // progress for the three selector values tested below.
            String progressKey = GetProgressKey(Conversion.C.Str(Hash[a.j(-203141997)]));

            EP.EntityProgStatus es = new EP.EntityProgStatus();
            // es is always created, but it is reset and later published only for these three
            // selector values. The same three-way test is repeated inside the loop, so both places
            // must stay in step.
            if (Conversion.C.Str(Hash[a.j(-203141997)]) == a.j(-203138834) || Conversion.C.Str(Hash[a.j(-203141997)]) == a.j(-203138914) || Conversion.C.Str(Hash[a.j(-203141997)]) == a.j(-203145033))
            {
                es.Count = 0;
                es.CurrentPosition = 0;
                es.Name = string.Empty;
                es.Status = 0;
            }

            // dsReports is the object returned at the end. The five tables below are fetched from
            // it by name and filled in place, so rows added to them are what the caller receives.
            EW.Dataset.DSReports dsReports = new EW.Dataset.DSReports();
            DataTable dtPayments = dsReports.Tables[a.j(-203142586)];
            DataTable dtPaymentsDetail = dsReports.Tables[a.j(-203159047)];
            DataTable dtPaymentsChallan = dsReports.Tables[a.j(-203159059)];
            DataTable dtAddress = dsReports.Tables[a.j(-203159167)];
            DataTable dtPaymentsDates = dsReports.Tables[a.j(-203159119)];

            // The codes are split on commas, so "12,15" gives two passes of the loop. Each piece
            // is converted to an int later, and a piece whose value is not positive is skipped but
            // still counts toward es.Count.
            String ecodes = Conversion.C.Str(Hash[a.j(-203142435)]);
            string[] employeeCodes = ecodes.Split(',');

            String settingsFilter = string.Empty;
            String errorMessage = string.Empty;

            // This flag is true only for one of the selector values. It is passed unchanged to
            // each generator helper.
            Boolean ExcludedForm16Format1 = Conversion.C.Str(Hash[a.j(-203141997)]) == a.j(-203145033);

            // LoadSettings returns the settings table and hands back the filter through an out
            // parameter. The filter is copied into Hash at the start of each employee's pass.
            DataTable dtSettings = LoadSettings(Hash, out settingsFilter);

            EP.Model.DAO.IDao queryDao = (EP.Model.DAO.IDao)ObjectFactory.CreateObject(a.j(-203137248));
            EP.Model.DAO.IDao reportDao = null;

            // The selector picks both the title and the reportDao type. Any value other than these
            // four leaves reportDao null, so every employee is skipped and InsertData is not
            // called, but the address row is still produced.
            String reportTitle = string.Empty;
            if (Conversion.C.Str(Hash[a.j(-203141997)]) == a.j(-203138869))
            {
                reportTitle = a.j(-203138869);
                reportDao = (EP.Model.DAO.IDao)ObjectFactory.CreateObject(a.j(-203159134));
            }
            else if (Conversion.C.Str(Hash[a.j(-203141997)]) == a.j(-203145033))
            {
                reportTitle = a.j(-203145033);
                reportDao = (EP.Model.DAO.IDao)ObjectFactory.CreateObject(a.j(-203159209));
            }
            else if (Conversion.C.Str(Hash[a.j(-203141997)]) == a.j(-203138834) || Conversion.C.Str(Hash[a.j(-203141997)]) == a.j(-203138914))
            {
                // These two selector values share one DAO type and differ only in the title shown
                // in the progress text.
                if (Conversion.C.Str(Hash[a.j(-203141997)]) == a.j(-203138834))
                {
                    reportTitle = a.j(-203159221);
                }
                else if (Conversion.C.Str(Hash[a.j(-203141997)]) == a.j(-203138914))
                {
                    reportTitle = a.j(-203159175);
                }
                reportDao = (EP.Model.DAO.IDao)ObjectFactory.CreateObject(a.j(-203159191));
            }

            // This holds the extra table at index 14 of whichever employee was loaded last with
            // one of two selector values. After the loop it is read only for a single selector
            // value.
            DataTable dtPanDetails = null;

            for (Int32 i = 0; i < employeeCodes.Length; i++)
            {
                if (Conversion.C.Str(Hash[a.j(-203141997)]) == a.j(-203138834) || Conversion.C.Str(Hash[a.j(-203141997)]) == a.j(-203138914) || Conversion.C.Str(Hash[a.j(-203141997)]) == a.j(-203145033))
                {
                    // CurrentPosition is the loop index, so three codes are reported as positions
                    // 0, 1 and 2 against a Count of 3. The status is published before that
                    // employee's work starts.
                    es.Count = employeeCodes.Length;
                    es.CurrentPosition = i;
                    es.Description = a.j(-203159265) + reportTitle + a.j(-203159247);
                    if (es.CurrentPosition == es.Count)
                    {
                        es.CurrentPosition = es.Count - 1;
                    }
                    EP.ProgressInfo.SetEntityStatus(progressKey, es);
                }

                // These running amounts are shared with the Calculate... helpers rather than held
                // as locals. Resetting them here keeps one employee's figures from carrying into
                // the next, including employees that are skipped.
                SalaryIncome = 0.0;
                SalaryIncomeAlt = 0.0;
                HousePropertyIncome = 0.0;
                OtherSourcesIncome = 0.0;
                OtherIncome = 0.0;
                GrossTotalIncome = 0.0;
                GrossTotalIncomeAlt = 0.0;
                TotalDeductions = 0.0;
                TaxableIncome = 0.0;
                TaxableIncomeAlt = 0.0;
                IncomeTax = 0.0;
                IncomeTaxAlt = 0.0;
                Surcharge = 0.0;
                SurchargeAlt = 0.0;
                EducationCess = 0.0;
                EducationCessAlt = 0.0;
                TotalTax = 0.0;
                TotalTaxAlt = 0.0;
                Relief = 0.0;
                TaxDeducted = 0.0;
                TaxPaid = 0.0;
                ExtraAmount = 0.0;
                ExtraAmountAlt = 0.0;

                Int32 employeeId = Conversion.C.Int(employeeCodes[i]);
                // A pass does real work only when the id is positive and a reportDao was created.
                // Otherwise the amounts stay at zero and no rows are added for that code.
                if (employeeId > 0 && reportDao != null)
                {
                    // The id is written to the same Hash key that held the comma-separated codes.
                    // The loop already works from the split array, so iteration is unaffected, but
                    // afterwards the caller's Hash holds the last id instead of the list.
                    Hash[a.j(-203159257)] = settingsFilter;
                    Hash[a.j(-203142435)] = employeeId;

                    // queryDao is called twice with the same Hash, once with the flag off and once
                    // with it on, which gives two different query strings. The flag is set back to
                    // false so later calls that read Hash see it off again.
                    String employeeQuery = queryDao.GetStringData(Hash, out errorMessage);
                    Hash[a.j(-203158825)] = true;
                    String fullQuery = queryDao.GetStringData(Hash, out errorMessage);
                    Hash[a.j(-203158825)] = false;

                    // Both query strings and two TAN settings are placed in Hash, because
                    // reportDao.SelectDataSet takes its inputs from there.
                    Hash[a.j(-203132476)] = employeeQuery;
                    Hash[a.j(-203158799)] = fullQuery;
                    Hash[a.j(-203158786)] = EW.Core.TAN.TanRegistrationMarchToFeb;
                    Hash[a.j(-203158801)] = EW.Core.TAN.TanregistrationLeaveEncashExemption;

                    DataSet dsEmployee = reportDao.SelectDataSet(Hash, out errorMessage);
                    // A separate small dictionary drives a second query, carrying the full query,
                    // fixed entries and the employee id. Its result, dsOptions, is used only by
                    // GenerateMain.
                    HybridDictionary optionHash = new HybridDictionary();
                    optionHash[a.j(-203132476)] = fullQuery;
                    optionHash[a.j(-203141940)] = a.j(-203141897);
                    optionHash[a.j(-203141997)] = a.j(-203158901);
                    optionHash[a.j(-203142435)] = employeeId;
                    DataSet dsOptions = reportDao.SelectDataSet(optionHash, out errorMessage);

                    // Only a null result is guarded against. Renaming Tables[0] to Tables[13]
                    // needs at least 14 result tables, because DataTableCollection throws
                    // IndexOutOfRangeException for an index past the end. After renaming, the
                    // later code finds the tables by name.
                    if (dsEmployee != null)
                    {
                        dsEmployee.Tables[0].TableName = a.j(-203158877);
                        dsEmployee.Tables[1].TableName = a.j(-203158954);
                        dsEmployee.Tables[2].TableName = a.j(-203158968);
                        dsEmployee.Tables[3].TableName = a.j(-203158913);
                        dsEmployee.Tables[4].TableName = a.j(-203159018);
                        dsEmployee.Tables[5].TableName = a.j(-203158988);
                        dsEmployee.Tables[6].TableName = a.j(-203158574);
                        dsEmployee.Tables[7].TableName = a.j(-203158584);
                        dsEmployee.Tables[8].TableName = a.j(-203158560);
                        dsEmployee.Tables[9].TableName = a.j(-203158651);
                        dsEmployee.Tables[10].TableName = a.j(-203158613);
                        // Table 11 gets the same name as the report's dates table fetched above.
                        // This lets the same name address both the employee's source table and the
                        // report table it is copied into.
                        dsEmployee.Tables[11].TableName = a.j(-203159119);
                        dsEmployee.Tables[12].TableName = a.j(-203158671);
                        dsEmployee.Tables[13].TableName = a.j(-203158686);

                        // For two selector values, result table 14 holds PAN details and the
                        // optional tables start at 15. For the others they start at 14. For
                        // example, with the PAN table present the four optional tables are 15, 16,
                        // 17 and 18.
                        Int32 tableIndex = 14;
                        if (Conversion.C.Str(Hash[a.j(-203141997)]) == a.j(-203138834) || Conversion.C.Str(Hash[a.j(-203141997)]) == a.j(-203138914))
                        {
                            dtPanDetails = dsEmployee.Tables[14];
                            tableIndex++;
                        }

                        // The four trailing tables are optional. When present they are named and
                        // their rows are merged into tables 2, 4, 5 and 3 below, before any report
                        // row is built from those tables.
                        if (dsEmployee.Tables.Count > tableIndex)
                        {
                            dsEmployee.Tables[tableIndex].TableName = a.j(-203158783);
                            dsEmployee.Tables[tableIndex + 1].TableName = a.j(-203160367);
                            dsEmployee.Tables[tableIndex + 2].TableName = a.j(-203160326);
                            dsEmployee.Tables[tableIndex + 3].TableName = a.j(-203160438);

                            // Each row of the second optional table becomes a new row in table 2.
                            // Most columns keep the same name, but one target column is filled
                            // from the source column that is also copied under its own name, so
                            // both target columns end up with the same value.
                            for (Int32 detailIndex = 0; detailIndex < dsEmployee.Tables[a.j(-203160367)].Rows.Count; detailIndex++)
                            {
                                DataRow drDetail = dsEmployee.Tables[a.j(-203158968)].NewRow();

                                drDetail[a.j(-203142556)] = dsEmployee.Tables[a.j(-203160367)].Rows[detailIndex][a.j(-203142556)];
                                drDetail[a.j(-203160405)] = dsEmployee.Tables[a.j(-203160367)].Rows[detailIndex][a.j(-203160405)];
                                drDetail[a.j(-203160504)] = dsEmployee.Tables[a.j(-203160367)].Rows[detailIndex][a.j(-203160504)];
                                drDetail[a.j(-203160452)] = dsEmployee.Tables[a.j(-203160367)].Rows[detailIndex][a.j(-203160452)];
                                drDetail[a.j(-203160468)] = dsEmployee.Tables[a.j(-203160367)].Rows[detailIndex][a.j(-203144248)];
                                drDetail[a.j(-203144248)] = dsEmployee.Tables[a.j(-203160367)].Rows[detailIndex][a.j(-203144248)];

                                dsEmployee.Tables[a.j(-203158968)].Rows.Add(drDetail);
                            }

                            // Rows of the third optional table are appended to table 4, column for
                            // column, with the same seven column names on both sides.
                            for (Int32 deductionIndex = 0; deductionIndex < dsEmployee.Tables[a.j(-203160326)].Rows.Count; deductionIndex++)
                            {
                                DataRow drDeduction = dsEmployee.Tables[a.j(-203159018)].NewRow();

                                drDeduction[a.j(-203160568)] = dsEmployee.Tables[a.j(-203160326)].Rows[deductionIndex][a.j(-203160568)];
                                drDeduction[a.j(-203160518)] = dsEmployee.Tables[a.j(-203160326)].Rows[deductionIndex][a.j(-203160518)];
                                drDeduction[a.j(-203160532)] = dsEmployee.Tables[a.j(-203160326)].Rows[deductionIndex][a.j(-203160532)];
                                drDeduction[a.j(-203142556)] = dsEmployee.Tables[a.j(-203160326)].Rows[deductionIndex][a.j(-203142556)];
                                drDeduction[a.j(-203160122)] = dsEmployee.Tables[a.j(-203160326)].Rows[deductionIndex][a.j(-203160122)];
                                drDeduction[a.j(-203160093)] = dsEmployee.Tables[a.j(-203160326)].Rows[deductionIndex][a.j(-203160093)];
                                drDeduction[a.j(-203160168)] = dsEmployee.Tables[a.j(-203160326)].Rows[deductionIndex][a.j(-203160168)];

                                dsEmployee.Tables[a.j(-203159018)].Rows.Add(drDeduction);
                            }

                            // Rows of the first optional table are appended to table 5, with five
                            // columns copied under the same names.
                            for (Int32 exemptionIndex = 0; exemptionIndex < dsEmployee.Tables[a.j(-203158783)].Rows.Count; exemptionIndex++)
                            {
                                DataRow drExemption = dsEmployee.Tables[a.j(-203158988)].NewRow();

                                drExemption[a.j(-203142556)] = dsEmployee.Tables[a.j(-203158783)].Rows[exemptionIndex][a.j(-203142556)];
                                drExemption[a.j(-203160405)] = dsEmployee.Tables[a.j(-203158783)].Rows[exemptionIndex][a.j(-203160405)];
                                drExemption[a.j(-203160093)] = dsEmployee.Tables[a.j(-203158783)].Rows[exemptionIndex][a.j(-203160093)];
                                drExemption[a.j(-203160181)] = dsEmployee.Tables[a.j(-203158783)].Rows[exemptionIndex][a.j(-203160181)];
                                drExemption[a.j(-203160236)] = dsEmployee.Tables[a.j(-203158783)].Rows[exemptionIndex][a.j(-203160236)];

                                dsEmployee.Tables[a.j(-203158988)].Rows.Add(drExemption);
                            }

                            // Only the first row of the fourth optional table is used. Its two
                            // columns are written either onto the existing first row of table 3 or
                            // onto a new row that also carries the employee id.
                            if (dsEmployee.Tables[a.j(-203160438)].Rows.Count > 0)
                            {
                                DataRow drOther = null;
                                if (dsEmployee.Tables[a.j(-203158913)].Rows.Count == 0)
                                {
                                    drOther = dsEmployee.Tables[a.j(-203158913)].NewRow();
                                    drOther[a.j(-203142556)] = employeeId;
                                }
                                else
                                {
                                    drOther = dsEmployee.Tables[a.j(-203158913)].Rows[0];
                                }

                                drOther[a.j(-203160199)] = dsEmployee.Tables[a.j(-203160438)].Rows[0][a.j(-203160199)];
                                drOther[a.j(-203160295)] = dsEmployee.Tables[a.j(-203160438)].Rows[0][a.j(-203160295)];

                                // An existing row is changed in place, so only a newly created row
                                // has to be added to the table.
                                if (dsEmployee.Tables[a.j(-203158913)].Rows.Count == 0)
                                {
                                    dsEmployee.Tables[a.j(-203158913)].Rows.Add(drOther);
                                }
                            }
                        }

                        // At most one dates row per employee is copied into the report's dates
                        // table: the first row of the employee's table, with nine columns.
                        if (dsEmployee.Tables[a.j(-203159119)].Rows.Count > 0)
                        {
                            DataRow drDate = dtPaymentsDates.NewRow();
                            drDate[a.j(-203141278)] = dsEmployee.Tables[a.j(-203159119)].Rows[0][a.j(-203141278)];
                            drDate[a.j(-203141375)] = dsEmployee.Tables[a.j(-203159119)].Rows[0][a.j(-203141375)];
                            drDate[a.j(-203160268)] = dsEmployee.Tables[a.j(-203159119)].Rows[0][a.j(-203160268)];
                            drDate[a.j(-203160278)] = dsEmployee.Tables[a.j(-203159119)].Rows[0][a.j(-203160278)];
                            drDate[a.j(-203160568)] = dsEmployee.Tables[a.j(-203159119)].Rows[0][a.j(-203160568)];
                            drDate[a.j(-203159852)] = dsEmployee.Tables[a.j(-203159119)].Rows[0][a.j(-203159852)];
                            drDate[a.j(-203159865)] = dsEmployee.Tables[a.j(-203159119)].Rows[0][a.j(-203159865)];
                            drDate[a.j(-203159815)] = dsEmployee.Tables[a.j(-203159119)].Rows[0][a.j(-203159815)];
                            drDate[a.j(-203159834)] = dsEmployee.Tables[a.j(-203159119)].Rows[0][a.j(-203159834)];

                            dtPaymentsDates.Rows.Add(drDate);
                        }

                        // Everything below runs only when the employee's first result table has
                        // rows. Otherwise nothing is added to the payments table for this
                        // employee.
                        DataTable dtPayment = dsEmployee.Tables[a.j(-203158877)];
                        if (dtPayment.Rows.Count > 0)
                        {
                            // dr1 and entities are null DataRow references passed by value, so
                            // GenerateMain cannot replace them for this method. rowNumber starts
                            // at 1 and is passed by ref, so rows numbered inside GenerateMain move
                            // the counter forward for the rows added here.
                            DataRow dr1 = null;
                            DataRow entities = null;
                            Double rowNumber = 1;
                            GenerateMain(dsEmployee, dtPayment, dtSettings, dtPayments, dtPaymentsDetail, employeeId, Hash, ExcludedForm16Format1, entities, dr1, ref rowNumber, dsOptions);
                            // Each summary row follows one pattern: a label, an amount (or DBNull
                            // for a heading), the employee id, two ints from Hash, the company id
                            // and a boolean flag. ReportDesign then receives the row, two style
                            // booleans and the current rowNumber, and the counter is increased.
                            dr1 = dtPayments.NewRow();
                            dr1[a.j(-203142633)] = a.j(-203159910);
                            dr1[a.j(-203145188)] = DBNull.Value;
                            dr1[a.j(-203142556)] = employeeId;
                            dr1[a.j(-203160518)] = Conversion.C.Int(Hash[a.j(-203143644)]);
                            dr1[a.j(-203160532)] = Conversion.C.Int(Hash[a.j(-203141836)]);
                            dr1[a.j(-203160568)] = EP.Users.CompanyID;
                            dr1[a.j(-203159922)] = true;
                            dtPayments.Rows.Add(dr1);

                            ReportDesign(dr1, true, false, rowNumber);
                            rowNumber++;

                            // The employee's detail rows are gathered by walking dtPaymentsDetail
                            // backwards from the end and stopping at the first row with a
                            // different id. For example, ids [5, 5, 7, 7] with employeeId 7 import
                            // rows 3 and 2, in that order, and stop at row 1. This relies on the
                            // employee's rows being the last ones appended.
                            DataTable dtEmployeeDetail = new DataTable();
                            dtEmployeeDetail = dtPaymentsDetail.Clone();
                            for (Int32 k = dtPaymentsDetail.Rows.Count - 1; k >= 0; k--)
                            {
                                if (Conversion.C.Int(dtPaymentsDetail.Rows[k][a.j(-203159903)]) != employeeId)
                                {
                                    break;
                                }
                                dtEmployeeDetail.ImportRow(dtPaymentsDetail.Rows[k]);
                            }

                            // The three income helpers run in this order and receive only this
                            // employee's detail rows. Any non-zero SalaryIncome,
                            // HousePropertyIncome, OtherSourcesIncome or OtherIncome used in the
                            // next sum can only come from these calls or from GenerateMain.
                            CalculateTotalIncome(dsEmployee, dtPayment, dtSettings, dtPayments, dtEmployeeDetail, employeeId, Hash, ExcludedForm16Format1, entities, dr1, ref rowNumber);
                            CalculateIncomeFromHouseProperty(dsEmployee, dtPayment, dtSettings, dtPayments, dtEmployeeDetail, employeeId, Hash, ExcludedForm16Format1, entities, dr1, ref rowNumber);
                            CalculateIncomeFromOtherSource(dsEmployee, dtPayment, dtSettings, dtPayments, dtEmployeeDetail, employeeId, Hash, ExcludedForm16Format1, entities, dr1, ref rowNumber);

                            dr1 = dtPayments.NewRow();
                            dr1[a.j(-203142633)] = a.j(-203159980);
                            dr1[a.j(-203142647)] = a.j(-203159987);
                            // Both gross totals share house property, other sources and other
                            // income, and differ only in the salary figure. For example, 500000
                            // salary, -20000 house property and 10000 other sources give 490000,
                            // which is then passed through CheckNegative.
                            GrossTotalIncome = EW.Mst.CommonFunctions.CheckNegative(SalaryIncome + HousePropertyIncome + OtherSourcesIncome + OtherIncome);
                            GrossTotalIncomeAlt = EW.Mst.CommonFunctions.CheckNegative(SalaryIncomeAlt + HousePropertyIncome + OtherSourcesIncome + OtherIncome);

                            dr1[a.j(-203145188)] = GrossTotalIncome;

                            dr1[a.j(-203142556)] = employeeId;
                            dr1[a.j(-203160518)] = Conversion.C.Int(Hash[a.j(-203143644)]);
                            dr1[a.j(-203160532)] = Conversion.C.Int(Hash[a.j(-203141836)]);
                            dr1[a.j(-203160568)] = EP.Users.CompanyID;
                            dr1[a.j(-203159922)] = true;

                            // In this row ReportDesign is called before the row is added to the
                            // table, while most other rows are added first. Both orders work on
                            // the same DataRow object.
                            ReportDesign(dr1, true, true, rowNumber);

                            dtPayments.Rows.Add(dr1);
                            rowNumber++;

                            dr1 = dtPayments.NewRow();
                            dr1[a.j(-203142633)] = a.j(-203159945);
                            dr1[a.j(-203145188)] = DBNull.Value;
                            dr1[a.j(-203142556)] = employeeId;
                            dr1[a.j(-203160518)] = Conversion.C.Int(Hash[a.j(-203143644)]);
                            dr1[a.j(-203160532)] = Conversion.C.Int(Hash[a.j(-203141836)]);
                            dr1[a.j(-203160568)] = EP.Users.CompanyID;
                            dr1[a.j(-203159922)] = true;

                            dtPayments.Rows.Add(dr1);

                            ReportDesign(dr1, true, false, rowNumber);
                            rowNumber++;

                            // The deductions helper also gets the report's challan table.
                            // TotalDeductions is read only after this call, so the call must stay
                            // before the total row.
                            CalculateDeductionsUnder(dsEmployee, dtPayment, dtSettings, dtPayments, dtEmployeeDetail, employeeId, Hash, ExcludedForm16Format1, entities, dr1, ref rowNumber, dtPaymentsChallan);

                            dr1 = dtPayments.NewRow();
                            dr1[a.j(-203142633)] = a.j(-203160043);
                            dr1[a.j(-203142647)] = a.j(-203143271);

                            dr1[a.j(-203145188)] = TotalDeductions;

                            dr1[a.j(-203142556)] = employeeId;
                            dr1[a.j(-203160518)] = Conversion.C.Int(Hash[a.j(-203143644)]);
                            dr1[a.j(-203160532)] = Conversion.C.Int(Hash[a.j(-203141836)]);
                            dr1[a.j(-203160568)] = EP.Users.CompanyID;
                            dr1[a.j(-203159922)] = true;

                            dtPayments.Rows.Add(dr1);

                            ReportDesign(dr1, true, true, rowNumber);
                            rowNumber++;

                            // Spacer rows have an empty label and a DBNull amount, and they leave
                            // the flag column unset. They are not passed to ReportDesign and do
                            // not advance rowNumber.
                            dr1 = dtPayments.NewRow();
                            dr1[a.j(-203142633)] = String.Empty;
                            dr1[a.j(-203145188)] = DBNull.Value;
                            dr1[a.j(-203142556)] = employeeId;
                            dr1[a.j(-203160518)] = Conversion.C.Int(Hash[a.j(-203143644)]);
                            dr1[a.j(-203160532)] = Conversion.C.Int(Hash[a.j(-203141836)]);
                            dr1[a.j(-203160568)] = EP.Users.CompanyID;

                            dtPayments.Rows.Add(dr1);

                            // The same TotalDeductions is taken from both gross totals, and each
                            // result is rounded to the nearest 10 with halves rounded away from
                            // zero. For example, 123455 becomes 12345.5, then 12346, then 123460,
                            // while 123454 becomes 123450.
                            TaxableIncome = EW.Mst.CommonFunctions.CheckNegative(GrossTotalIncome - TotalDeductions);
                            TaxableIncome = Math.Round(TaxableIncome / 10, 0, MidpointRounding.AwayFromZero) * 10;

                            TaxableIncomeAlt = EW.Mst.CommonFunctions.CheckNegative(GrossTotalIncomeAlt - TotalDeductions);
                            TaxableIncomeAlt = Math.Round(TaxableIncomeAlt / 10, 0, MidpointRounding.AwayFromZero) * 10;

                            dr1 = dtPayments.NewRow();
                            dr1[a.j(-203142633)] = a.j(-203141591);
                            dr1[a.j(-203142647)] = a.j(-203160007);
                            dr1[a.j(-203145188)] = TaxableIncome;
                            dr1[a.j(-203142556)] = employeeId;
                            dr1[a.j(-203160518)] = Conversion.C.Int(Hash[a.j(-203143644)]);
                            dr1[a.j(-203160532)] = Conversion.C.Int(Hash[a.j(-203141836)]);
                            dr1[a.j(-203160568)] = EP.Users.CompanyID;
                            dr1[a.j(-203159922)] = true;

                            dtPayments.Rows.Add(dr1);

                            ReportDesign(dr1, true, false, rowNumber);
                            rowNumber++;

                            // Each tax figure is computed twice, once from TaxableIncome and once
                            // from TaxableIncomeAlt, using the employee's dates table. Only the
                            // first result is shown in a row, and the Alt value feeds only the
                            // difference figure at the end.
                            IncomeTax = mkAmount(dsEmployee.Tables[a.j(-203159119)], TaxableIncome, dsEmployee);
                            IncomeTaxAlt = mkAmount(dsEmployee.Tables[a.j(-203159119)], TaxableIncomeAlt, dsEmployee);

                            dr1 = dtPayments.NewRow();
                            dr1[a.j(-203142633)] = a.j(-203160021);
                            dr1[a.j(-203142647)] = a.j(-203159588);

                            dr1[a.j(-203145188)] = IncomeTax;

                            dr1[a.j(-203142556)] = employeeId;
                            dr1[a.j(-203160518)] = Conversion.C.Int(Hash[a.j(-203143644)]);
                            dr1[a.j(-203160532)] = Conversion.C.Int(Hash[a.j(-203141836)]);
                            dr1[a.j(-203160568)] = EP.Users.CompanyID;
                            dr1[a.j(-203159922)] = true;

                            dtPayments.Rows.Add(dr1);

                            ReportDesign(dr1, false, false, rowNumber);
                            rowNumber++;
                            // Surcharge depends on taxable income and income tax, and cess also
                            // depends on surcharge. So IncomeTax, Surcharge and EducationCess must
                            // be computed in this order for both variants.
                            Surcharge = CalculateSurcharge(dsEmployee.Tables[a.j(-203159119)], TaxableIncome, IncomeTax);
                            SurchargeAlt = CalculateSurcharge(dsEmployee.Tables[a.j(-203159119)], TaxableIncomeAlt, IncomeTaxAlt);

                            dr1 = dtPayments.NewRow();
                            dr1[a.j(-203142633)] = a.j(-203159610);
                            dr1[a.j(-203142647)] = a.j(-203138190);

                            dr1[a.j(-203145188)] = Surcharge;

                            dr1[a.j(-203142556)] = employeeId;
                            dr1[a.j(-203160518)] = Conversion.C.Int(Hash[a.j(-203143644)]);
                            dr1[a.j(-203160532)] = Conversion.C.Int(Hash[a.j(-203141836)]);
                            dr1[a.j(-203160568)] = EP.Users.CompanyID;
                            dr1[a.j(-203159922)] = true;

                            dtPayments.Rows.Add(dr1);

                            ReportDesign(dr1, false, false, rowNumber);
                            rowNumber++;
                            EducationCess = CalculateEducationCess(dsEmployee.Tables[a.j(-203159119)], TaxableIncome, IncomeTax, Surcharge);
                            EducationCessAlt = CalculateEducationCess(dsEmployee.Tables[a.j(-203159119)], TaxableIncomeAlt, IncomeTaxAlt, SurchargeAlt);

                            dr1 = dtPayments.NewRow();
                            dr1[a.j(-203142633)] = a.j(-203159559);
                            dr1[a.j(-203142647)] = a.j(-203159663);

                            dr1[a.j(-203145188)] = EducationCess;

                            dr1[a.j(-203142556)] = employeeId;
                            dr1[a.j(-203160518)] = Conversion.C.Int(Hash[a.j(-203143644)]);
                            dr1[a.j(-203160532)] = Conversion.C.Int(Hash[a.j(-203141836)]);
                            dr1[a.j(-203160568)] = EP.Users.CompanyID;
                            dr1[a.j(-203159922)] = true;

                            dtPayments.Rows.Add(dr1);

                            ReportDesign(dr1, false, false, rowNumber);
                            rowNumber++;

                            // TotalTax is the plain sum of the three parts, with no rounding at
                            // this point.
                            TotalTax = IncomeTax + Surcharge + EducationCess;
                            TotalTaxAlt = IncomeTaxAlt + SurchargeAlt + EducationCessAlt;

                            dr1 = dtPayments.NewRow();
                            dr1[a.j(-203142633)] = a.j(-203159680);
                            dr1[a.j(-203142647)] = a.j(-203159632);

                            dr1[a.j(-203145188)] = TotalTax;

                            dr1[a.j(-203142556)] = employeeId;
                            dr1[a.j(-203160518)] = Conversion.C.Int(Hash[a.j(-203143644)]);
                            dr1[a.j(-203160532)] = Conversion.C.Int(Hash[a.j(-203141836)]);
                            dr1[a.j(-203160568)] = EP.Users.CompanyID;
                            dr1[a.j(-203159922)] = true;

                            dtPayments.Rows.Add(dr1);

                            ReportDesign(dr1, true, true, rowNumber);
                            rowNumber++;

                            dr1 = dtPayments.NewRow();
                            dr1[a.j(-203142633)] = String.Empty;
                            dr1[a.j(-203145188)] = DBNull.Value;
                            dr1[a.j(-203142556)] = employeeId;
                            dr1[a.j(-203160518)] = Conversion.C.Int(Hash[a.j(-203143644)]);
                            dr1[a.j(-203160532)] = Conversion.C.Int(Hash[a.j(-203141836)]);
                            dr1[a.j(-203160568)] = EP.Users.CompanyID;

                            dtPayments.Rows.Add(dr1);

                            // Relief takes whatever CalculateEducsess returns for this employee's
                            // data and detail rows. Like the spacer rows, this row leaves the flag
                            // column unset.
                            Relief = CalculateEducsess(dsEmployee, Hash, dtEmployeeDetail);

                            dr1 = dtPayments.NewRow();
                            dr1[a.j(-203142633)] = a.j(-203159618);
                            dr1[a.j(-203142647)] = a.j(-203159714);

                            dr1[a.j(-203145188)] = Relief;

                            dr1[a.j(-203142556)] = employeeId;
                            dr1[a.j(-203160518)] = Conversion.C.Int(Hash[a.j(-203143644)]);
                            dr1[a.j(-203160532)] = Conversion.C.Int(Hash[a.j(-203141836)]);
                            dr1[a.j(-203160568)] = EP.Users.CompanyID;

                            dtPayments.Rows.Add(dr1);

                            ReportDesign(dr1, false, false, rowNumber);
                            rowNumber++;
                            // TaxDeducted and then TaxPaid are each taken from their own helper,
                            // using the same dataset, Hash and detail rows as Relief.
                            TaxDeducted = CalclateSecandhighereducess(dsEmployee, Hash, dtEmployeeDetail);
                            dr1 = dtPayments.NewRow();
                            dr1[a.j(-203142633)] = a.j(-203159733);
                            dr1[a.j(-203142647)] = a.j(-203159791);

                            dr1[a.j(-203145188)] = TaxDeducted;

                            dr1[a.j(-203142556)] = employeeId;
                            dr1[a.j(-203160518)] = Conversion.C.Int(Hash[a.j(-203143644)]);
                            dr1[a.j(-203160532)] = Conversion.C.Int(Hash[a.j(-203141836)]);
                            dr1[a.j(-203160568)] = EP.Users.CompanyID;
                            dr1[a.j(-203159922)] = true;

                            dtPayments.Rows.Add(dr1);

                            ReportDesign(dr1, false, false, rowNumber);
                            rowNumber++;
                            TaxPaid = CalculateTaxPayble(dsEmployee, Hash, dtEmployeeDetail);

                            dr1 = dtPayments.NewRow();
                            dr1[a.j(-203142633)] = a.j(-203159803);
                            dr1[a.j(-203142647)] = a.j(-203159749);

                            dr1[a.j(-203145188)] = TaxPaid;

                            dr1[a.j(-203142556)] = employeeId;
                            dr1[a.j(-203160518)] = Conversion.C.Int(Hash[a.j(-203143644)]);
                            dr1[a.j(-203160532)] = Conversion.C.Int(Hash[a.j(-203141836)]);
                            dr1[a.j(-203160568)] = EP.Users.CompanyID;
                            dr1[a.j(-203159922)] = true;

                            dtPayments.Rows.Add(dr1);

                            ReportDesign(dr1, false, false, rowNumber);
                            rowNumber++;

                            dr1 = dtPayments.NewRow();
                            dr1[a.j(-203142633)] = a.j(-203159771);
                            dr1[a.j(-203142647)] = a.j(-203161406);
                            // The balance uses Math.Round with its default midpoint rule, which
                            // rounds halves to even. For example, 1234.5 becomes 1234 and 1235.5
                            // becomes 1236, unlike the away-from-zero rounding used for taxable
                            // income.
                            dr1[a.j(-203145188)] = Math.Round(TotalTax - Relief - TaxDeducted - TaxPaid, 0);
                            dr1[a.j(-203142556)] = employeeId;
                            dr1[a.j(-203160518)] = Conversion.C.Int(Hash[a.j(-203143644)]);
                            dr1[a.j(-203160532)] = Conversion.C.Int(Hash[a.j(-203141836)]);
                            dr1[a.j(-203160568)] = EP.Users.CompanyID;
                            dr1[a.j(-203159922)] = true;

                            dtPayments.Rows.Add(dr1);

                            ReportDesign(dr1, false, false, rowNumber);
                            rowNumber++;

                            dr1 = dtPayments.NewRow();
                            dr1[a.j(-203142633)] = a.j(-203161356);
                            dr1[a.j(-203142647)] = a.j(-203161417);
                            dr1[a.j(-203145188)] = 0.0;
                            // The amount column stays 0.0, and the figure goes into a separate
                            // column instead. Relief, TaxDeducted and TaxPaid appear on both sides
                            // and cancel, so the value is CheckNegative(TotalTax - TotalTaxAlt).
                            // For example, 52000 and 48000 give 4000. This is the only row whose
                            // flag is false.
                            dr1[a.j(-203161433)] = EW.Mst.CommonFunctions.CheckNegative(TotalTax - Relief - TaxDeducted - TaxPaid - (TotalTaxAlt - Relief - TaxDeducted - TaxPaid));
                            dr1[a.j(-203142556)] = employeeId;
                            dr1[a.j(-203160518)] = Conversion.C.Int(Hash[a.j(-203143644)]);
                            dr1[a.j(-203160532)] = Conversion.C.Int(Hash[a.j(-203141836)]);
                            dr1[a.j(-203160568)] = EP.Users.CompanyID;
                            dr1[a.j(-203159922)] = false;
                            dtPayments.Rows.Add(dr1);

                            ReportDesign(dr1, false, false, rowNumber);
                            rowNumber++;
                        }
                    }
                }
            }

            // This test uses one selector value that is not among those that choose a reportDao
            // above, so InsertData still depends on the null check further down. Both Hash ints
            // must also convert to zero.
            if (Conversion.C.Str(Hash[a.j(-203141997)]) == a.j(-203138834) || Conversion.C.Str(Hash[a.j(-203141997)]) == a.j(-203161527) || Conversion.C.Str(Hash[a.j(-203141997)]) == a.j(-203138914))
            {
                if (Conversion.C.Int(Hash[a.j(-203161473)]) == 0 && Conversion.C.Int(Hash[a.j(-203161496)]) == 0)
                {
                    // The original selector is kept under another key, while insertHash's own
                    // selector entry gets a fixed value. The three report tables are passed as
                    // references to the same objects held by dsReports.
                    HybridDictionary insertHash = new HybridDictionary();
                    insertHash[a.j(-203141940)] = a.j(-203141897);
                    insertHash[a.j(-203161583)] = Hash[a.j(-203141997)];
                    insertHash[a.j(-203141997)] = a.j(-203161596);
                    insertHash[a.j(-203161543)] = dsReports.Tables[a.j(-203142586)];
                    insertHash[a.j(-203161562)] = dsReports.Tables[a.j(-203159047)];
                    insertHash[a.j(-203138902)] = dsReports.Tables[a.j(-203159059)];
                    insertHash[a.j(-203161128)] = Hash[a.j(-203161128)];
                    insertHash[a.j(-203143644)] = Hash[a.j(-203143644)];
                    insertHash[a.j(-203141836)] = Hash[a.j(-203141836)];
                    // PrepareForm16Format1 works on dsReports before the insert. Because
                    // insertHash refers to the same table objects, InsertData sees whatever
                    // changes it made.
                    if (Hash.Contains(a.j(-203161147)) && Conversion.C.Bool(Hash[a.j(-203161147)]))
                    {
                        PrepareForm16Format1(dsReports);
                    }

                    if (reportDao != null)
                    {
                        reportDao.InsertData(insertHash, out errorMessage);
                    }
                }
            }

            // These two session entries are removed on every call, whether or not any employee was
            // processed. This needs a current HTTP request, because HttpContext.Current is null
            // outside one and reading Session then throws.
            HttpContext.Current.Session.Remove(a.j(-203157677));
            HttpContext.Current.Session.Remove(a.j(-203157597));

            // Exactly one address row is added per call, even when no employee produced rows.
            // TDSCompanyName is used unless it equals the empty string, in which case CompanyName
            // is used.
            DataRow dr2 = dtAddress.NewRow();
            if (EP.Users.TDSCompanyName != string.Empty)
            {
                dr2[a.j(-203161098)] = EP.Users.TDSCompanyName;
            }
            else
            {
                dr2[a.j(-203161098)] = EP.Users.CompanyName;
            }

            // For this selector value the PAN comes from the first row of the last PAN table
            // captured in the loop, so that table must have at least one row. If none was
            // captured, the column is left unset. All other selector values use the company PAN.
            if (Conversion.C.Str(Hash[a.j(-203141997)]) == a.j(-203138834))
            {
                if (dtPanDetails != null)
                {
                    dr2[a.j(-203161112)] = dtPanDetails.Rows[0][a.j(-203161191)];
                }
            }
            else
            {
                dr2[a.j(-203161112)] = EW.Core.TAN.CompanyPAN;
            }

            // The remaining columns come from the TAN registration settings, the accounting and
            // assessment years and a date taken from Hash, in the order the address table expects.
            dr2[a.j(-203161206)] = EW.Core.TAN.TanRegistrationNo;
            dr2[a.j(-203161182)] = EW.Core.TAN.TanTdsCircle;
            dr2[a.j(-203161262)] = AppManager.AccountingYear;
            dr2[a.j(-203161273)] = AppManager.AssessmentYear;
            dr2[a.j(-203161220)] = EW.Core.TAN.TanRegistrationAddress;
            dr2[a.j(-203161235)] = EW.Core.TAN.TanRegistrationAddress1;
            dr2[a.j(-203161313)] = EW.Core.TAN.TanRegistrationAddress2;
            dr2[a.j(-203161295)] = EW.Core.TAN.TanRegistrationAddress3;
            dr2[a.j(-203161309)] = EW.Core.TAN.TanRegistrationAddress4;
            dr2[a.j(-203160875)] = EW.Core.TAN.TanRegistrationCity;
            dr2[a.j(-203160893)] = EW.Core.TAN.TanRegistrationPincode;
            dr2[a.j(-203160844)] = EW.Core.TAN.TanRegistrationState;
            dr2[a.j(-203160861)] = Conversion.C.Date(Hash[a.j(-203145048)]);
            dr2[a.j(-203160936)] = EP.Users.CompanyID;
            dr2[a.j(-203160950)] = EW.Core.TAN.TanRegistrationCitAddress;
            dr2[a.j(-203160901)] = EW.Core.TAN.TanRegistrationCitCity;
            dr2[a.j(-203160919)] = EW.Core.TAN.TanRegistrationCitPincode;

            dtAddress.Rows.Add(dr2);

            // The caller receives the whole DSReports, including the employee result tables'
            // merged data copied into the payments, detail, challan, dates and address tables.
            return dsReports;
        }
        #endregion

    }
}
