/*
 * Builds the income and deduction rows of one employee's monthly tax computation table. Each
 * method creates a row from dtCalculatedValues and stamps it with the month, the TDS record and
 * employee IDs held in hdcEmpCategoryRelation, and the current company. A per-head helper then
 * fills TDS_WageComponentValue, the row passes through ReportDesign with the running row counter,
 * and it is appended, after which the counter rises by one. The three income methods push their
 * value into class-level state through setters, while CalculateSection80C adds each deduction
 * head's value to a running total read back through GetTotalIncomeOnDeductions. Order matters
 * there: 80C's value feeds 80CCC, both feed 80CCD and 80CCD1B, and several heads also read
 * GetGrossTotalIncome, so gross income must be settled before the deduction block runs.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Web.UI;
using System.Collections.Specialized;
using EasyPay;
using System.Web;
using EasyPay.Model.DAO;
using System.Transactions;
using Ionic.Zip;
using System.Web.UI.WebControls;
namespace TDS1617.Model.DAO
{
    public partial class TDSFunctions
    {
        /// <summary>
        /// Adds the income-from-previous-employer row, whatever the method name suggests, and
        /// records its value in class state. Only dtCalculatedValues, dtStructureExemptionLimit,
        /// iMonthID, hdcEmpCategoryRelation and the counter are read here; the other parameters are
        /// not touched. The incoming drAdd is replaced at once, so the caller's row reference is
        /// left as it was.
        /// </summary>
        private static void CalculateIncomeFromOtherSourcesSecondItem(DataSet dsEmployeeTDSData, DataTable dtEmployeeWorkingDays, DataTable dtMonthWorkingDays, DataTable dtCalculatedValues, DataTable dtStructureExemptionLimit, int iMonthID, HybridDictionary hdcEmpCategoryRelation, Boolean SuperAnnuationStatus, DataRow drTDSDetail, DataRow drAdd, ref Double dTotalCalculatedWageComponents)
        {                       
            // A fresh row gets the table's schema but is not part of the table until Rows.Add
            // below, so the helper and ReportDesign can fill it freely first.
            drAdd = dtCalculatedValues.NewRow();
            drAdd[TDSColumns.TDS_WageComponent.ToString()] = HeadNames.IncomeFrmPreviousEmployer.ToString();
            drAdd[TDSColumns.TDS_RuleDescription.ToString()] = TDSHeadNames.IncomeFromPreviousEmployer.ToString();            
            // The record and employee IDs come from the relation dictionary by column name;
            // Conversion.C.Int turns the stored object into the int the column holds.
            drAdd[TDSColumns.TDS_TDSRecordID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSRecordID.ToString()]);
            drAdd[TDSColumns.TDS_TDSEmployeeID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSEmployeeID.ToString()]);
            drAdd[TDSColumns.TDS_MonthID.ToString()] = iMonthID;
            drAdd[TDSColumns.TDS_CompanyId.ToString()] = Users.CompanyID;
            // IncomeFromPreviousEmployer writes the computed amount into TDS_WageComponentValue of
            // drAdd, which the next line reads back.
            IncomeFromPreviousEmployer(dsEmployeeTDSData, drAdd, hdcEmpCategoryRelation, dtStructureExemptionLimit);
            // Here the value is stored before ReportDesign runs, so the setter receives exactly
            // what IncomeFromPreviousEmployer wrote.
            SetIncomeFromPreviousEmployer(Conversion.C.Dbl(drAdd[TDSColumns.TDS_WageComponentValue.ToString()]));
            // ReportDesign receives the counter before this row is counted; with a counter of 5 on
            // entry it gets 5, and the counter leaves this method as 6.
            ReportDesign(drAdd, false, false, dTotalCalculatedWageComponents);
            dtCalculatedValues.Rows.Add(drAdd);
            // The counter is a ref double shared by every row builder in the chain, so each
            // appended row must add exactly one to keep later rows numbered in step.
            dTotalCalculatedWageComponents = dTotalCalculatedWageComponents + 1;
        }

        /// <summary>
        /// Adds the income-from-house-property row and stores its value in class state. It follows
        /// the same stamp, fill, design and append sequence as the previous-employer row, with
        /// IncomeFromHouseProperty filling the amount.
        /// </summary>
        private static void CalculateIncomeFromHouseProperty(DataSet dsEmployeeTDSData, DataTable dtEmployeeWorkingDays, DataTable dtMonthWorkingDays, DataTable dtCalculatedValues, DataTable dtStructureExemptionLimit, int iMonthID, HybridDictionary hdcEmpCategoryRelation, Boolean SuperAnnuationStatus, DataRow drTDSDetail, DataRow drAdd, ref Double dTotalCalculatedWageComponents)
        {
            drAdd = dtCalculatedValues.NewRow();
            drAdd[TDSColumns.TDS_WageComponent.ToString()] = HeadNames.IncomeFrmHouseProperty.ToString();
            drAdd[TDSColumns.TDS_RuleDescription.ToString()] = TDSHeadNames.IncomeFromHouseProperty.ToString();
            drAdd[TDSColumns.TDS_MonthID.ToString()] = iMonthID;
            drAdd[TDSColumns.TDS_TDSRecordID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSRecordID.ToString()]);
            drAdd[TDSColumns.TDS_TDSEmployeeID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSEmployeeID.ToString()]);
            drAdd[TDSColumns.TDS_CompanyId.ToString()] = Users.CompanyID;
            // IncomeFromHouseProperty sets the amount column of drAdd using the employee data and
            // the structure limits.
            IncomeFromHouseProperty(dsEmployeeTDSData, drAdd, hdcEmpCategoryRelation, dtStructureExemptionLimit);
            // The amount is captured before ReportDesign runs and before the row is added, so the
            // setter below sees the helper's result even though it is called last.
            double dHouseProperty = Conversion.C.Dbl(drAdd[TDSColumns.TDS_WageComponentValue.ToString()]);
            ReportDesign(drAdd, false, false, dTotalCalculatedWageComponents);
            dtCalculatedValues.Rows.Add(drAdd);
            dTotalCalculatedWageComponents = dTotalCalculatedWageComponents + 1;
            // Unlike the other two income methods, the setter runs after the row is appended;
            // nothing between capture and this call reads the stored house-property value.
            SetIncomeFromHouseProperty(dHouseProperty);
        }

        /// <summary>
        /// Adds the income-from-other-sources row and stores its value in class state, using
        /// IncomeFromOtherSources to fill the amount.
        /// </summary>
        private static void CalculateIncomeFromOtherSourceFirstItem(DataSet dsEmployeeTDSData, DataTable dtEmployeeWorkingDays, DataTable dtMonthWorkingDays, DataTable dtCalculatedValues, DataTable dtStructureExemptionLimit, int iMonthID, HybridDictionary hdcEmpCategoryRelation, Boolean SuperAnnuationStatus, DataRow drTDSDetail, DataRow drAdd, ref Double dTotalCalculatedWageComponents)
        {
            drAdd = dtCalculatedValues.NewRow();
            drAdd[TDSColumns.TDS_WageComponent.ToString()] = HeadNames.OtherSources.ToString();
            drAdd[TDSColumns.TDS_RuleDescription.ToString()] = TDSHeadNames.IncomeFromOtherSources.ToString();
            drAdd[TDSColumns.TDS_MonthID.ToString()] = iMonthID;
            drAdd[TDSColumns.TDS_TDSRecordID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSRecordID.ToString()]);
            drAdd[TDSColumns.TDS_TDSEmployeeID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSEmployeeID.ToString()]);
            drAdd[TDSColumns.TDS_CompanyId.ToString()] = Users.CompanyID;
            // IncomeFromOtherSources writes the amount into the row's TDS_WageComponentValue
            // column.
            IncomeFromOtherSources(dsEmployeeTDSData, drAdd, hdcEmpCategoryRelation, dtStructureExemptionLimit);
            double dblOtherSource = Conversion.C.Dbl(drAdd[TDSColumns.TDS_WageComponentValue.ToString()]);
            // The setter is called before ReportDesign and before the row joins the table, so the
            // stored value is the helper's raw result.
            SetIncomeFromOtherSources(dblOtherSource);
            ReportDesign(drAdd, false, false, dTotalCalculatedWageComponents);
            dtCalculatedValues.Rows.Add(drAdd);
            dTotalCalculatedWageComponents = dTotalCalculatedWageComponents + 1;
        }

        /// <summary>
        /// Builds the whole deduction block: the 80C head row with its item rows for the month,
        /// then one row for each of seventeen further heads. Every head row's value is added to the
        /// running deduction total. dtExemptionData supplies the item rows, and every head row
        /// carries the 80C rule description so the block shares one description.
        /// </summary>
        private static void CalculateSection80C(DataSet dsEmployeeTDSData, DataTable dtEmployeeWorkingDays, DataTable dtMonthWorkingDays, DataTable dtCalculatedValues, DataTable dtStructureExemptionLimit, int iMonthID, HybridDictionary hdcEmpCategoryRelation, Boolean SuperAnnuationStatus, DataRow drTDSDetail, DataRow drAdd, ref Double dTotalCalculatedWageComponents, DataTable dtExemptionData)
        {
            drAdd = dtCalculatedValues.NewRow();
            drAdd[TDSColumns.TDS_WageComponent.ToString()] = HeadNames.Section80C.ToString();
            drAdd[TDSColumns.TDS_RuleDescription.ToString()] = HeadNames.Section80C.ToString().Replace("_", " ");
            // Unlike the other heads, the IDs and month are stamped after Deduction80C runs, so
            // that helper sees a row with only the component name and description set. It also
            // receives dtExemptionData and iMonthID, which the item loop below reads.
            Deduction80C(dsEmployeeTDSData, drAdd, hdcEmpCategoryRelation, dtStructureExemptionLimit, dtExemptionData, iMonthID);
            // The 80C amount is kept in a local because 80CCC, 80CCD, 80CCG, 80CCDEmployer,
            // 80CCD1B, 80GGC, 80EE and 80TTA all take it as an input.
            double d80Crelation = Conversion.C.Dbl(drAdd[TDSColumns.TDS_WageComponentValue.ToString()]);
            drAdd[TDSColumns.TDS_MonthID.ToString()] = iMonthID;
            drAdd[TDSColumns.TDS_TDSRecordID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSRecordID.ToString()]);
            drAdd[TDSColumns.TDS_TDSEmployeeID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSEmployeeID.ToString()]);
            drAdd[TDSColumns.TDS_CompanyId.ToString()] = Users.CompanyID;
            // The summary row is handed to ReportDesign now, before the item rows are counted.
            // With a counter of 10 and three item rows, this row and the first item row both get
            // 10, the items get 10, 11 and 12, and the summary row is appended when the counter is
            // 13.
            ReportDesign(drAdd, false, false, dTotalCalculatedWageComponents);
            // iCounter starts at Count, so if the last exemption row is for another month, or the
            // table is empty, the copy loop below adds nothing.
            int iCounter = dtExemptionData.Rows.Count;
            int i = 0;
            // Walks backward to find where the trailing run of rows for iMonthID begins. For
            // months [4,5,6,6,6] and iMonthID 6 it stops at index 1 with iCounter 2, so rows 2 to
            // 4 are copied. Matching rows that sit before a row of another month are not reached.
            for (i = dtExemptionData.Rows.Count - 1; i >= 0; --i)
            {
                if (Conversion.C.Int(dtExemptionData.Rows[i][TDSColumns.TDS_MonthID.ToString()]) != iMonthID)
                {
                    // The first row from the end that belongs to another month ends the run; only
                    // a contiguous tail of this month's rows counts.
                    break;
                }
                iCounter = i;
            }
            // Copies each of this month's exemption items as its own row. The item rows are
            // appended ahead of the 80C summary row, so in the table they sit above it.
            for (i = iCounter; i < dtExemptionData.Rows.Count; ++i)
            {
                DataRow drExemption = dtCalculatedValues.NewRow();
                // The two leading spaces indent the item name under its head in the report layout.
                drExemption[TDSColumns.TDS_WageComponent.ToString()] = "  " + Conversion.C.Str(dtExemptionData.Rows[i][TDSColumns.TDS_WageComponent.ToString()]);
                // Item rows use the plain 80C name as description, while head rows use the same
                // name passed through Replace.
                drExemption[TDSColumns.TDS_RuleDescription.ToString()] = HeadNames.Section80C.ToString();
                drExemption[TDSColumns.TDS_MonthID.ToString()] = iMonthID;
                drExemption[TDSColumns.TDS_TDSRecordID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSRecordID.ToString()]);
                drExemption[TDSColumns.TDS_TDSEmployeeID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSEmployeeID.ToString()]);
                drExemption[TDSColumns.TDS_CompanyId.ToString()] = Users.CompanyID;
                // The raw value is copied as stored, so DBNull in the source stays DBNull; the
                // calculated value below is converted to double instead.
                drExemption[TDSColumns.TDS_WageComponentValue.ToString()] = dtExemptionData.Rows[i][TDSColumns.TDS_WageComponentValue.ToString()];
                drExemption[TDSColumns.TDS_CalculatedValue.ToString()] = Conversion.C.Dbl(dtExemptionData.Rows[i][TDSColumns.TDS_CalculatedValue.ToString()]);
                drExemption[TDSColumns.TDS_StructureComponentId.ToString()] = dtExemptionData.Rows[i][TDSColumns.TDS_StructureComponentId.ToString()];
                // The limit and exemption-description columns are cleared, so item rows show no
                // limit or exemption text of their own.
                drExemption[TDSColumns.TDS_StructureExemptionLimit.ToString()] = System.DBNull.Value;
                drExemption[TDSColumns.TDS_StructureLimit.ToString()] = System.DBNull.Value;
                drExemption[TDSColumns.TDS_StructureExemptionDescription.ToString()] = System.DBNull.Value;
                ReportDesign(drExemption, false, false, dTotalCalculatedWageComponents);
                dtCalculatedValues.Rows.Add(drExemption);
                // Each item row takes one counter step, so the counter grows by the number of
                // items for the month as well as by the head rows.
                dTotalCalculatedWageComponents = dTotalCalculatedWageComponents + 1;
            }
            // The 80C summary row is appended only after all its item rows.
            dtCalculatedValues.Rows.Add(drAdd);
            dTotalCalculatedWageComponents = dTotalCalculatedWageComponents + 1;
            // Only the head row's value is added to the total; the item rows above are not summed,
            // so their amounts count only through what Deduction80C put into the head row.
            SetTotalIncomeOnDeductions(GetTotalIncomeOnDeductions() + Conversion.C.Dbl(drAdd[TDSColumns.TDS_WageComponentValue.ToString()]));

            drAdd = dtCalculatedValues.NewRow();
            drAdd[TDSColumns.TDS_WageComponent.ToString()] = HeadNames.Section80CCC.ToString();
            drAdd[TDSColumns.TDS_RuleDescription.ToString()] = HeadNames.Section80C.ToString().Replace("_", " ");
            // Deduction80CCC receives the 80C amount, so it depends on Deduction80C having filled
            // its row first.
            Deduction80CCC(dsEmployeeTDSData, drAdd, hdcEmpCategoryRelation, dtStructureExemptionLimit, d80Crelation);
            // The 80CCC amount is kept for the 80CCD and 80CCD1B heads, which take it alongside
            // the 80C amount.
            double d80CCCrelation = Conversion.C.Dbl(drAdd[TDSColumns.TDS_WageComponentValue.ToString()]);
            drAdd[TDSColumns.TDS_MonthID.ToString()] = iMonthID;
            drAdd[TDSColumns.TDS_TDSRecordID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSRecordID.ToString()]);
            drAdd[TDSColumns.TDS_TDSEmployeeID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSEmployeeID.ToString()]);
            drAdd[TDSColumns.TDS_CompanyId.ToString()] = Users.CompanyID;
            ReportDesign(drAdd, false, false, dTotalCalculatedWageComponents);
            dtCalculatedValues.Rows.Add(drAdd);
            dTotalCalculatedWageComponents = dTotalCalculatedWageComponents + 1;
            // Every head repeats this step, so the total grows by each head's value in turn and is
            // never reset here. Its final value is whatever it held on entry plus the eighteen
            // head values added in this method.
            SetTotalIncomeOnDeductions(GetTotalIncomeOnDeductions() + Conversion.C.Dbl(drAdd[TDSColumns.TDS_WageComponentValue.ToString()]));

            drAdd = dtCalculatedValues.NewRow();
            drAdd[TDSColumns.TDS_WageComponent.ToString()] = HeadNames.Section80CCD.ToString();
            drAdd[TDSColumns.TDS_RuleDescription.ToString()] = HeadNames.Section80C.ToString().Replace("_", " ");
            drAdd[TDSColumns.TDS_MonthID.ToString()] = iMonthID;
            drAdd[TDSColumns.TDS_TDSRecordID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSRecordID.ToString()]);
            drAdd[TDSColumns.TDS_TDSEmployeeID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSEmployeeID.ToString()]);
            drAdd[TDSColumns.TDS_CompanyId.ToString()] = Users.CompanyID;
            // Deduction80CCD gets both the 80C and 80CCC amounts; unlike 80C and 80CCC, the IDs
            // are already stamped when the helper runs.
            Deduction80CCD(dsEmployeeTDSData, drAdd, hdcEmpCategoryRelation, dtStructureExemptionLimit, d80Crelation, d80CCCrelation);
            ReportDesign(drAdd, false, false, dTotalCalculatedWageComponents);
            dtCalculatedValues.Rows.Add(drAdd);
            dTotalCalculatedWageComponents = dTotalCalculatedWageComponents + 1;
            SetTotalIncomeOnDeductions(GetTotalIncomeOnDeductions() + Conversion.C.Dbl(drAdd[TDSColumns.TDS_WageComponentValue.ToString()]));

            drAdd = dtCalculatedValues.NewRow();
            drAdd[TDSColumns.TDS_WageComponent.ToString()] = HeadNames.Section80CCG.ToString();
            drAdd[TDSColumns.TDS_RuleDescription.ToString()] = HeadNames.Section80C.ToString().Replace("_", " ");
            drAdd[TDSColumns.TDS_MonthID.ToString()] = iMonthID;
            drAdd[TDSColumns.TDS_TDSRecordID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSRecordID.ToString()]);
            drAdd[TDSColumns.TDS_TDSEmployeeID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSEmployeeID.ToString()]);
            drAdd[TDSColumns.TDS_CompanyId.ToString()] = Users.CompanyID;
            // Deduction80CCG takes the 80C amount and the gross total income from class state, so
            // gross income must be computed before this method is called.
            Deduction80CCG(dsEmployeeTDSData, drAdd, hdcEmpCategoryRelation, dtStructureExemptionLimit, d80Crelation, GetGrossTotalIncome());
            ReportDesign(drAdd, false, false, dTotalCalculatedWageComponents);
            dtCalculatedValues.Rows.Add(drAdd);
            dTotalCalculatedWageComponents = dTotalCalculatedWageComponents + 1;
            SetTotalIncomeOnDeductions(GetTotalIncomeOnDeductions() + Conversion.C.Dbl(drAdd[TDSColumns.TDS_WageComponentValue.ToString()]));

            drAdd = dtCalculatedValues.NewRow();
            drAdd[TDSColumns.TDS_WageComponent.ToString()] = HeadNames.Section80CCDEmployer.ToString();
            drAdd[TDSColumns.TDS_RuleDescription.ToString()] = HeadNames.Section80C.ToString().Replace("_", " ");
            drAdd[TDSColumns.TDS_MonthID.ToString()] = iMonthID;
            drAdd[TDSColumns.TDS_TDSRecordID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSRecordID.ToString()]);
            drAdd[TDSColumns.TDS_TDSEmployeeID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSEmployeeID.ToString()]);
            drAdd[TDSColumns.TDS_CompanyId.ToString()] = Users.CompanyID;
            // The employer 80CCD head gets the same two inputs as 80CCG.
            Deduction80CCDEmployer(dsEmployeeTDSData, drAdd, hdcEmpCategoryRelation, dtStructureExemptionLimit, d80Crelation, GetGrossTotalIncome());
            ReportDesign(drAdd, false, false, dTotalCalculatedWageComponents);
            dtCalculatedValues.Rows.Add(drAdd);
            dTotalCalculatedWageComponents = dTotalCalculatedWageComponents + 1;
            SetTotalIncomeOnDeductions(GetTotalIncomeOnDeductions() + Conversion.C.Dbl(drAdd[TDSColumns.TDS_WageComponentValue.ToString()]));

            drAdd = dtCalculatedValues.NewRow();
            drAdd[TDSColumns.TDS_WageComponent.ToString()] = HeadNames.Section80CCD1B.ToString();
            drAdd[TDSColumns.TDS_RuleDescription.ToString()] = HeadNames.Section80C.ToString().Replace("_", " ");
            drAdd[TDSColumns.TDS_MonthID.ToString()] = iMonthID;
            drAdd[TDSColumns.TDS_TDSRecordID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSRecordID.ToString()]);
            drAdd[TDSColumns.TDS_TDSEmployeeID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSEmployeeID.ToString()]);
            drAdd[TDSColumns.TDS_CompanyId.ToString()] = Users.CompanyID;
            // Deduction80CCD1B is the only head that takes the 80C amount, gross total income and
            // the 80CCC amount together.
            Deduction80CCD1B(dsEmployeeTDSData, drAdd, hdcEmpCategoryRelation, dtStructureExemptionLimit, d80Crelation, GetGrossTotalIncome(), d80CCCrelation);
            ReportDesign(drAdd, false, false, dTotalCalculatedWageComponents);
            dtCalculatedValues.Rows.Add(drAdd);
            dTotalCalculatedWageComponents = dTotalCalculatedWageComponents + 1;
            SetTotalIncomeOnDeductions(GetTotalIncomeOnDeductions() + Conversion.C.Dbl(drAdd[TDSColumns.TDS_WageComponentValue.ToString()]));

            drAdd = dtCalculatedValues.NewRow();
            drAdd[TDSColumns.TDS_WageComponent.ToString()] = HeadNames.Section80GGC.ToString();
            drAdd[TDSColumns.TDS_RuleDescription.ToString()] = HeadNames.Section80C.ToString().Replace("_", " ");
            drAdd[TDSColumns.TDS_MonthID.ToString()] = iMonthID;
            drAdd[TDSColumns.TDS_TDSRecordID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSRecordID.ToString()]);
            drAdd[TDSColumns.TDS_TDSEmployeeID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSEmployeeID.ToString()]);
            drAdd[TDSColumns.TDS_CompanyId.ToString()] = Users.CompanyID;
            // Deduction80GGC uses the 80C amount and gross total income like the heads above.
            Deduction80GGC(dsEmployeeTDSData, drAdd, hdcEmpCategoryRelation, dtStructureExemptionLimit, d80Crelation, GetGrossTotalIncome());
            ReportDesign(drAdd, false, false, dTotalCalculatedWageComponents);
            dtCalculatedValues.Rows.Add(drAdd);
            dTotalCalculatedWageComponents = dTotalCalculatedWageComponents + 1;
            SetTotalIncomeOnDeductions(GetTotalIncomeOnDeductions() + Conversion.C.Dbl(drAdd[TDSColumns.TDS_WageComponentValue.ToString()]));

            drAdd = dtCalculatedValues.NewRow();
            drAdd[TDSColumns.TDS_WageComponent.ToString()] = HeadNames.Section80EE.ToString();
            drAdd[TDSColumns.TDS_RuleDescription.ToString()] = HeadNames.Section80C.ToString().Replace("_", " ");
            drAdd[TDSColumns.TDS_MonthID.ToString()] = iMonthID;
            drAdd[TDSColumns.TDS_TDSRecordID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSRecordID.ToString()]);
            drAdd[TDSColumns.TDS_TDSEmployeeID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSEmployeeID.ToString()]);
            drAdd[TDSColumns.TDS_CompanyId.ToString()] = Users.CompanyID;
            // Deduction80EE uses the 80C amount and gross total income.
            Deduction80EE(dsEmployeeTDSData, drAdd, hdcEmpCategoryRelation, dtStructureExemptionLimit, d80Crelation, GetGrossTotalIncome());
            ReportDesign(drAdd, false, false, dTotalCalculatedWageComponents);
            dtCalculatedValues.Rows.Add(drAdd);
            dTotalCalculatedWageComponents = dTotalCalculatedWageComponents + 1;
            SetTotalIncomeOnDeductions(GetTotalIncomeOnDeductions() + Conversion.C.Dbl(drAdd[TDSColumns.TDS_WageComponentValue.ToString()]));

            drAdd = dtCalculatedValues.NewRow();
            drAdd[TDSColumns.TDS_WageComponent.ToString()] = HeadNames.Section80TTA.ToString();
            drAdd[TDSColumns.TDS_RuleDescription.ToString()] = HeadNames.Section80C.ToString().Replace("_", " ");
            drAdd[TDSColumns.TDS_MonthID.ToString()] = iMonthID;
            drAdd[TDSColumns.TDS_TDSRecordID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSRecordID.ToString()]);
            drAdd[TDSColumns.TDS_TDSEmployeeID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSEmployeeID.ToString()]);
            drAdd[TDSColumns.TDS_CompanyId.ToString()] = Users.CompanyID;
            // Deduction80TTA is the last head that reads the 80C amount and gross total income.
            Deduction80TTA(dsEmployeeTDSData, drAdd, hdcEmpCategoryRelation, dtStructureExemptionLimit, d80Crelation, GetGrossTotalIncome());
            ReportDesign(drAdd, false, false, dTotalCalculatedWageComponents);
            dtCalculatedValues.Rows.Add(drAdd);
            dTotalCalculatedWageComponents = dTotalCalculatedWageComponents + 1;
            SetTotalIncomeOnDeductions(GetTotalIncomeOnDeductions() + Conversion.C.Dbl(drAdd[TDSColumns.TDS_WageComponentValue.ToString()]));

            drAdd = dtCalculatedValues.NewRow();
            drAdd[TDSColumns.TDS_WageComponent.ToString()] = HeadNames.Section80CCF.ToString();
            drAdd[TDSColumns.TDS_RuleDescription.ToString()] = HeadNames.Section80C.ToString().Replace("_", " ");
            drAdd[TDSColumns.TDS_MonthID.ToString()] = iMonthID;
            drAdd[TDSColumns.TDS_TDSRecordID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSRecordID.ToString()]);
            drAdd[TDSColumns.TDS_TDSEmployeeID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSEmployeeID.ToString()]);
            drAdd[TDSColumns.TDS_CompanyId.ToString()] = Users.CompanyID;
            // From here on, each helper takes only the dataset, the row, the relation dictionary
            // and the limits, so 80CCF and the heads after it do not depend on the amounts
            // computed earlier in this method.
            Deduction80CCF(dsEmployeeTDSData, drAdd, hdcEmpCategoryRelation, dtStructureExemptionLimit);
            ReportDesign(drAdd, false, false, dTotalCalculatedWageComponents);
            dtCalculatedValues.Rows.Add(drAdd);
            dTotalCalculatedWageComponents = dTotalCalculatedWageComponents + 1;
            SetTotalIncomeOnDeductions(GetTotalIncomeOnDeductions() + Conversion.C.Dbl(drAdd[TDSColumns.TDS_WageComponentValue.ToString()]));

            drAdd = dtCalculatedValues.NewRow();
            drAdd[TDSColumns.TDS_WageComponent.ToString()] = HeadNames.Section80D.ToString();
            drAdd[TDSColumns.TDS_RuleDescription.ToString()] = HeadNames.Section80C.ToString().Replace("_", " ");
            drAdd[TDSColumns.TDS_MonthID.ToString()] = iMonthID;
            drAdd[TDSColumns.TDS_TDSRecordID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSRecordID.ToString()]);
            drAdd[TDSColumns.TDS_TDSEmployeeID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSEmployeeID.ToString()]);
            drAdd[TDSColumns.TDS_CompanyId.ToString()] = Users.CompanyID;
            // Deduction80D fills its row from the employee data and the structure limits alone.
            Deduction80D(dsEmployeeTDSData, drAdd, hdcEmpCategoryRelation, dtStructureExemptionLimit);
            ReportDesign(drAdd, false, false, dTotalCalculatedWageComponents);
            dtCalculatedValues.Rows.Add(drAdd);
            dTotalCalculatedWageComponents = dTotalCalculatedWageComponents + 1;
            SetTotalIncomeOnDeductions(GetTotalIncomeOnDeductions() + Conversion.C.Dbl(drAdd[TDSColumns.TDS_WageComponentValue.ToString()]));

            drAdd = dtCalculatedValues.NewRow();
            drAdd[TDSColumns.TDS_WageComponent.ToString()] = HeadNames.Section80DD.ToString();
            drAdd[TDSColumns.TDS_RuleDescription.ToString()] = HeadNames.Section80C.ToString().Replace("_", " ");
            drAdd[TDSColumns.TDS_MonthID.ToString()] = iMonthID;
            drAdd[TDSColumns.TDS_TDSRecordID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSRecordID.ToString()]);
            drAdd[TDSColumns.TDS_TDSEmployeeID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSEmployeeID.ToString()]);
            drAdd[TDSColumns.TDS_CompanyId.ToString()] = Users.CompanyID;
            // Deduction80DD uses the same four inputs as 80D.
            Deduction80DD(dsEmployeeTDSData, drAdd, hdcEmpCategoryRelation, dtStructureExemptionLimit);
            ReportDesign(drAdd, false, false, dTotalCalculatedWageComponents);
            dtCalculatedValues.Rows.Add(drAdd);
            dTotalCalculatedWageComponents = dTotalCalculatedWageComponents + 1;
            SetTotalIncomeOnDeductions(GetTotalIncomeOnDeductions() + Conversion.C.Dbl(drAdd[TDSColumns.TDS_WageComponentValue.ToString()]));

            drAdd = dtCalculatedValues.NewRow();
            drAdd[TDSColumns.TDS_WageComponent.ToString()] = HeadNames.Section80DDB.ToString();
            drAdd[TDSColumns.TDS_RuleDescription.ToString()] = HeadNames.Section80C.ToString().Replace("_", " ");
            drAdd[TDSColumns.TDS_MonthID.ToString()] = iMonthID;
            drAdd[TDSColumns.TDS_TDSRecordID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSRecordID.ToString()]);
            drAdd[TDSColumns.TDS_TDSEmployeeID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSEmployeeID.ToString()]);
            drAdd[TDSColumns.TDS_CompanyId.ToString()] = Users.CompanyID;
            // Deduction80DDB uses the same four inputs.
            Deduction80DDB(dsEmployeeTDSData, drAdd, hdcEmpCategoryRelation, dtStructureExemptionLimit);
            ReportDesign(drAdd, false, false, dTotalCalculatedWageComponents);
            dtCalculatedValues.Rows.Add(drAdd);
            dTotalCalculatedWageComponents = dTotalCalculatedWageComponents + 1;
            SetTotalIncomeOnDeductions(GetTotalIncomeOnDeductions() + Conversion.C.Dbl(drAdd[TDSColumns.TDS_WageComponentValue.ToString()]));

            drAdd = dtCalculatedValues.NewRow();
            drAdd[TDSColumns.TDS_WageComponent.ToString()] = HeadNames.Section80E.ToString();
            drAdd[TDSColumns.TDS_RuleDescription.ToString()] = HeadNames.Section80C.ToString().Replace("_", " ");
            drAdd[TDSColumns.TDS_MonthID.ToString()] = iMonthID;
            drAdd[TDSColumns.TDS_TDSRecordID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSRecordID.ToString()]);
            drAdd[TDSColumns.TDS_TDSEmployeeID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSEmployeeID.ToString()]);
            drAdd[TDSColumns.TDS_CompanyId.ToString()] = Users.CompanyID;
            // Deduction80E uses the same four inputs.
            Deduction80E(dsEmployeeTDSData, drAdd, hdcEmpCategoryRelation, dtStructureExemptionLimit);
            ReportDesign(drAdd, false, false, dTotalCalculatedWageComponents);
            dtCalculatedValues.Rows.Add(drAdd);
            dTotalCalculatedWageComponents = dTotalCalculatedWageComponents + 1;
            SetTotalIncomeOnDeductions(GetTotalIncomeOnDeductions() + Conversion.C.Dbl(drAdd[TDSColumns.TDS_WageComponentValue.ToString()]));

            drAdd = dtCalculatedValues.NewRow();
            drAdd[TDSColumns.TDS_WageComponent.ToString()] = HeadNames.Section80G.ToString();
            drAdd[TDSColumns.TDS_RuleDescription.ToString()] = HeadNames.Section80C.ToString().Replace("_", " ");
            drAdd[TDSColumns.TDS_MonthID.ToString()] = iMonthID;
            drAdd[TDSColumns.TDS_TDSRecordID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSRecordID.ToString()]);
            drAdd[TDSColumns.TDS_TDSEmployeeID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSEmployeeID.ToString()]);
            drAdd[TDSColumns.TDS_CompanyId.ToString()] = Users.CompanyID;
            // Deduction80G uses the same four inputs.
            Deduction80G(dsEmployeeTDSData, drAdd, hdcEmpCategoryRelation, dtStructureExemptionLimit);
            ReportDesign(drAdd, false, false, dTotalCalculatedWageComponents);
            dtCalculatedValues.Rows.Add(drAdd);
            dTotalCalculatedWageComponents = dTotalCalculatedWageComponents + 1;
            SetTotalIncomeOnDeductions(GetTotalIncomeOnDeductions() + Conversion.C.Dbl(drAdd[TDSColumns.TDS_WageComponentValue.ToString()]));

            drAdd = dtCalculatedValues.NewRow();
            drAdd[TDSColumns.TDS_WageComponent.ToString()] = HeadNames.Section80GG.ToString();
            drAdd[TDSColumns.TDS_RuleDescription.ToString()] = HeadNames.Section80C.ToString().Replace("_", " ");
            drAdd[TDSColumns.TDS_MonthID.ToString()] = iMonthID;
            drAdd[TDSColumns.TDS_TDSRecordID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSRecordID.ToString()]);
            drAdd[TDSColumns.TDS_TDSEmployeeID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSEmployeeID.ToString()]);
            drAdd[TDSColumns.TDS_CompanyId.ToString()] = Users.CompanyID;
            // Deduction80GG uses the same four inputs.
            Deduction80GG(dsEmployeeTDSData, drAdd, hdcEmpCategoryRelation, dtStructureExemptionLimit);
            ReportDesign(drAdd, false, false, dTotalCalculatedWageComponents);
            dtCalculatedValues.Rows.Add(drAdd);
            dTotalCalculatedWageComponents = dTotalCalculatedWageComponents + 1;
            SetTotalIncomeOnDeductions(GetTotalIncomeOnDeductions() + Conversion.C.Dbl(drAdd[TDSColumns.TDS_WageComponentValue.ToString()]));

            drAdd = dtCalculatedValues.NewRow();
            drAdd[TDSColumns.TDS_WageComponent.ToString()] = HeadNames.Section80L.ToString();
            drAdd[TDSColumns.TDS_RuleDescription.ToString()] = HeadNames.Section80C.ToString().Replace("_", " ");
            drAdd[TDSColumns.TDS_MonthID.ToString()] = iMonthID;
            drAdd[TDSColumns.TDS_TDSRecordID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSRecordID.ToString()]);
            drAdd[TDSColumns.TDS_TDSEmployeeID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSEmployeeID.ToString()]);
            drAdd[TDSColumns.TDS_CompanyId.ToString()] = Users.CompanyID;
            // Deduction80L uses the same four inputs.
            Deduction80L(dsEmployeeTDSData, drAdd, hdcEmpCategoryRelation, dtStructureExemptionLimit);
            ReportDesign(drAdd, false, false, dTotalCalculatedWageComponents);
            dtCalculatedValues.Rows.Add(drAdd);
            dTotalCalculatedWageComponents = dTotalCalculatedWageComponents + 1;
            SetTotalIncomeOnDeductions(GetTotalIncomeOnDeductions() + Conversion.C.Dbl(drAdd[TDSColumns.TDS_WageComponentValue.ToString()]));

            drAdd = dtCalculatedValues.NewRow();
            drAdd[TDSColumns.TDS_WageComponent.ToString()] = HeadNames.Section80U.ToString();
            drAdd[TDSColumns.TDS_RuleDescription.ToString()] = HeadNames.Section80C.ToString().Replace("_", " ");
            drAdd[TDSColumns.TDS_MonthID.ToString()] = iMonthID;
            drAdd[TDSColumns.TDS_TDSRecordID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSRecordID.ToString()]);
            drAdd[TDSColumns.TDS_TDSEmployeeID.ToString()] = Conversion.C.Int(hdcEmpCategoryRelation[TDSColumns.TDS_TDSEmployeeID.ToString()]);
            drAdd[TDSColumns.TDS_CompanyId.ToString()] = Users.CompanyID;
            // Deduction80U is the last head; after this row the counter has risen by eighteen plus
            // the number of item rows for the month.
            Deduction80U(dsEmployeeTDSData, drAdd, hdcEmpCategoryRelation, dtStructureExemptionLimit);
            ReportDesign(drAdd, false, false, dTotalCalculatedWageComponents);
            dtCalculatedValues.Rows.Add(drAdd);
            dTotalCalculatedWageComponents = dTotalCalculatedWageComponents + 1;
            // Once this line runs, the deduction total includes every head row added above, and
            // later steps can read it through GetTotalIncomeOnDeductions.
            SetTotalIncomeOnDeductions(GetTotalIncomeOnDeductions() + Conversion.C.Dbl(drAdd[TDSColumns.TDS_WageComponentValue.ToString()]));
        }
    }
}
