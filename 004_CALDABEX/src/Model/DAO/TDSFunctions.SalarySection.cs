/*
 * Writes one employee's salary block into a report table, drawing its figures from a list of
 * income heads and from a second working table. For each head it adds a working row to
 * dtblForm12BADynamic and builds a matching report row through a handler chosen by the head's
 * MAX15 code. The employee's trailing run of working rows is then copied into a private table,
 * dtblForm12BATemp, and passed to the summary handlers. Totals come from backward walks over
 * dtblReport that stop at the first row of another employee. The static fields _grandTotalIncome
 * and _netGrandTotalIncome build up across heads, and their gap is taken off a second chargeable
 * figure at the end.
 */
namespace CALDABEX.Model.DAO
{
    using System;
    using System.Collections.Specialized;
    using EasyPay;
    using Mst;
    using System.Data;
    using System.Web;
    using CALDABEX.Model;
    using Ionic.Zip;

    public partial class TDSFunctions
    {
        /// <summary>
        /// Builds one employee's salary section of the yearly statement. Rows are appended to
        /// dtblReport in a fixed order: a heading, one row per income head, fixed summary rows, the
        /// total, the exempt incomes, and the chargeable salary income. The later totals walk
        /// backwards over dtblReport and depend on this order. The drMonthlyData and drResult
        /// arguments are overwritten before they are read, so the values passed in are never used.
        /// rowNo is passed by ref, so the caller continues numbering after the last row written
        /// here. The method adds to _grandTotalIncome and _netGrandTotalIncome and sets
        /// _annualChargableIncome and _annualChargableIncomeWithTAX. These are shared fields, so
        /// the caller decides whether they are reset between employees.
        /// </summary>
        private static void CalculateFYTDS(DataSet ds, DataTable dtblForm16I, DataTable dtbTaxExempted, DataTable dtblReport, DataTable dtblForm12BADynamic, int empNo, HybridDictionary hash, bool isForm16A, DataRow drMonthlyData, DataRow drResult, ref double rowNo, DataSet dsForm16I, DataTable dtbHouseRentMapping, DataTable dtbRequiredOutputMapping)
                {
            //Row 3:
            drResult = dtblReport.NewRow();
            // The first row written for the employee is a heading: MAX0 holds the fixed text MAX1,
            // the amount column MAX2 is DBNull and MAX9 is true. In this method ReportDesign gets
            // (true, false) on heading rows, (true, true) on total rows and (false, false) on
            // detail rows, so a new row should follow the same pattern.
            drResult[Constants.MAX0] = Constants.MAX1;
            drResult[Constants.MAX2] = DBNull.Value;
            // MAX3 carries empNo on the rows written here, and the exempt-income walk further down
            // stops at the first row whose MAX3 is not empNo, so a row of this employee that
            // lacked it would cut that walk short.
            drResult[Constants.MAX3] = empNo;
            // The hash values under MAX5 and MAX7, with EasyPay.Users.CompanyID, are stamped on
            // the rows written in this method.
            drResult[Constants.MAX4] = Conversion.C.Int(hash[Constants.MAX5]);
            drResult[Constants.MAX6] = Conversion.C.Int(hash[Constants.MAX7]);
            drResult[Constants.MAX8] = EasyPay.Users.CompanyID;
            drResult[Constants.MAX9] = true;
            ReportDesign(drResult, true, false, rowNo);
            dtblReport.Rows.Add(drResult);
            // ReportDesign gets rowNo before the increment, so the heading takes the number the
            // caller passed in and the next row takes one more.
            rowNo++;
            //Generating Summary Data

            for (int i = 0; i < dtbTaxExempted.Rows.Count; i++)
            {
                // Each head in dtbTaxExempted yields one working row. NewRow returns a detached
                // row with the columns of dtblForm12BADynamic, and PopulateMonthlyData fills it
                // from dtblForm16I, the head row and the tables MAX10 and MAX11 of ds before
                // anything reads it. With an empty dtbTaxExempted the loop adds nothing, and the
                // copy made after the loop can only hold rows already at the end of
                // dtblForm12BADynamic.
                drMonthlyData = dtblForm12BADynamic.NewRow();
                PopulateMonthlyData(dtblForm16I, drMonthlyData, dtbTaxExempted.Rows[i], empNo, isForm16A, ds.Tables[Constants.MAX10], hash, ds.Tables[Constants.MAX11]);
                
                // The detail row takes its label MAX0 from the head's MAX12 column, and MAX9 false
                // sets it apart from heading and total rows.
                drResult = dtblReport.NewRow();
                drResult[Constants.MAX0] = dtbTaxExempted.Rows[i][Constants.MAX12];
                drResult[Constants.MAX13] = Conversion.C.Dbl(drMonthlyData[Constants.MAX13]);
                drResult[Constants.MAX14] = Conversion.C.Dbl(drMonthlyData[Constants.MAX14]);
                // MAX2 starts as the sum of the working row's MAX13 and MAX14, which are also
                // copied one by one; for example 1200 and 300 give 1500. The handler chosen below
                // gets this row and can change it before MAX87 is derived.
                drResult[Constants.MAX2] = Conversion.C.Dbl(drMonthlyData[Constants.MAX13]) + Conversion.C.Dbl(drMonthlyData[Constants.MAX14]);
                // MAX15 and MAX16 are copied from the working row as strings. The dispatch below
                // still tests the head row's own MAX15, while the add filter after it tests both
                // the head's MAX16 and this row's MAX16.
                drResult[Constants.MAX15] = Conversion.C.Str(drMonthlyData[Constants.MAX15]);
                drResult[Constants.MAX16] = Conversion.C.Str(drMonthlyData[Constants.MAX16]);
                drResult[Constants.MAX8] = EasyPay.Users.CompanyID;
                drResult[Constants.MAX9] = false;
                // The working row is added before the handler runs, so dtblForm12BADynamic already
                // holds it if the handler reads that table. The handler still receives
                // drMonthlyData directly.
                dtblForm12BADynamic.Rows.Add(drMonthlyData);
                // The head's MAX15 value selects one handler. The tests run in order and the first
                // equal constant wins, so a repeated constant would make later branches
                // unreachable. A value that matches none of them leaves the row with no handler
                // and no ReportDesign call, but every step after the chain still runs for it.
                if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX17)
                {
                    // Each handler receives the dataset, the report row, the head row, hash and
                    // the working row. ReportDesign formats the report row only after its handler
                    // has filled it.
                    BasicSalary(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX18)
                {
                    DAFormingPartOfSalary(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX19)
                {
                    DANotFormingPartOfSalary(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX20)
                {
                    FeesandCommissionasofturnover(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX21)
                {
                    FeesandCommissionOtherwise(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX22)
                {
                    AdvanceSalary(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX23)
                {
                    ArrearsofSalary(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX24)
                {
                    LeaveEncashmentWhileInService(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX25)
                {
                    Leaveencashmentwhileinservicepreceedingyear(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX26)
                {
                    Leaveencashmentonretirement(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX27)
                {
                    Salaryinlieuofnotice(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX28)
                {
                    Bonus(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX29)
                {
                    // Gratuity is the one handler that also receives dtbRequiredOutputMapping.
                    Gratuity(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData, dtbRequiredOutputMapping);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX30)
                {
                    MonthlyPension(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX31)
                {
                    CommutedPension(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX32)
                {
                    AnnuityfromEmployer(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX33)
                {
                    Annualaccreationtoprovidentfundemployercontribution(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX34)
                {
                    ProvidentFundInterestCredited(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX35)
                {
                    RetrenchmentCompensation(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX36)
                {
                    Remunerationforextrawork(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX37)
                {
                    VoluntaryPayment(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX38)
                {
                    SalaryfromUNO(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX39)
                {
                    SalaryToForeigntechnician(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX40)
                {
                    Salarytoaforeigndiplomat(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX41)
                {
                    PaymentreceivedonVoluntaryretirementseperation(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX42)
                {
                    LumpsumPaymentreceivedfromunrecognisedProvidentFund(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX43)
                {
                    ProfessionaltaxPaidbyemployer(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX44)
                {
                    IncomeTaxpaidbyemployer(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX45)
                {
                    SumreceivedunderKeymanPolicyincludingBonus(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX46)
                {
                    Taxablesalarypaidbythepreviousemployer(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX47)
                {
                    // This is the one handler given empNo and dtbHouseRentMapping. It also gets
                    // dsForm16I, as does the transport handler further down.
                    HouseRentAllowance(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData, dsForm16I, empNo, dtbHouseRentMapping);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX48)
                {
                    CityCompensatoryAllowance(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX49)
                {
                    EnterTainmentAllowanceA(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX50)
                {
                    TiffinAllowance(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX51)
                {
                    FixedMedicalAllowance(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX52)
                {
                    ServantAllownace(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX53)
                {
                    AllowancetoHighCourtJudges(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX54)
                {
                    AllowanceFromUNO(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX55)
                {
                    CompensatoryAllowanceunderarticle222ofPrivateConstitu(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX56)
                {
                    TravelAllowance(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX57)
                {
                    TransferAllowance(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX58)
                {
                    ConveyanceAllowance(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX59)
                {
                    HelperfordutyAllowance(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX60)
                {
                    AcademicResearchProfessionalencouragement(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX61)
                {
                    UniformAllowance(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX62)
                {
                    SpecialCompensatoryHighAltitudeUncongenialSnowBoundAr(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX63)
                {
                    BorderRemoteLocalityDifficultDisturbedArea(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX64)
                {
                    TribalAreasScheduledAreasAllowance(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX65)
                {
                    DutyTransportationAllowance(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX66)
                {
                    ChildrenEducationAllowance(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX67)
                {
                    ChildrenEducationAllowanceHostel(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX68)
                {
                    CompensatoryFieldAreaAllowance(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX69)
                {
                    CompensatoryModifiedFieldAreaAllowance(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX70)
                {
                    CounterInsurgencyAllowanceArmedForces(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX71)
                {
                    // Apart from HouseRentAllowance, only this handler also receives dsForm16I.
                    TransportAllowanceResidenceOffice(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData, dsForm16I);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX72)
                {
                    UndergroundAllowance(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX73)
                {
                    LunchDinnerRefreshmentAllowance(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX74)
                {
                    HighAltitudeuncongenialclimateAllowanceArmedForces(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX75)
                {
                    SpecialCompensatoryhighlyactivefieldareaAllowanceArme(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX76)
                {
                    IslandDutyAllowanceArmedForces(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX77)
                {
                    AnyOtherAllowance(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX78)
                {
                    AnyOtherExemptAllowance(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX79)
                {
                    AnyOtherExemptAllowanceNoLimit(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX80)
                {
                    AnyOtherSalary(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX81)
                {
                    SuperAnnuationFundPerks(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    // For this head and the three branches after it, MAX16 is set to MAX82 once
                    // the handler has run. These rows are therefore judged by the last test of the
                    // add filter below as well as by the head's own MAX16.
                    drResult[Constants.MAX16] = Constants.MAX82;
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX83)
                {
                    AnyOtherPerks(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    // This is the same forced MAX16 as in the branch above. It is written after
                    // the handler, so it replaces whatever the handler put in that column.
                    drResult[Constants.MAX16] = Constants.MAX82;
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX84)
                {
                    MedicalReimbursement(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    // Same MAX16 override, again applied after the handler.
                    drResult[Constants.MAX16] = Constants.MAX82;
                    ReportDesign(drResult, false, false, rowNo);
                }
                else if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX15]) == Constants.MAX85)
                {
                    LTA(ds, drResult, dtbTaxExempted.Rows[i], hash, drMonthlyData);
                    // Same MAX16 override as the three branches above.
                    drResult[Constants.MAX16] = Constants.MAX82;
                    ReportDesign(drResult, false, false, rowNo);
                }

                // These three columns are written after the handler, so they replace anything the
                // handler set there. Before this point the detail row has no MAX3 value, so a
                // handler cannot read empNo from it.
                drResult[Constants.MAX3] = empNo;
                drResult[Constants.MAX4] = Conversion.C.Int(hash[Constants.MAX5]);
                drResult[Constants.MAX6] = Conversion.C.Int(hash[Constants.MAX7]);
                // MAX87 is MAX2 minus MAX88 as both stand after the handler. Nothing in this loop
                // sets MAX88 before the handler runs, so any value in it comes from the handler.
                // For example MAX2 1500 and MAX88 400 give 1100.
                drResult[Constants.MAX87] = Conversion.C.Dbl(drResult[Constants.MAX2]) - Conversion.C.Dbl(drResult[Constants.MAX88]);
                // A row joins dtblReport only when the head's MAX16 matches MAX89, MAX90 or MAX82
                // ignoring case, or when the row's own MAX16 was set to MAX82 above. A row left
                // out still goes through the MAX91 block and still advances rowNo, so the number
                // it was given in ReportDesign belongs to no report row.
                if (Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX16]).ToUpper() == Constants.MAX89.ToUpper()
                    || Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX16]).ToUpper() == Constants.MAX90.ToUpper()
                    || Conversion.C.Str(dtbTaxExempted.Rows[i][Constants.MAX16]).ToUpper() == Constants.MAX82.ToUpper()
                    || Conversion.C.Str(drResult[Constants.MAX16]).ToUpper() == Constants.MAX82.ToUpper())
                {
                    dtblReport.Rows.Add(drResult);
                }

                // Runs for heads flagged MAX91, whether or not the row was added above. It changes
                // only the shared fields _grandTotalIncome and _netGrandTotalIncome. The gap
                // between them is later subtracted when _totalSubTotalWithTAX is derived.
                if (Conversion.C.Bool(dtbTaxExempted.Rows[i][Constants.MAX91]))
                {
                    double multipliedBy10Percentage = 0;
                    double exemptedAmount = 0;
                    int previousYear = 0;

                    DataTable _dtblEmployeeWiseMonthData = new DataTable();
                    DataTable _dtblMonthWiseData = new DataTable();

                    // Both tables come from ds under MAX92 and MAX93, and this block only reads
                    // them.
                    _dtblEmployeeWiseMonthData = ds.Tables[Constants.MAX92];
                    _dtblMonthWiseData = ds.Tables[Constants.MAX93];

                    // DataTable.Compute evaluates an expression built from MAX94, the head's
                    // MAX148 and MAX95 over the rows that match filter MAX96. The result becomes
                    // multipliedBy10Percentage.
                    multipliedBy10Percentage = Conversion.C.Dbl(_dtblEmployeeWiseMonthData.Compute(Constants.MAX94 + dtbTaxExempted.Rows[i][Constants.MAX148] + Constants.MAX95, Constants.MAX96));
                    // The same filter MAX96 selects those rows again, and MAX97 is read from the
                    // first one into previousYear. When no row matches, previousYear stays 0, and
                    // that 0 is written into the next filter text.
                    if (_dtblEmployeeWiseMonthData.Select(Constants.MAX96).Length > 0)
                    {
                        previousYear = Conversion.C.Int(_dtblEmployeeWiseMonthData.Select(Constants.MAX96)[0][Constants.MAX97]);
                    }
                    // exemptedAmount is Compute of MAX101 over _dtblMonthWiseData rows that match
                    // a filter made by joining MAX98, previousYear, MAX99, the head's MAX100 and
                    // MAX95.
                    exemptedAmount = Conversion.C.Dbl(_dtblMonthWiseData.Compute(Constants.MAX101, Constants.MAX98 + previousYear
                        + Constants.MAX99 + dtbTaxExempted.Rows[i][Constants.MAX100] + Constants.MAX95));
                    // Without flag MAX102, gross grows by the full computed amount and net only by
                    // the smaller of the two values. With exemptedAmount 5000 and
                    // multipliedBy10Percentage 8000, gross grows by 8000 and net by 5000, widening
                    // the gap by 3000. With 9000 and 8000 both grow by 8000 and the gap stays the
                    // same. In the other branch net is not touched, so all of the added amount
                    // widens the gap.
                    if (!Conversion.C.Bool(dtbTaxExempted.Rows[i][Constants.MAX102]))
                    {
                        _grandTotalIncome = _grandTotalIncome + multipliedBy10Percentage;
                        _netGrandTotalIncome = _netGrandTotalIncome + Math.Min(exemptedAmount, multipliedBy10Percentage);
                    }
                    else
                    {
                        // With the second flag, the net amount minus the exempt amount is added to
                        // gross, with a negative result clamped to 0. The exempt amount is read
                        // from this head's own report row.
                        _grandTotalIncome = _grandTotalIncome + CALDABEX.Mst.CommonFunctions.CheckNegative(Conversion.C.Dbl(drResult[Constants.MAX87]) - Conversion.C.Dbl(drResult[Constants.MAX88]));
                    }
                }
                // rowNo advances once per head, including heads whose row was not added to the
                // report.
                rowNo++;
            }

            DataTable dtblForm12BATemp = new DataTable();
            // Clone copies only the columns of dtblForm12BADynamic, giving an empty table to
            // receive this employee's working rows.
            dtblForm12BATemp = dtblForm12BADynamic.Clone();
            // Walks dtblForm12BADynamic backwards from its last row and stops at the first row
            // whose MAX103 is not empNo. Only the trailing run of this employee's rows is copied,
            // and in reverse order. Rows for empNo that lie above another employee's row are not
            // included. If the table is empty or its last row does not match, the copy stays
            // empty, so the working rows added above are included only when their MAX103 equals
            // empNo.
            for (int i = dtblForm12BADynamic.Rows.Count - 1; i >= 0; i--)
            {
                if (Conversion.C.Int(dtblForm12BADynamic.Rows[i][Constants.MAX103]) != empNo)
                    break;

                // ImportRow puts a copy of the row into the clone, so a summary handler that
                // changes dtblForm12BATemp does not change dtblForm12BADynamic.
                dtblForm12BATemp.ImportRow(dtblForm12BADynamic.Rows[i]);
            }

            //GROSS SALARY
            drResult = dtblReport.NewRow();
            // Each summary row from here on gets MAX16 set to MAX82 and is added without any
            // filter. Its values come from a handler that is given dtblForm12BATemp rather than
            // the full working table.
            drResult[Constants.MAX0] = Constants.MAX104;
            drResult[Constants.MAX16] = Constants.MAX82;
            drResult[Constants.MAX3] = empNo;
            drResult[Constants.MAX4] = Conversion.C.Int(hash[Constants.MAX5]);
            drResult[Constants.MAX6] = Conversion.C.Int(hash[Constants.MAX7]);
            drResult[Constants.MAX8] = EasyPay.Users.CompanyID;
            // GrossSalary is the only summary handler that also gets dtblReport. At this point
            // that table holds the heading and the head rows added above.
            GrossSalary(ds, drResult, hash, dtblForm12BATemp, dtblReport);
            ReportDesign(drResult, false, false, rowNo);
            dtblReport.Rows.Add(drResult);
            rowNo++;

            //ENTERTAINMENT ALLOWANCE
            drResult = dtblReport.NewRow();
            drResult[Constants.MAX0] = Constants.MAX105;
            drResult[Constants.MAX16] = Constants.MAX82;
            drResult[Constants.MAX3] = empNo;
            drResult[Constants.MAX4] = Conversion.C.Int(hash[Constants.MAX5]);
            drResult[Constants.MAX6] = Conversion.C.Int(hash[Constants.MAX7]);
            drResult[Constants.MAX8] = EasyPay.Users.CompanyID;
            EntertainmentAllowance(ds, drResult, hash, dtblForm12BATemp);
            ReportDesign(drResult, false, false, rowNo);
            dtblReport.Rows.Add(drResult);
            rowNo++;

            //PROFESSIONAL TAX
            drResult = dtblReport.NewRow();
            drResult[Constants.MAX0] = Constants.MAX106;
            drResult[Constants.MAX16] = Constants.MAX82;
            drResult[Constants.MAX3] = empNo;
            drResult[Constants.MAX4] = Conversion.C.Int(hash[Constants.MAX5]);
            drResult[Constants.MAX6] = Conversion.C.Int(hash[Constants.MAX7]);
            drResult[Constants.MAX8] = EasyPay.Users.CompanyID;
            // ProfessionalTax fills this summary row. ProfessionTax, called further down, fills a
            // different row whose MAX2 is subtracted from both chargeable figures.
            ProfessionalTax(ds, drResult, hash, dtblForm12BATemp);
            ReportDesign(drResult, false, false, rowNo);
            dtblReport.Rows.Add(drResult);
            rowNo++;

            //CONVEYANCE ALLOWANCE
            drResult = dtblReport.NewRow();
            drResult[Constants.MAX0] = Constants.MAX107;
            drResult[Constants.MAX16] = Constants.MAX82;
            drResult[Constants.MAX3] = empNo;
            drResult[Constants.MAX4] = Conversion.C.Int(hash[Constants.MAX5]);
            drResult[Constants.MAX6] = Conversion.C.Int(hash[Constants.MAX7]);
            drResult[Constants.MAX8] = EasyPay.Users.CompanyID;
            // ConveyanceAllowance here takes hash and dtblForm12BATemp in place of a head row and
            // a working row, so this call and the per-head call in the loop use different
            // parameter lists. The same holds for ChildrenEducationAllowance and
            // CompensatoryFieldAreaAllowance below.
            ConveyanceAllowance(ds, drResult, hash, dtblForm12BATemp);
            ReportDesign(drResult, false, false, rowNo);
            dtblReport.Rows.Add(drResult);
            rowNo++;

            //CHILDREN EDUCATION ALLOWANCE
            drResult = dtblReport.NewRow();
            drResult[Constants.MAX0] = Constants.MAX108;
            drResult[Constants.MAX16] = Constants.MAX82;
            drResult[Constants.MAX3] = empNo;
            drResult[Constants.MAX4] = Conversion.C.Int(hash[Constants.MAX5]);
            drResult[Constants.MAX6] = Conversion.C.Int(hash[Constants.MAX7]);
            drResult[Constants.MAX8] = EasyPay.Users.CompanyID;
            ChildrenEducationAllowance(ds, drResult, hash, dtblForm12BATemp);
            ReportDesign(drResult, false, false, rowNo);
            dtblReport.Rows.Add(drResult);
            rowNo++;

            //CHILDREN EDUCATION HOSTEL
            drResult = dtblReport.NewRow();
            drResult[Constants.MAX0] = Constants.MAX109;
            drResult[Constants.MAX16] = Constants.MAX82;
            drResult[Constants.MAX3] = empNo;
            drResult[Constants.MAX4] = Conversion.C.Int(hash[Constants.MAX5]);
            drResult[Constants.MAX6] = Conversion.C.Int(hash[Constants.MAX7]);
            drResult[Constants.MAX8] = EasyPay.Users.CompanyID;
            ChildrenEducationHostel(ds, drResult, hash, dtblForm12BATemp);
            ReportDesign(drResult, false, false, rowNo);
            dtblReport.Rows.Add(drResult);
            rowNo++;

            //COMPENSATORY FIELD AREA ALLOWANCE
            drResult = dtblReport.NewRow();
            drResult[Constants.MAX0] = Constants.MAX110;
            drResult[Constants.MAX16] = Constants.MAX82;
            drResult[Constants.MAX3] = empNo;
            drResult[Constants.MAX4] = Conversion.C.Int(hash[Constants.MAX5]);
            drResult[Constants.MAX6] = Conversion.C.Int(hash[Constants.MAX7]);
            drResult[Constants.MAX8] = EasyPay.Users.CompanyID;
            // CompensatoryFieldAreaAllowance fills this row and the next seven. They differ only
            // in the label and, from the next row on, in the trailing constant: MAX113, MAX141,
            // MAX142, MAX143, MAX144, MAX145 and MAX146.
            CompensatoryFieldAreaAllowance(ds, drResult, hash, dtblForm12BATemp);
            ReportDesign(drResult, false, false, rowNo);
            dtblReport.Rows.Add(drResult);
            rowNo++;

            //COMPENSATORY MODIFIED FIELD AREA ALLOWANCE
            drResult = dtblReport.NewRow();
            drResult[Constants.MAX0] = Constants.MAX112;
            drResult[Constants.MAX16] = Constants.MAX82;
            drResult[Constants.MAX3] = empNo;
            drResult[Constants.MAX4] = Conversion.C.Int(hash[Constants.MAX5]);
            drResult[Constants.MAX6] = Conversion.C.Int(hash[Constants.MAX7]);
            drResult[Constants.MAX8] = EasyPay.Users.CompanyID;
            // The constant MAX113 is the only argument that differs from the call for the row
            // above.
            CompensatoryFieldAreaAllowance(ds, drResult, hash, dtblForm12BATemp, Constants.MAX113);
            ReportDesign(drResult, false, false, rowNo);
            dtblReport.Rows.Add(drResult);
            rowNo++;

            //COUNTER INSURGENCY FORCE ALLOWANCE
            drResult = dtblReport.NewRow();
            drResult[Constants.MAX0] = Constants.MAX114;
            drResult[Constants.MAX16] = Constants.MAX82;
            drResult[Constants.MAX3] = empNo;
            drResult[Constants.MAX4] = Conversion.C.Int(hash[Constants.MAX5]);
            drResult[Constants.MAX6] = Conversion.C.Int(hash[Constants.MAX7]);
            drResult[Constants.MAX8] = EasyPay.Users.CompanyID;
            CompensatoryFieldAreaAllowance(ds, drResult, hash, dtblForm12BATemp, Constants.MAX141);
            ReportDesign(drResult, false, false, rowNo);
            dtblReport.Rows.Add(drResult);
            rowNo++;

            //TRANSPORT ALLOWANCE
            drResult = dtblReport.NewRow();
            drResult[Constants.MAX0] = Constants.MAX115;
            drResult[Constants.MAX16] = Constants.MAX82;
            drResult[Constants.MAX3] = empNo;
            drResult[Constants.MAX4] = Conversion.C.Int(hash[Constants.MAX5]);
            drResult[Constants.MAX6] = Conversion.C.Int(hash[Constants.MAX7]);
            drResult[Constants.MAX8] = EasyPay.Users.CompanyID;
            CompensatoryFieldAreaAllowance(ds, drResult, hash, dtblForm12BATemp, Constants.MAX142);
            ReportDesign(drResult, false, false, rowNo);
            dtblReport.Rows.Add(drResult);
            rowNo++;

            //TIFFIN ALLOWANCE
            drResult = dtblReport.NewRow();
            drResult[Constants.MAX0] = Constants.MAX116;
            drResult[Constants.MAX16] = Constants.MAX82;
            drResult[Constants.MAX3] = empNo;
            drResult[Constants.MAX4] = Conversion.C.Int(hash[Constants.MAX5]);
            drResult[Constants.MAX6] = Conversion.C.Int(hash[Constants.MAX7]);
            drResult[Constants.MAX8] = EasyPay.Users.CompanyID;
            CompensatoryFieldAreaAllowance(ds, drResult, hash, dtblForm12BATemp, Constants.MAX143);
            ReportDesign(drResult, false, false, rowNo);
            dtblReport.Rows.Add(drResult);
            rowNo++;

            //UNDERGROUND ALLOWANCE
            drResult = dtblReport.NewRow();
            drResult[Constants.MAX0] = Constants.MAX117;
            drResult[Constants.MAX16] = Constants.MAX82;
            drResult[Constants.MAX3] = empNo;
            drResult[Constants.MAX4] = Conversion.C.Int(hash[Constants.MAX5]);
            drResult[Constants.MAX6] = Conversion.C.Int(hash[Constants.MAX7]);
            drResult[Constants.MAX8] = EasyPay.Users.CompanyID;
            CompensatoryFieldAreaAllowance(ds, drResult, hash, dtblForm12BATemp, Constants.MAX144);
            ReportDesign(drResult, false, false, rowNo);
            dtblReport.Rows.Add(drResult);
            rowNo++;

            //LUNCH DINNER ALLOWANCE
            drResult = dtblReport.NewRow();
            drResult[Constants.MAX0] = Constants.MAX118;
            drResult[Constants.MAX16] = Constants.MAX82;
            drResult[Constants.MAX3] = empNo;
            drResult[Constants.MAX4] = Conversion.C.Int(hash[Constants.MAX5]);
            drResult[Constants.MAX6] = Conversion.C.Int(hash[Constants.MAX7]);
            drResult[Constants.MAX8] = EasyPay.Users.CompanyID;
            CompensatoryFieldAreaAllowance(ds, drResult, hash, dtblForm12BATemp, Constants.MAX145);
            ReportDesign(drResult, false, false, rowNo);
            dtblReport.Rows.Add(drResult);
            rowNo++;

            //ANY OTHER INCOME
            drResult = dtblReport.NewRow();
            drResult[Constants.MAX0] = Constants.MAX119;
            drResult[Constants.MAX16] = Constants.MAX82;
            drResult[Constants.MAX3] = empNo;
            drResult[Constants.MAX4] = Conversion.C.Int(hash[Constants.MAX5]);
            drResult[Constants.MAX6] = Conversion.C.Int(hash[Constants.MAX7]);
            drResult[Constants.MAX8] = EasyPay.Users.CompanyID;
            CompensatoryFieldAreaAllowance(ds, drResult, hash, dtblForm12BATemp, Constants.MAX146);
            ReportDesign(drResult, false, false, rowNo);
            dtblReport.Rows.Add(drResult);
            rowNo++;

            //AnyOtherIncomeLimit10
            drResult = dtblReport.NewRow();
            drResult[Constants.MAX0] = Constants.MAX120;
            drResult[Constants.MAX16] = Constants.MAX82;
            drResult[Constants.MAX3] = empNo;
            drResult[Constants.MAX4] = Conversion.C.Int(hash[Constants.MAX5]);
            drResult[Constants.MAX6] = Conversion.C.Int(hash[Constants.MAX7]);
            drResult[Constants.MAX8] = EasyPay.Users.CompanyID;
            // AnyOtherIncomeLimit10 and AnyOtherPerquisite fill the last two summary rows before
            // the subtotal walk, so both count toward _totalSubTotal.
            AnyOtherIncomeLimit10(ds, drResult, hash, dtblForm12BATemp);
            ReportDesign(drResult, false, false, rowNo);
            dtblReport.Rows.Add(drResult);
            rowNo++;

            //ANY OTHER PERQUISITE
            drResult = dtblReport.NewRow();
            drResult[Constants.MAX0] = Constants.MAX121;
            drResult[Constants.MAX16] = Constants.MAX82;
            drResult[Constants.MAX3] = empNo;
            drResult[Constants.MAX4] = Conversion.C.Int(hash[Constants.MAX5]);
            drResult[Constants.MAX6] = Conversion.C.Int(hash[Constants.MAX7]);
            drResult[Constants.MAX8] = EasyPay.Users.CompanyID;
            AnyOtherPerquisite(ds, drResult, hash, dtblForm12BATemp);
            ReportDesign(drResult, false, false, rowNo);
            dtblReport.Rows.Add(drResult);
            rowNo++;


            // DefaultView is the one view that belongs to dtbTaxExempted. The RowFilter set below
            // stays on that view after this method returns, and later code reading DefaultView
            // sees it.
            DataView _dtvEmployeeStandardDeductionSections = dtbTaxExempted.DefaultView;
            double _totalSubTotal = 0;
            // The walk starts at the row just added and runs back over the summary rows, the added
            // head rows and the heading. It stops at the first row whose MAX147 differs from
            // empNo, so rows for empNo that sit directly above from before this call are included
            // too.
            int _startIndex = dtblReport.Rows.Count - 1;

            for (int i = _startIndex; i >= 0; i--)
            {
                if (Conversion.C.Int(dtblReport.Rows[i][Constants.MAX147]) != empNo)
                {
                    break;
                }

                // For a row with positive MAX88 whose label matches a head flagged MAX102, the
                // amount is netted in place and MAX88 is set to 0. For example MAX2 1500 and MAX88
                // 400 leave MAX2 as CheckNegative(1100) and MAX88 as 0. Clearing MAX88 keeps that
                // row out of the exempt listing below, which takes only rows with MAX88 above 0.
                if (Conversion.C.Dbl(dtblReport.Rows[i][Constants.MAX88]) > 0)
                {
                    // The filter text joins MAX123, the row's MAX0 label and MAX125. Only the
                    // first matching head's MAX102 is read, and with no match the row keeps its
                    // values.
                    _dtvEmployeeStandardDeductionSections.RowFilter = Constants.MAX123 + dtblReport.Rows[i][Constants.MAX0] + Constants.MAX125;
                    if (_dtvEmployeeStandardDeductionSections.Count > 0 && Conversion.C.Bool(_dtvEmployeeStandardDeductionSections[0][Constants.MAX102]))
                    {
                        dtblReport.Rows[i][Constants.MAX2] = CALDABEX.Mst.CommonFunctions.CheckNegative(Conversion.C.Dbl(dtblReport.Rows[i][Constants.MAX2]) - Conversion.C.Dbl(dtblReport.Rows[i][Constants.MAX88]));
                        dtblReport.Rows[i][Constants.MAX88] = 0;
                    }
                }

                // Each walked row adds its MAX2 to the subtotal, including headings and rows with
                // no MAX88, and the value added is the one left after any netting above.
                _totalSubTotal = _totalSubTotal + Conversion.C.Dbl(dtblReport.Rows[i][Constants.MAX2]);

            }

            //TOTAL(B)
            drResult = dtblReport.NewRow();
            // The subtotal goes into MAX122 of this row, not MAX2, and no MAX88 is set, so the
            // exempt walk below passes this row without listing it.
            drResult[Constants.MAX0] = Constants.MAX127;
            drResult[Constants.MAX16] = Constants.MAX128;
            drResult[Constants.MAX122] = _totalSubTotal;
            drResult[Constants.MAX3] = empNo;
            drResult[Constants.MAX4] = Conversion.C.Int(hash[Constants.MAX5]);
            drResult[Constants.MAX6] = Conversion.C.Int(hash[Constants.MAX7]);
            drResult[Constants.MAX8] = EasyPay.Users.CompanyID;
            drResult[Constants.MAX9] = true;
            ReportDesign(drResult, true, true, rowNo);
            dtblReport.Rows.Add(drResult);
            rowNo++;

            //EXEMPT INCOMES
            drResult = dtblReport.NewRow();
            drResult[Constants.MAX0] = Constants.MAX129;
            drResult[Constants.MAX2] = DBNull.Value;
            drResult[Constants.MAX3] = empNo;
            drResult[Constants.MAX4] = Conversion.C.Int(hash[Constants.MAX5]);
            drResult[Constants.MAX6] = Conversion.C.Int(hash[Constants.MAX7]);
            drResult[Constants.MAX8] = EasyPay.Users.CompanyID;
            drResult[Constants.MAX9] = true;
            ReportDesign(drResult, true, false, rowNo);
            dtblReport.Rows.Add(drResult);
            rowNo++;

            // Sums each MAX88 amount still positive after the netting above. The same amounts are
            // listed as rows under the heading just added.
            double _totalExemptIncomeOld = 0.00;

            int _count;

            // The start index is fixed before the loop and the loop counts down, so rows appended
            // inside it are never visited. The walk passes the heading just added, the total row
            // and then the employee's earlier rows, and it stops at the first row whose MAX3 is
            // not empNo.
            _count = dtblReport.Rows.Count - 1;

            for (int i = _count; i >= 0; i--)
            {

                if (Conversion.C.Int(dtblReport.Rows[i][Constants.MAX3]) != empNo)
                {
                    break;
                }

                // Each row that passes is repeated as a new row with the same label and its MAX88
                // moved into MAX2. Because the walk runs backwards, the listing comes out in
                // reverse report order. For example a row with 400 above a row with 250 lists 250
                // first, then 400, for a total of 650.
                if (Conversion.C.Dbl(dtblReport.Rows[i][Constants.MAX88]) > 0)
                {
                    drResult = dtblReport.NewRow();
                    drResult[Constants.MAX0] = dtblReport.Rows[i][Constants.MAX0];
                    drResult[Constants.MAX2] = dtblReport.Rows[i][Constants.MAX88];
                    drResult[Constants.MAX3] = empNo;
                    drResult[Constants.MAX4] = Conversion.C.Int(hash[Constants.MAX5]);
                    drResult[Constants.MAX6] = Conversion.C.Int(hash[Constants.MAX7]);
                    drResult[Constants.MAX8] = EasyPay.Users.CompanyID;
                    // The total is read back from the new row's MAX2, so it matches exactly what
                    // the listed rows show.
                    _totalExemptIncomeOld = _totalExemptIncomeOld + Conversion.C.Dbl(drResult[Constants.MAX2]);

                    ReportDesign(drResult, false, false, rowNo);
                    dtblReport.Rows.Add(drResult);
                    rowNo++;
                }

            }

            //TOTAL EXEMPT INCOMES(B1)
            drResult = dtblReport.NewRow();
            // MAX2 holds the exempt total, which stays 0 when no row was listed.
            drResult[Constants.MAX0] = Constants.MAX130;
            drResult[Constants.MAX16] = Constants.MAX131;
            drResult[Constants.MAX2] = _totalExemptIncomeOld;
            drResult[Constants.MAX3] = empNo;
            drResult[Constants.MAX4] = Conversion.C.Int(hash[Constants.MAX5]);
            drResult[Constants.MAX6] = Conversion.C.Int(hash[Constants.MAX7]);
            drResult[Constants.MAX8] = EasyPay.Users.CompanyID;
            drResult[Constants.MAX9] = true;

            ReportDesign(drResult, true, true, rowNo);
            dtblReport.Rows.Add(drResult);
            rowNo++;


            //BLANK ROW
            drResult = dtblReport.NewRow();
            drResult[Constants.MAX0] = System.String.Empty;
            drResult[Constants.MAX2] = DBNull.Value;
            drResult[Constants.MAX3] = empNo;
            drResult[Constants.MAX4] = Conversion.C.Int(hash[Constants.MAX5]);
            drResult[Constants.MAX6] = Conversion.C.Int(hash[Constants.MAX7]);
            drResult[Constants.MAX8] = EasyPay.Users.CompanyID;
            // The blank row gets no ReportDesign call, yet it still uses up a row number.
            dtblReport.Rows.Add(drResult);
            rowNo++;

            //TOTAL(B-1)
            drResult = dtblReport.NewRow();
            drResult[Constants.MAX0] = Constants.MAX132;
            drResult[Constants.MAX16] = Constants.MAX133;
            // Both figures start from _totalSubTotal minus the listed exempt total. With
            // _totalSubTotal 600000 and an exempt total of 40000, _totalSubTotalWithoutTAX is
            // CheckNegative(560000).
            double _totalSubTotalWithoutTAX = CALDABEX.Mst.CommonFunctions.CheckNegative(_totalSubTotal - _totalExemptIncomeOld);
            // This figure also subtracts the gap between the shared fields as they stand now. With
            // _grandTotalIncome 8000 and _netGrandTotalIncome 5000 the example gives
            // CheckNegative(557000). Anything still left in those fields from an earlier call also
            // enters this figure.
            double _totalSubTotalWithTAX = CALDABEX.Mst.CommonFunctions.CheckNegative(_totalSubTotal - _totalExemptIncomeOld - (_grandTotalIncome - _netGrandTotalIncome));
            // The row shows only the first figure. The second is used only for
            // _annualChargableIncomeWithTAX below.
            drResult[Constants.MAX2] = _totalSubTotalWithoutTAX;
            drResult[Constants.MAX3] = empNo;
            drResult[Constants.MAX4] = Conversion.C.Int(hash[Constants.MAX5]);
            drResult[Constants.MAX6] = Conversion.C.Int(hash[Constants.MAX7]);
            drResult[Constants.MAX8] = EasyPay.Users.CompanyID;
            drResult[Constants.MAX9] = true;
            ReportDesign(drResult, true, true, rowNo);
            dtblReport.Rows.Add(drResult);
            rowNo++;

            drResult = dtblReport.NewRow();
            // A heading row for the deductions that follow, with no amount and formatted as a
            // heading.
            drResult[Constants.MAX0] = Constants.MAX134;
            drResult[Constants.MAX2] = DBNull.Value;
            drResult[Constants.MAX3] = empNo;
            drResult[Constants.MAX4] = Conversion.C.Int(hash[Constants.MAX5]);
            drResult[Constants.MAX6] = Conversion.C.Int(hash[Constants.MAX7]);
            drResult[Constants.MAX8] = EasyPay.Users.CompanyID;
            drResult[Constants.MAX9] = true;
            ReportDesign(drResult, true, false, rowNo);
            dtblReport.Rows.Add(drResult);
            rowNo++;

            //STANDARD DEDUCTION
            drResult = dtblReport.NewRow();
            drResult[Constants.MAX0] = Constants.MAX135;
            drResult[Constants.MAX16] = Constants.MAX136;
            drResult[Constants.MAX4] = Conversion.C.Int(hash[Constants.MAX5]);
            drResult[Constants.MAX6] = Conversion.C.Int(hash[Constants.MAX7]);
            drResult[Constants.MAX8] = EasyPay.Users.CompanyID;
            drResult[Constants.MAX3] = empNo;
            // StandardDeduction gets _totalSubTotalWithoutTAX as its basis and writes its result
            // into this row's MAX2. That value is read back on the next line, so the read must
            // stay after the call.
            StandardDeduction(ds, drResult, hash, dtblForm12BATemp
                , _totalSubTotalWithoutTAX);
            double _NetStandardDeductionSections = Conversion.C.Dbl(drResult[Constants.MAX2]);
            ReportDesign(drResult, false, false, rowNo);
            dtblReport.Rows.Add(drResult);
            rowNo++;

            //PROFESSION TAX
            drResult = dtblReport.NewRow();
            drResult[Constants.MAX0] = Constants.MAX137;
            drResult[Constants.MAX16] = Constants.MAX138;
            drResult[Constants.MAX4] = Conversion.C.Int(hash[Constants.MAX5]);
            drResult[Constants.MAX6] = Conversion.C.Int(hash[Constants.MAX7]);
            drResult[Constants.MAX8] = EasyPay.Users.CompanyID;
            drResult[Constants.MAX3] = empNo;
            // ProfessionTax fills MAX2 the same way, and the value is read back right after the
            // call for both chargeable figures.
            ProfessionTax(ds, drResult, hash, dtblForm12BATemp);
            double _totalSubTotalProfessionTax = Conversion.C.Dbl(drResult[Constants.MAX2]);
            ReportDesign(drResult, false, false, rowNo);
            dtblReport.Rows.Add(drResult);
            rowNo++;


            //Total Income Chargeable Under the Head Salaries
            drResult = dtblReport.NewRow();
            drResult[Constants.MAX0] = Constants.MAX139;
            drResult[Constants.MAX16] = Constants.MAX140;
            // Both chargeable figures take the same profession tax and standard deduction off
            // their own subtotal. Continuing the example with 2500 and 50000,
            // _annualChargableIncome is CheckNegative(507500) and _annualChargableIncomeWithTAX is
            // CheckNegative(504500). Each call overwrites both fields rather than adding to them.
            _annualChargableIncome = CALDABEX.Mst.CommonFunctions.CheckNegative(_totalSubTotalWithoutTAX - _totalSubTotalProfessionTax - _NetStandardDeductionSections);
            _annualChargableIncomeWithTAX = CALDABEX.Mst.CommonFunctions.CheckNegative(_totalSubTotalWithTAX - _totalSubTotalProfessionTax - _NetStandardDeductionSections);
            // Only _annualChargableIncome appears on the last row. The other figure is left in its
            // field for code that reads it later.
            drResult[Constants.MAX2] = _annualChargableIncome;
            drResult[Constants.MAX3] = empNo;
            drResult[Constants.MAX4] = Conversion.C.Int(hash[Constants.MAX5]);
            drResult[Constants.MAX6] = Conversion.C.Int(hash[Constants.MAX7]);
            drResult[Constants.MAX8] = EasyPay.Users.CompanyID;
            drResult[Constants.MAX9] = true;
            ReportDesign(drResult, true, true, rowNo);
            dtblReport.Rows.Add(drResult);
            rowNo++;


        }
    }
}
