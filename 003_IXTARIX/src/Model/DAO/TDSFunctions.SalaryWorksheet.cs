/*
 * Builds the salary section of a TDS worksheet for one header, TDSHID. It appends rows to
 * dtIXTARIX and adds one monthly row per income component to dtMonthlyData. GenerateMain goes
 * through the income components and hands each worksheet row to a per-component helper to fill. It
 * then appends a fixed set of perquisite rows computed from this header's monthly rows. Next it
 * totals gross salary, lists abated amounts, and works out the balance after abatements and
 * profession tax. Running PF totals and the final balances live in shared state behind the Get/Set
 * accessors, and SNO is passed by ref so the caller carries on the numbering.
 */
using System.Data;
using System;
using System.Web.UI;
using IXTARIX.Mst;
using EasyPay.Controller;
using EasyPay;
using System.Web.UI.WebControls;
using System.Collections.Specialized;

namespace IXTARIX.Model.DAO
{
    public partial class TDSFunctions
    {
        /// <summary>
        /// Appends this header's rows in a fixed order: note row (1), one row per qualifying income
        /// component, the perquisite rows, gross salary, note (4) with its abated list, total (5),
        /// a spacer, balance, the deductions note, profession tax and (14). Each totalling step
        /// scans dtIXTARIX backwards and stops at the first row of another header. These steps
        /// therefore rely on all of this header's rows sitting together at the end of the table.
        /// The incoming values of dtRow and NewRow are overwritten before they are read, so they
        /// have no effect.
        /// </summary>
        private static void GenerateMain(DataSet MyData, DataTable DataTableMAST, DataTable dtIncome, DataTable dtIXTARIX, DataTable dtMonthlyData, int TDSHID, HybridDictionary dicReportSetting, bool ExemptAHRA, DataRow dtRow, DataRow NewRow, ref double SNO, DataSet DataSetMAST)
        {

            // Opening note row (1). Its AmountAsPerForm is explicitly DBNull, so it carries no
            // amount, unlike the component rows that follow.
            NewRow = dtIXTARIX.NewRow();
            NewRow[IXTARIXDB.Code] = "(1)";
            NewRow[IXTARIXDB.AmountAsPerForm] = DBNull.Value;
            // Every row this method creates is tagged with TDSHID. The backward scans further down
            // use this tag to tell where this header's rows begin.
            NewRow[IXTARIXDB.TDSHId] = TDSHID;
            // OptionType and ReportType are read from the report settings, keyed by the enum
            // member names as strings. Every row appended by this method copies the same two
            // values.
            NewRow[IXTARIXDB.OptionType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.OptionType.ToString()]);
            NewRow[IXTARIXDB.ReportType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.ReportType.ToString()]);
            NewRow[IXTARIXDB.CompanyID] = Users.CompanyID;
            // IsNote is addressed by its literal column name. Opening, total and section rows set
            // it to true, and component rows set it to false.
            NewRow["IsNote"] = true;
            // ReportDesign receives the row and the current SNO before the row is added. Note rows
            // pass true and false, total rows pass true and true, and detail rows pass false and
            // false.
            ReportDesign(NewRow, true, false, SNO);
            // SNO advances after each appended row. Because it is a ref parameter, the caller sees
            // the final count.
            dtIXTARIX.Rows.Add(NewRow); SNO++;
            // Locals for the closing balances. CheckGrossSalary1819 becomes gross less abated
            // amounts, and ResGrossSalary19 also subtracts the PF gap. CheckGrossSalary19 later
            // holds the profession tax amount. PFLimit and PFVoluntary are reused for each PF
            // component.
            double PFLimit = 0.0, PFVoluntary = 0.0, CheckGrossSalary19 = 0.0, ResGrossSalary19 = 0.0, CheckGrossSalary1819 = 0.0;
            // Holds the SchDetailId that filters the PF monthly deductions. It stays 0 when no
            // detail row is found.
            int CheckPFLimit = 0;

