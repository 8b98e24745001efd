#region Using...
using System;
using System.Data;
using System.Collections.Specialized;
using TDS1617.Mst;
#endregion

namespace TDS1617.Model.DAO
{
    /// <summary>
    /// This class contains TDS function code
    /// </summary>
    public partial class TDSFunctions
    {
        #region Calculation

        #region Allowances

        #region Approved Allowances

        #region Top 5
        
        /// <summary>
        /// <para>Travel Allowance</para>
        /// <para>For Employees of All Ministries/Department Officers of Central Armed Police Force</para>
        /// <para>Although Government servants of Railways, Post Office and Defence are not exempted</para>
        /// <para>from the payment of Income Tax on the Transport Allowance received by them,</para>
        /// <para>Provided and to the extent they are entitled (as per rules of respective employers)</para>
        /// <para>to Adhoc Travelling Allowance or Conveyance Allowance.</para>
        /// </summary>
        public static void TravelAllowance(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            // The exemption never exceeds the annual amount actually received. This same step is
            // shared by the allowances that follow.
            double dblExemptAmount = GetExemptAmount(drHeadList, dsSalaryData.Tables["SalaryDetails"], Conversion.C.Str(hsh["SalaryType"]));
            drResult["AmtExempted"] = CommonFunctions.GetMinimum(new double[] { dblExemptAmount, Conversion.C.Dbl(drMonthlyData["TotalAnnualAmount"]) });
        }

        /// <summary>
        /// <para>Transfer Travelling Allowance : For Civilian Employees</para>
        /// <para>Income Tax on shifting expenses</para>
        /// <para>Exemption Covered u/s 10(5)</para>
        /// </summary>
        public static void TransferAllowance(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            double dblExemptAmount = GetExemptAmount(drHeadList, dsSalaryData.Tables["SalaryDetails"], Conversion.C.Str(hsh["SalaryType"]));
            drResult["AmtExempted"] = CommonFunctions.GetMinimum(new double[] { dblExemptAmount, Conversion.C.Dbl(drMonthlyData["TotalAnnualAmount"]) });
        }

        /// <summary>
        /// <para>CONVEYANCE ALLOWANCE</para>
        /// <para>There is no change in respect of Conveyance Allowance and the exemption limit of Rs9600/- (Nine thousand Six hundered) pm of actual amount received are provided under Rule 2BB with amount of exemption attract Income Tax</para>
        /// <para>For Civilian Employees</para>
        /// <para>Provided and to the extent they are entitled (as per rules of respective employers) to Adhoc Travelling Allowance or Conveyance Allowance</para>
        /// <para>Exemption Covered u/s 10(14)</para>
        /// </summary>
        public static void ConveyanceAllowance(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            double dblExemptAmount = GetExemptAmount(drHeadList, dsSalaryData.Tables["SalaryDetails"], Conversion.C.Str(hsh["SalaryType"]));
            drResult["AmtExempted"] = CommonFunctions.GetMinimum(new double[] { dblExemptAmount, Conversion.C.Dbl(drMonthlyData["TotalAnnualAmount"]) });
        }

        /// <summary>
        /// <para>HELPER FOR DUTY ALLOWANCE</para>
        /// <para>For Transport Employees and other Government Employees who are entitled to this allowance.</para>
        /// <para>Exempt subject to maximum limit laid down in column (3) of the Table below.</para>
        /// <para>Exemption sec/subsec 10(14) r/w Rule 2BB</para>
        /// </summary>
        public static void HelperfordutyAllowance(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            double dblExemptAmount = GetExemptAmount(drHeadList, dsSalaryData.Tables["SalaryDetails"], Conversion.C.Str(hsh["SalaryType"]));
            drResult["AmtExempted"] = CommonFunctions.GetMinimum(new double[] { dblExemptAmount, Conversion.C.Dbl(drMonthlyData["TotalAnnualAmount"]) });
        }

        /// <summary>
        /// <para>PROFESSIONAL ENCOURAGEMENT AND RESEARCH ALLOWANCE</para>
        /// <para>All taxpayers/ assassees</para>
        /// </summary>
        public static void AcademicResearchProfessionalencouragement(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            double dblExemptAmount = GetExemptAmount(drHeadList, dsSalaryData.Tables["SalaryDetails"], Conversion.C.Str(hsh["SalaryType"]));
            drResult["AmtExempted"] = CommonFunctions.GetMinimum(new double[] { dblExemptAmount, Conversion.C.Dbl(drMonthlyData["TotalAnnualAmount"]) });
        }

        /// <summary>
        /// <para>UNIFORM ALLOWANCE</para>
        /// <para>For Transport Employees and other Government Employees who are entitled to this allowance.</para>
        /// <para>Questions have been raised</para>
        /// <para>Exempt subject to maximum limit laid down in column (3) of the Table below.</para>
        /// <para>Exemption sec/subsec 10(14) r/w Rule 2BB</para>
        /// </summary>
        public static void UniformAllowance(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            double dblExemptAmount = GetExemptAmount(drHeadList, dsSalaryData.Tables["SalaryDetails"], Conversion.C.Str(hsh["SalaryType"]));
            drResult["AmtExempted"] = CommonFunctions.GetMinimum(new double[] { dblExemptAmount, Conversion.C.Dbl(drMonthlyData["TotalAnnualAmount"]) });
        }

