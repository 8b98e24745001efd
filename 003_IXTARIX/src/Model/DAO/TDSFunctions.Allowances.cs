/*
 * Works out the exempt amount of each salary allowance head for the TDS calculation and writes it
 * into the TDSIncValue column of the drResult row. All methods except HouseRentAllowance and
 * TransportAllowanceResidenceOffice share one five-parameter shape: the salary DataSet, the result
 * row, the head's master row, a dictionary holding at least EmployeeNo and IsPreviousEmployer, and
 * the employee's monthly row for that head. Most heads combine a few shared helpers:
 * GetEmployeeDetail and GetValue read per-employee figures, GetTransferAllowance reads earnings,
 * and GetMonthlyAllowance scales a fixed monthly rate. The result is then compared with the head's
 * Amount through CommonFunctions.GetMinimum. HouseRentAllowance is the only method that scans
 * other rows of the monthly table and runs a month-by-month loop.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Mail;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.OleDb;
using System.Collections.Specialized;
using EasyPay;
using EasyPay.Mst;
using EasyPay.Model;
using EasyPay.Model.DAO;
using CommonFunctions = IXTARIX.Mst.CommonFunctions;



namespace IXTARIX.Model.DAO
{
    public partial class TDSFunctions
    {


        /// <summary>
        /// The result is the lowest of three figures: rent paid less 10% of salary, 40% or 50% of
        /// salary, and the HRA received. Salary here is the sum of the Basic, DearenssPay_Arrear
        /// and DearenssPay rows. When the city resolves to CityCategoryB2 or to empty, it is worked
        /// out once for the year; otherwise each month from April to March is worked out and the
        /// months are summed. HRA_Per_Month from TDS_ITDetail is added in both cases.
        /// </summary>
        public static void HouseRentAllowance(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData, DataSet dsSalaryData_Rent, int EmpID)
        {
            // This is the default city for an employee without a previous employer; for one with a
            // previous employer, the branch below replaces it.
            string cityName = Conversion.C.Str(GetEmployeeDetail(dsSalaryData.Tables[CommonTableProperties.SalaryDetailsTable], "CITY_NAME")).ToUpper();

            string CityCategory_for_XYZ_cities = string.Empty;

            // For an employee with a previous employer, the city comes from how many
            // EmployeeCommonTable rows match the current-employer and previous-employer filters,
            // not from CITY_NAME.
            if (Conversion.C.Bool(hsh[StringFactory.TDSStringFactory.IsPreviousEmployer]))
            {
                DataTable dtEmployees = dsSalaryData.Tables[CommonTableProperties.EmployeeCommonTable];
                DataRow[] drEmployees = dtEmployees.Select(FieldNameProperties.EmployeeCommonTable.IsCurrentEmployer);
                DataRow[] drPrevEmployee = dtEmployees.Select(FieldNameProperties.EmployeeCommonTable.IsPreviousEmployer);
                // A full run of NumberOfMonths rows under either employer forces the yearly path
                // by setting cityName to CityCategoryB2. Any other count empties cityName, which
                // also leads to the yearly path.
                if (drEmployees.Length == NumericProperties.NumberOfMonths || drPrevEmployee.Length == NumericProperties.NumberOfMonths)
                {
                    cityName = TDSConstantProperties.CityCategoryB2;
                    // The current-employer test is checked first, so if both counts reach
                    // NumberOfMonths the category is CityCategoryB1_B2 and not PreviousEmployer.
                    if (drEmployees.Length == NumericProperties.NumberOfMonths)
                    {
                        CityCategory_for_XYZ_cities = TDSConstantProperties.CityCategoryB1_B2;
                    }
                    else if (drPrevEmployee.Length == NumericProperties.NumberOfMonths)
                    {
                        CityCategory_for_XYZ_cities = CommonConstantProperties.PreviousEmployer;
                    }
                }
                else
                {
                    cityName = string.Empty;
                }
            }



            string empCityCategory = string.Empty;


            double rent = 0;
            string MonthName = string.Empty;
            DataRow drTt_cur = null, drTt_prev = null, drBnkLt_value = null;
            double tt_tot = 0;
            // The scan runs backwards from the end of drMonthlyData's table and stops at the first
            // row whose EmpID differs from EmployeeNo. So only the block of this employee's rows
            // at the end of the table is read.
            for (int i = drMonthlyData.Table.Rows.Count - 1; i >= 0; i--)
            {
                if (Conversion.C.Int(drMonthlyData.Table.Rows[i][FieldNameProperties.TDS_EmpDetail.EmpID]) != Conversion.C.Int(hsh[StringFactory.TDSStringFactory.EmployeeNo]))
                {
                    break;
                }
                // Each matching row's Amount is added to tt_tot, which becomes the yearly salary
                // figure. The row itself is also kept so that its month columns can be read later.
                // If an attribute appears twice, both amounts are summed, but the row kept is the
                // one nearer the top of the table.
                if (Conversion.C.Str(drMonthlyData.Table.Rows[i][FieldNameProperties.TDS_EmpDetail.Attribute]) == CommonConstantProperties.Basic)
                {
                    drTt_cur = drMonthlyData.Table.Rows[i];
                    tt_tot += Conversion.C.Dbl(drTt_cur[FieldNameProperties.TDS_EmpDetail.Amount]);
                }
                if (Conversion.C.Str(drMonthlyData.Table.Rows[i][FieldNameProperties.TDS_EmpDetail.Attribute]) == CommonConstantProperties.DearenssPay_Arrear)
                {
                    drBnkLt_value = drMonthlyData.Table.Rows[i];
                    tt_tot += Conversion.C.Dbl(drBnkLt_value[FieldNameProperties.TDS_EmpDetail.Amount]);
                }
                if (Conversion.C.Str(drMonthlyData.Table.Rows[i][FieldNameProperties.TDS_EmpDetail.Attribute]) == CommonConstantProperties.DearenssPay)
                {
                    drTt_prev = drMonthlyData.Table.Rows[i];
                    tt_tot += Conversion.C.Dbl(drTt_prev[FieldNameProperties.TDS_EmpDetail.Amount]);
                }
            }

            double d1, d2, d3;
            d1 = d2 = d3 = 0;
            double tds_totfromDate = 0;

            int cmon = 0, rnom = 0;
            string[] monthVal = new string[NumericProperties.NumberOfMonths];
            double[] rentblformMonthVal = new double[NumericProperties.NumberOfMonths];
            // This per-employee HRA figure is added on top of the calculated exemption in both the
            // yearly and the monthly result.
            double deductFrmPrev = Conversion.C.Dbl(GetValue(dsSalaryData.Tables[CommonTableProperties.TDS_ITDetail], "HRA_Per_Month", Conversion.C.Str(hsh[StringFactory.TDSStringFactory.EmployeeNo])));

            string errorMessage = string.Empty;
            // This settings lookup decides whether rent-arrear rows may be used in the monthly
            // loop. errorMessage is not inspected, and a null or empty table leaves
            // IsDataForRentCal_available true.
            IDao dao = (IDao)ObjectFactory.CreateObject(DAOClassProperties.CommonDAO);
            HybridDictionary hshParam = new HybridDictionary();
            hshParam[StringFactory.CommonStringFactory.QueryName] = StringFactory.CommonStringFactory.SelectSettings;
            hshParam[StringFactory.CommonStringFactory.SettingName] = TDSConstantProperties.HRA_RentArrear_ExcludedEmployees;
            hshParam[StringFactory.CommonStringFactory.EmployeeID] = Conversion.C.Int(hsh[StringFactory.TDSStringFactory.EmployeeNo]);
            DataTable dtSettings = dao.SelectData(hshParam, out errorMessage);
            bool IsDataForRentCal_available = true;
            if (dtSettings != null && dtSettings.Rows.Count > 0)
            {
                // The stored list is wrapped in pipes so that an exact employee number matches,
                // not a substring. For example, "12|45" becomes "|12|45|", which contains "|45|"
                // but not "|4|".
                string s = "|" + Conversion.C.Str(dtSettings.Rows[0][FieldNameProperties.TDS_EmpDetail.IsEmployer]) + "|";

                if (s.Contains("|" + Conversion.C.Int(hsh[StringFactory.TDSStringFactory.EmployeeNo]) + "|"))
                {
                    IsDataForRentCal_available = false;
                }
            }

            System.Data.DataTable dtSalary;
            System.Data.DataRow[] drEEE_RENT;
            // This is the yearly path. It uses the tt_tot summed by the backward scan and the
            // head's total Amount, then returns before any monthly arrays are filled.
            if (cityName == TDSConstantProperties.CityCategoryB2 || cityName == string.Empty)
            {

                empCityCategory = Conversion.C.Str(GetEmployeeDetail(dsSalaryData.Tables[CommonTableProperties.EmployeeCommonTable], FieldNameProperties.EmployeeCommonTable.EMP_CADRE)).ToUpper();

                // For an employee with a previous employer, the category chosen from the employer
                // counts above takes the place of the EMP_CADRE value.
                if (Conversion.C.Bool(hsh[StringFactory.TDSStringFactory.IsPreviousEmployer]) && !Conversion.C.IsBlank(CityCategory_for_XYZ_cities))
                {
                    empCityCategory = CityCategory_for_XYZ_cities;
                }
                d1 = Conversion.C.Dbl(GetValue(dsSalaryData.Tables[CommonTableProperties.TDS_ITDetail], TDSConstantProperties.RentBlFor_cur_month, Conversion.C.Str(hsh[StringFactory.TDSStringFactory.EmployeeNo])));

                // For example, with rent of 120000 and tt_tot of 600000, d2 is 120000 - 60000 =
                // 60000 before CheckNegative.
                d2 = CommonFunctions.CheckNegative(d1 - (tt_tot * 10 / NumericProperties.Hundred));

                // CityCategoryB1_B2, or a blank category, gets 50% of salary and every other
                // category gets 40%. With tt_tot of 600000 that gives 300000 or 240000.
                if (empCityCategory == TDSConstantProperties.CityCategoryB1_B2 || empCityCategory == string.Empty)
                {

                    rent = tt_tot * 50 / NumericProperties.Hundred;
                }
                else
                {

                    rent = tt_tot * 40 / NumericProperties.Hundred;
                }
                tds_totfromDate = Conversion.C.Dbl(drMonthlyData[FieldNameProperties.TDS_EmpDetail.Amount]);

                // Unlike the monthly path, this result is not rounded.
                drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = CommonFunctions.CheckNegative(CommonFunctions.GetMinimum(d2, rent, tds_totfromDate)) + deductFrmPrev;
                return;
            }

            // These calls fill monthVal with each month's city category and rentblformMonthVal
            // with each month's rent. Both arrays are indexed from April, at position 0, onward.
            GetMonthWiseCityCategory(dsSalaryData.Tables[CommonTableProperties.EmployeeCommonTable], FieldNameProperties.EmployeeCommonTable.EMP_CADRE, monthVal);
            GetMonthWiseRent(dsSalaryData.Tables[CommonTableProperties.TDS_ITMonthDetail], TDSConstantProperties.RentBlFor_cur_month, Conversion.C.Str(hsh[StringFactory.TDSStringFactory.EmployeeNo]), rentblformMonthVal);

            // i runs from 4 to 15 so that April to December come first and January to March wrap
            // round through the subtraction. cmon must end up between 1 and 12, or the DateTime
            // constructor below throws ArgumentOutOfRangeException.
            for (int i = 4; i <= 15; i++)
            {
                // tt_tot is reset here because, in this loop, it holds one month's salary and no
                // longer the yearly total from the scan.
                tt_tot = 0;
                if (i > NumericProperties.NumberOfMonths)
                {
                    cmon = i - NumericProperties.NumberOfMonths;
                }
                else
                {
                    cmon = i;
                }

                // rnom counts months from April. Month 4 maps to 0 and month 12 to 8, while month
                // 1 maps to 9 and month 3 to 11.
                if (cmon >= 4)
                {
                    rnom = cmon - 4;
                }
                else
                {
                    rnom = cmon + 8;
                }

                DateTime SalaryMonth_startDate = new DateTime(2000, cmon, NumericProperties.One);
                // MonthName is the first three letters of the formatted month, upper-cased, and it
                // serves as the month column name in the monthly rows. For example, "April" gives
                // "APR". The name is formatted with the current culture, and a name shorter than
                // three letters would make Substring throw.
                MonthName = SalaryMonth_startDate.ToString(CommonConstantProperties.DateFormat_MMMM).Substring(0, 3).ToUpper();

                // Rent-arrear rows are used only when the global flag is set and the employee is
                // not in the excluded-settings list. In every other case the salary comes from the
                // month columns of the rows found by the backward scan.
                if (EasyPay.Users.Consider_ArrearsInBaseMonth_TDS && IsDataForRentCal_available != false)
                {
                    dtSalary = dsSalaryData_Rent.Tables[0];
                    DataTable dt_empWise_Rent11_Months = dtSalary;
                    // The filter is built by plain concatenation, so the Tds_Rent_Arrear_Table
                    // constants must carry the column names and operators around EmpID and
                    // MonthName. Note that it uses the EmpID parameter, not EmployeeNo from hsh.
                    drEEE_RENT = dt_empWise_Rent11_Months.Select(string.Concat(FieldNameProperties.Tds_Rent_Arrear_Table.EMP_ID, EmpID, FieldNameProperties.Tds_Rent_Arrear_Table.Attribute, MonthName, FieldNameProperties.Tds_Rent_Arrear_Table.APP_FY_YEAR));

                    // Only the first matching arrear row is read. Each salary column is added only
                    // if the table has it, so a missing column counts as zero and does not throw.
                    if (drEEE_RENT.Length > 0)
                    {
                        if (dtSalary.Columns.Contains(CommonConstantProperties.Basic))
                        {
                            tt_tot += Conversion.C.Dbl(drEEE_RENT[0][CommonConstantProperties.Basic]);
                        }
                        if (dtSalary.Columns.Contains(CommonConstantProperties.DearenssPay_Arrear))
                        {
                            tt_tot += Conversion.C.Dbl(drEEE_RENT[0][CommonConstantProperties.DearenssPay_Arrear]);
                        }
                        if (dtSalary.Columns.Contains(CommonConstantProperties.DearenssPay))
                        {
                            tt_tot += Conversion.C.Dbl(drEEE_RENT[0][CommonConstantProperties.DearenssPay]);
                        }
                    }
                    else
                    {
                        // With no arrear row for this month, the code falls back to the month
                        // column of the Basic, DA-arrear and DA rows. A row that was not found is
                        // skipped, so it counts as zero.
                        if (drTt_cur != null)
                        {
                            tt_tot += Conversion.C.Dbl(drTt_cur[MonthName]);
                        }
                        if (drBnkLt_value != null)
                        {
                            tt_tot += Conversion.C.Dbl(drBnkLt_value[MonthName]);
                        }
                        if (drTt_prev != null)
                        {
                            tt_tot += Conversion.C.Dbl(drTt_prev[MonthName]);
                        }
                    }
                }
                else
                {
                    if (drTt_cur != null)
                    {
                        tt_tot += Conversion.C.Dbl(drTt_cur[MonthName]);
                    }
                    if (drBnkLt_value != null)
                    {
                        tt_tot += Conversion.C.Dbl(drBnkLt_value[MonthName]);
                    }
                    if (drTt_prev != null)
                    {
                        tt_tot += Conversion.C.Dbl(drTt_prev[MonthName]);
                    }
                }

                // This is the same rent-minus-10% rule as the yearly path, but it uses this
                // month's rent and this month's salary.
                d2 = CommonFunctions.CheckNegative(Conversion.C.Dbl(rentblformMonthVal[rnom])
                    - tt_tot * 10 / NumericProperties.Hundred);

                // Here, unlike the yearly path, months marked PreviousEmployer get 40% and every
                // other month, including a blank one, gets 50%.
                if (Conversion.C.Str(monthVal[rnom]).ToUpper() == CommonConstantProperties.PreviousEmployer)
                {
                    rent = tt_tot * 40 / NumericProperties.Hundred;
                }
                else
                {
                    rent = tt_tot * 50 / NumericProperties.Hundred;
                }
                // The HRA received for this month is read from the head row's month column. The
                // lowest of the three figures is added to d3.
                tds_totfromDate = Conversion.C.Dbl(drMonthlyData[MonthName]);
                d3 += CommonFunctions.CheckNegative(CommonFunctions.GetMinimum(d2, rent, tds_totfromDate));
            }
            // The yearly total plus HRA_Per_Month is rounded to whole units with midpoint values
            // rounded away from zero. For example, 1234.5 becomes 1235 and -0.5 becomes -1.
            drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = Math.Round(d3 + deductFrmPrev, 0, MidpointRounding.AwayFromZero);

        }
        /// <summary>
        /// These heads always record zero exemption, whatever the input.
        /// </summary>
        public static void CityCompensatoryAllowance(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = 0;
        }

        public static void EnterTainmentAllowanceA(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = 0;
        }


        public static void TiffinAllowance(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = 0;
        }


        public static void FixedMedicalAllowance(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = 0;
        }

        public static void ServantAllownace(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = 0;
        }


        public static void AllowancetoHighCourtJudges(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            // The whole amount received under this head is treated as the exempt value.
            drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = Conversion.C.Dbl(drMonthlyData[FieldNameProperties.TDS_EmpDetail.Amount]);
        }


        public static void AllowanceFromUNO(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = Conversion.C.Dbl(drMonthlyData[FieldNameProperties.TDS_EmpDetail.Amount]);
        }

        public static void CompensatoryAllowanceunderarticle222ofPrivateConstitu(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = Conversion.C.Dbl(drMonthlyData[FieldNameProperties.TDS_EmpDetail.Amount]);
        }


        public static void TravelAllowance(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            // The value from GetTransferAllowance for this employee's earnings under the head is
            // capped by the Amount actually received.
            double tadv = GetTransferAllowance(drHeadList, dsSalaryData.Tables[CommonTableProperties.Earnings_AmountTable], Conversion.C.Str(hsh[StringFactory.TDSStringFactory.EmployeeNo]));
            drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = CommonFunctions.GetMinimum(tadv, Conversion.C.Dbl(drMonthlyData[FieldNameProperties.TDS_EmpDetail.Amount]));
        }


        /// <summary>
        /// This uses the same rule as TravelAllowance: the GetTransferAllowance value capped by the
        /// Amount received.
        /// </summary>
        public static void TransferAllowance(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            double tadv = GetTransferAllowance(drHeadList, dsSalaryData.Tables[CommonTableProperties.Earnings_AmountTable], Conversion.C.Str(hsh[StringFactory.TDSStringFactory.EmployeeNo]));
            drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = CommonFunctions.GetMinimum(tadv, Conversion.C.Dbl(drMonthlyData[FieldNameProperties.TDS_EmpDetail.Amount]));


        }

        /// <summary>
        /// This uses the same GetTransferAllowance-versus-Amount minimum; only the local name
        /// differs.
        /// </summary>
        public static void ConveyanceAllowance(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            double convamt = GetTransferAllowance(drHeadList, dsSalaryData.Tables[CommonTableProperties.Earnings_AmountTable], Conversion.C.Str(hsh[StringFactory.TDSStringFactory.EmployeeNo]));
            drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = CommonFunctions.GetMinimum(convamt, Conversion.C.Dbl(drMonthlyData[FieldNameProperties.TDS_EmpDetail.Amount]));
        }


        public static void HelperfordutyAllowance(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            double tadv = GetTransferAllowance(drHeadList, dsSalaryData.Tables[CommonTableProperties.Earnings_AmountTable], Conversion.C.Str(hsh[StringFactory.TDSStringFactory.EmployeeNo]));
            drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = CommonFunctions.GetMinimum(tadv, Conversion.C.Dbl(drMonthlyData[FieldNameProperties.TDS_EmpDetail.Amount]));
        }




        public static void AcademicResearchProfessionalencouragement(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            double resamt = GetTransferAllowance(drHeadList, dsSalaryData.Tables[CommonTableProperties.Earnings_AmountTable], Conversion.C.Str(hsh[StringFactory.TDSStringFactory.EmployeeNo]));
            drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = CommonFunctions.GetMinimum(resamt, Conversion.C.Dbl(drMonthlyData[FieldNameProperties.TDS_EmpDetail.Amount]));
        }

        public static void UniformAllowance(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            double resamt = GetTransferAllowance(drHeadList, dsSalaryData.Tables[CommonTableProperties.Earnings_AmountTable], Conversion.C.Str(hsh[StringFactory.TDSStringFactory.EmployeeNo]));
            drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = CommonFunctions.GetMinimum(resamt, Conversion.C.Dbl(drMonthlyData[FieldNameProperties.TDS_EmpDetail.Amount]));
        }

        public static void SpecialCompensatoryHighAltitudeUncongenialSnowBoundAr(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            double resamt = GetTransferAllowance(drHeadList, dsSalaryData.Tables[CommonTableProperties.Earnings_AmountTable], Conversion.C.Str(hsh[StringFactory.TDSStringFactory.EmployeeNo]));
            drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = CommonFunctions.GetMinimum(resamt, Conversion.C.Dbl(drMonthlyData[FieldNameProperties.TDS_EmpDetail.Amount]));
        }

        public static void BorderRemoteLocalityDifficultDisturbedArea(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            double resamt = GetTransferAllowance(drHeadList, dsSalaryData.Tables[CommonTableProperties.Earnings_AmountTable], Conversion.C.Str(hsh[StringFactory.TDSStringFactory.EmployeeNo]));
            drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = CommonFunctions.GetMinimum(resamt, Conversion.C.Dbl(drMonthlyData[FieldNameProperties.TDS_EmpDetail.Amount]));
        }



        public static void TribalAreasScheduledAreasAllowance(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            double resamt = GetTransferAllowance(drHeadList, dsSalaryData.Tables[CommonTableProperties.Earnings_AmountTable], Conversion.C.Str(hsh[StringFactory.TDSStringFactory.EmployeeNo]));
            drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = CommonFunctions.GetMinimum(resamt, Conversion.C.Dbl(drMonthlyData[FieldNameProperties.TDS_EmpDetail.Amount]));
        }


        public static void DutyTransportationAllowance(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            // The exempt value is 70% of the Amount, capped by Seventy2K. For example, an Amount
            // of 50000 gives 35000 before the cap.
            drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = CommonFunctions.GetMinimum(Conversion.C.Dbl(drMonthlyData[FieldNameProperties.TDS_EmpDetail.Amount]) * 70 / NumericProperties.Hundred, NumericProperties.Seventy2K);
        }

        public static void ChildrenEducationAllowance(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            // The number of children is read from the dependent details and capped at Two by
            // GetMinimum, then truncated back to an int. Zero children gives a base value of zero.
            int numOfChildren = Conversion.C.Int(GetEmployeeDetail(dsSalaryData.Tables[CommonTableProperties.TDS_EmpDependentDetail], FieldNameProperties.TDS_ERDetail.NoOfChilds));


            double calvalue = NumericProperties.Hundred;
            numOfChildren = Conversion.C.Int(CommonFunctions.GetMinimum(numOfChildren, NumericProperties.Two));


            // The base value is written first and then read back below. The travel figure from
            // TDS_ITDetail is added to it, so the two steps must stay in this order.
            drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = GetMonthlyAllowance(calvalue * numOfChildren, drMonthlyData);

            double Tds_Childreneducation_Travel_allowance = Conversion.C.Dbl(GetValue(dsSalaryData.Tables[CommonTableProperties.TDS_ITDetail], TDSConstantProperties.TDS_Childreneducation_Travel_allowance, Conversion.C.Str(hsh[StringFactory.TDSStringFactory.EmployeeNo])));

            drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = Conversion.C.Dbl(drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue]) + Tds_Childreneducation_Travel_allowance;
        }

        public static void ChildrenEducationAllowanceHostel(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            int numOfChildren = Conversion.C.Int(GetEmployeeDetail(dsSalaryData.Tables[CommonTableProperties.TDS_EmpDependentDetail], FieldNameProperties.TDS_ERDetail.NoOfChilds));

            // This is the hostel version of ChildrenEducationAllowance and follows the same steps
            // with a TwoHundred rate per child. The value added afterwards is the hostel figure.
            double calvalue = NumericProperties.TwoHundred;

            numOfChildren = Conversion.C.Int(CommonFunctions.GetMinimum(numOfChildren, NumericProperties.Two));

            drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = GetMonthlyAllowance(calvalue * numOfChildren, drMonthlyData);

            double Tds_Childreneducation_Hostel_allowance = Conversion.C.Dbl(GetValue(dsSalaryData.Tables[CommonTableProperties.TDS_ITDetail], TDSConstantProperties.TDS_Childreneducation_Hostel_allowance, Conversion.C.Str(hsh[StringFactory.TDSStringFactory.EmployeeNo])));

            drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = Conversion.C.Dbl(drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue]) + Tds_Childreneducation_Hostel_allowance;
        }



        public static void CompensatoryFieldAreaAllowance(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            // A fixed monthly rate is passed to GetMonthlyAllowance together with the monthly row.
            // Only the rate varies between this head and the similar ones below.
            double calValue = 1300;
            drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = GetMonthlyAllowance(calValue, drMonthlyData);
        }


        public static void CompensatoryModifiedFieldAreaAllowance(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            double calValue = 500;
            drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = GetMonthlyAllowance(calValue, drMonthlyData);
        }


        public static void CounterInsurgencyAllowanceArmedForces(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            double calValue = 1300;
            drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = GetMonthlyAllowance(calValue, drMonthlyData);
        }


        /// <summary>
        /// A fixed rate of ThreeTwoHundred (for an employee flagged IsX_Cities or IsZ_Cities) or
        /// SixteenHundred (otherwise) is scaled by GetMonthlyAllowance. The
        /// Tds_Transport_ReceivingIncome figure is then added. A positive value in the head's
        /// IsZero column replaces that result with a yearly cap.
        /// </summary>
        public static void TransportAllowanceResidenceOffice(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData, DataSet dsSalaryData_Rent)
        {

            double calAmount = NumericProperties.SixteenHundred;
            double calAmount1 = NumericProperties.ThreeTwoHundred;

            bool isX_Cities = Conversion.C.Bool(GetEmployeeDetail(dsSalaryData.Tables[CommonTableProperties.TDS_EmpDependentDetail], FieldNameProperties.TDS_ERDetail.IsX_Cities));
            bool isZ_Cities = Conversion.C.Bool(GetEmployeeDetail(dsSalaryData.Tables[CommonTableProperties.TDS_EmpDependentDetail], FieldNameProperties.TDS_ERDetail.IsZ_Cities));
            // maxAmount comes from the head master row's IsZero column. Zero or a negative value
            // leaves the rate-based result in place.
            double maxAmount = Conversion.C.Dbl(drHeadList[FieldNameProperties.TDS_Master.IsZero]);
            if (isX_Cities || isZ_Cities)
            {
                drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = GetMonthlyAllowance(calAmount1, drMonthlyData);
            }
            else
            {
                drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = GetMonthlyAllowance(calAmount, drMonthlyData);
            }

            // This step reads back the value just written and adds the receiving-income figure to
            // it.
            double Tds_Transport_ReceivingIncome = Conversion.C.Dbl(GetValue(dsSalaryData.Tables[CommonTableProperties.TDS_ITDetail], TDSConstantProperties.Tds_Transport_ReceivingIncome, Conversion.C.Str(hsh[StringFactory.TDSStringFactory.EmployeeNo])));

            drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = Conversion.C.Dbl(drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue]) + Tds_Transport_ReceivingIncome;

            if (maxAmount > 0)
            {

                double tds_totfromDate = 0;
                string MonthName = string.Empty;
                int cmon = 0;
                // This builds the same April-to-March column names as HouseRentAllowance, from
                // "APR" through "MAR". It sums the twelve month columns of the head row into
                // tds_totfromDate.
                for (int i = 4; i <= 15; i++)
                {
                    if (i > NumericProperties.NumberOfMonths)
                    {
                        cmon = i - NumericProperties.NumberOfMonths;
                    }
                    else
                    {
                        cmon = i;
                    }
                    DateTime SalaryMonth_startDate = new DateTime(2000, cmon, NumericProperties.One);
                    MonthName = SalaryMonth_startDate.ToString(CommonConstantProperties.DateFormat_MMMM).Substring(0, 3).ToUpper();
                    tds_totfromDate += Conversion.C.Dbl(drMonthlyData[MonthName]);
                }

                // The yearly receipt is capped by maxAmount plus the receiving-income figure. For
                // example, receipts of 30000 against a cap of 19200 plus 0 give 19200.
                double resamt = CommonFunctions.GetMinimum(tds_totfromDate, maxAmount + Tds_Transport_ReceivingIncome);
                drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = resamt;
            }

        }


        public static void UndergroundAllowance(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            // This follows the fixed-rate pattern with 800 as the monthly rate.
            double calValue = 800;
            drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = GetMonthlyAllowance(calValue, drMonthlyData);
        }


        public static void LunchDinnerRefreshmentAllowance(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = 0;
        }


        public static void HighAltitudeuncongenialclimateAllowanceArmedForces(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
        }


        public static void SpecialCompensatoryhighlyactivefieldareaAllowanceArme(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            // This follows the fixed-rate pattern with 4200 as the monthly rate.
            double calValue = 4200;
            drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = GetMonthlyAllowance(calValue, drMonthlyData);
        }


        public static void IslandDutyAllowanceArmedForces(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            // This follows the fixed-rate pattern with 3250 as the monthly rate.
            double calValue = 3250;
            drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = GetMonthlyAllowance(calValue, drMonthlyData);
        }

        public static void AnyOtherSalary(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            // The cap starts as the head's IsZero column. A positive Limit replaces it with the
            // Limit scaled by GetMonthlyAllowance.
            double days = Conversion.C.Dbl(drHeadList[FieldNameProperties.TDS_Master.IsZero]);
            double amt = Conversion.C.Dbl(drHeadList[FieldNameProperties.TDS_Master.Limit]);
            if (amt > 0)
            {
                days = GetMonthlyAllowance(amt, drMonthlyData);
            }
            // The Amount received is capped by that figure. If Limit is not positive and IsZero is
            // 0, GetMinimum compares the Amount with 0.
            drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = CommonFunctions.GetMinimum(days, Conversion.C.Dbl(drMonthlyData[FieldNameProperties.TDS_EmpDetail.Amount]));
        }


        /// <summary>
        /// This follows the same Limit/IsZero cap rule as AnyOtherSalary.
        /// </summary>
        public static void AnyOtherAllowance(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {

            double days = Conversion.C.Dbl(drHeadList[FieldNameProperties.TDS_Master.IsZero]);
            double amt = Conversion.C.Dbl(drHeadList[FieldNameProperties.TDS_Master.Limit]);
            if (amt > 0)
            {
                days = GetMonthlyAllowance(amt, drMonthlyData);
            }
            drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = CommonFunctions.GetMinimum(days, Conversion.C.Dbl(drMonthlyData[FieldNameProperties.TDS_EmpDetail.Amount]));
        }

        public static void AnyOtherExemptAllowance(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            double tadv = GetTransferAllowance(drHeadList, dsSalaryData.Tables[CommonTableProperties.Earnings_AmountTable], Conversion.C.Str(hsh[StringFactory.TDSStringFactory.EmployeeNo]));
            // The figure from TDS_ITDetail is looked up under the head's own TDSCode plus
            // TAG_VALUE, so each head reads its own entry. It is added to the earnings value from
            // GetTransferAllowance.
            double tdsinc = Conversion.C.Dbl(GetValue(dsSalaryData.Tables[CommonTableProperties.TDS_ITDetail], Conversion.C.Str(drHeadList[FieldNameProperties.TDS_Master.TDSCode] + TDSConstantProperties.TAG_VALUE), Conversion.C.Str(hsh[StringFactory.TDSStringFactory.EmployeeNo])));
            double days = Conversion.C.Dbl(drHeadList[FieldNameProperties.TDS_Master.IsZero]);
            double amt = Conversion.C.Dbl(drHeadList[FieldNameProperties.TDS_Master.Limit]);

            if (amt > 0)
            {
                days = GetMonthlyAllowance(amt, drMonthlyData);
            }
            // A cap of exactly 0 means no cap, so the sum is used as it stands. Any other cap is
            // applied through GetMinimum.
            if (days == 0)
            {
                days = tadv + tdsinc;
            }
            else
            {
                days = CommonFunctions.GetMinimum(tadv + tdsinc, days);
            }
            // The capped sum is then limited again by the Amount received under the head.
            drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = CommonFunctions.GetMinimum(days, Conversion.C.Dbl(drMonthlyData[FieldNameProperties.TDS_EmpDetail.Amount]));



        }


        /// <summary>
        /// This matches AnyOtherExemptAllowance except for the final step. The capped sum is
        /// written without comparing it with the Amount received.
        /// </summary>
        public static void AnyOtherExemptAllowanceNoLimit(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            double tadv = GetTransferAllowance(drHeadList, dsSalaryData.Tables[CommonTableProperties.Earnings_AmountTable], Conversion.C.Str(hsh[StringFactory.TDSStringFactory.EmployeeNo]));
            double tdsinc = Conversion.C.Dbl(GetValue(dsSalaryData.Tables[CommonTableProperties.TDS_ITDetail], Conversion.C.Str(drHeadList[FieldNameProperties.TDS_Master.TDSCode] + TDSConstantProperties.TAG_VALUE), Conversion.C.Str(hsh[StringFactory.TDSStringFactory.EmployeeNo])));
            double days = Conversion.C.Dbl(drHeadList[FieldNameProperties.TDS_Master.IsZero]);
            double amt = Conversion.C.Dbl(drHeadList[FieldNameProperties.TDS_Master.Limit]);

            if (amt > 0)
            {
                days = GetMonthlyAllowance(amt, drMonthlyData);
            }
            if (days == 0)
            {
                days = tadv + tdsinc;
            }
            else
            {
                days = CommonFunctions.GetMinimum(tadv + tdsinc, days);
            }
            drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = days;
        }


        /// <summary>
        /// This uses the same earnings-plus-TDS_ITDetail sum as AnyOtherExemptAllowance, but with a
        /// fixed cap of 15000 in place of the head's Limit and IsZero columns.
        /// </summary>
        public static void MedicalReimbursement(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
        {
            double tadv = GetTransferAllowance(drHeadList, dsSalaryData.Tables[CommonTableProperties.Earnings_AmountTable], Conversion.C.Str(hsh[StringFactory.TDSStringFactory.EmployeeNo]));
            double tdsinc = Conversion.C.Dbl(GetValue(dsSalaryData.Tables[CommonTableProperties.TDS_ITDetail], Conversion.C.Str(drHeadList[FieldNameProperties.TDS_Master.TDSCode] + TDSConstantProperties.TAG_VALUE), Conversion.C.Str(hsh[StringFactory.TDSStringFactory.EmployeeNo])));

            double days = 15000;

            if (days == 0)
            {
                days = tadv + tdsinc;
            }
            else
            {
                days = CommonFunctions.GetMinimum(tadv + tdsinc, days);
            }
            // The result is the lowest of three values: the sum, 15000 and the Amount received.
            // For example, a sum of 18000 and an Amount of 12000 give 12000.
            drResult[FieldNameProperties.TDS_Incvalue.TDSIncValue] = CommonFunctions.GetMinimum(days, Conversion.C.Dbl(drMonthlyData[FieldNameProperties.TDS_EmpDetail.Amount]));
        }
    }
}