            // One pass per income component, in dtIncome order. Each pass adds a monthly row and
            // may add one worksheet row.
            for (int i = 0; i < dtIncome.Rows.Count; i++)
            {
                // A monthly row is built for every component, including those whose worksheet row
                // the head check below later drops. As a result, the perquisite helpers after the
                // loop see every component of this header.
                dtRow = dtMonthlyData.NewRow();
                //Adding Basic.
                PopulateMonthlyData(DataTableMAST, dtRow, dtIncome.Rows[i], TDSHID, ExemptAHRA, MyData.Tables[MastDB.MonthlyAllowances.ToString()], dicReportSetting, MyData.Tables[MastDB.MonthlyDeductions.ToString()]);
                // The monthly row is added before the component helper runs, and that helper
                // receives the same dtRow. The later dt1 scan depends on these rows sitting
                // together at the end of dtMonthlyData.
                dtMonthlyData.Rows.Add(dtRow);

                //Adding in IXTARIX Table.
                NewRow = dtIXTARIX.NewRow();
                // Code comes from the income row. Basic, DA, Head and ColumnName come from the
                // monthly row that PopulateMonthlyData has just filled.
                NewRow[IXTARIXDB.Code] = dtIncome.Rows[i][IncomeDB.Code];
                NewRow[IXTARIXDB.Basic] = Conversion.C.Dbl(dtRow[IXTARIXDB.Basic]);
                NewRow[IXTARIXDB.DA] = Conversion.C.Dbl(dtRow[IXTARIXDB.DA]);
                // Starting amount is Basic plus DA from the monthly row, for example 30000 + 12000
                // = 42000. The component helper below receives the row already holding this value.
                NewRow[IXTARIXDB.AmountAsPerForm] = Conversion.C.Dbl(dtRow[IXTARIXDB.Basic]) + (Conversion.C.Dbl(dtRow[IXTARIXDB.DA]));
                NewRow[IXTARIXDB.Head] = Conversion.C.Str(dtRow[IXTARIXDB.Head]);
                NewRow[IXTARIXDB.ColumnName] = Conversion.C.Str(dtRow[IXTARIXDB.ColumnName]);
                NewRow[IXTARIXDB.CompanyID] = Users.CompanyID;
                // Detail rows are marked as not being notes, which sets them apart from the
                // numbered headings and totals.
                NewRow["IsNote"] = false;


                // Dispatch on the income row's ColumnName: at most one branch runs. A ColumnName
                // that matches no branch keeps the preset Basic+DA amount and head, and
                // ReportDesign is never called for that row.
                if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.Basic)
                {
                    // Each component helper receives the whole data set, the worksheet row, the
                    // income row, the settings and the monthly row, and works on NewRow in place.
                    // ReportDesign then styles the row as a detail row.
                    BasicSalary(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }

                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.DAFormingPartOfSalary)
                {
                    // Same calling pattern as the other helpers. Only the helper differs, chosen
                    // by the component's column name.
                    DAFormingPartOfSalary(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.DANotFormingPartOfSalary)
                {
                    DANotFormingPartOfSalary(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.FeesandCommissionasofturnover)
                {
                    FeesandCommissionasofturnover(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.FeesandCommissionOtherwise)
                {
                    FeesandCommissionOtherwise(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.AdvanceSalary)
                {
                    AdvanceSalary(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.ArrearsofSalary)
                {
                    ArrearsofSalary(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.LeaveEncashmentWhileInService)
                {
                    LeaveEncashmentWhileInService(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.Leaveencashmentwhileinservicepreceedingyear)
                {
                    Leaveencashmentwhileinservicepreceedingyear(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.Leaveencashmentonretirement)
                {
                    Leaveencashmentonretirement(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.Salaryinlieuofnotice)
                {
                    Salaryinlieuofnotice(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.Bonus)
                {
                    Bonus(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.Gratuity)
                {
                    Gratuity(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.MonthlyPension)
                {
                    MonthlyPension(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.CommutedPension)
                {
                    CommutedPension(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.AnnuityfromEmployer)
                {
                    AnnuityfromEmployer(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.Annualaccreationtoprovidentfundemployercontribution)
                {
                    Annualaccreationtoprovidentfundemployercontribution(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.ProvidentFundInterestCredited)
                {
                    ProvidentFundInterestCredited(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.RetrenchmentCompensation)
                {
                    RetrenchmentCompensation(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.Remunerationforextrawork)
                {
                    Remunerationforextrawork(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.VoluntaryPayment)
                {
                    VoluntaryPayment(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.SalaryfromUNO)
                {
                    SalaryfromUNO(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.SalaryToForeigntechnician)
                {
                    SalaryToForeigntechnician(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.Salarytoaforeigndiplomat)
                {
                    Salarytoaforeigndiplomat(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.PaymentreceivedonVoluntaryretirementseperation)
                {
                    PaymentreceivedonVoluntaryretirementseperation(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.LumpsumPaymentreceivedfromunrecognisedProvidentFund)
                {
                    LumpsumPaymentreceivedfromunrecognisedProvidentFund(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.ProfessionaltaxPaidbyemployer)
                {
                    ProfessionaltaxPaidbyemployer(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.IncomeTaxpaidbyemployer)
                {
                    IncomeTaxpaidbyemployer(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.SumreceivedunderKeymanPolicyincludingBonus)
                {
                    SumreceivedunderKeymanPolicyincludingBonus(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.Taxablesalarypaidbythepreviousemployer)
                {
                    Taxablesalarypaidbythepreviousemployer(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.HouseRentAllowance)
                {
                    // HouseRentAllowance is one of two helpers that also receive DataSetMAST, and
                    // the only one that also receives TDSHID.
                    HouseRentAllowance(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow, DataSetMAST, TDSHID);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.CityCompensatoryAllowance)
                {
                    CityCompensatoryAllowance(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.EnterTainmentAllowanceA)
                {
                    EnterTainmentAllowanceA(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.TiffinAllowance)
                {
                    TiffinAllowance(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.FixedMedicalAllowance)
                {
                    FixedMedicalAllowance(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.ServantAllownace)
                {
                    ServantAllownace(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.AllowancetoHighCourtJudges)
                {
                    AllowancetoHighCourtJudges(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.AllowanceFromUNO)
                {
                    AllowanceFromUNO(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.CompensatoryAllowanceunderarticle222ofPrivateConstitu)
                {
                    CompensatoryAllowanceunderarticle222ofPrivateConstitu(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.TravelAllowance)
                {
                    TravelAllowance(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.TransferAllowance)
                {
                    TransferAllowance(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.ConveyanceAllowance)
                {
                    ConveyanceAllowance(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.HelperfordutyAllowance)
                {
                    HelperfordutyAllowance(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.AcademicResearchProfessionalencouragement)
                {
                    AcademicResearchProfessionalencouragement(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }

                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.UniformAllowance)
                {
                    UniformAllowance(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.SpecialCompensatoryHighAltitudeUncongenialSnowBoundAr)
                {
                    SpecialCompensatoryHighAltitudeUncongenialSnowBoundAr(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.BorderRemoteLocalityDifficultDisturbedArea)
                {
                    BorderRemoteLocalityDifficultDisturbedArea(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.TribalAreasScheduledAreasAllowance)
                {
                    TribalAreasScheduledAreasAllowance(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.DutyTransportationAllowance)
                {
                    DutyTransportationAllowance(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.ChildrenEducationAllowance)
                {
                    ChildrenEducationAllowance(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.ChildrenEducationAllowanceHostel)
                {
                    ChildrenEducationAllowanceHostel(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.CompensatoryFieldAreaAllowance)
                {
                    CompensatoryFieldAreaAllowance(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.CompensatoryModifiedFieldAreaAllowance)
                {
                    CompensatoryModifiedFieldAreaAllowance(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.CounterInsurgencyAllowanceArmedForces)
                {
                    CounterInsurgencyAllowanceArmedForces(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }

                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.TransportAllowanceResidenceOffice)
                {
                    // Like HouseRentAllowance, this helper also receives DataSetMAST, which the
                    // other component helpers do not get.
                    TransportAllowanceResidenceOffice(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow, DataSetMAST);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.UndergroundAllowance)
                {
                    UndergroundAllowance(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.LunchDinnerRefreshmentAllowance)
                {
                    LunchDinnerRefreshmentAllowance(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.HighAltitudeuncongenialclimateAllowanceArmedForces)
                {
                    HighAltitudeuncongenialclimateAllowanceArmedForces(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.SpecialCompensatoryhighlyactivefieldareaAllowanceArme)
                {
                    SpecialCompensatoryhighlyactivefieldareaAllowanceArme(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.IslandDutyAllowanceArmedForces)
                {
                    IslandDutyAllowanceArmedForces(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.AnyOtherAllowance)
                {
                    AnyOtherAllowance(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.AnyOtherExemptAllowance)
                {
                    AnyOtherExemptAllowance(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.AnyOtherExemptAllowanceNoLimit)
                {
                    AnyOtherExemptAllowanceNoLimit(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.AnyOtherSalary)
                {
                    AnyOtherSalary(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.AnyOtherPerks)
                {
                    AnyOtherPerks(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    // Head is overwritten after the helper runs, so PERQUISITES replaces any head
                    // set by the monthly row or the helper. MedicalReimbursement and LTA below do
                    // the same.
                    NewRow[IXTARIXDB.Head] = ColumnHeadNames.PERQUISITES;
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.MedicalReimbursement)
                {
                    MedicalReimbursement(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    // Forced to the PERQUISITES head after the helper, as with AnyOtherPerks.
                    NewRow[IXTARIXDB.Head] = ColumnHeadNames.PERQUISITES;
                    ReportDesign(NewRow, false, false, SNO);
                }
                else if (Conversion.C.Str(dtIncome.Rows[i][IncomeDB.ColumnName]) == IncomeColumnName.LTA)
                {
                    LTA(MyData, NewRow, dtIncome.Rows[i], dicReportSetting, dtRow);
                    // LTA is forced to the PERQUISITES head after its helper as well.
                    NewRow[IXTARIXDB.Head] = ColumnHeadNames.PERQUISITES;
                    ReportDesign(NewRow, false, false, SNO);
                }

                //Adding Income(AbatedValue) in IXTARIX Table.
                NewRow[IXTARIXDB.TDSHId] = TDSHID;
                // These fields are set after dispatch, so they apply whichever branch ran,
                // including when none did.
                NewRow[IXTARIXDB.OptionType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.OptionType.ToString()]);
                NewRow[IXTARIXDB.ReportType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.ReportType.ToString()]);
                // Difference is what remains after abatement, computed from the values the helper
                // left. For example, AmountAsPerForm 42000 less AbatedAmount 10000 gives 32000.
                NewRow[IXTARIXDB.Difference] = Conversion.C.Dbl(NewRow[IXTARIXDB.AmountAsPerForm]) - Conversion.C.Dbl(NewRow[IXTARIXDB.AbatedAmount]);

                // Only components whose income-row Head is salary or perquisites, compared
                // case-insensitively, become worksheet rows. The test reads the Head on dtIncome,
                // so the PERQUISITES override on NewRow does not decide inclusion. A row that
                // fails the test is never added, but the PF step and the SNO increment below still
                // run for it.
                if (Conversion.C.Str(dtIncome.Rows[i][IXTARIXDB.Head]).ToUpper() == ColumnHeadNames.SALARY.ToUpper() || Conversion.C.Str(dtIncome.Rows[i][IXTARIXDB.Head]).ToUpper() == Common.Perquisites.ToUpper() || Conversion.C.Str(dtIncome.Rows[i][IXTARIXDB.Head]).ToUpper() == ColumnHeadNames.PERQUISITES.ToUpper())
                {
                    // Rows added here are the ones the gross salary scan later sums and the abated
                    // list later reads.
                    dtIXTARIX.Rows.Add(NewRow);
                }

                //Calculating PF Limit
                if (Conversion.C.Bool(dtIncome.Rows[i][IncomeDB.IsPF]))
                {
                    // The three PF locals are reset for each PF component, so no value carries
                    // over from the previous PF component.
                    PFLimit = 0.0;
                    PFVoluntary = 0.0;
                    CheckPFLimit = 0;
                    // The new DataTable objects are replaced at once by the TDSIncomeType and
                    // PFMonthlyDeductions tables from MyData. These locals therefore refer to the
                    // shared tables.
                    DataTable dtTDSIncomeType = new DataTable();
                    DataTable dtMonthlyDed = new DataTable();
                    dtTDSIncomeType = MyData.Tables[MastDB.TDSIncomeType];
                    dtMonthlyDed = MyData.Tables[MastDB.PFMonthlyDeductions];
                    // PFLimit is the Compute result over TDSIncomeType, built from this income
                    // row's TypeCode with IXTARIXDB.And as the filter argument, then converted to
                    // a double.
                    PFLimit = Conversion.C.Dbl(dtTDSIncomeType.Compute(IncomeDB.Code + "='" + dtIncome.Rows[i][IncomeDB.TypeCode] + "'", IXTARIXDB.And));
                    // The same filter is used with Select. When it matches rows, the first row's
                    // SchDetailId becomes CheckPFLimit.
                    if (dtTDSIncomeType.Select(IXTARIXDB.And).Length > 0)
                    {
                        CheckPFLimit = Conversion.C.Int((dtTDSIncomeType.Select(IXTARIXDB.And))[0][SchDetailDB.SchDetailId]);
                    }
                    // PFVoluntary sums Monthly over the PF deduction rows whose SchDetailID equals
                    // CheckPFLimit and whose PFVoluntary column equals this component's
                    // DeductionCode. Both values are quoted as text in the filter.
                    PFVoluntary = Conversion.C.Dbl(dtMonthlyDed.Compute("SUM(Monthly)", MonthlyDeductionsDB.SchDetailID + "='" + CheckPFLimit + "' and " + MonthlyDeductionsDB.PFVoluntary + "='" + dtIncome.Rows[i][IncomeDB.DeductionCode] + "'"));

                    // A PF component not abated in salary adds its full PFLimit to the running PF
                    // limit, and adds the smaller of the voluntary sum and the limit to the 1819
                    // total. For example, a limit of 21600 with voluntary 15000 adds 21600 and
                    // 15000. Neither total is reset in this method.
                    if (!Conversion.C.Bool(dtIncome.Rows[i][IncomeDB.IsAbatedInSalary]))
                    {
                        SetPFLimit(GetPFLimit() + PFLimit);
                        SetPFLimit1819(GetPFLimit1819() + Math.Min(PFVoluntary, PFLimit));
                    }
                    else
                    {
                        // For abated components, the amount added is Difference less the
                        // AbatedAmount of this component's row, floored at
                        // zero by CheckNegative.
                        SetPFLimit(GetPFLimit() + CommonFunctions.CheckNegative((Conversion.C.Dbl(NewRow[IXTARIXDB.Difference]) - Conversion.C.Dbl(NewRow[IXTARIXDB.AbatedAmount]))));
                    }
                }
                // SNO advances once for every income row, whether or not its worksheet row was
                // added.
                SNO++;
            }

            DataTable dt1 = new DataTable();
            // Clone copies only the column structure, so dt1 starts with dtMonthlyData's schema
            // and no rows.
            dt1 = dtMonthlyData.Clone();
            // Walks dtMonthlyData backwards, copying this header's trailing rows into dt1 and
            // stopping at the first row of another header. dt1 therefore holds them in reverse
            // order. Earlier rows for this header are included only if they sit next to the rows
            // just added.
            for (int i = dtMonthlyData.Rows.Count - 1; i >= 0; i--)
            {
                if (Conversion.C.Int(dtMonthlyData.Rows[i][MonthDB.TDSHId]) != TDSHID)
                {
                    break;
                }
                dt1.ImportRow(dtMonthlyData.Rows[i]);
            }

            //Calculating Perquisites
            NewRow = dtIXTARIX.NewRow();
            // Fixed perquisite rows follow. Each takes a code from Common, the PERQUISITES head
            // and this header's settings, and is filled by the named helper from dt1. All are
            // added with no head check and no IsNote value.
            NewRow[IXTARIXDB.Code] = Common.Accommodation;
            NewRow[IXTARIXDB.Head] = ColumnHeadNames.PERQUISITES;
            NewRow[IXTARIXDB.TDSHId] = TDSHID;
            NewRow[IXTARIXDB.OptionType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.OptionType.ToString()]);
            NewRow[IXTARIXDB.ReportType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.ReportType.ToString()]);
            NewRow[IXTARIXDB.CompanyID] = Users.CompanyID;
            // EducationAllowance fills the Accommodation-coded row and is the only perquisite
            // helper also given dtIXTARIX.
            EducationAllowance(MyData, NewRow, dicReportSetting, dt1, dtIXTARIX);
            ReportDesign(NewRow, false, false, SNO);
            dtIXTARIX.Rows.Add(NewRow); SNO++;

            NewRow = dtIXTARIX.NewRow();
            NewRow[IXTARIXDB.Code] = Common.Car;
            NewRow[IXTARIXDB.Head] = ColumnHeadNames.PERQUISITES;
            NewRow[IXTARIXDB.TDSHId] = TDSHID;
            NewRow[IXTARIXDB.OptionType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.OptionType.ToString()]);
            NewRow[IXTARIXDB.ReportType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.ReportType.ToString()]);
            NewRow[IXTARIXDB.CompanyID] = Users.CompanyID;
            // HostelAllowance fills the Car-coded row from this header's monthly rows.
            HostelAllowance(MyData, NewRow, dicReportSetting, dt1);
            ReportDesign(NewRow, false, false, SNO);
            dtIXTARIX.Rows.Add(NewRow); SNO++;

            NewRow = dtIXTARIX.NewRow();
            NewRow[IXTARIXDB.Code] = Common.Servant;
            NewRow[IXTARIXDB.Head] = ColumnHeadNames.PERQUISITES;
            NewRow[IXTARIXDB.TDSHId] = TDSHID;
            NewRow[IXTARIXDB.OptionType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.OptionType.ToString()]);
            NewRow[IXTARIXDB.ReportType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.ReportType.ToString()]);
            NewRow[IXTARIXDB.CompanyID] = Users.CompanyID;
            // GiftVoucher fills the Servant-coded row.
            GiftVoucher(MyData, NewRow, dicReportSetting, dt1);
            ReportDesign(NewRow, false, false, SNO);
            dtIXTARIX.Rows.Add(NewRow); SNO++;

            NewRow = dtIXTARIX.NewRow();
            NewRow[IXTARIXDB.Code] = Common.Utilities;
            NewRow[IXTARIXDB.Head] = ColumnHeadNames.PERQUISITES;
            NewRow[IXTARIXDB.TDSHId] = TDSHID;
            NewRow[IXTARIXDB.OptionType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.OptionType.ToString()]);
            NewRow[IXTARIXDB.ReportType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.ReportType.ToString()]);
            NewRow[IXTARIXDB.CompanyID] = Users.CompanyID;
            // ClubExpenditure fills the Utilities-coded row.
            ClubExpenditure(MyData, NewRow, dicReportSetting, dt1);
            ReportDesign(NewRow, false, false, SNO);
            dtIXTARIX.Rows.Add(NewRow); SNO++;

            NewRow = dtIXTARIX.NewRow();
            NewRow[IXTARIXDB.Code] = Common.Loan;
            NewRow[IXTARIXDB.Head] = ColumnHeadNames.PERQUISITES;
            NewRow[IXTARIXDB.TDSHId] = TDSHID;
            NewRow[IXTARIXDB.OptionType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.OptionType.ToString()]);
            NewRow[IXTARIXDB.ReportType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.ReportType.ToString()]);
            NewRow[IXTARIXDB.CompanyID] = Users.CompanyID;
            // ConcessionalLoan fills the Loan-coded row.
            ConcessionalLoan(MyData, NewRow, dicReportSetting, dt1);
            ReportDesign(NewRow, false, false, SNO);
            dtIXTARIX.Rows.Add(NewRow); SNO++;

            NewRow = dtIXTARIX.NewRow();
            NewRow[IXTARIXDB.Code] = Common.Holiday;
            NewRow[IXTARIXDB.Head] = ColumnHeadNames.PERQUISITES;
            NewRow[IXTARIXDB.TDSHId] = TDSHID;
            NewRow[IXTARIXDB.OptionType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.OptionType.ToString()]);
            NewRow[IXTARIXDB.ReportType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.ReportType.ToString()]);
            NewRow[IXTARIXDB.CompanyID] = Users.CompanyID;
            // ExHolidayJourney fills the Holiday-coded row.
            ExHolidayJourney(MyData, NewRow, dicReportSetting, dt1);
            ReportDesign(NewRow, false, false, SNO);
            dtIXTARIX.Rows.Add(NewRow); SNO++;

            NewRow = dtIXTARIX.NewRow();
            NewRow[IXTARIXDB.Code] = Common.Travel;
            NewRow[IXTARIXDB.Head] = ColumnHeadNames.PERQUISITES;
            NewRow[IXTARIXDB.TDSHId] = TDSHID;
            NewRow[IXTARIXDB.OptionType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.OptionType.ToString()]);
            NewRow[IXTARIXDB.ReportType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.ReportType.ToString()]);
            NewRow[IXTARIXDB.CompanyID] = Users.CompanyID;
            // MovableAssets fills the Travel-coded row. A separate MovableAssets-coded row further
            // down is filled by PrefixedExemption.
            MovableAssets(MyData, NewRow, dicReportSetting, dt1);
            ReportDesign(NewRow, false, false, SNO);
            dtIXTARIX.Rows.Add(NewRow); SNO++;

            NewRow = dtIXTARIX.NewRow();
            NewRow[IXTARIXDB.Code] = Common.FreeMeals;
            NewRow[IXTARIXDB.Head] = ColumnHeadNames.PERQUISITES;
            NewRow[IXTARIXDB.TDSHId] = TDSHID;
            NewRow[IXTARIXDB.OptionType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.OptionType.ToString()]);
            NewRow[IXTARIXDB.ReportType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.ReportType.ToString()]);
            NewRow[IXTARIXDB.CompanyID] = Users.CompanyID;
            // These kinds share one helper, PrefixedExemption, which is given the income column
            // name for the kind.
            PrefixedExemption(MyData, NewRow, dicReportSetting, dt1, IncomeColumnName.FreeMeals);
            ReportDesign(NewRow, false, false, SNO);
            dtIXTARIX.Rows.Add(NewRow); SNO++;

            NewRow = dtIXTARIX.NewRow();
            NewRow[IXTARIXDB.Code] = Common.FreeEducation;
            NewRow[IXTARIXDB.Head] = ColumnHeadNames.PERQUISITES;
            NewRow[IXTARIXDB.TDSHId] = TDSHID;
            NewRow[IXTARIXDB.OptionType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.OptionType.ToString()]);
            NewRow[IXTARIXDB.ReportType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.ReportType.ToString()]);
            NewRow[IXTARIXDB.CompanyID] = Users.CompanyID;
            // PrefixedExemption again, this time selecting the FreeEducation income column.
            PrefixedExemption(MyData, NewRow, dicReportSetting, dt1, IncomeColumnName.FreeEducation);
            ReportDesign(NewRow, false, false, SNO);
            dtIXTARIX.Rows.Add(NewRow); SNO++;

            NewRow = dtIXTARIX.NewRow();
            NewRow[IXTARIXDB.Code] = Common.Gifts;
            NewRow[IXTARIXDB.Head] = ColumnHeadNames.PERQUISITES;
            NewRow[IXTARIXDB.TDSHId] = TDSHID;
            NewRow[IXTARIXDB.OptionType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.OptionType.ToString()]);
            NewRow[IXTARIXDB.ReportType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.ReportType.ToString()]);
            NewRow[IXTARIXDB.CompanyID] = Users.CompanyID;
            // PrefixedExemption with the Gifts column name.
            PrefixedExemption(MyData, NewRow, dicReportSetting, dt1, IncomeColumnName.Gifts);
            ReportDesign(NewRow, false, false, SNO);
            dtIXTARIX.Rows.Add(NewRow); SNO++;

            NewRow = dtIXTARIX.NewRow();
            NewRow[IXTARIXDB.Code] = Common.CreditCard;
            NewRow[IXTARIXDB.Head] = ColumnHeadNames.PERQUISITES;
            NewRow[IXTARIXDB.TDSHId] = TDSHID;
            NewRow[IXTARIXDB.OptionType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.OptionType.ToString()]);
            NewRow[IXTARIXDB.ReportType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.ReportType.ToString()]);
            NewRow[IXTARIXDB.CompanyID] = Users.CompanyID;
            // PrefixedExemption with the CreditCard column name.
            PrefixedExemption(MyData, NewRow, dicReportSetting, dt1, IncomeColumnName.CreditCard);
            ReportDesign(NewRow, false, false, SNO);
            dtIXTARIX.Rows.Add(NewRow); SNO++;

            NewRow = dtIXTARIX.NewRow();
            NewRow[IXTARIXDB.Code] = Common.Club;
            NewRow[IXTARIXDB.Head] = ColumnHeadNames.PERQUISITES;
            NewRow[IXTARIXDB.TDSHId] = TDSHID;
            NewRow[IXTARIXDB.OptionType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.OptionType.ToString()]);
            NewRow[IXTARIXDB.ReportType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.ReportType.ToString()]);
            NewRow[IXTARIXDB.CompanyID] = Users.CompanyID;
            // PrefixedExemption with the Club column name.
            PrefixedExemption(MyData, NewRow, dicReportSetting, dt1, IncomeColumnName.Club);
            ReportDesign(NewRow, false, false, SNO);
            dtIXTARIX.Rows.Add(NewRow); SNO++;

            NewRow = dtIXTARIX.NewRow();
            NewRow[IXTARIXDB.Code] = Common.MovableAssets;
            NewRow[IXTARIXDB.Head] = ColumnHeadNames.PERQUISITES;
            NewRow[IXTARIXDB.TDSHId] = TDSHID;
            NewRow[IXTARIXDB.OptionType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.OptionType.ToString()]);
            NewRow[IXTARIXDB.ReportType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.ReportType.ToString()]);
            NewRow[IXTARIXDB.CompanyID] = Users.CompanyID;
            // PrefixedExemption with the MovableAssets column name, for the row coded
            // Common.MovableAssets.
            PrefixedExemption(MyData, NewRow, dicReportSetting, dt1, IncomeColumnName.MovableAssets);
            ReportDesign(NewRow, false, false, SNO);
            dtIXTARIX.Rows.Add(NewRow); SNO++;

            NewRow = dtIXTARIX.NewRow();
            NewRow[IXTARIXDB.Code] = Common.AssetTransfer;
            NewRow[IXTARIXDB.Head] = ColumnHeadNames.PERQUISITES;
            NewRow[IXTARIXDB.TDSHId] = TDSHID;
            NewRow[IXTARIXDB.OptionType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.OptionType.ToString()]);
            NewRow[IXTARIXDB.ReportType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.ReportType.ToString()]);
            NewRow[IXTARIXDB.CompanyID] = Users.CompanyID;
            // PrefixedExemption with the AssetTransfer column name.
            PrefixedExemption(MyData, NewRow, dicReportSetting, dt1, IncomeColumnName.AssetTransfer);
            ReportDesign(NewRow, false, false, SNO);
            dtIXTARIX.Rows.Add(NewRow); SNO++;

            NewRow = dtIXTARIX.NewRow();
            NewRow[IXTARIXDB.Code] = Common.StockOption;
            NewRow[IXTARIXDB.Head] = ColumnHeadNames.PERQUISITES;
            NewRow[IXTARIXDB.TDSHId] = TDSHID;
            NewRow[IXTARIXDB.OptionType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.OptionType.ToString()]);
            NewRow[IXTARIXDB.ReportType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.ReportType.ToString()]);
            NewRow[IXTARIXDB.CompanyID] = Users.CompanyID;
            // OtherTaxablePerquisite fills the StockOption-coded row.
            OtherTaxablePerquisite(MyData, NewRow, dicReportSetting, dt1);
            ReportDesign(NewRow, false, false, SNO);
            dtIXTARIX.Rows.Add(NewRow); SNO++;

            NewRow = dtIXTARIX.NewRow();
            NewRow[IXTARIXDB.Code] = Common.OtherBenefit;
            NewRow[IXTARIXDB.Head] = ColumnHeadNames.PERQUISITES;
            NewRow[IXTARIXDB.TDSHId] = TDSHID;
            NewRow[IXTARIXDB.OptionType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.OptionType.ToString()]);
            NewRow[IXTARIXDB.ReportType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.ReportType.ToString()]);
            NewRow[IXTARIXDB.CompanyID] = Users.CompanyID;
            // AnyOtherPerquisite fills the OtherBenefit-coded row, the last perquisite row before
            // the totals.
            AnyOtherPerquisite(MyData, NewRow, dicReportSetting, dt1);
            ReportDesign(NewRow, false, false, SNO);
            dtIXTARIX.Rows.Add(NewRow); SNO++;

            //Calculating Total Amounts.
            DataView dvIncome = dtIncome.DefaultView;
            // Sum of AmountAsPerForm over this header's rows, taken after any abatement in salary
            // has been netted below.
            double GrossSalary = 0.0;
            // Backward scan over this header's trailing rows to total gross salary. It stops at
            // the first row whose TDSHId differs from TDSHID.
            for (int i = dtIXTARIX.Rows.Count - 1; i >= 0; i--)
            {

                if (Conversion.C.Int(dtIXTARIX.Rows[i][IXTARIXDB.TDSHId]) != TDSHID)
                {
                    break;
                }

                // Only rows with a positive AbatedAmount are matched back to dtIncome by Code, to
                // check whether their abatement belongs inside salary.
                if (Conversion.C.Dbl(dtIXTARIX.Rows[i][IXTARIXDB.AbatedAmount]) > 0)
                {
                    // Setting RowFilter changes dtIncome.DefaultView itself. The last filter
                    // applied stays on the view after this method returns.
                    dvIncome.RowFilter = IncomeDB.Code + "='" + dtIXTARIX.Rows[i][IXTARIXDB.Code] + "'";
                    // When the matched component is abated in salary, its abatement is netted in
                    // place and AbatedAmount is cleared, so the abated list below skips it. For
                    // example, 50000 with 12000 abated becomes 38000, floored at zero by
                    // CheckNegative.
                    if (dvIncome.Count > 0 && Conversion.C.Bool(dvIncome[0][IncomeDB.IsAbatedInSalary]))
                    {
                        dtIXTARIX.Rows[i][IXTARIXDB.AmountAsPerForm] = CommonFunctions.CheckNegative(Conversion.C.Dbl(dtIXTARIX.Rows[i][IXTARIXDB.AmountAsPerForm]) - Conversion.C.Dbl(dtIXTARIX.Rows[i][IXTARIXDB.AbatedAmount]));
                        dtIXTARIX.Rows[i][IXTARIXDB.AbatedAmount] = 0;
                    }
                }
                // Every trailing row of this header is counted here, including the component and
                // perquisite rows.
                GrossSalary += Conversion.C.Dbl(dtIXTARIX.Rows[i][IXTARIXDB.AmountAsPerForm]);
            }
            NewRow = dtIXTARIX.NewRow();
            // Gross salary row. The sum is stored in Total, not in AmountAsPerForm.
            NewRow[IXTARIXDB.Code] = Common.Gross_Salary;
            NewRow[IXTARIXDB.Head] = "Gross Salary (2 - 3)";
            NewRow[IXTARIXDB.TDSHId] = TDSHID;
            NewRow[IXTARIXDB.OptionType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.OptionType.ToString()]);
            NewRow[IXTARIXDB.ReportType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.ReportType.ToString()]);
            NewRow[IXTARIXDB.Total] = GrossSalary;
            NewRow[IXTARIXDB.CompanyID] = Users.CompanyID;
            NewRow["IsNote"] = true;
            // Styled as a total row: both ReportDesign flags are true.
            ReportDesign(NewRow, true, true, SNO);
            dtIXTARIX.Rows.Add(NewRow); SNO++;

            //Adding Amount from AbatedAmount
            NewRow = dtIXTARIX.NewRow();
            // Note row (4) opens the list of abated amounts. Like row (1), it carries no amount.
            NewRow[IXTARIXDB.Code] = "(4)";
            NewRow[IXTARIXDB.AmountAsPerForm] = DBNull.Value;
            NewRow[IXTARIXDB.TDSHId] = TDSHID;
            NewRow[IXTARIXDB.OptionType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.OptionType.ToString()]);
            NewRow[IXTARIXDB.ReportType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.ReportType.ToString()]);
            NewRow[IXTARIXDB.CompanyID] = Users.CompanyID;
            NewRow["IsNote"] = true;
            ReportDesign(NewRow, true, false, SNO);
            dtIXTARIX.Rows.Add(NewRow); SNO++;
            // Running total of the abated amounts listed below. It becomes the amount on row (5)
            // and is subtracted for the balance.
            double AmountAsPerForm = 0.0;
            // Second backward scan over this header's rows, which now include the gross and (4)
            // rows. Each row still carrying a positive AbatedAmount gets a new row appended for
            // it. Appended rows land beyond the starting index, so the loop never visits them, and
            // they are listed in reverse worksheet order.
            for (int i = dtIXTARIX.Rows.Count - 1; i >= 0; i--)
            {
                if (Conversion.C.Int(dtIXTARIX.Rows[i][IXTARIXDB.TDSHId]) != TDSHID)
                {
                    break;
                }
                if (Conversion.C.Dbl(dtIXTARIX.Rows[i][IXTARIXDB.AbatedAmount]) > 0)
                {
                    NewRow = dtIXTARIX.NewRow();
                    NewRow[IXTARIXDB.Code] = dtIXTARIX.Rows[i][IXTARIXDB.Code];
                    // The listed amount is the component's remaining abatement, for example 10000
                    // for a row whose AbatedAmount is 10000. Rows abated in salary were cleared
                    // above and do not appear.
                    NewRow[IXTARIXDB.AmountAsPerForm] = dtIXTARIX.Rows[i][IXTARIXDB.AbatedAmount];
                    NewRow[IXTARIXDB.TDSHId] = TDSHID;
                    NewRow[IXTARIXDB.OptionType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.OptionType.ToString()]);
                    NewRow[IXTARIXDB.ReportType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.ReportType.ToString()]);
                    NewRow[IXTARIXDB.CompanyID] = Users.CompanyID;
                    // For example, abatements of 10000 and 4800 give an AmountAsPerForm total of
                    // 14800.
                    AmountAsPerForm += Conversion.C.Dbl(NewRow[IXTARIXDB.AmountAsPerForm]);
                    ReportDesign(NewRow, false, false, SNO);
                    dtIXTARIX.Rows.Add(NewRow); SNO++;
                }

            }

            NewRow = dtIXTARIX.NewRow();
            NewRow[IXTARIXDB.Code] = "(5)";
            NewRow[IXTARIXDB.Head] = "Less: AbatedAmount among u/s 10";
            // Row (5) carries the abated total, for example 14800.
            NewRow[IXTARIXDB.AmountAsPerForm] = AmountAsPerForm;
            NewRow[IXTARIXDB.TDSHId] = TDSHID;
            NewRow[IXTARIXDB.OptionType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.OptionType.ToString()]);
            NewRow[IXTARIXDB.ReportType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.ReportType.ToString()]);
            NewRow[IXTARIXDB.CompanyID] = Users.CompanyID;
            NewRow["IsNote"] = true;
            // Styled as a total row, like the gross salary row.
            ReportDesign(NewRow, true, true, SNO);
            dtIXTARIX.Rows.Add(NewRow); SNO++;

            NewRow = dtIXTARIX.NewRow();
            // Spacer row: empty code, no IsNote and no ReportDesign call. SNO still advances for
            // it.
            NewRow[IXTARIXDB.Code] = string.Empty;
            NewRow[IXTARIXDB.AmountAsPerForm] = DBNull.Value;
            NewRow[IXTARIXDB.TDSHId] = TDSHID;
            NewRow[IXTARIXDB.OptionType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.OptionType.ToString()]);
            NewRow[IXTARIXDB.ReportType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.ReportType.ToString()]);
            NewRow[IXTARIXDB.CompanyID] = Users.CompanyID;
            dtIXTARIX.Rows.Add(NewRow); SNO++;

            NewRow = dtIXTARIX.NewRow();
            NewRow[IXTARIXDB.Code] = Common.Balance;
            NewRow[IXTARIXDB.Head] = ColumnHeadNames.BALANCE;
            // Balance is gross less the abated total, floored at zero. For example, 600000 - 14800
            // = 585200.
            CheckGrossSalary1819 = CommonFunctions.CheckNegative(GrossSalary - AmountAsPerForm);
            // ResGrossSalary19 also subtracts the gap between the two PF running totals, for
            // example 21600 - 15000 = 6600, giving 585200 - 6600 = 578600. The totals include
            // anything accumulated before this call.
            ResGrossSalary19 = CommonFunctions.CheckNegative(GrossSalary - AmountAsPerForm - (GetPFLimit() - GetPFLimit1819()));
            // The balance row shows CheckGrossSalary1819. ResGrossSalary19 is not shown here and
            // is only passed to SetResGrossSalary19 at the end.
            NewRow[IXTARIXDB.AmountAsPerForm] = CheckGrossSalary1819;
            NewRow[IXTARIXDB.TDSHId] = TDSHID;
            NewRow[IXTARIXDB.OptionType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.OptionType.ToString()]);
            NewRow[IXTARIXDB.ReportType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.ReportType.ToString()]);
            NewRow[IXTARIXDB.CompanyID] = Users.CompanyID;
            NewRow["IsNote"] = true;
            ReportDesign(NewRow, true, true, SNO);
            dtIXTARIX.Rows.Add(NewRow); SNO++;

            NewRow = dtIXTARIX.NewRow();
            // Note row opening the deductions section. It carries no amount.
            NewRow[IXTARIXDB.Code] = Common.Deductions;
            NewRow[IXTARIXDB.AmountAsPerForm] = DBNull.Value;
            NewRow[IXTARIXDB.TDSHId] = TDSHID;
            NewRow[IXTARIXDB.OptionType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.OptionType.ToString()]);
            NewRow[IXTARIXDB.ReportType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.ReportType.ToString()]);
            NewRow[IXTARIXDB.CompanyID] = Users.CompanyID;
            NewRow["IsNote"] = true;
            ReportDesign(NewRow, true, false, SNO);
            dtIXTARIX.Rows.Add(NewRow); SNO++;

            NewRow = dtIXTARIX.NewRow();
            NewRow[IXTARIXDB.Code] = Common.ProfessionTax;
            NewRow[IXTARIXDB.Head] = ColumnHeadNames.PROFESSIONTAX;
            NewRow[IXTARIXDB.OptionType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.OptionType.ToString()]);
            NewRow[IXTARIXDB.ReportType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.ReportType.ToString()]);
            NewRow[IXTARIXDB.CompanyID] = Users.CompanyID;
            NewRow[IXTARIXDB.TDSHId] = TDSHID;
            // ProfessionTax fills the row from dt1. Its AmountAsPerForm is read back into
            // CheckGrossSalary19 to serve as the amount subtracted in the final step.
            ProfessionTax(MyData, NewRow, dicReportSetting, dt1);
            CheckGrossSalary19 = Conversion.C.Dbl(NewRow[IXTARIXDB.AmountAsPerForm]);
            ReportDesign(NewRow, false, false, SNO);
            dtIXTARIX.Rows.Add(NewRow); SNO++;

            NewRow = dtIXTARIX.NewRow();
            NewRow[IXTARIXDB.Code] = "(14)";
            NewRow[IXTARIXDB.Head] = "Balance (5-4) or (12-13)";
            // Both closing figures subtract profession tax and are floored at zero. For example,
            // 585200 - 2500 = 582700 is stored through SetBalance, and 578600 - 2500 = 576100
            // through SetResGrossSalary19.
            SetBalance(CommonFunctions.CheckNegative(CheckGrossSalary1819 - CheckGrossSalary19));
            SetResGrossSalary19(CommonFunctions.CheckNegative(ResGrossSalary19 - CheckGrossSalary19));
            // The row shows the value just stored through SetBalance, read back with GetBalance.
            NewRow[IXTARIXDB.AmountAsPerForm] = GetBalance();
            NewRow[IXTARIXDB.TDSHId] = TDSHID;
            NewRow[IXTARIXDB.OptionType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.OptionType.ToString()]);
            NewRow[IXTARIXDB.ReportType] = Conversion.C.Int(dicReportSetting[TDSReportSetting.ReportType.ToString()]);
            NewRow[IXTARIXDB.CompanyID] = Users.CompanyID;
            NewRow["IsNote"] = true;
            // Closing total row (14), styled like the other totals. The method ends once SNO has
            // advanced past it.
            ReportDesign(NewRow, true, true, SNO);
            dtIXTARIX.Rows.Add(NewRow); SNO++;
        }
    }
}