        /// <summary>
        /// <para>SPECIAL COMPENSATORY AND HIGH ALTITUDE OR UNCONGENIAL OR SNOW BOUND AREA CLASS ALLOWANCES</para>
        /// <para>Officers of CAPF</para>
        /// </summary>
        public static void SpecialCompensatoryHighAltitudeUncongenialSnowBoundAr(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            double dblExemptAmount = GetExemptAmount(drHeadList, dsSalaryData.Tables["SalaryDetails"], Conversion.C.Str(hsh["SalaryType"]));
            drResult["AmtExempted"] = CommonFunctions.GetMinimum(new double[] { dblExemptAmount, Conversion.C.Dbl(drMonthlyData["TotalAnnualAmount"]) });
        }

        /// <summary>
        /// <para>BORDER/REMOTE/LOCALITY/DIFFICULT OR DISTURBED AREA ALLOWANCES</para>
        /// <para>For all Taxpayers</para>
        /// </summary>
        public static void BorderRemoteLocalityDifficultDisturbedArea(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            double dblExemptAmount = GetExemptAmount(drHeadList, dsSalaryData.Tables["SalaryDetails"], Conversion.C.Str(hsh["SalaryType"]));
            drResult["AmtExempted"] = CommonFunctions.GetMinimum(new double[] { dblExemptAmount, Conversion.C.Dbl(drMonthlyData["TotalAnnualAmount"]) });
        }

        /// <summary>
        /// <para>TRIBAL AREAS SCHEDULED AREAS ALLOWANCE</para>
        /// <para>For all Taxpayers</para>
        /// </summary>
        public static void TribalAreasScheduledAreasAllowance(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            double dblExemptAmount = GetExemptAmount(drHeadList, dsSalaryData.Tables["SalaryDetails"], Conversion.C.Str(hsh["SalaryType"]));
            drResult["AmtExempted"] = CommonFunctions.GetMinimum(new double[] { dblExemptAmount, Conversion.C.Dbl(drMonthlyData["TotalAnnualAmount"]) });
        }

        /// <summary>
        /// <para>DUTY/TRANSPORTATION ALLOWANCE</para>
        /// <para>Facility shall be provided for commuting between, from only to the Places of boarding/staying</para>
        /// <para>(from or to) to the place of work. In case the transport facility is provided by the employer</para>
        /// <para>for private purposes also when he is on leave or on tour in that case perquisite</para>
        /// <para>Salary u/s 17(2)(iii) is taxable from the employee.</para>
        /// <para>In a Tribunal ruling (2006) 98 ITD (Kol) it was held that the value of perquisite</para>
        /// <para>is a question of fact to be determined depending upon the factum of private user by the</para>
        /// <para>employer and the Assessing Officer o making a Finding of fact in camera with necassary logic.</para>
        /// <para>DUTY/TRANSPORTATION ALLOWANCE</para>
        /// <para>For certified employees who are exclusively deployed for the transportation and</para>
        /// <para>movement of cash and valuable items such as bullion, currency and other legal tender</para>
        /// <para>The employer must submit a certificate from the Senior Administrative Grade officer or its</para>
        /// <para>Equivalent on a periodic basis that the employee is exclusively deployed for the transport</para>
        /// <para>and movement of cash and valuable items such as bullion, currency and other legal tender.</para>
        /// <para>For the purpose of determining the salary, value of the benefit or amenity granted or</para>
        /// <para>Provided free of cost or at concessional rate, shall be deducted from hundred percent of</para>
        /// <para>Basic Salary.</para>
        /// </summary>
        public static void DutyTransportationAllowance(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            // Exempts 70% of the annual amount, capped at 6000 a month. For example, an annual
            // 120000 gives 84000, which is cut to 72000.
            drResult["AmtExempted"] = CommonFunctions.GetMinimum(new double[] { (Conversion.C.Dbl(drMonthlyData["TotalAnnualAmount"]) * 70 / 100), 6000 * 12 });
        }

        /// <summary>
        /// <para>CHILDREN EDUCATION ALLOWANCE</para>
        /// <para>Income tax shall be exempt to the extent of Rs 100/- p.m. per child @ for a maximum of two children.</para>
        /// </summary>
        public static void ChildrenEducationAllowance(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            int noOfChildren = Conversion.C.Int(GetValue(dsSalaryData.Tables["STSupSalaryDeductionsDtl"], "NoOfChilds"));

            double dblLimit = 100;
            // At most two children count. The result is 100 * 2 = 200 as the monthly figure, and 0
            // children gives 0.
            noOfChildren = Conversion.C.Int(CommonFunctions.GetMinimum(new double[] { noOfChildren, 2 }));
            drResult["AmtExempted"] = GetApproximateAmount(dblLimit * noOfChildren, drMonthlyData);
            // The GANG_ALLOW amount is added after the child cap, so it is not limited by it.
            double dblExemptedAmount = Conversion.C.Dbl(GetValue(dsSalaryData.Tables["STSupSalaryDeductionsDtl"], "GANG_ALLOW", Conversion.C.Str(hsh["SalaryType"])));
            drResult["AmtExempted"] = Conversion.C.Dbl(drResult["AmtExempted"]) + dblExemptedAmount;
        }

