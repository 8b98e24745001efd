/*
 * Builds one employee's exemption and salary-income section of a tax report by appending rows to
 * two tables: dtReport1 gets monthly detail rows and dtReport gets summary rows. Each allowance
 * row in dt is first turned into a monthly row, then copied into a summary row whose exempt
 * figures come from a handler chosen by the allowance name. After the allowances, fixed chapter
 * rows are computed from a snapshot of this employee's monthly rows. The exempt amounts are then
 * gathered and totalled, and net salary income is derived after profession tax. The ref counter i
 * is passed to ReportDesign and advanced after each row, and the class-level totals MaxQLicTotal,
 * MaxGTICTotal, IncomeSalary and IncomeSalaryFinal carry figures between steps and beyond this
 * call.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using Telerik.Web.UI;
using EasyPay;
using EasyPay.Core;
using EasyPay.Mst;
using System.Data.Common;
using System.Data.SqlClient;
using EasyPay.Model;
using System.Collections.Specialized;
using TDS1718.Model;
using TDS1718.Mst;

namespace TDS1718.Model.DAO
{
    public partial class TDSFunctions
    {
        /// <summary>
        /// Appends this employee's rows to dtReport and dtReport1 in a fixed order and returns the
        /// next row position through i. dr and dr1 are passed by value, so the fresh rows created
        /// here never reach the caller through them. Several later steps walk dtReport or dtReport1
        /// backwards and stop at the first row whose employee id differs. They therefore see only
        /// the rows appended here, because every row in this method is added at the end of its
        /// table.
        /// </summary>
        private static void FillData(DataSet ds, DataTable dtMonths, DataTable dt, DataTable dtReport, DataTable dtReport1, int empId, HybridDictionary objList, bool Chapter6, DataRow dr, DataRow dr1, ref double i)
        {
            // Heading row for the allowance block. TotalAmount is DBNull so it carries no figure,
            // and Emp is true, as on the other heading and total rows below; allowance rows set
            // Emp to false instead.
            dr1 = dtReport.NewRow();
            dr1["description"] = "Chapter III - Hill / Specified Area Exempt Allowances";
            dr1["TotalAmount"] = DBNull.Value;
            dr1["empid"] = empId;
            // EmployeeId and AssessmentYearId come from objList, while empid is the parameter.
            // Every summary row is stamped with all three, and empid is the column the backward
            // walks compare to find this employee's block.
            dr1["EmployeeId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.EmployeeId]);
            dr1["AssessmentYearId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.AssessmentYearId]);
            dr1["CompanyId"] = EasyPay.Users.CompanyID;
            dr1["Emp"] = true;
            // Heading rows call ReportDesign with true,false and total rows with true,true, while
            // allowance and chapter rows use false,false. The current i is passed before the row
            // is added, and i advances right after.
            ReportDesign(dr1, true, false, i);
            dtReport.Rows.Add(dr1);
            i++;
            // Each row of dt is one allowance for this employee. It yields exactly one monthly row
            // in dtReport1 and at most one summary row in dtReport, depending on the page check
            // further down.
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                // The monthly row is filled from the months table, the SP and Parameters tables of
                // ds and objList. It is built first because the summary row reads MPayment, MRent,
                // AllowName and pageno back from it.
                dr = dtReport1.NewRow();
                PopulateMonthlyData(dtMonths, dr, dt.Rows[j], empId, Chapter6, ds.Tables[Enums.TDSDataTableType.SP], objList, ds.Tables[Enums.TDSDataTableType.Parameters]);
                dtReport1.Rows.Add(dr);

                // A new summary row is created for each allowance. Its description comes from the
                // input allowance row, and its amounts come from the monthly row just filled.
                dr1 = dtReport.NewRow();
                dr1["description"] = dt.Rows[j]["AllowDesc"];
                dr1["MPayment"] = Conversion.C.Dbl(dr["MPayment"]);
                dr1["MRent"] = Conversion.C.Dbl(dr["MRent"]);
                // TotalAmount is monthly payment plus rent; for example, MPayment 12000 and MRent
                // 3000 give 15000. The handler chosen below receives both this summary row and the
                // monthly row.
                dr1["TotalAmount"] = Conversion.C.Dbl(dr["MPayment"]) + Conversion.C.Dbl(dr["MRent"]);
                dr1["AllowName"] = Conversion.C.Str(dr["AllowName"]);
                // pageno is copied from the monthly row, so whether this allowance reaches the
                // summary depends on what PopulateMonthlyData wrote there.
                dr1["pageno"] = Conversion.C.Str(dr["pageno"]);
                dr1["CompanyId"] = EasyPay.Users.CompanyID;
                dr1["Emp"] = false;
                // The allowance name selects one handler, and the chain compares the same string
                // against each key in turn. A name that matches no key gets no handler and no
                // ReportDesign call, but the row still receives ids and UnExemptAllowance below
                // and can still be added.
                if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.BasicSalary)
                {
                    // In every branch the handler runs before ReportDesign, so the design step
                    // sees whatever the handler wrote into dr1.
                    BasicSalary(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.DAFormingPartOfSalary)
                {
                    DAFormingPartOfSalary(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.DANotFormingPartOfSalary)
                {
                    DANotFormingPartOfSalary(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.FeesandCommissionasofturnover)
                {
                    FeesandCommissionasofturnover(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.FeesandCommissionOtherwise)
                {
                    FeesandCommissionOtherwise(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.AdvanceSalary)
                {
                    AdvanceSalary(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.ArrearsofSalary)
                {
                    ArrearsofSalary(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.LeaveEncashmentWhileInService)
                {
                    LeaveEncashmentWhileInService(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.Leaveencashmentwhileinservicepreceedingyear)
                {
                    Leaveencashmentwhileinservicepreceedingyear(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.Leaveencashmentonretirement)
                {
                    Leaveencashmentonretirement(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.Salaryinlieuofnotice)
                {
                    Salaryinlieuofnotice(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.Bonus)
                {
                    Bonus(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.Gratuity)
                {
                    Gratuity(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.MonthlyPension)
                {
                    MonthlyPension(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.CommutedPension)
                {
                    CommutedPension(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.AnnuityfromEmployer)
                {
                    AnnuityfromEmployer(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.Annualaccreationtoprovidentfundemployercontribution)
                {
                    Annualaccreationtoprovidentfundemployercontribution(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.ProvidentFundInterestCredited)
                {
                    ProvidentFundInterestCredited(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.RetrenchmentCompensation)
                {
                    RetrenchmentCompensation(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.Remunerationforextrawork)
                {
                    Remunerationforextrawork(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.VoluntaryPayment)
                {
                    VoluntaryPayment(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.SalaryfromUNO)
                {
                    SalaryfromUNO(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.SalaryToForeigntechnician)
                {
                    SalaryToForeigntechnician(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.Salarytoaforeigndiplomat)
                {
                    Salarytoaforeigndiplomat(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.PaymentreceivedonVoluntaryretirementseperation)
                {
                    PaymentreceivedonVoluntaryretirementseperation(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.LumpsumPaymentreceivedfromunrecognisedProvidentFund)
                {
                    LumpsumPaymentreceivedfromunrecognisedProvidentFund(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.ProfessionaltaxPaidbyemployer)
                {
                    ProfessionaltaxPaidbyemployer(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.IncomeTaxpaidbyemployer)
                {
                    IncomeTaxpaidbyemployer(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.SumreceivedunderKeymanPolicyincludingBonus)
                {
                    SumreceivedunderKeymanPolicyincludingBonus(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.Taxablesalarypaidbythepreviousemployer)
                {
                    Taxablesalarypaidbythepreviousemployer(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.HouseRentAllowance)
                {
                    HouseRentAllowance(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.CityCompensatoryAllowance)
                {
                    CityCompensatoryAllowance(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.EnterTainmentAllowanceA)
                {
                    EnterTainmentAllowanceA(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.TiffinAllowance)
                {
                    TiffinAllowance(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.FixedMedicalAllowance)
                {
                    FixedMedicalAllowance(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.ServantAllowance)
                {
                    ServantAllownace(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.AnyOtherEntertainmentAllowance)
                {
                    AllowancetoHighCourtJudges(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.AllowanceAsPerUNO)
                {
                    AllowanceFromUNO(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.Article220)
                {
                    CompensatoryAllowanceunderarticle222ofPrivateConstitu(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.TravelAllowance)
                {
                    TravelAllowance(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.TransferAllowance)
                {
                    TransferAllowance(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.ConveyanceAllowance)
                {
                    ConveyanceAllowance(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.HelperforDuty)
                {
                    HelperfordutyAllowance(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.ResearchProfessionalEncouragement)
                {
                    AcademicResearchProfessionalencouragement(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.UniformAllowance)
                {
                    UniformAllowance(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.SpecialCompAllowance)
                {
                    SpecialCompensatoryHighAltitudeUncongenialSnowBoundAr(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.BorderRemoteAllow)
                {
                    BorderRemoteLocalityDifficultDisturbedArea(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.TribalAreaAllowance)
                {
                    TribalAreasScheduledAreasAllowance(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.TransportationAllowance)
                {
                    DutyTransportationAllowance(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.ChildrenEducation)
                {
                    ChildrenEducationAllowance(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.HostelExpenditure)
                {
                    ChildrenEducationAllowanceHostel(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.CompensatoryAllowance)
                {
                    CompensatoryFieldAreaAllowance(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.CompensatoryModifiedAllowance)
                {
                    CompensatoryModifiedFieldAreaAllowance(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.CounterInsurgencyAllowance)
                {
                    CounterInsurgencyAllowanceArmedForces(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.TransportAllowance)
                {
                    TransportAllowanceResidenceOffice(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.UndergroundAllowance)
                {
                    UndergroundAllowance(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.LunchAllowance)
                {
                    LunchDinnerRefreshmentAllowance(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.HighAltitudeAllowance)
                {
                    HighAltitudeuncongenialclimateAllowanceArmedForces(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.SpeciallyActiveAllowance)
                {
                    SpecialCompensatoryhighlyactivefieldareaAllowanceArme(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.IslandDutyAllowance)
                {
                    IslandDutyAllowanceArmedForces(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.AnyOtherAllowance)
                {
                    AnyOtherAllowance(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.AnyOtherAllowanceExempt)
                {
                    AnyOtherExemptAllowance(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.AnyOtherAllowanceExemptNoLimit)
                {
                    AnyOtherExemptAllowanceNoLimit(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.AnyOtherAllowanceTaxable)
                {
                    AnyOtherSalary(ds, dr1, dt.Rows[j], objList, dr);
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.OtherTaxablePerquisites)
                {
                    // For these three names pageno is forced to PartB after the handler runs,
                    // overriding the value copied from the monthly row. These rows therefore
                    // always pass the page check below.
                    AnyOtherPerks(ds, dr1, dt.Rows[j], objList, dr);
                    dr1["pageno"] = Enums.TDS24QReportPages.PartB;
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.MedicalReimbursement)
                {
                    MedicalReimbursement(ds, dr1, dt.Rows[j], objList, dr);
                    dr1["pageno"] = Enums.TDS24QReportPages.PartB;
                    ReportDesign(dr1, false, false, i);
                }
                else if (Conversion.C.Str(dt.Rows[j]["AllowName"]) == Enums.TDSExemptAllowances.LTAIndia)
                {
                    LTA(ds, dr1, dt.Rows[j], objList, dr);
                    dr1["pageno"] = Enums.TDS24QReportPages.PartB;
                    ReportDesign(dr1, false, false, i);
                }

                // The ids are written after the handler, so these columns end up with these values
                // whatever the handler set.
                dr1["empid"] = empId;
                dr1["EmployeeId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.EmployeeId]);
                dr1["AssessmentYearId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.AssessmentYearId]);
                // UnExemptAllowance is the part of the total left after the handler's ExemptedPay;
                // with TotalAmount 15000 and ExemptedPay 5000 it is 10000.
                dr1["UnExemptAllowance"] = Conversion.C.Dbl(dr1["TotalAmount"]) - Conversion.C.Dbl(dr1["ExemptedPay"]);

                // Only rows whose page is PartA, LIC or PartB are kept in the summary, compared
                // case-insensitively through ToUpper. Other allowances keep their monthly row in
                // dtReport1 but get no summary row.
                if (Conversion.C.Str(dr1["pageno"]).ToUpper() == Enums.TDS24QReportPages.PartA.ToUpper() || Conversion.C.Str(dr1["pageno"]).ToUpper() == Enums.TDS24QReportPages.LIC.ToUpper() || Conversion.C.Str(dr1["pageno"]).ToUpper() == Enums.TDS24QReportPages.PartB.ToUpper())
                {
                    dtReport.Rows.Add(dr1);
                }
                // Allowances flagged Chapter6A add to MaxQLicTotal and MaxGTICTotal. This method
                // adds to those totals but never resets them, and their difference is taken off
                // the final income figure at the end.
                if (Conversion.C.Bool(dt.Rows[j]["Chapter6A"]))
                {
                    double MaxGTI = 0, MaxQ = 0;
                    int QPage = 0;
                    DataTable dtSections = new DataTable();
                    DataTable dtDed = new DataTable();
                    // The Sections and Deductions tables of ds are used directly, so Compute and
                    // Select below read the data as it stands in ds.
                    dtSections = ds.Tables[Enums.TDSDataTableType.Sections];
                    dtDed = ds.Tables[Enums.TDSDataTableType.Deductions];
                    // MaxGTI is a DataTable.Compute aggregate whose expression is assembled from
                    // enum fragments around this allowance's Section80C value. It is evaluated
                    // over the Sections rows that match the drTDSAmount filter.
                    MaxGTI = Conversion.C.Dbl(dtSections.Compute((Enums.TDSTable24QParams.MaxGTI + dt.Rows[j][Enums.TDSSections.Section80C] + Enums.TDSTable24QParams.MaxGTIEndPattern), Enums.TDS18Params.drTDSAmount));
                    // QPage is the page_number of the first Sections row matching the same
                    // drTDSAmount filter, and stays 0 when none matches. Select runs twice, once
                    // to test for a match and once to read it.
                    if (dtSections.Select(Enums.TDS18Params.drTDSAmount).Length > 0)
                    {
                        QPage = Conversion.C.Int(dtSections.Select(Enums.TDS18Params.drTDSAmount)[0][Enums.TDS18Statements.page_number]);
                    }
                    // MaxQ evaluates the DecimalAmountFormat expression over Deductions rows. The
                    // filter is assembled from the Section80C pattern, QPage, the TotalAfterMaxQ
                    // deduction type and this allowance's ChapterVIA_Deductions value, so a
                    // different QPage selects different deduction rows.
                    MaxQ = Conversion.C.Dbl(dtDed.Compute(Enums.TDSDefaultValues.DecimalAmountFormat, (Enums.TDSSections.Section80C + Enums.TDSTables.DeductionTablePattern1 + QPage + Enums.TDSTable24QParams.DeductionTypePattern + Enums.TDSDeductionTypes.TotalAfterMaxQ + Enums.TDSTable24QParams.DeductionTablePattern2 + dt.Rows[j][Enums.TDS18Statements.ChapterVIA_Deductions] + Enums.TDSTable24QParams.DeductionTablePattern3)));

                    // Unflagged allowances add MaxGTI to one total and the smaller of MaxQ and
                    // MaxGTI to the other. With MaxGTI 200000 and MaxQ 150000 the totals grow by
                    // 200000 and 150000, a gap of 50000. In the flagged branch ExemptedPay is
                    // taken from UnExemptAllowance, which already excludes it, so TotalAmount
                    // 15000 and ExemptedPay 5000 add 5000.
                    if (!Conversion.C.Bool(dt.Rows[j][Enums.TDS18Statements.ExcessLICbeyond1dot5Lakh]))
                    {
                        MaxQLicTotal += MaxGTI;
                        MaxGTICTotal += Math.Min(MaxQ, MaxGTI);
                    }
                    else
                    {
                        // Flagged allowances add their unexempt amount minus the ExemptedPay of
                        // the row just built for this allowance, with a negative result
                        // treated as zero.
                        MaxQLicTotal += TDS1718.Mst.CommonFunctions.CheckNegative(Conversion.C.Dbl(dr1["UnExemptAllowance"]) - Conversion.C.Dbl(dr1["ExemptedPay"]));
                    }
                }
                // i advances once per allowance, whether or not the page check kept its summary
                // row.
                i++;
            }
            // dtEmpReport takes dtReport1's schema and is then filled with this employee's monthly
            // rows. Every chapter handler below reads this snapshot rather than dtReport1.
            DataTable dtEmpReport = new DataTable();
            dtEmpReport = dtReport1.Clone();
            // Walks back from the end and stops at the first row of another employee, so the
            // copies come out in reverse order of insertion. Rows for this employee that sit
            // before another employee's block are not collected.
            for (int empCount = dtReport1.Rows.Count - 1; empCount >= 0; empCount--)
            {
                if (Conversion.C.Int(dtReport1.Rows[empCount]["EmpId"]) != empId)
                    break;
                dtEmpReport.ImportRow(dtReport1.Rows[empCount]);
            }
            //Add the Total Row
            dr1 = dtReport.NewRow();
            // Total row for the allowance block. HillAreaAllowancesTotal is the only chapter call
            // here that also receives dtReport alongside the snapshot.
            dr1["description"] = "Total of Hill / Specified Area Exempt Allowances";
            dr1["pageno"] = Enums.TDS24QReportPages.PartB;
            dr1["empid"] = empId;
            dr1["EmployeeId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.EmployeeId]);
            dr1["AssessmentYearId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.AssessmentYearId]);
            dr1["CompanyId"] = EasyPay.Users.CompanyID;
            HillAreaAllowancesTotal(ds, dr1, objList, dtEmpReport, dtReport);
            ReportDesign(dr1, false, false, i);
            dtReport.Rows.Add(dr1);
            i++;

            dr1 = dtReport.NewRow();
            // Each chapter row from here on follows one pattern: pageno preset to PartB, ids
            // filled, a handler computing figures from dtEmpReport, then ReportDesign. The row is
            // then added without the page check used for allowances.
            dr1["description"] = "Chapter IV - Exempt Leave Travel Concession";
            dr1["pageno"] = Enums.TDS24QReportPages.PartB;
            dr1["empid"] = empId;
            dr1["EmployeeId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.EmployeeId]);
            dr1["AssessmentYearId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.AssessmentYearId]);
            dr1["CompanyId"] = EasyPay.Users.CompanyID;
            LeaveTravelConcession(ds, dr1, objList, dtEmpReport);
            ReportDesign(dr1, false, false, i);
            dtReport.Rows.Add(dr1);
            i++;

            dr1 = dtReport.NewRow();
            dr1["description"] = "Chapter V - Contribution to Alterative Pension Fund - Sec 10CCD";
            dr1["pageno"] = Enums.TDS24QReportPages.PartB;
            dr1["empid"] = empId;
            dr1["EmployeeId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.EmployeeId]);
            dr1["AssessmentYearId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.AssessmentYearId]);
            dr1["CompanyId"] = EasyPay.Users.CompanyID;
            NPS(ds, dr1, objList, dtEmpReport);
            ReportDesign(dr1, false, false, i);
            dtReport.Rows.Add(dr1);
            i++;

            dr1 = dtReport.NewRow();
            dr1["description"] = "Chapter VI - ٱPayment of Gratuity";
            dr1["pageno"] = Enums.TDS24QReportPages.PartB;
            dr1["empid"] = empId;
            dr1["EmployeeId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.EmployeeId]);
            dr1["AssessmentYearId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.AssessmentYearId]);
            dr1["CompanyId"] = EasyPay.Users.CompanyID;
            // This Gratuity call takes four arguments, including dtEmpReport, and is a different
            // overload from the five-argument Gratuity used for the per-allowance row.
            Gratuity(ds, dr1, objList, dtEmpReport);
            ReportDesign(dr1, false, false, i);
            dtReport.Rows.Add(dr1);
            i++;

            dr1 = dtReport.NewRow();
            dr1["description"] = "Chapter VII - Any commutation of Pension - Sec 10(10A)";
            dr1["pageno"] = Enums.TDS24QReportPages.PartB;
            dr1["empid"] = empId;
            dr1["EmployeeId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.EmployeeId]);
            dr1["AssessmentYearId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.AssessmentYearId]);
            dr1["CompanyId"] = EasyPay.Users.CompanyID;
            CommutationofPension(ds, dr1, objList, dtEmpReport);
            ReportDesign(dr1, false, false, i);
            dtReport.Rows.Add(dr1);
            i++;

            dr1 = dtReport.NewRow();
            dr1["description"] = "Chapter VIII - Cash equivalent of earned leave";
            dr1["pageno"] = Enums.TDS24QReportPages.PartB;
            dr1["empid"] = empId;
            dr1["EmployeeId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.EmployeeId]);
            dr1["AssessmentYearId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.AssessmentYearId]);
            dr1["CompanyId"] = EasyPay.Users.CompanyID;
            CashEquivalentofEarnedLeave(ds, dr1, objList, dtEmpReport);
            ReportDesign(dr1, false, false, i);
            dtReport.Rows.Add(dr1);
            i++;

            dr1 = dtReport.NewRow();
            dr1["description"] = "Chapter IX - Commuted Value of Pension - Sec 10(10)";
            dr1["pageno"] = Enums.TDS24QReportPages.PartB;
            dr1["empid"] = empId;
            dr1["EmployeeId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.EmployeeId]);
            dr1["AssessmentYearId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.AssessmentYearId]);
            dr1["CompanyId"] = EasyPay.Users.CompanyID;
            CommutedValueofPension(ds, dr1, objList, dtEmpReport);
            ReportDesign(dr1, false, false, i);
            dtReport.Rows.Add(dr1);
            i++;

            dr1 = dtReport.NewRow();
            dr1["description"] = "Chapter X - Exempt portion in Superannuation/PF";
            dr1["pageno"] = Enums.TDS24QReportPages.PartB;
            dr1["empid"] = empId;
            dr1["EmployeeId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.EmployeeId]);
            dr1["AssessmentYearId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.AssessmentYearId]);
            dr1["CompanyId"] = EasyPay.Users.CompanyID;
            // SuperannuationPFBenefit is called seven times, each with a different fund type, and
            // each call fills its own row. The recognised and unrecognised rows share one
            // description, so the CollectionPart lookup further down matches both rows with the
            // same filter.
            SuperannuationPFBenefit(ds, dr1, objList, dtEmpReport, Enums.TDSSuperannuationPFTypes.RecognizedFund);
            ReportDesign(dr1, false, false, i);
            dtReport.Rows.Add(dr1);
            i++;

            dr1 = dtReport.NewRow();
            dr1["description"] = "Chapter X - Exempt portion in Superannuation/PF";
            dr1["pageno"] = Enums.TDS24QReportPages.PartB;
            dr1["empid"] = empId;
            dr1["EmployeeId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.EmployeeId]);
            dr1["AssessmentYearId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.AssessmentYearId]);
            dr1["CompanyId"] = EasyPay.Users.CompanyID;
            SuperannuationPFBenefit(ds, dr1, objList, dtEmpReport, Enums.TDSSuperannuationPFTypes.UnrecognizedFund);
            ReportDesign(dr1, false, false, i);
            dtReport.Rows.Add(dr1);
            i++;

            dr1 = dtReport.NewRow();
            dr1["description"] = "Chapter X - Employee's contribution to PF in excess of 12% of salary being taxed in employee's hands";
            dr1["pageno"] = Enums.TDS24QReportPages.PartB;
            dr1["empid"] = empId;
            dr1["EmployeeId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.EmployeeId]);
            dr1["AssessmentYearId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.AssessmentYearId]);
            dr1["CompanyId"] = EasyPay.Users.CompanyID;
            SuperannuationPFBenefit(ds, dr1, objList, dtEmpReport, Enums.TDSSuperannuationPFTypes.EmployeeContributionInExcess);
            ReportDesign(dr1, false, false, i);
            dtReport.Rows.Add(dr1);
            i++;

            dr1 = dtReport.NewRow();
            dr1["description"] = "Chapter X - Investment Amount in Annuity Plan in excess of 20% of salary being taxed in employee's hands";
            dr1["pageno"] = Enums.TDS24QReportPages.PartB;
            dr1["empid"] = empId;
            dr1["EmployeeId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.EmployeeId]);
            dr1["AssessmentYearId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.AssessmentYearId]);
            dr1["CompanyId"] = EasyPay.Users.CompanyID;
            SuperannuationPFBenefit(ds, dr1, objList, dtEmpReport, Enums.TDSSuperannuationPFTypes.AnnuityPlanInvestment);
            ReportDesign(dr1, false, false, i);
            dtReport.Rows.Add(dr1);
            i++;

            dr1 = dtReport.NewRow();
            dr1["description"] = "Chapter X - Employer's contribution (12%/10%) to PF being taxed in employee's hands";
            dr1["pageno"] = Enums.TDS24QReportPages.PartB;
            dr1["empid"] = empId;
            dr1["EmployeeId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.EmployeeId]);
            dr1["AssessmentYearId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.AssessmentYearId]);
            dr1["CompanyId"] = EasyPay.Users.CompanyID;
            SuperannuationPFBenefit(ds, dr1, objList, dtEmpReport, Enums.TDSSuperannuationPFTypes.EmployerContribution);
            ReportDesign(dr1, false, false, i);
            dtReport.Rows.Add(dr1);
            i++;

            dr1 = dtReport.NewRow();
            dr1["description"] = "Chapter X - Employer's contribution (14%) to PF being taxed in employee's hands";
            dr1["pageno"] = Enums.TDS24QReportPages.PartB;
            dr1["empid"] = empId;
            dr1["EmployeeId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.EmployeeId]);
            dr1["AssessmentYearId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.AssessmentYearId]);
            dr1["CompanyId"] = EasyPay.Users.CompanyID;
            SuperannuationPFBenefit(ds, dr1, objList, dtEmpReport, Enums.TDSSuperannuationPFTypes.EmployerContribution14);
            ReportDesign(dr1, false, false, i);
            dtReport.Rows.Add(dr1);
            i++;

            dr1 = dtReport.NewRow();
            dr1["description"] = "Chapter X - Other Benefits of PF being taxed in employees hand";
            dr1["pageno"] = Enums.TDS24QReportPages.PartB;
            dr1["empid"] = empId;
            dr1["EmployeeId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.EmployeeId]);
            dr1["AssessmentYearId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.AssessmentYearId]);
            dr1["CompanyId"] = EasyPay.Users.CompanyID;
            SuperannuationPFBenefit(ds, dr1, objList, dtEmpReport, Enums.TDSSuperannuationPFTypes.OtherBenefit);
            ReportDesign(dr1, false, false, i);
            dtReport.Rows.Add(dr1);
            i++;

            dr1 = dtReport.NewRow();
            // This description differs from the first two Superannuation/PF rows by one word, so
            // the CollectionPart lookup treats it as a separate part.
            dr1["description"] = "Chapter X - Exempt portion of Superannuation/PF";
            dr1["pageno"] = Enums.TDS24QReportPages.PartB;
            dr1["empid"] = empId;
            dr1["EmployeeId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.EmployeeId]);
            dr1["AssessmentYearId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.AssessmentYearId]);
            dr1["CompanyId"] = EasyPay.Users.CompanyID;
            ExemptPortionOfSuperannuation(ds, dr1, objList, dtEmpReport);
            ReportDesign(dr1, false, false, i);
            dtReport.Rows.Add(dr1);
            i++;

            dr1 = dtReport.NewRow();
            dr1["description"] = "Chapter XI - Other Exempt Income";
            dr1["pageno"] = Enums.TDS24QReportPages.PartB;
            dr1["empid"] = empId;
            dr1["EmployeeId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.EmployeeId]);
            dr1["AssessmentYearId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.AssessmentYearId]);
            dr1["CompanyId"] = EasyPay.Users.CompanyID;
            // Chapter XI is the last row added before the totals, so the backward walks below
            // begin from it.
            AnyOtherPerquisite(ds, dr1, objList, dtEmpReport);
            ReportDesign(dr1, false, false, i);
            dtReport.Rows.Add(dr1);
            i++;

            // dvAllowances is dt's own DefaultView, so the RowFilter set in the loop stays on that
            // view after this method returns.
            DataView dvAllowances = dt.DefaultView;
            double CollTotal = 0;
            // Walks back over this employee's summary rows, from Chapter XI to the opening
            // heading, and stops at the first row of another employee. Every row added so far sets
            // empid, so none of them ends the walk early.
            for (int k = dtReport.Rows.Count - 1; k >= 0; k--)
            {
                if (Conversion.C.Int(dtReport.Rows[k]["empId"]) != empId)
                    break;
                // Only rows with a positive ExemptedPay are checked against dt. If the first
                // allowance whose CollectionPart equals the row's description is flagged
                // ExcessLICbeyond1dot5Lakh, the exempt part is folded into the total. TotalAmount
                // 20000 with ExemptedPay 8000 becomes 12000 and 0, floored at zero, so that row
                // drops out of the Other Exempt Amounts list.
                if (Conversion.C.Dbl(dtReport.Rows[k]["ExemptedPay"]) > 0)
                {
                    // Single quotes in the description are doubled so the text stays a valid
                    // string literal inside the RowFilter expression.
                    dvAllowances.RowFilter = "CollectionPart = '" + Conversion.C.Str(dtReport.Rows[k]["description"]).Replace("'", "''") + "'";
                    if (dvAllowances.Count > 0 && Conversion.C.Bool(dvAllowances[0][Enums.TDS18Statements.ExcessLICbeyond1dot5Lakh]))
                    {
                        dtReport.Rows[k]["TotalAmount"] = TDS1718.Mst.CommonFunctions.CheckNegative(Conversion.C.Dbl(dtReport.Rows[k]["TotalAmount"]) - Conversion.C.Dbl(dtReport.Rows[k]["ExemptedPay"]));
                        dtReport.Rows[k]["ExemptedPay"] = 0;
                    }
                }
                // Every row of the employee adds its TotalAmount, flagged or not, after any
                // adjustment above. Heading rows are included in the walk as well.
                CollTotal += Conversion.C.Dbl(dtReport.Rows[k]["TotalAmount"]);
            }

            dr1 = dtReport.NewRow();
            dr1["description"] = "Total Exempt Amount";
            dr1["pageno"] = Enums.TDS24QReportPages.PartB;
            // CollTotal is fixed here, before the Other Exempt rows exist, so those copies never
            // feed into it.
            dr1["TotalAmount"] = CollTotal;
            dr1["empid"] = empId;
            dr1["EmployeeId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.EmployeeId]);
            dr1["AssessmentYearId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.AssessmentYearId]);
            dr1["CompanyId"] = EasyPay.Users.CompanyID;
            dr1["Emp"] = true;
            ReportDesign(dr1, true, true, i);
            dtReport.Rows.Add(dr1);
            i++;

            dr1 = dtReport.NewRow();
            // Heading for the exempt amounts copied below. It carries empid, so the following walk
            // passes through it without stopping.
            dr1["description"] = "Other Exempt Amounts";
            dr1["TotalAmount"] = DBNull.Value;
            dr1["empid"] = empId;
            dr1["EmployeeId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.EmployeeId]);
            dr1["AssessmentYearId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.AssessmentYearId]);
            dr1["CompanyId"] = EasyPay.Users.CompanyID;
            dr1["Emp"] = true;
            ReportDesign(dr1, true, false, i);
            dtReport.Rows.Add(dr1);
            i++;

            // exemptOtherTotal collects every positive ExemptedPay among this employee's rows. The
            // loop start is fixed at the count taken before any copy is appended, so new copies at
            // the end are never revisited. The walk also passes over the two rows just added.
            double exemptOtherTotal = 0;
            for (int j = dtReport.Rows.Count - 1; j >= 0; j--)
            {
                if (Conversion.C.Int(dtReport.Rows[j]["empid"]) != empId)
                    break;
                if (Conversion.C.Dbl(dtReport.Rows[j]["ExemptedPay"]) > 0)
                {
                    // Each copy carries the description, the ExemptedPay as its TotalAmount and
                    // the ids, with no pageno or Emp set. Copies appear in reverse order of the
                    // originals because the walk runs backwards.
                    dr1 = dtReport.NewRow();
                    dr1["description"] = dtReport.Rows[j]["description"];
                    dr1["TotalAmount"] = dtReport.Rows[j]["ExemptedPay"];
                    dr1["empid"] = empId;
                    dr1["EmployeeId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.EmployeeId]);
                    dr1["AssessmentYearId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.AssessmentYearId]);
                    dr1["CompanyId"] = EasyPay.Users.CompanyID;
                    exemptOtherTotal += Conversion.C.Dbl(dr1["TotalAmount"]);
                    ReportDesign(dr1, false, false, i);
                    dtReport.Rows.Add(dr1);
                    i++;
                }
            }
            dr1 = dtReport.NewRow();
            dr1["description"] = "Total of Other Exempt Amounts";
            dr1["pageno"] = Enums.TDS24QReportPages.PartB;
            // Sum of the copied amounts; for example, copies of 5000, 3000 and 2000 give 10000.
            dr1["TotalAmount"] = exemptOtherTotal;
            dr1["empid"] = empId;
            dr1["EmployeeId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.EmployeeId]);
            dr1["AssessmentYearId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.AssessmentYearId]);
            dr1["CompanyId"] = EasyPay.Users.CompanyID;
            dr1["Emp"] = true;
            ReportDesign(dr1, true, true, i);
            dtReport.Rows.Add(dr1);
            i++;

            // Spacer row with an empty description and no figure. It gets no ReportDesign call,
            // yet i still advances for it.
            dr1 = dtReport.NewRow();
            dr1["description"] = string.Empty;
            dr1["TotalAmount"] = DBNull.Value;
            dr1["empid"] = empId;
            dr1["EmployeeId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.EmployeeId]);
            dr1["AssessmentYearId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.AssessmentYearId]);
            dr1["CompanyId"] = EasyPay.Users.CompanyID;
            dtReport.Rows.Add(dr1);
            i++;

            dr1 = dtReport.NewRow();
            dr1["description"] = "Income Chargeable Under Head 'Salaries'";
            dr1["pageno"] = Enums.TDS24QReportPages.PartB;
            // IncomeSalaryTotal is the displayed figure: CollTotal less exemptOtherTotal, floored
            // at zero. IncomeSalaryFinalTotal also subtracts MaxQLicTotal minus MaxGTICTotal. With
            // CollTotal 500000, exemptOtherTotal 60000, MaxQLicTotal 200000 and MaxGTICTotal
            // 150000, they are 440000 and 390000.
            double IncomeSalaryTotal = TDS1718.Mst.CommonFunctions.CheckNegative(CollTotal - exemptOtherTotal);
            double IncomeSalaryFinalTotal = TDS1718.Mst.CommonFunctions.CheckNegative(CollTotal - exemptOtherTotal - (MaxQLicTotal - MaxGTICTotal));
            dr1["TotalAmount"] = IncomeSalaryTotal;
            dr1["empid"] = empId;
            dr1["EmployeeId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.EmployeeId]);
            dr1["AssessmentYearId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.AssessmentYearId]);
            dr1["CompanyId"] = EasyPay.Users.CompanyID;
            dr1["Emp"] = true;
            ReportDesign(dr1, true, true, i);
            dtReport.Rows.Add(dr1);
            i++;

            dr1 = dtReport.NewRow();
            // Heading for the deduction rows. Like the other headings it has no figure and is
            // marked with Emp true.
            dr1["description"] = "Particulars of Deductions from Total Income";
            dr1["TotalAmount"] = DBNull.Value;
            dr1["empid"] = empId;
            dr1["EmployeeId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.EmployeeId]);
            dr1["AssessmentYearId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.AssessmentYearId]);
            dr1["CompanyId"] = EasyPay.Users.CompanyID;
            dr1["Emp"] = true;
            ReportDesign(dr1, true, false, i);
            dtReport.Rows.Add(dr1);
            i++;

            dr1 = dtReport.NewRow();
            dr1["description"] = "Deduction for Profession Tax";
            double proftax = 0;
            dr1["pageno"] = Enums.TDS24QReportPages.PartB;
            dr1["empid"] = empId;
            dr1["EmployeeId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.EmployeeId]);
            dr1["AssessmentYearId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.AssessmentYearId]);
            dr1["CompanyId"] = EasyPay.Users.CompanyID;
            // ProfessionTax fills TotalAmount on this row, and that value is read back right after
            // the call as the deduction used below.
            ProfessionTax(ds, dr1, objList, dtEmpReport);
            proftax = Conversion.C.Dbl(dr1["TotalAmount"]);
            ReportDesign(dr1, false, false, i);
            dtReport.Rows.Add(dr1);
            i++;

            dr1 = dtReport.NewRow();
            dr1["description"] = "Any Other";
            dr1["pageno"] = Enums.TDS24QReportPages.PartB;
            // IncomeSalary and IncomeSalaryFinal are class-level members rather than locals, so
            // they outlive this call. Each is its total minus profession tax, floored at zero.
            // Continuing the example with proftax 2500 gives 437500 and 387500, and only
            // IncomeSalary is shown on the row.
            IncomeSalary = TDS1718.Mst.CommonFunctions.CheckNegative(IncomeSalaryTotal - proftax);
            IncomeSalaryFinal = TDS1718.Mst.CommonFunctions.CheckNegative(IncomeSalaryFinalTotal - proftax);
            dr1["TotalAmount"] = IncomeSalary;
            dr1["empid"] = empId;
            dr1["EmployeeId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.EmployeeId]);
            dr1["AssessmentYearId"] = Conversion.C.Int(objList[Enums.TDS1718Fields.AssessmentYearId]);
            dr1["CompanyId"] = EasyPay.Users.CompanyID;
            dr1["Emp"] = true;
            ReportDesign(dr1, true, true, i);
            dtReport.Rows.Add(dr1);

            // The final increment leaves i at the next free position for whatever the caller
            // appends after this employee.
            i++;
        }
    }
}
