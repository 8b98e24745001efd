/*
 * Builds one employee's block of rows in a computation-sheet report table, running from the salary
 * heads through gross, deductions and net income to taxable income. BuildComputationSheet walks
 * headTable once. For each head it adds a row to monthlyTable through PopulateMonthlyData and
 * prepares a report row, which a head-specific method fills; the method is chosen by string
 * comparison on the head's a.j(1272661344) value. It then collects the employee's trailing monthly
 * rows, appends a fixed series of summary rows, and totals the block by scanning reportTable
 * backwards from its end. Allowance totals and taxable income pass through static Get/Set pairs,
 * which this method adds to and sets. serialNo is passed by reference and advanced once for every
 * row built, whether or not that row is added.
 */
namespace TDS1617.Model.DAO
{
    using EasyPay;
    using System;
    using System.Collections.Specialized;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Web;
    using TDS1617.Model;
    using TDS1617.Mst;

    public partial class TDSFunctions
    {
        /// <summary>
        /// The backward scans assume that the rows this call appends stay the last rows of
        /// monthlyTable and reportTable while it runs. A scan takes in any directly preceding rows
        /// that carry the same employee value, because it stops only at the first row with a
        /// different one.
        /// </summary>
        private static void BuildComputationSheet(DataSet data, DataTable salaryTable, DataTable headTable, DataTable reportTable, DataTable monthlyTable, int employeeId, HybridDictionary parameters, bool monthlyFlag, DataRow monthlyRow, DataRow reportRow, ref double serialNo)
        {
            // Opening heading row. Its amount column a.j(1272661452) is null and its
            // a.j(1272660089) flag is true. ReportDesign gets true, false here, as it does for the
            // other heading rows further down.
            reportRow = reportTable.NewRow();
            reportRow[\u0061.j(1272661392)] = \u0061.j(1272685742);
            reportRow[\u0061.j(1272661452)] = DBNull.Value;
            reportRow[\u0061.j(1272652331)] = employeeId;
            // The two values read from parameters under a.j(1272655746) and a.j(1272655792) are
            // written onto every row of the block, together with employeeId and Users.CompanyID.
            reportRow[\u0061.j(1272673576)] = Conversion.C.Int(parameters[\u0061.j(1272655746)]);
            reportRow[\u0061.j(1272673626)] = Conversion.C.Int(parameters[\u0061.j(1272655792)]);
            reportRow[\u0061.j(1272673590)] = Users.CompanyID;
            reportRow[\u0061.j(1272660089)] = true;
            ReportDesign(reportRow, true, false, serialNo);
            reportTable.Rows.Add(reportRow);
            // Advanced after the heading, so the first head row gets the next number.
            serialNo += 1.0;
            // One pass per salary head. Each pass adds one monthly row and builds one report row,
            // but the report row is kept only when the head's a.j(1272661142) value passes the
            // check further down.
            for (int i = 0; i < headTable.Rows.Count; i++)
            {
                int allowanceId;
                double allowanceAmount;
                double exemptLimit;
                DataTable allowanceTable;
                DataTable exemptTable;
                monthlyRow = monthlyTable.NewRow();
                // PopulateMonthlyData fills the new monthly row from salaryTable and the head,
                // using the data tables a.j(1272660731) and a.j(1272660747). The row is added to
                // monthlyTable before the report row is built, so the employee-months scan after
                // the loop can reach it.
                PopulateMonthlyData(salaryTable, monthlyRow, headTable.Rows[i], employeeId, monthlyFlag, data.Tables[\u0061.j(1272660731)], parameters, data.Tables[\u0061.j(1272660747)]);
                monthlyTable.Rows.Add(monthlyRow);
                reportRow = reportTable.NewRow();
                // The report row's label comes from the head's a.j(1272661208) value.
                reportRow[\u0061.j(1272661392)] = headTable.Rows[i][\u0061.j(1272661208)];
                reportRow[\u0061.j(1272661428)] = Conversion.C.Dbl(monthlyRow[\u0061.j(1272661428)]);
                reportRow[\u0061.j(1272685809)] = Conversion.C.Dbl(monthlyRow[\u0061.j(1272685809)]);
                // The two monthly amounts are copied separately and their sum is stored in
                // a.j(1272661452); for example, 1000 and 200 give 1200. The head methods below
                // receive this prefilled row and may overwrite any part of it.
                reportRow[\u0061.j(1272661452)] = Conversion.C.Dbl(monthlyRow[\u0061.j(1272661428)]) + Conversion.C.Dbl(monthlyRow[\u0061.j(1272685809)]);
                // The two text columns are copied from the monthly row as well, so a head with no
                // matching branch still carries them.
                reportRow[\u0061.j(1272661344)] = Conversion.C.Str(monthlyRow[\u0061.j(1272661344)]);
                reportRow[\u0061.j(1272661142)] = Conversion.C.Str(monthlyRow[\u0061.j(1272661142)]);
                reportRow[\u0061.j(1272673590)] = Users.CompanyID;
                // Detail rows carry false in a.j(1272660089), unlike the heading and total rows.
                reportRow[\u0061.j(1272660089)] = false;
                // Only the first branch whose literal equals the head's a.j(1272661344) string
                // runs, and the comparison is exact and case-sensitive. When no literal matches,
                // neither a head method nor ReportDesign runs, and the row keeps only the values
                // copied above.
                if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272685796))
                {
                    // Every branch takes the same two steps. The matching head method fills
                    // reportRow from the data set, the head row, parameters and the monthly row.
                    // Then ReportDesign is called with false, false and the current serialNo, the
                    // pattern used for every detail row.
                    BasicSalary(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272685590))
                {
                    DAFormingPartOfSalary(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272685569))
                {
                    DANotFormingPartOfSalary(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272685630))
                {
                    FeesandCommissionasofturnover(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272685634))
                {
                    FeesandCommissionOtherwise(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272685669))
                {
                    AdvanceSalary(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272685465))
                {
                    ArrearsofSalary(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272685455))
                {
                    LeaveEncashmentWhileInService(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272685523))
                {
                    Leaveencashmentwhileinservicepreceedingyear(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272685541))
                {
                    Leaveencashmentonretirement(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272685319))
                {
                    Salaryinlieuofnotice(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272685344))
                {
                    Bonus(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272685356))
                {
                    Gratuity(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272685405))
                {
                    MonthlyPension(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272685424))
                {
                    CommutedPension(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272685414))
                {
                    AnnuityfromEmployer(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272685184))
                {
                    Annualaccreationtoprovidentfundemployercontribution(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272685274))
                {
                    ProvidentFundInterestCredited(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272685310))
                {
                    RetrenchmentCompensation(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272685087))
                {
                    Remunerationforextrawork(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272685116))
                {
                    VoluntaryPayment(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272685141))
                {
                    SalaryfromUNO(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272685129))
                {
                    SalaryToForeigntechnician(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272685161))
                {
                    Salarytoaforeigndiplomat(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272684934))
                {
                    PaymentreceivedonVoluntaryretirementseperation(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272685021))
                {
                    LumpsumPaymentreceivedfromunrecognisedProvidentFund(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272684823))
                {
                    ProfessionaltaxPaidbyemployer(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272684859))
                {
                    IncomeTaxpaidbyemployer(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272684889))
                {
                    SumreceivedunderKeymanPolicyincludingBonus(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272684904))
                {
                    Taxablesalarypaidbythepreviousemployer(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272684727))
                {
                    HouseRentAllowance(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272684718))
                {
                    CityCompensatoryAllowance(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272684750))
                {
                    EnterTainmentAllowanceA(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272684780))
                {
                    TiffinAllowance(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272684546))
                {
                    FixedMedicalAllowance(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272684606))
                {
                    ServantAllownace(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272684631))
                {
                    AllowancetoHighCourtJudges(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272684662))
                {
                    AllowanceFromUNO(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272684655))
                {
                    CompensatoryAllowanceunderarticle222ofPrivateConstitu(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272692651))
                {
                    TravelAllowance(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272692673))
                {
                    TransferAllowance(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272692729))
                {
                    ConveyanceAllowance(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272692499))
                {
                    HelperfordutyAllowance(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272692494))
                {
                    AcademicResearchProfessionalencouragement(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272692574))
                {
                    UniformAllowance(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272692599))
                {
                    SpecialCompensatoryHighAltitudeUncongenialSnowBoundAr(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272692403))
                {
                    BorderRemoteLocalityDifficultDisturbedArea(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272692418))
                {
                    TribalAreasScheduledAreasAllowance(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272692461))
                {
                    DutyTransportationAllowance(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272692239))
                {
                    ChildrenEducationAllowance(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272692270))
                {
                    ChildrenEducationAllowanceHostel(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272692343))
                {
                    CompensatoryFieldAreaAllowance(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272692122))
                {
                    CompensatoryModifiedFieldAreaAllowance(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272692137))
                {
                    CounterInsurgencyAllowanceArmedForces(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272692213))
                {
                    TransportAllowanceResidenceOffice(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272691997))
                {
                    UndergroundAllowance(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272692022))
                {
                    LunchDinnerRefreshmentAllowance(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272692060))
                {
                    HighAltitudeuncongenialclimateAllowanceArmedForces(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272691863))
                {
                    SpecialCompensatoryhighlyactivefieldareaAllowanceArme(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272691923))
                {
                    IslandDutyAllowanceArmedForces(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272691958))
                {
                    AnyOtherAllowance(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272691950))
                {
                    AnyOtherExemptAllowance(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272691724))
                {
                    AnyOtherExemptAllowanceNoLimit(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272691795))
                {
                    AnyOtherSalary(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272691782))
                {
                    AnyOtherPerks(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    // For this head and the two below, a.j(1272661142) is forced to the
                    // a.j(1272691834) value after the head method runs and before ReportDesign, so
                    // whatever the method wrote there is replaced.
                    reportRow[\u0061.j(1272661142)] = \u0061.j(1272691834);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272691814))
                {
                    MedicalReimbursement(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    // Same override as the branch above. It has to follow the head method call, or
                    // the method's own value would remain.
                    reportRow[\u0061.j(1272661142)] = \u0061.j(1272691834);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                else if (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661344)]) == \u0061.j(1272691586))
                {
                    LTA(data, reportRow, headTable.Rows[i], parameters, monthlyRow);
                    // Same override for the LTA branch, again placed between the head method and
                    // ReportDesign.
                    reportRow[\u0061.j(1272661142)] = \u0061.j(1272691834);
                    ReportDesign(reportRow, false, false, serialNo);
                }
                // These three columns are written after the head method, so they replace any value
                // the method left in them.
                reportRow[\u0061.j(1272652331)] = employeeId;
                reportRow[\u0061.j(1272673576)] = Conversion.C.Int(parameters[\u0061.j(1272655746)]);
                reportRow[\u0061.j(1272673626)] = Conversion.C.Int(parameters[\u0061.j(1272655792)]);
                // a.j(1272661269) is a.j(1272661452) minus a.j(1272666558), using the values as
                // the head method left them; 1200 and 300 give 900.
                reportRow[\u0061.j(1272661269)] = Conversion.C.Dbl(reportRow[\u0061.j(1272661452)]) - Conversion.C.Dbl(reportRow[\u0061.j(1272666558)]);
                // The row is added to reportTable only when the head's own a.j(1272661142) value
                // equals one of three literals, compared after upper-casing both sides. The check
                // reads headTable, not the reportRow value set in the last three branches. A row
                // that fails is dropped but still uses up a serial number.
                if (((Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661142)]).ToUpper() == \u0061.j(1272691596).ToUpper()) || (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661142)]).ToUpper() == \u0061.j(1272691643).ToUpper())) || (Conversion.C.Str(headTable.Rows[i][\u0061.j(1272661142)]).ToUpper() == \u0061.j(1272691834).ToUpper()))
                {
                    reportTable.Rows.Add(reportRow);
                }
                // Heads flagged in a.j(1272661110) also feed the allowance totals, whether or not
                // their report row was kept above.
                if (Conversion.C.Bool(headTable.Rows[i][\u0061.j(1272661110)]))
                {
                    allowanceAmount = 0.0;
                    exemptLimit = 0.0;
                    allowanceId = 0;
                    allowanceTable = new DataTable();
                    exemptTable = new DataTable();
                    // Allowance amounts come from data table a.j(1272691627) and limits from
                    // a.j(1272691676). Both are read with DataTable.Compute and then passed
                    // through Conversion.C.Dbl.
                    allowanceTable = data.Tables[\u0061.j(1272691627)];
                    exemptTable = data.Tables[\u0061.j(1272691676)];
                    // The amount expression is built by placing the head's a.j(1272661154) value
                    // between two literals. The filter a.j(1272691686) is fixed, so the head
                    // changes only the expression, not which rows are included.
                    allowanceAmount = Conversion.C.Dbl(allowanceTable.Compute(\u0061.j(1272691709) + headTable.Rows[i][\u0061.j(1272661154)] + \u0061.j(1272645692), \u0061.j(1272691686)));
                    // allowanceId stays 0 when the fixed filter selects no rows. Otherwise it
                    // comes from the a.j(1272652380) column of the first selected row. Select runs
                    // twice here, once to test and once to read.
                    if (allowanceTable.Select(\u0061.j(1272691686)).Length > 0)
                    {
                        allowanceId = Conversion.C.Int(allowanceTable.Select(\u0061.j(1272691686))[0][\u0061.j(1272652380)]);
                    }
                    // The limit filter is built from allowanceId and the head's a.j(1272691575)
                    // value, so when no allowance row was found the filter still runs with 0 in
                    // it.
                    exemptLimit = Conversion.C.Dbl(exemptTable.Compute(\u0061.j(1272691461), \u0061.j(1272691494) + allowanceId + \u0061.j(1272691542) + headTable.Rows[i][\u0061.j(1272691575)] + \u0061.j(1272645692)));
                    // When a.j(1272661073) is false, the raw amount goes into the total and the
                    // smaller of limit and amount into the exempt total. An amount of 12000 with a
                    // limit of 9600 adds 12000 and 9600; an amount of 5000 with the same limit
                    // adds 5000 and 5000.
                    if (!Conversion.C.Bool(headTable.Rows[i][\u0061.j(1272661073)]))
                    {
                        SetTotalAllowance(GetTotalAllowance() + allowanceAmount);
                        SetTotalExemptAllowance(GetTotalExemptAllowance() + Math.Min(exemptLimit, allowanceAmount));
                    }
                    else
                    {
                        // When a.j(1272661073) is true, the exempt total is unchanged. The total
                        // gains a.j(1272661269) minus a.j(1272666558), passed through
                        // CommonFunctions.CheckNegative. Since a.j(1272661269) already had
                        // a.j(1272666558) taken out, 1200 and 300 give 900 minus 300, which is
                        // 600, here.
                        SetTotalAllowance(GetTotalAllowance() + CommonFunctions.CheckNegative(Conversion.C.Dbl(reportRow[\u0061.j(1272661269)]) - Conversion.C.Dbl(reportRow[\u0061.j(1272666558)])));
                    }
                }
                // Advanced for every head, including heads whose row was not added and heads that
                // matched no branch.
                serialNo += 1.0;
            }
            DataTable employeeMonths = new DataTable();
            employeeMonths = monthlyTable.Clone();
            // Walks monthlyTable from its last row back and stops at the first row whose
            // a.j(1272660074) differs from employeeId. It relies on PopulateMonthlyData having put
            // employeeId in that column. Matching rows are imported in reverse order.
            for (int j = monthlyTable.Rows.Count - 1; j >= 0; j--)
            {
                if (Conversion.C.Int(monthlyTable.Rows[j][\u0061.j(1272660074)]) != employeeId)
                {
                    break;
                }
                // ImportRow copies the row into employeeMonths, so the summary methods below work
                // on copies rather than on monthlyTable's own rows.
                employeeMonths.ImportRow(monthlyTable.Rows[j]);
            }
            // From here each summary row follows one recipe. A fixed label goes in
            // a.j(1272661392), a.j(1272661142) is set to the a.j(1272691834) value, and the usual
            // employee, parameter and company columns are filled. One filling method is then given
            // employeeMonths, followed by ReportDesign with false, false, the add, and the
            // serialNo step. The block order is the row order, so moving one block shifts the
            // serial numbers of all that follow.
            reportRow = reportTable.NewRow();
            reportRow[\u0061.j(1272661392)] = \u0061.j(1272691567);
            reportRow[\u0061.j(1272661142)] = \u0061.j(1272691834);
            reportRow[\u0061.j(1272652331)] = employeeId;
            reportRow[\u0061.j(1272673576)] = Conversion.C.Int(parameters[\u0061.j(1272655746)]);
            reportRow[\u0061.j(1272673626)] = Conversion.C.Int(parameters[\u0061.j(1272655792)]);
            reportRow[\u0061.j(1272673590)] = Users.CompanyID;
            // TotalArrears is the only summary method that is also handed reportTable itself.
            TotalArrears(data, reportRow, parameters, employeeMonths, reportTable);
            ReportDesign(reportRow, false, false, serialNo);
            reportTable.Rows.Add(reportRow);
            serialNo += 1.0;
            reportRow = reportTable.NewRow();
            reportRow[\u0061.j(1272661392)] = \u0061.j(1272691338);
            reportRow[\u0061.j(1272661142)] = \u0061.j(1272691834);
            reportRow[\u0061.j(1272652331)] = employeeId;
            reportRow[\u0061.j(1272673576)] = Conversion.C.Int(parameters[\u0061.j(1272655746)]);
            reportRow[\u0061.j(1272673626)] = Conversion.C.Int(parameters[\u0061.j(1272655792)]);
            reportRow[\u0061.j(1272673590)] = Users.CompanyID;
            Contribution(data, reportRow, parameters, employeeMonths);
            ReportDesign(reportRow, false, false, serialNo);
            reportTable.Rows.Add(reportRow);
            serialNo += 1.0;
            reportRow = reportTable.NewRow();
            reportRow[\u0061.j(1272661392)] = \u0061.j(1272691386);
            reportRow[\u0061.j(1272661142)] = \u0061.j(1272691834);
            reportRow[\u0061.j(1272652331)] = employeeId;
            reportRow[\u0061.j(1272673576)] = Conversion.C.Int(parameters[\u0061.j(1272655746)]);
            reportRow[\u0061.j(1272673626)] = Conversion.C.Int(parameters[\u0061.j(1272655792)]);
            reportRow[\u0061.j(1272673590)] = Users.CompanyID;
            Depositlinked(data, reportRow, parameters, employeeMonths);
            ReportDesign(reportRow, false, false, serialNo);
            reportTable.Rows.Add(reportRow);
            serialNo += 1.0;
            reportRow = reportTable.NewRow();
            reportRow[\u0061.j(1272661392)] = \u0061.j(1272691397);
            reportRow[\u0061.j(1272661142)] = \u0061.j(1272691834);
            reportRow[\u0061.j(1272652331)] = employeeId;
            reportRow[\u0061.j(1272673576)] = Conversion.C.Int(parameters[\u0061.j(1272655746)]);
            reportRow[\u0061.j(1272673626)] = Conversion.C.Int(parameters[\u0061.j(1272655792)]);
            reportRow[\u0061.j(1272673590)] = Users.CompanyID;
            AnyOtherDeduction(data, reportRow, parameters, employeeMonths);
            ReportDesign(reportRow, false, false, serialNo);
            reportTable.Rows.Add(reportRow);
            serialNo += 1.0;
            reportRow = reportTable.NewRow();
            reportRow[\u0061.j(1272661392)] = \u0061.j(1272691448);
            reportRow[\u0061.j(1272661142)] = \u0061.j(1272691834);
            reportRow[\u0061.j(1272652331)] = employeeId;
            reportRow[\u0061.j(1272673576)] = Conversion.C.Int(parameters[\u0061.j(1272655746)]);
            reportRow[\u0061.j(1272673626)] = Conversion.C.Int(parameters[\u0061.j(1272655792)]);
            reportRow[\u0061.j(1272673590)] = Users.CompanyID;
            LifeInsurance(data, reportRow, parameters, employeeMonths);
            ReportDesign(reportRow, false, false, serialNo);
            reportTable.Rows.Add(reportRow);
            serialNo += 1.0;
            reportRow = reportTable.NewRow();
            reportRow[\u0061.j(1272661392)] = \u0061.j(1272688333);
            reportRow[\u0061.j(1272661142)] = \u0061.j(1272691834);
            reportRow[\u0061.j(1272652331)] = employeeId;
            reportRow[\u0061.j(1272673576)] = Conversion.C.Int(parameters[\u0061.j(1272655746)]);
            reportRow[\u0061.j(1272673626)] = Conversion.C.Int(parameters[\u0061.j(1272655792)]);
            reportRow[\u0061.j(1272673590)] = Users.CompanyID;
            LifeInsuranceUnrecognizedPFEL(data, reportRow, parameters, employeeMonths);
            ReportDesign(reportRow, false, false, serialNo);
            reportTable.Rows.Add(reportRow);
            serialNo += 1.0;
            reportRow = reportTable.NewRow();
            reportRow[\u0061.j(1272661392)] = \u0061.j(1272691223);
            reportRow[\u0061.j(1272661142)] = \u0061.j(1272691834);
            reportRow[\u0061.j(1272652331)] = employeeId;
            reportRow[\u0061.j(1272673576)] = Conversion.C.Int(parameters[\u0061.j(1272655746)]);
            reportRow[\u0061.j(1272673626)] = Conversion.C.Int(parameters[\u0061.j(1272655792)]);
            reportRow[\u0061.j(1272673590)] = Users.CompanyID;
            LifeInsurancePremiumHUF(data, reportRow, parameters, employeeMonths);
            ReportDesign(reportRow, false, false, serialNo);
            reportTable.Rows.Add(reportRow);
            serialNo += 1.0;
            reportRow = reportTable.NewRow();
            reportRow[\u0061.j(1272661392)] = \u0061.j(1272691206);
            reportRow[\u0061.j(1272661142)] = \u0061.j(1272691834);
            reportRow[\u0061.j(1272652331)] = employeeId;
            reportRow[\u0061.j(1272673576)] = Conversion.C.Int(parameters[\u0061.j(1272655746)]);
            reportRow[\u0061.j(1272673626)] = Conversion.C.Int(parameters[\u0061.j(1272655792)]);
            reportRow[\u0061.j(1272673590)] = Users.CompanyID;
            // LifeInsuranceOwn is called seven times in a row. The calls differ only in the label
            // written before each one and the selector value passed as the last argument.
            LifeInsuranceOwn(data, reportRow, parameters, employeeMonths, \u0061.j(1272691260));
            ReportDesign(reportRow, false, false, serialNo);
            reportTable.Rows.Add(reportRow);
            serialNo += 1.0;
            reportRow = reportTable.NewRow();
            reportRow[\u0061.j(1272661392)] = \u0061.j(1272691280);
            reportRow[\u0061.j(1272661142)] = \u0061.j(1272691834);
            reportRow[\u0061.j(1272652331)] = employeeId;
            reportRow[\u0061.j(1272673576)] = Conversion.C.Int(parameters[\u0061.j(1272655746)]);
            reportRow[\u0061.j(1272673626)] = Conversion.C.Int(parameters[\u0061.j(1272655792)]);
            reportRow[\u0061.j(1272673590)] = Users.CompanyID;
            LifeInsuranceOwn(data, reportRow, parameters, employeeMonths, \u0061.j(1272691273));
            ReportDesign(reportRow, false, false, serialNo);
            reportTable.Rows.Add(reportRow);
            serialNo += 1.0;
            reportRow = reportTable.NewRow();
            reportRow[\u0061.j(1272661392)] = \u0061.j(1272691324);
            reportRow[\u0061.j(1272661142)] = \u0061.j(1272691834);
            reportRow[\u0061.j(1272652331)] = employeeId;
            reportRow[\u0061.j(1272673576)] = Conversion.C.Int(parameters[\u0061.j(1272655746)]);
            reportRow[\u0061.j(1272673626)] = Conversion.C.Int(parameters[\u0061.j(1272655792)]);
            reportRow[\u0061.j(1272673590)] = Users.CompanyID;
            LifeInsuranceOwn(data, reportRow, parameters, employeeMonths, \u0061.j(1272691089));
            ReportDesign(reportRow, false, false, serialNo);
            reportTable.Rows.Add(reportRow);
            serialNo += 1.0;
            reportRow = reportTable.NewRow();
            reportRow[\u0061.j(1272661392)] = \u0061.j(1272691075);
            reportRow[\u0061.j(1272661142)] = \u0061.j(1272691834);
            reportRow[\u0061.j(1272652331)] = employeeId;
            reportRow[\u0061.j(1272673576)] = Conversion.C.Int(parameters[\u0061.j(1272655746)]);
            reportRow[\u0061.j(1272673626)] = Conversion.C.Int(parameters[\u0061.j(1272655792)]);
            reportRow[\u0061.j(1272673590)] = Users.CompanyID;
            LifeInsuranceOwn(data, reportRow, parameters, employeeMonths, \u0061.j(1272691130));
            ReportDesign(reportRow, false, false, serialNo);
            reportTable.Rows.Add(reportRow);
            serialNo += 1.0;
            reportRow = reportTable.NewRow();
            reportRow[\u0061.j(1272661392)] = \u0061.j(1272691154);
            reportRow[\u0061.j(1272661142)] = \u0061.j(1272691834);
            reportRow[\u0061.j(1272652331)] = employeeId;
            reportRow[\u0061.j(1272673576)] = Conversion.C.Int(parameters[\u0061.j(1272655746)]);
            reportRow[\u0061.j(1272673626)] = Conversion.C.Int(parameters[\u0061.j(1272655792)]);
            reportRow[\u0061.j(1272673590)] = Users.CompanyID;
            LifeInsuranceOwn(data, reportRow, parameters, employeeMonths, \u0061.j(1272691143));
            ReportDesign(reportRow, false, false, serialNo);
            reportTable.Rows.Add(reportRow);
            serialNo += 1.0;
            reportRow = reportTable.NewRow();
            reportRow[\u0061.j(1272661392)] = \u0061.j(1272691193);
            reportRow[\u0061.j(1272661142)] = \u0061.j(1272691834);
            reportRow[\u0061.j(1272652331)] = employeeId;
            reportRow[\u0061.j(1272673576)] = Conversion.C.Int(parameters[\u0061.j(1272655746)]);
            reportRow[\u0061.j(1272673626)] = Conversion.C.Int(parameters[\u0061.j(1272655792)]);
            reportRow[\u0061.j(1272673590)] = Users.CompanyID;
            LifeInsuranceOwn(data, reportRow, parameters, employeeMonths, \u0061.j(1272690969));
            ReportDesign(reportRow, false, false, serialNo);
            reportTable.Rows.Add(reportRow);
            serialNo += 1.0;
            reportRow = reportTable.NewRow();
            reportRow[\u0061.j(1272661392)] = \u0061.j(1272690993);
            reportRow[\u0061.j(1272661142)] = \u0061.j(1272691834);
            reportRow[\u0061.j(1272652331)] = employeeId;
            reportRow[\u0061.j(1272673576)] = Conversion.C.Int(parameters[\u0061.j(1272655746)]);
            reportRow[\u0061.j(1272673626)] = Conversion.C.Int(parameters[\u0061.j(1272655792)]);
            reportRow[\u0061.j(1272673590)] = Users.CompanyID;
            LifeInsuranceOwn(data, reportRow, parameters, employeeMonths, \u0061.j(1272690978));
            ReportDesign(reportRow, false, false, serialNo);
            reportTable.Rows.Add(reportRow);
            serialNo += 1.0;
            reportRow = reportTable.NewRow();
            reportRow[\u0061.j(1272661392)] = \u0061.j(1272691028);
            reportRow[\u0061.j(1272661142)] = \u0061.j(1272691834);
            reportRow[\u0061.j(1272652331)] = employeeId;
            reportRow[\u0061.j(1272673576)] = Conversion.C.Int(parameters[\u0061.j(1272655746)]);
            reportRow[\u0061.j(1272673626)] = Conversion.C.Int(parameters[\u0061.j(1272655792)]);
            reportRow[\u0061.j(1272673590)] = Users.CompanyID;
            // PerksBreakup and AnyOtherPerquisite close the summary rows and work on the same
            // employeeMonths copy as the rows above.
            PerksBreakup(data, reportRow, parameters, employeeMonths);
            ReportDesign(reportRow, false, false, serialNo);
            reportTable.Rows.Add(reportRow);
            serialNo += 1.0;
            reportRow = reportTable.NewRow();
            reportRow[\u0061.j(1272661392)] = \u0061.j(1272691062);
            reportRow[\u0061.j(1272661142)] = \u0061.j(1272691834);
            reportRow[\u0061.j(1272652331)] = employeeId;
            reportRow[\u0061.j(1272673576)] = Conversion.C.Int(parameters[\u0061.j(1272655746)]);
            reportRow[\u0061.j(1272673626)] = Conversion.C.Int(parameters[\u0061.j(1272655792)]);
            reportRow[\u0061.j(1272673590)] = Users.CompanyID;
            AnyOtherPerquisite(data, reportRow, parameters, employeeMonths);
            ReportDesign(reportRow, false, false, serialNo);
            reportTable.Rows.Add(reportRow);
            serialNo += 1.0;
            // headView is headTable's DefaultView, so the RowFilter set below changes that shared
            // view, and the last filter stays in place after this method returns.
            DataView headView = headTable.DefaultView;
            double grossTotal = 0.0;
            // Gross total. The scan starts at the last row and stops at the first row whose
            // a.j(1272690835) value differs from employeeId.
            int lastIndex = reportTable.Rows.Count - 1;
            for (int k = lastIndex; k >= 0; k--)
            {
                if (Conversion.C.Int(reportTable.Rows[k][\u0061.j(1272690835)]) != employeeId)
                {
                    break;
                }
                // A row with a positive a.j(1272666558) is checked against its head. The head is
                // found by filtering headView on the row's a.j(1272661392) value placed between
                // two literals.
                if (Conversion.C.Dbl(reportTable.Rows[k][\u0061.j(1272666558)]) > 0.0)
                {
                    headView.RowFilter = \u0061.j(1272690820) + reportTable.Rows[k][\u0061.j(1272661392)] + \u0061.j(1272646249);
                    // Only the first matching head is consulted; when no head matches, the row is
                    // left as it is.
                    if ((headView.Count > 0) && Conversion.C.Bool(headView[0][\u0061.j(1272661073)]))
                    {
                        // For heads flagged in a.j(1272661073), the a.j(1272666558) amount is
                        // taken out of a.j(1272661452) and then zeroed, so 1200 with 300 becomes
                        // 900 with 0. The zeroing has to happen here, before the deduction scan
                        // below, which copies only rows whose a.j(1272666558) is still above zero.
                        reportTable.Rows[k][\u0061.j(1272661452)] = CommonFunctions.CheckNegative(Conversion.C.Dbl(reportTable.Rows[k][\u0061.j(1272661452)]) - Conversion.C.Dbl(reportTable.Rows[k][\u0061.j(1272666558)]));
                        reportTable.Rows[k][\u0061.j(1272666558)] = 0;
                    }
                }
                // Every scanned row adds its a.j(1272661452) value after any reduction above; rows
                // holding 900, 500 and 250 give a gross of 1650.
                grossTotal += Conversion.C.Dbl(reportTable.Rows[k][\u0061.j(1272661452)]);
            }
            reportRow = reportTable.NewRow();
            reportRow[\u0061.j(1272661392)] = \u0061.j(1272690876);
            reportRow[\u0061.j(1272661142)] = \u0061.j(1272690899);
            reportRow[\u0061.j(1272652331)] = employeeId;
            reportRow[\u0061.j(1272673576)] = Conversion.C.Int(parameters[\u0061.j(1272655746)]);
            reportRow[\u0061.j(1272673626)] = Conversion.C.Int(parameters[\u0061.j(1272655792)]);
            // The gross goes into a.j(1272690880), not a.j(1272661452). The row gets ReportDesign
            // true, true, the pattern every total row in this method uses.
            reportRow[\u0061.j(1272690880)] = grossTotal;
            reportRow[\u0061.j(1272673590)] = Users.CompanyID;
            reportRow[\u0061.j(1272660089)] = true;
            ReportDesign(reportRow, true, true, serialNo);
            reportTable.Rows.Add(reportRow);
            serialNo += 1.0;
            reportRow = reportTable.NewRow();
            reportRow[\u0061.j(1272661392)] = \u0061.j(1272690931);
            // Heading row for the deductions section, with a null amount and the same true, false
            // pattern as the opening heading.
            reportRow[\u0061.j(1272661452)] = DBNull.Value;
            reportRow[\u0061.j(1272652331)] = employeeId;
            reportRow[\u0061.j(1272673576)] = Conversion.C.Int(parameters[\u0061.j(1272655746)]);
            reportRow[\u0061.j(1272673626)] = Conversion.C.Int(parameters[\u0061.j(1272655792)]);
            reportRow[\u0061.j(1272673590)] = Users.CompanyID;
            reportRow[\u0061.j(1272660089)] = true;
            ReportDesign(reportRow, true, false, serialNo);
            reportTable.Rows.Add(reportRow);
            serialNo += 1.0;
            double deductionTotal = 0.0;
            // lastIndex is fixed before the scan, so the deduction rows appended inside the loop
            // are never revisited by it.
            lastIndex = reportTable.Rows.Count - 1;
            for (int m = lastIndex; m >= 0; m--)
            {
                // This scan stops on a.j(1272652331), the column every row here was given
                // employeeId in, and it starts at the deductions heading just added.
                if (Conversion.C.Int(reportTable.Rows[m][\u0061.j(1272652331)]) != employeeId)
                {
                    break;
                }
                // Each row still holding a positive a.j(1272666558) gets a new deduction row with
                // the same label and that amount in a.j(1272661452). Rows zeroed in the gross pass
                // are skipped. Because the scan runs backwards, the deduction rows come out in
                // reverse order of the rows they mirror.
                if (Conversion.C.Dbl(reportTable.Rows[m][\u0061.j(1272666558)]) > 0.0)
                {
                    reportRow = reportTable.NewRow();
                    reportRow[\u0061.j(1272661392)] = reportTable.Rows[m][\u0061.j(1272661392)];
                    reportRow[\u0061.j(1272661452)] = reportTable.Rows[m][\u0061.j(1272666558)];
                    reportRow[\u0061.j(1272652331)] = employeeId;
                    reportRow[\u0061.j(1272673576)] = Conversion.C.Int(parameters[\u0061.j(1272655746)]);
                    reportRow[\u0061.j(1272673626)] = Conversion.C.Int(parameters[\u0061.j(1272655792)]);
                    reportRow[\u0061.j(1272673590)] = Users.CompanyID;
                    // deductionTotal sums the copied amounts; rows with 300 and 150 give 450.
                    deductionTotal += Conversion.C.Dbl(reportRow[\u0061.j(1272661452)]);
                    ReportDesign(reportRow, false, false, serialNo);
                    reportTable.Rows.Add(reportRow);
                    serialNo += 1.0;
                }
            }
            reportRow = reportTable.NewRow();
            reportRow[\u0061.j(1272661392)] = \u0061.j(1272690916);
            reportRow[\u0061.j(1272661142)] = \u0061.j(1272690714);
            // Deductions total row, with its own a.j(1272661142) value and the true, true pattern.
            reportRow[\u0061.j(1272661452)] = deductionTotal;
            reportRow[\u0061.j(1272652331)] = employeeId;
            reportRow[\u0061.j(1272673576)] = Conversion.C.Int(parameters[\u0061.j(1272655746)]);
            reportRow[\u0061.j(1272673626)] = Conversion.C.Int(parameters[\u0061.j(1272655792)]);
            reportRow[\u0061.j(1272673590)] = Users.CompanyID;
            reportRow[\u0061.j(1272660089)] = true;
            ReportDesign(reportRow, true, true, serialNo);
            reportTable.Rows.Add(reportRow);
            serialNo += 1.0;
            // Blank spacer row: empty label, null amount, no a.j(1272660089) flag and no
            // ReportDesign call. serialNo still advances for it.
            reportRow = reportTable.NewRow();
            reportRow[\u0061.j(1272661392)] = string.Empty;
            reportRow[\u0061.j(1272661452)] = DBNull.Value;
            reportRow[\u0061.j(1272652331)] = employeeId;
            reportRow[\u0061.j(1272673576)] = Conversion.C.Int(parameters[\u0061.j(1272655746)]);
            reportRow[\u0061.j(1272673626)] = Conversion.C.Int(parameters[\u0061.j(1272655792)]);
            reportRow[\u0061.j(1272673590)] = Users.CompanyID;
            reportTable.Rows.Add(reportRow);
            serialNo += 1.0;
            reportRow = reportTable.NewRow();
            reportRow[\u0061.j(1272661392)] = \u0061.j(1272690698);
            reportRow[\u0061.j(1272661142)] = \u0061.j(1272690751);
            // netIncome is gross minus deductions, passed through CommonFunctions.CheckNegative.
            // netIncomeAfterAllowance also subtracts the allowance total minus the exempt total
            // built up in the head loop. Gross 500000, deductions 50000, allowances 60000 and
            // exempt 20000 give 450000 and 410000 before CheckNegative.
            double netIncome = CommonFunctions.CheckNegative(grossTotal - deductionTotal);
            double netIncomeAfterAllowance = CommonFunctions.CheckNegative((grossTotal - deductionTotal) - (GetTotalAllowance() - GetTotalExemptAllowance()));
            // Only netIncome is written to the report; netIncomeAfterAllowance feeds only the
            // after-allowance taxable figure at the end.
            reportRow[\u0061.j(1272661452)] = netIncome;
            reportRow[\u0061.j(1272652331)] = employeeId;
            reportRow[\u0061.j(1272673576)] = Conversion.C.Int(parameters[\u0061.j(1272655746)]);
            reportRow[\u0061.j(1272673626)] = Conversion.C.Int(parameters[\u0061.j(1272655792)]);
            reportRow[\u0061.j(1272673590)] = Users.CompanyID;
            reportRow[\u0061.j(1272660089)] = true;
            ReportDesign(reportRow, true, true, serialNo);
            reportTable.Rows.Add(reportRow);
            serialNo += 1.0;
            reportRow = reportTable.NewRow();
            // Another heading row with a null amount; the profession tax and taxable income rows
            // follow it.
            reportRow[\u0061.j(1272661392)] = \u0061.j(1272690735);
            reportRow[\u0061.j(1272661452)] = DBNull.Value;
            reportRow[\u0061.j(1272652331)] = employeeId;
            reportRow[\u0061.j(1272673576)] = Conversion.C.Int(parameters[\u0061.j(1272655746)]);
            reportRow[\u0061.j(1272673626)] = Conversion.C.Int(parameters[\u0061.j(1272655792)]);
            reportRow[\u0061.j(1272673590)] = Users.CompanyID;
            reportRow[\u0061.j(1272660089)] = true;
            ReportDesign(reportRow, true, false, serialNo);
            reportTable.Rows.Add(reportRow);
            serialNo += 1.0;
            reportRow = reportTable.NewRow();
            reportRow[\u0061.j(1272661392)] = \u0061.j(1272690755);
            reportRow[\u0061.j(1272661142)] = \u0061.j(1272690806);
            reportRow[\u0061.j(1272673576)] = Conversion.C.Int(parameters[\u0061.j(1272655746)]);
            reportRow[\u0061.j(1272673626)] = Conversion.C.Int(parameters[\u0061.j(1272655792)]);
            reportRow[\u0061.j(1272673590)] = Users.CompanyID;
            reportRow[\u0061.j(1272652331)] = employeeId;
            // ProfessionTax fills the row from employeeMonths. Its a.j(1272661452) value is read
            // back straight after the call because both taxable figures below subtract it.
            ProfessionTax(data, reportRow, parameters, employeeMonths);
            double professionTax = Conversion.C.Dbl(reportRow[\u0061.j(1272661452)]);
            ReportDesign(reportRow, false, false, serialNo);
            reportTable.Rows.Add(reportRow);
            serialNo += 1.0;
            reportRow = reportTable.NewRow();
            reportRow[\u0061.j(1272661392)] = \u0061.j(1272690791);
            reportRow[\u0061.j(1272661142)] = \u0061.j(1272690561);
            // Both taxable figures subtract profession tax through CommonFunctions.CheckNegative
            // before being handed to their setters. Net 450000 and after-allowance 410000 with a
            // tax of 2500 give 447500 and 407500.
            SetTaxableIncome(CommonFunctions.CheckNegative(netIncome - professionTax));
            SetTaxableIncomeAfterAllowance(CommonFunctions.CheckNegative(netIncomeAfterAllowance - professionTax));
            // The row shows the plain taxable figure, read back through GetTaxableIncome. The
            // after-allowance figure goes only to SetTaxableIncomeAfterAllowance.
            reportRow[\u0061.j(1272661452)] = GetTaxableIncome();
            reportRow[\u0061.j(1272652331)] = employeeId;
            reportRow[\u0061.j(1272673576)] = Conversion.C.Int(parameters[\u0061.j(1272655746)]);
            reportRow[\u0061.j(1272673626)] = Conversion.C.Int(parameters[\u0061.j(1272655792)]);
            reportRow[\u0061.j(1272673590)] = Users.CompanyID;
            reportRow[\u0061.j(1272660089)] = true;
            ReportDesign(reportRow, true, true, serialNo);
            reportTable.Rows.Add(reportRow);
            // The final step leaves serialNo at the number the caller's next row should use.
            serialNo += 1.0;
        }
    }
}