        /// <summary>
        /// <para>CHILDREN EDUCATION ALLOWANCE IN RESPECT OF HOSTEL EXPENDITURE</para>
        /// <para>Income tax shall be exempt to the extent of Rs 200/- p.m. per child @ for a max of two children.</para>
        /// </summary>
        public static void ChildrenEducationAllowanceHostel(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            int noOfChildren = Conversion.C.Int(GetValue(dsSalaryData.Tables["STSupSalaryDeductionsDtl"], "NoOfChilds"));
            double dblLimit = 200;

            // At most two children count, giving 200 * 2 = 400 as the monthly figure.
            noOfChildren = Conversion.C.Int(CommonFunctions.GetMinimum(new double[] { noOfChildren, 2 }));
            drResult["AmtExempted"] = GetApproximateAmount(dblLimit * noOfChildren, drMonthlyData);

            // The HOSTLE_EXP amount is added after the child cap and is not limited by it.
            double dblExemptedAmount = Conversion.C.Dbl(GetValue(dsSalaryData.Tables["STSupSalaryDeductionsDtl"], "HOSTLE_EXP", Conversion.C.Str(hsh["SalaryType"])));
            drResult["AmtExempted"] = Conversion.C.Dbl(drResult["AmtExempted"]) + dblExemptedAmount;
        }

        #endregion Top 5
        #region 6 - 10

        /// <summary>
        /// <para>COMPENSATORY FIELD AREA ALLOWANCE</para>
        /// </summary>
        public static void CompensatoryFieldAreaAllowance(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            // A fixed monthly figure is passed to GetApproximateAmount, which works out the yearly
            // exempt value from the monthly data.
            double dblExemptAmount = 1300;
            drResult["AmtExempted"] = GetApproximateAmount(dblExemptAmount, drMonthlyData);
        }

        /// <summary>
        /// <para>COMPENSATORY MODIFIED FIELD AREA ALLOWANCE</para>
        /// </summary>
        public static void CompensatoryModifiedFieldAreaAllowance(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            double dblExemptAmount = 500;
            drResult["AmtExempted"] = GetApproximateAmount(dblExemptAmount, drMonthlyData);
        }

        /// <summary>
        /// <para>COUNTER INSURGENCY ALLOWANCE : ARMED FORCES</para>
        /// </summary>
        public static void CounterInsurgencyAllowanceArmedForces(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            double dblExemptAmount = 1300;
            drResult["AmtExempted"] = GetApproximateAmount(dblExemptAmount, drMonthlyData);
        }

        /// <summary>
        /// <para>TRANSPORT ALLOWANCE : RESIDENCE TO OFFICE AND BACK</para>
        /// <para>Provided by Armed Force Employees(other than Officers of the rank of Brigadier and above)</para>
        /// <para>Members of the Indian Armed Forces who are performing duties requiring intensive field</para>
        /// <para>area posting in high altitude, difficult terrain or under uncongenial conditions.</para>
        /// </summary>
        public static void TransportAllowanceResidenceOffice(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            double dblOrdinaryRate = 1600;
            double dblHigherRate = 3200;

            // Either flag gives the higher monthly rate of 3200; otherwise the rate is 1600.
            bool blnLocatedInHighlyActive = Conversion.C.Bool(GetValue(dsSalaryData.Tables["STSupSalaryDeductionsDtl"], "LappIH"));
            bool blnLocatedInArmedForce = Conversion.C.Bool(GetValue(dsSalaryData.Tables["STSupSalaryDeductionsDtl"], "LarmedForceH"));
            double dblSalaryAmount = Conversion.C.Dbl(drHeadList["SalaryAmount"]);

            if (blnLocatedInHighlyActive || blnLocatedInArmedForce)
            {
                // The same monthly-to-annual helper is used for both rates.
                drResult["AmtExempted"] = GetApproximateAmount(dblHigherRate, drMonthlyData);
            }
            else
            {
                drResult["AmtExempted"] = GetApproximateAmount(dblOrdinaryRate, drMonthlyData);
            }

            // The SICK_LEAVE_ALL amount for this salary type is added on top of the rate-based
            // figure.
            double dblExemptedAmount = Conversion.C.Dbl(GetValue(dsSalaryData.Tables["STSupSalaryDeductionsDtl"], "SICK_LEAVE_ALL", Conversion.C.Str(hsh["SalaryType"])));
            drResult["AmtExempted"] = Conversion.C.Dbl(drResult["AmtExempted"]) + dblExemptedAmount;
            
            #region 18 Feb
            
            // When the head carries its own SalaryAmount, the rate-based result is replaced. The
            // new value is the smaller of the twelve-month total received and SalaryAmount plus
            // the sick-leave amount.
            if (dblSalaryAmount > 0)
            {
                double dblTwelveMonthTotal = 0;
                string strMonth = string.Empty;
                int intMonth = 0;

                #region if own car is there

                // for 12 months 
                for (int intCtr = 4; intCtr <= (12 + 3); intCtr++) // ctr 4 to 15
                {
                    if (intCtr > 12)
                    {
                        intMonth = intCtr - 12;
                    }
                    else
                    {
                        intMonth = intCtr;
                    }

                    DateTime date = new DateTime(2000, intMonth, 1);
                    strMonth = date.ToString("MMM").Substring(0, 3).ToUpper();
                    dblTwelveMonthTotal += Conversion.C.Dbl(drMonthlyData[strMonth]);
                }

                drResult["AmtExempted"] = CommonFunctions.GetMinimum(new double[] { dblTwelveMonthTotal, (dblSalaryAmount + dblExemptedAmount)});

                #endregion                
            }

            #endregion
        }

        /// <summary>
        /// <para>UNDERGROUND ALLOWANCE : ARMED FORCES</para>
        /// <para>Provided in lieu of Transport Allowance  to the Armed Forces Personnel posted in Forts.</para>
        /// <para>The necessary certificate to be obtained from employer.</para>
        /// </summary>
        public static void UndergroundAllowance(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            double dblExemptAmount = 800;
            drResult["AmtExempted"] = GetApproximateAmount(dblExemptAmount, drMonthlyData);
        }

        /// <summary>
        /// <para>LUNCH/DINNER/REFRESHMENT ALLOWANCE :ARMED FORCES</para>
        /// <para>1. Payable to Armed Force Personnel Performing duties not exceeding 8 hours in 24 hours on an average basis during a month; or</para>
        /// <para>2. Performing duties for more than 8 hours in 24 hours on an average basis during a month and being in receipt of call allowance or washable kit maintenance allowance.</para>
        /// <para>3. It does not cover Officers of the rank of Brigadier and above</para>
        /// <para>Exemption Covered u/r 2BB(13)</para>
        /// <para>No Exemption As this Allowance is meant for officers of Cat-I city</para>
        /// <para>There are only few Armed forces Employees</para>
        /// </summary>
        public static void LunchDinnerRefreshmentAllowance(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            // This allowance always gets no exemption.
            drResult["AmtExempted"] = 0;
        }

        /// <summary>
        /// <para>HIGH ALTITUDE /UNCONGENIAL CLIMATE ALLOWANCE : ARMED FORCES</para>
        /// <para>Payable to Armed Forces Personnel posted in :-</para>
        /// <para>Brief under the Military Establishments where they have been told that option not to avail free accommodation and the accommodation facility is not accepted.</para>
        /// <para>Fort Areas</para>
        /// <para>Aviation Research Centre</para>
        /// <para>Signal Training Centre or other signal establishment</para>
        /// <para>National Defence Academy.</para>
        /// <para>No Exemption Declaration u/r 2BB(13)</para>
        /// <para>As this Allowance is meant for officers of Cat-I city</para>
        /// <para>There are only few Armed forces Employees</para>
        /// </summary>
        public static void HighAltitudeuncongenialclimateAllowanceArmedForces(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {

        }

        /// <summary>
        /// <para>SPECIAL COMPENSATORY AND HIGH LYACTIVE FIELD AREA ALLOWANCE : ARMED FORCES</para>
        /// <para>For officers of the rank of Brigadier and above posted in highly active area.</para>
        /// </summary>
        public static void SpecialCompensatoryhighlyactivefieldareaAllowanceArme(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            double dblExemptAmount = 4200;
            drResult["AmtExempted"] = GetApproximateAmount(dblExemptAmount, drMonthlyData);
        }

        /// <summary>
        /// <para>ISLAND DUTY ALLOWANCE : ARMED FORCES</para>
        /// </summary>
        public static void IslandDutyAllowanceArmedForces(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            double dblExemptAmount = 3250;
            drResult["AmtExempted"] = GetApproximateAmount(dblExemptAmount, drMonthlyData);
        }

        /// <summary>
        /// <para>Any Other Allowance not exempt to any extent.</para>
        /// </summary>
        public static void AnyOtherSalary(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            double dblExemptAmount = Conversion.C.Dbl(drHeadList["SalaryAmount"]);
            double dblExemptAmountOnAnnual = Conversion.C.Dbl(drHeadList["OwnCarPerquisites"]);
            // A positive OwnCarPerquisites value replaces SalaryAmount as the amount to exempt.
            // The result is still capped by the annual amount.
            if (dblExemptAmountOnAnnual > 0)
            {
                dblExemptAmount = GetApproximateAmount(dblExemptAmountOnAnnual, drMonthlyData);
            }
            drResult["AmtExempted"] = CommonFunctions.GetMinimum(new double[] { dblExemptAmount, Conversion.C.Dbl(drMonthlyData["TotalAnnualAmount"]) });
        }

        /// <summary>
        /// <para>Any Other Allowance which is exempt up to some extent.</para>
        /// </summary>
        public static void AnyOtherAllowance(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            double dblExemptAmount = Conversion.C.Dbl(drHeadList["SalaryAmount"]);
            double dblExemptAmountOnAnnual = Conversion.C.Dbl(drHeadList["OwnCarPerquisites"]);
            if (dblExemptAmountOnAnnual > 0)
            {
                dblExemptAmount = GetApproximateAmount(dblExemptAmountOnAnnual, drMonthlyData);
            }
            drResult["AmtExempted"] = CommonFunctions.GetMinimum(new double[] { dblExemptAmount, Conversion.C.Dbl(drMonthlyData["TotalAnnualAmount"]) });
        }

        /// <summary>
        /// <para>Any Other exempt Allowance which is exempt up to some limit. where partial exemption is being applicable</para>
        /// </summary>
        public static void AnyOtherExemptAllowance(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            double dblExemptAmount = GetExemptAmount(drHeadList, dsSalaryData.Tables["SalaryDetails"],Conversion.C.Str(hsh["SalaryType"]));
            double dblDeductionAmount = Conversion.C.Dbl(GetValue(dsSalaryData.Tables["STSupSalaryDeductionsDtl"], Conversion.C.Str(drHeadList["ApprovedDeduction"] + "_EXC"), Conversion.C.Str(hsh["SalaryType"])));
            
            double dblExemptAmountOnAnnual = Conversion.C.Dbl(drHeadList["OwnCarPerquisites"]);
            double dblAmountToExempt = Conversion.C.Dbl(drHeadList["SalaryAmount"]);
            if (dblExemptAmountOnAnnual > 0)
            {
                dblAmountToExempt = GetApproximateAmount(dblExemptAmountOnAnnual, drMonthlyData);
            }

            double dblTemp = 0;
            // A SalaryAmount of 0 means the head sets no cap, so the exempt plus declared amounts
            // are used as they stand.
            if (dblAmountToExempt == 0)
            {
                dblTemp = (dblExemptAmount) + (dblDeductionAmount);
            }
            else
            {
                dblTemp = CommonFunctions.GetMinimum(new double[] { ((dblExemptAmount) + (dblDeductionAmount)), dblAmountToExempt });
            }

            // The final cap is the annual amount received.
            drResult["AmtExempted"] = CommonFunctions.GetMinimum(new double[] { dblTemp, Conversion.C.Dbl(drMonthlyData["TotalAnnualAmount"]) });
        }

        /// <summary>
        /// <para>Any Other exempt Allowance which is exempt up to some limit. No limit for partial exemption</para>
        /// </summary>
        public static void AnyOtherExemptAllowanceNoLimit(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            double dblExemptAmount = GetExemptAmount(drHeadList, dsSalaryData.Tables["SalaryDetails"], Conversion.C.Str(hsh["SalaryType"]));
            double dblDeductionAmount = Conversion.C.Dbl(GetValue(dsSalaryData.Tables["STSupSalaryDeductionsDtl"], Conversion.C.Str(drHeadList["ApprovedDeduction"] + "_EXC"), Conversion.C.Str(hsh["SalaryType"])));

            double dblExemptAmountOnAnnual = Conversion.C.Dbl(drHeadList["OwnCarPerquisites"]);
            double dblAmountToExempt = Conversion.C.Dbl(drHeadList["SalaryAmount"]);
            if (dblExemptAmountOnAnnual > 0)
            {
                dblAmountToExempt = GetApproximateAmount(dblExemptAmountOnAnnual, drMonthlyData);
            }

            double dblTemp = 0;
            if (dblAmountToExempt == 0)
            {
                dblTemp = (dblExemptAmount) + (dblDeductionAmount);
            }
            else
            {
                dblTemp = CommonFunctions.GetMinimum(new double[] { ((dblExemptAmount) + (dblDeductionAmount)), dblAmountToExempt });
            }

            // Unlike AnyOtherExemptAllowance, this result is not capped by the annual amount
            // received.
            drResult["AmtExempted"] = dblTemp;
        }

        /// <summary>
        /// <para>MEDICAL REIMBURSEMENT ALLOWANCE</para>
        /// </summary>
        public static void MedicalReimbursement(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            double dblExemptAmount = GetExemptAmount(drHeadList, dsSalaryData.Tables["SalaryDetails"], Conversion.C.Str(hsh["SalaryType"]));
            double dblDeductionAmount = Conversion.C.Dbl(GetValue(dsSalaryData.Tables["STSupSalaryDeductionsDtl"], Conversion.C.Str(drHeadList["ApprovedDeduction"] + "_EXC"), Conversion.C.Str(hsh["SalaryType"])));

            // The limit is fixed at 15000, so the exemption is the smallest of the exempt plus
            // declared amounts, 15000, and the annual amount. For example, 9000 + 8000 with an
            // annual amount of 20000 gives 15000.
            double dblLimit = 15000;
            double dblAmountToExempt = dblLimit;
            if (dblAmountToExempt == 0)
            {
                dblAmountToExempt = (dblExemptAmount) + (dblDeductionAmount);
            }
            else
            {
                dblAmountToExempt = CommonFunctions.GetMinimum(new double[] { ((dblExemptAmount) + (dblDeductionAmount)), dblAmountToExempt });
            }
            
            drResult["AmtExempted"] = CommonFunctions.GetMinimum(new double[] { dblAmountToExempt, Conversion.C.Dbl(drMonthlyData["TotalAnnualAmount"]) });
        }

        /// <summary>
        /// <para>L T A</para>
        /// <para>LTA only for 2 journeys in 4 calender years.</para>
        /// </summary>
        public static void LTA(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            double dblExemptAmount = GetExemptAmount(drHeadList, dsSalaryData.Tables["SalaryDetails"], Conversion.C.Str(hsh["SalaryType"]));
            double dblDeductionAmount = Conversion.C.Dbl(GetValue(dsSalaryData.Tables["STSupSalaryDeductionsDtl"], Conversion.C.Str(drHeadList["ApprovedDeduction"] + "_EXC"), Conversion.C.Str(hsh["SalaryType"])));
            double dblDeductionAmountSec16 = Conversion.C.Dbl(GetValue(dsSalaryData.Tables["STSupSalaryDeductionsDtl"], Conversion.C.Str(drHeadList["ApprovedDeduction"] + "_16"), Conversion.C.Str(hsh["SalaryType"])));
            double dblOtherDeductionAmount = Conversion.C.Dbl(GetValue(dsSalaryData.Tables["STSupSalaryDeductionsDtl"], Conversion.C.Str(drHeadList["ApprovedDeduction"] + "_OTH"), Conversion.C.Str(hsh["SalaryType"])));

            // The limit adds the "_16" declared amount to the annual amount. The same figure is
            // also added to Perquisites, so both columns stay in step.
            double dblLimit = Conversion.C.Dbl(drMonthlyData["TotalAnnualAmount"]) + dblDeductionAmountSec16;
            double dblAmountToExempt = Conversion.C.Dbl(drHeadList["SalaryAmount"]);
            // When SalaryAmount is 0, the "_OTH" amount counts toward the exemption. Otherwise it
            // does not, and only the exempt plus "_EXC" amounts are compared with SalaryAmount.
            if (dblAmountToExempt == 0)
            {
                dblAmountToExempt = (dblExemptAmount) + (dblDeductionAmount) + dblOtherDeductionAmount;
            }
            else
            {
                dblAmountToExempt = CommonFunctions.GetMinimum(new double[] { ((dblExemptAmount) + (dblDeductionAmount)), dblAmountToExempt });
            }

            drResult["TotalAnnualAmount"] = dblLimit;
            drResult["Perquisites"] = CommonFunctions.CheckNegative(Conversion.C.Dbl(drResult["Perquisites"]) + dblDeductionAmountSec16);
            drResult["NetSalaryExempted"] = CommonFunctions.GetMinimum(new double[] { dblAmountToExempt, dblLimit });
            drResult["AmtExempted"] = CommonFunctions.GetMinimum(new double[] { dblAmountToExempt, dblLimit });
            // The taxable amount is the limit less the "_OTH" amount and the exemption, floored at
            // zero. For example, 50000 - 5000 - 20000 gives 25000.
            drResult["NetTaxableSalary"] = CommonFunctions.CheckNegative((dblLimit) - (dblOtherDeductionAmount) - (dblAmountToExempt));
        }
        
        /// <summary>
        /// <para>ANY OTHER PERQUISITES</para>
        /// </summary>
        public static void AnyOtherPerks(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            double dblExemptAmount = GetExemptAmount(drHeadList, dsSalaryData.Tables["SalaryDetails"], Conversion.C.Str(hsh["SalaryType"]));
            double dblDeductionAmount = Conversion.C.Dbl(GetValue(dsSalaryData.Tables["STSupSalaryDeductionsDtl"], Conversion.C.Str(drHeadList["ApprovedDeduction"] + "_EXC"), Conversion.C.Str(hsh["SalaryType"])));

            // As with AnyOtherAllowance, a positive OwnCarPerquisites value sets the amount to
            // exempt, and a zero result means no cap from the head.
            double dblExemptAmountOnAnnual = Conversion.C.Dbl(drHeadList["OwnCarPerquisites"]);
            double dblAmountToExempt = Conversion.C.Dbl(drHeadList["SalaryAmount"]);
            if (dblExemptAmountOnAnnual > 0)
            {
                dblAmountToExempt = GetApproximateAmount(dblExemptAmountOnAnnual, drMonthlyData);
            }

            double dblTemp = 0;
            if (dblAmountToExempt == 0)
            {
                dblTemp = (dblExemptAmount) + (dblDeductionAmount);
            }
            else
            {
                dblTemp = CommonFunctions.GetMinimum(new double[] { ((dblExemptAmount) + (dblDeductionAmount)), dblAmountToExempt });
            }

            drResult["AmtExempted"] = CommonFunctions.GetMinimum(new double[] { dblTemp, Conversion.C.Dbl(drMonthlyData["TotalAnnualAmount"]) });
        }

        /// <summary>
        /// Builds the whole result row from the monthly leave shares plus fixed extras. It writes
        /// the total, the perquisite, the exempt and the taxable amounts together.
        /// </summary>
        private static void RuleOneThree(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtBonusData , DataTable dtSalaryList)
        {
            double dblMedicalReimbursement = GetValue(dsSalaryData.Tables["STSupSalaryDeductionsDtl"], "OTH_MEDICAL", Conversion.C.Str(hsh["SalaryType"]));
            double dblInsuranceIncentive = GetValue(dsSalaryData.Tables["STSupSalaryDeductionsDtl"], "OTH_ALLOW", Conversion.C.Str(hsh["SalaryType"]));

            // Declaring of the variables.

            bool[] dbBonusMonth = new bool[12];
            bool[] dbIfDaysCal = new bool[12];
            string[] strTypeCalMonth = new string[12];
            string[] strMonth1TotalLeave = new string[12];
            double[] dbMonthLeaveDays = new double[12];
            double[] dbMonth1NumberOfDays = new double[12];

            double dblMonth1Result = 0;
            double dblAmount = 0;

            int intMonth = 0;
            int intCalendarMonth = 0;

            DataView filterdv = dtBonusData.DefaultView;

            int intRowCount = dtSalaryList.Rows.Count - 1;
            double dblLeaveAmount = 0;

            // The list is scanned backwards and stops at the first row of another employee. This
            // employee's rows must therefore sit together at the end of dtSalaryList, or earlier
            // rows are missed. An empty list leaves dblLeaveAmount at 0.
            for (int intCtr = intRowCount; intCtr >= 0; intCtr--)
            {
                if (Conversion.C.Int(dtSalaryList.Rows[intCtr]["EmpSrNo"]) != Conversion.C.Int(hsh["EmpSrNo"])) // searching employee
                {
                    break; // stop at the first other employee
                }

                // Only salary types "N" and "A" add their BasicPlusGrade to the base. The
                // comparison ignores case.
                if (Conversion.C.Str(dtSalaryList.Rows[intCtr]["SalaryType"]).ToUpper() == "N" || Conversion.C.Str(dtSalaryList.Rows[intCtr]["SalaryType"]).ToUpper() == "A") // checking for salary and adv only
                {
                    dblLeaveAmount += Conversion.C.Dbl(dtSalaryList.Rows[intCtr]["BasicPlusGrade"]);
                }
            }

            // Each filter picks one head for this employee. GetResultRow gives null when nothing
            // matches, and every later use checks for null.
            filterdv.RowFilter = "Head ='252' and Empsrno =" + Conversion.C.Int(hsh["EmpSrNo"]);
            DataRow drLeaveEncashmentData = GetResultRow(filterdv); // for Leave Encashment
            filterdv.RowFilter = string.Empty;
            filterdv.RowFilter = "Head ='454' and Empsrno =" + Conversion.C.Int(hsh["EmpSrNo"]);
            DataRow drOptionalClosingSalaryData = GetResultRow(filterdv); // for optional closer
            filterdv.RowFilter = string.Empty;
            filterdv.RowFilter = "Head ='529' and Empsrno =" + Conversion.C.Int(hsh["EmpSrNo"]);
            DataRow drOptionalBonus1Data = GetResultRow(filterdv); // for 529
            filterdv.RowFilter = string.Empty;
            filterdv.RowFilter = "Head ='001' and Empsrno =" + Conversion.C.Int(hsh["EmpSrNo"]);
            DataRow drARABasicData = GetResultRow(filterdv); // for 001
            filterdv.RowFilter = string.Empty;
            filterdv.RowFilter = "Head ='002' and Empsrno =" + Conversion.C.Int(hsh["EmpSrNo"]);
            DataRow drGradeData = GetResultRow(filterdv); // for 002
            filterdv.RowFilter = string.Empty;
            filterdv.RowFilter = "Head ='530' and Empsrno =" + Conversion.C.Int(hsh["EmpSrNo"]);
            DataRow drAdditionalHeadData = GetResultRow(filterdv);
            filterdv.RowFilter = string.Empty;

            // The exempted bonus amounts under head 321 are taken off the base before any share is
            // worked out. With no matching rows, Compute returns DBNull and Conversion.C.Dbl
            // receives its text.
            string strFilter = "Head ='321' and Empsrno =" + Conversion.C.Int(hsh["EmpSrNo"]); // for bonuses
            double dblMonth1NetBonus = Conversion.C.Dbl(dtBonusData.Compute("sum(AmtExempted)", strFilter).ToString());
            dblLeaveAmount -= dblMonth1NetBonus;

            // The arrays are passed by reference and read from here on, so they hold whatever
            // SetRowValue puts in them. Entries it does not fill stay false, null or 0.
            SetRowValue(dsSalaryData.Tables["ST_TDS_S10"], "DONTUSEQ3S16FORM", dbBonusMonth);
            SetRowValue(dsSalaryData.Tables["ST_TDS_S10"], "QUESTION_16", dbIfDaysCal);
            SetRowValue(dsSalaryData.Tables["ST_TDS_S10"], "DONTUSEQ7S16FORM", strTypeCalMonth);
            SetRowValue(dsSalaryData.Tables["ST_TDS_S10"], "DONTUSEQ1S16FORM", strMonth1TotalLeave);
            SetRowValue(dsSalaryData.Tables["ST_TDS_S10"], "DONTUSEQ2S16FORM", dbMonthLeaveDays);
            SetRowValue(dsSalaryData.Tables["ST_TDS_S10"], "DONTUSEQ5S16FORM", dbMonth1NumberOfDays);

            // The divisor below is the number of months flagged in dbBonusMonth. Any month that
            // reaches a division is itself flagged and counted, so the divisor is at least 1
            // there.
            int intMonth1NoOfCalDays = 0;
            int intCounter = 0;
            for (intCounter = 0; intCounter <= 11; intCounter++)
            {
                if (dbBonusMonth[intCounter])
                {
                    intMonth1NoOfCalDays++;
                }
            }

            int intMonth1MonthCounter;
            // The counter runs 4 to 15 so the months come in financial-year order, April to March.
            // Counters 13, 14 and 15 wrap to January, February and March.
            for (intMonth1MonthCounter = 4; intMonth1MonthCounter <= (12 + 3); intMonth1MonthCounter++) // m =4 to 15
            {                
                //for monthly
                if (intMonth1MonthCounter > 12)
                {
                    intCalendarMonth = intMonth1MonthCounter - 12; // 15 - 12 ==> 3
                }
                else
                {
                    intCalendarMonth = intMonth1MonthCounter;
                }

                // intMonth is the 0-based position in the financial year, used to index the twelve
                // arrays: April is 0 and March is 11. For example, counter 13 gives month 1
                // (January), and 1 + 8 = 9.
                if (intCalendarMonth >= 4)
                {
                    intMonth = intCalendarMonth - 4; // e.g. 5 gives 1, march gives 11
                }
                else
                {
                    intMonth = intCalendarMonth + 8;
                }
                //for monthly

                DateTime dtTemp = new DateTime(2000, intCalendarMonth, 1); // taking name of month like 'mar' hardcoded 2000 to get all the names of months calender years are starting from 4 uptill 15
                string strCurrentMonth = dtTemp.ToString("MMM").Substring(0, 3).ToUpper();

                if (drOptionalBonus1Data != null)
                {
                    Conversion.C.Dbl(drOptionalBonus1Data[strCurrentMonth]);

                }
                if (drARABasicData != null)
                {
                    Conversion.C.Dbl(drARABasicData[strCurrentMonth]);

                }

                if (drGradeData != null)
                {
                    Conversion.C.Dbl(drGradeData[strCurrentMonth]);

                }
                if (drAdditionalHeadData != null)
                {
                    Conversion.C.Dbl(drAdditionalHeadData[strCurrentMonth]);
                }

                if (dbBonusMonth[intMonth])
                {
                    // "D" months take a share of dblLeaveAmount set by strMonth1TotalLeave, spread
                    // evenly over the flagged months. For example, 120000 with "300" and 4 flagged
                    // months gives 120000 * 15 / 100 / 4 = 4500 for each month.
                    if (strTypeCalMonth[intMonth].ToUpper() == "D")
                    {
                        if (strMonth1TotalLeave[intMonth].ToUpper() == "300")
                        {
                            dblAmount = (dblLeaveAmount * 15 / 100)/ intMonth1NoOfCalDays;
                        }
                        else if (strMonth1TotalLeave[intMonth].ToUpper() == "240")
                        {
                            dblAmount = (dblLeaveAmount * 10 / 100) / intMonth1NoOfCalDays;
                        }
                        else if (strMonth1TotalLeave[intMonth].ToUpper() == "180")
                        {
                            dblAmount = (dblLeaveAmount * 7.5 / 100) / intMonth1NoOfCalDays;
                        }
                        else
                        {
                            dblAmount = 0;
                        }

                        // When the days flag is set for the month, 10% of that month's day figure
                        // is added on top of the share.
                        if (dbIfDaysCal[intMonth])
                        {
                            dblAmount += dbMonth1NumberOfDays[intMonth] * 10 / 100;
                        }
                    }
                    else if (strTypeCalMonth[intMonth].ToUpper() == "P")
                    {
                        double[] temp = new double[2];

                        temp[0] = dbMonthLeaveDays[intMonth];
                        temp[1] = (dblLeaveAmount * 15 / 100) / intMonth1NoOfCalDays;

                        dblAmount = CommonFunctions.GetMinimum(temp);
                    }
                }
                else
                {
                    dblAmount = 0;
                }
                dblMonth1Result += dblAmount;
            }

            // The medical amount and the annual leave-encashment amount (head 252) are added after
            // the monthly loop, so they are never split by month.
            dblMonth1Result += dblMedicalReimbursement;
            dblMonth1Result += (drLeaveEncashmentData == null) ? 0 : Conversion.C.Dbl(drLeaveEncashmentData["TotalAnnualAmount"]);
            // The exemption is capped by the other-allowance value plus the annual amount of head
            // 454.
            dblAmount = dblInsuranceIncentive + ((drOptionalClosingSalaryData == null) ? 0 : Conversion.C.Dbl(drOptionalClosingSalaryData["TotalAnnualAmount"]));
            
            double[] temp2 = new double[2];
            temp2[0] = dblMonth1Result;
            temp2[1] = dblAmount;
            // Because the smaller value is taken, the exemption never exceeds dblMonth1Result and
            // NetTaxableSalary is never negative.
            dblAmount = CommonFunctions.GetMinimum(temp2);
            
            drResult["TotalAnnualAmount"] = dblMonth1Result;
            drResult["Perquisites"] = dblMonth1Result;
            drResult["NetSalaryExempted"] = dblAmount;
            drResult["AmtExempted"] = dblAmount;
            drResult["NetTaxableSalary"] = dblMonth1Result - dblAmount;
        }

        #endregion 6 - 10

        #endregion Approved Allowances

        #endregion

        #endregion

    }
}
