/*
 * Builds one monthly row of salary figures per head for an employee, and maps each salary head to
 * the amount it contributes. PopulateMonthlyData fills drMonthlyData from the month-named rows of
 * the pay details table, can rotate the months by one, and projects amounts for months after the
 * last paid one. It keeps the pre-projection sum in mon_tot and the final sum in total. The head
 * methods read those sums, limits from the salary data set and flags in hsh, then write one
 * pay_amount into drResult, so PopulateMonthlyData must fill the row first. AddResultDetails
 * appends one display row to a result table.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using CALDABEX.Mst;
using CALDABEX.Utils;

namespace CALDABEX.Model.DAO
{
	/// <summary>
	/// Summary description for TDSFunctions.
	/// </summary>
	public partial class TDSFunctions
	{
		#region FieldsMapping


		/// <summary>
		/// Fills drMonthlyData for one head. It copies actual amounts per month, optionally rotates
		/// them, then adds projected amounts for a run of columns chosen by the last paid month and
		/// the joining date. The method reads hsh keys CalendarYear, FinancialYear, IsOverride and
		/// EmpLBCalcMethod, and expects drMonthlyData's table to have the twelve month columns plus
		/// mon_tot, tax_total and total.
		/// </summary>
		public static void PopulateMonthlyData(DataTable dtPayDetails, DataRow drMonthlyData, DataRow drHeadList, int EmpID, bool isProjection, DataTable dtSalaryStruc, HybridDictionary hsh, DataTable dtEmployee)
		{	
			// The column named by the head's pay_head, converted to a string, names the field read
			// from each month row of dtPayDetails.
			string strColMonth =  Conversion.C.Str(dtPayDetails.Columns[Conversion.C.Str(drHeadList["pay_head"])]);
			DataRow[] drPayDetail = null;
		
			// Slots 1 to 12 hold April to March in that order, and slot 0 is never used, so
			// dblMonthValues[1] is April and dblMonthValues[12] is March.
			double[] dblMonthValues = new double[13];

			drMonthlyData["field1"] = "Monthlydetails";
			drMonthlyData["CompanyCode"] = drHeadList["CompanyCode"];
			drMonthlyData["pay_head"] = drHeadList["pay_head"];
			drMonthlyData["SerialNoFull"]  = drHeadList["SerialNoFull"];
			drMonthlyData["empid"] = EmpID;
			// The quarter column receives the integer from hsh CalendarYear, and the month column
			// on the next line receives hsh FinancialYear.
			drMonthlyData["quarter"] = Conversion.C.Int(hsh["CalendarYear"]);
			drMonthlyData["month"] = Conversion.C.Int(hsh["FinancialYear"]);
			drMonthlyData["report_type"] = drHeadList["report_type"];
			drMonthlyData["correspondingserialkey"] = drHeadList["correspondingserialkey"];
			// Each month takes the value from the first row whose month matches its abbreviation.
			// GetUpperBound(0) is -1 for an empty match, which gives 0, so a month with no pay row
			// counts as zero.
			drPayDetail = dtPayDetails.Select("month like 'Apr'");
			drMonthlyData["Apr"]  = drPayDetail.GetUpperBound(0) != -1 ? Conversion.C.Dbl(drPayDetail[0][strColMonth]) : 0;
			dblMonthValues[1] = Conversion.C.Dbl(drMonthlyData["Apr"]);
			drPayDetail = dtPayDetails.Select("month like 'May'");
			drMonthlyData["May"] = drPayDetail.GetUpperBound(0) != -1 ? Conversion.C.Dbl(drPayDetail[0][strColMonth]) : 0;
			dblMonthValues[2] = Conversion.C.Dbl(drMonthlyData["May"]);
			drPayDetail = dtPayDetails.Select("month like 'Jun'");
			drMonthlyData["Jun"] = drPayDetail.GetUpperBound(0) != -1 ? Conversion.C.Dbl(drPayDetail[0][strColMonth]) : 0;
			dblMonthValues[3] = Conversion.C.Dbl(drMonthlyData["Jun"]);
			drPayDetail = dtPayDetails.Select("month like 'Jul'");
			drMonthlyData["Jul"] = drPayDetail.GetUpperBound(0) != -1 ? Conversion.C.Dbl(drPayDetail[0][strColMonth]) : 0;
			dblMonthValues[4] = Conversion.C.Dbl(drMonthlyData["Jul"]);
			drPayDetail = dtPayDetails.Select("month like 'Aug'");
			drMonthlyData["Aug"] = drPayDetail.GetUpperBound(0) != -1 ? Conversion.C.Dbl(drPayDetail[0][strColMonth]) : 0;
			dblMonthValues[5] = Conversion.C.Dbl(drMonthlyData["Aug"]);
			drPayDetail = dtPayDetails.Select("month like 'Sep'");
			drMonthlyData["Sep"] = drPayDetail.GetUpperBound(0) != -1 ? Conversion.C.Dbl(drPayDetail[0][strColMonth]) : 0;
			dblMonthValues[6] = Conversion.C.Dbl(drMonthlyData["Sep"]);
			drPayDetail = dtPayDetails.Select("month like 'Oct'");
			drMonthlyData["Oct"] = drPayDetail.GetUpperBound(0) != -1 ? Conversion.C.Dbl(drPayDetail[0][strColMonth]) : 0;
			dblMonthValues[7] = Conversion.C.Dbl(drMonthlyData["Oct"]);
			drPayDetail = dtPayDetails.Select("month like 'Nov'");
			drMonthlyData["Nov"] = drPayDetail.GetUpperBound(0) != -1 ? Conversion.C.Dbl(drPayDetail[0][strColMonth]) : 0;
			dblMonthValues[8] = Conversion.C.Dbl(drMonthlyData["Nov"]);
			drPayDetail = dtPayDetails.Select("month like 'Dec'");
			drMonthlyData["Dec"] = drPayDetail.GetUpperBound(0) != -1 ? Conversion.C.Dbl(drPayDetail[0][strColMonth]) : 0;
			dblMonthValues[9] = Conversion.C.Dbl(drMonthlyData["Dec"]);
			drPayDetail = dtPayDetails.Select("month like 'Jan'");
			drMonthlyData["Jan"] = drPayDetail.GetUpperBound(0) != -1 ? Conversion.C.Dbl(drPayDetail[0][strColMonth]) : 0;
			dblMonthValues[10] = Conversion.C.Dbl(drMonthlyData["Jan"]);
			drPayDetail = dtPayDetails.Select("month like 'Feb'");
			drMonthlyData["Feb"] = drPayDetail.GetUpperBound(0) != -1 ? Conversion.C.Dbl(drPayDetail[0][strColMonth]) : 0;
			dblMonthValues[11] = Conversion.C.Dbl(drMonthlyData["Feb"]);
			drPayDetail = dtPayDetails.Select("month like 'Mar'");
			drMonthlyData["Mar"] = drPayDetail.GetUpperBound(0) != -1 ? Conversion.C.Dbl(drPayDetail[0][strColMonth]) : 0;
			dblMonthValues[12] = Conversion.C.Dbl(drMonthlyData["Mar"]);

			bool blnApplyOverride = Conversion.C.Bool(hsh["IsOverride"]);
			// With override on, each month column takes the previous month's actual value, and
			// April wraps around to take March. For example Apr=100, May=110, Mar=150 becomes
			// May=100, Jun=110, Apr=150.
			if(blnApplyOverride)
			{
				drMonthlyData["Jul"] = dblMonthValues[3];	
				drMonthlyData["Aug"] = dblMonthValues[4];
				drMonthlyData["Sep"] = dblMonthValues[5];
				drMonthlyData["Oct"] = dblMonthValues[6];
				drMonthlyData["Nov"] = dblMonthValues[7];
				drMonthlyData["Dec"] = dblMonthValues[8];
				drMonthlyData["Jan"] = dblMonthValues[9];
				drMonthlyData["Feb"] = dblMonthValues[10];
				drMonthlyData["Mar"] = dblMonthValues[11];
				drMonthlyData["Apr"] = dblMonthValues[12];
				drMonthlyData["May"] = dblMonthValues[1];
				drMonthlyData["Jun"] = dblMonthValues[2];
			}
			// mon_tot is the sum before any projection is added. Because the override only rotates
			// values, this sum is the same with or without it.
			drMonthlyData["mon_tot"] = Conversion.C.Dbl(drMonthlyData["Apr"]) + 
				Conversion.C.Dbl(drMonthlyData["May"]) + 
				Conversion.C.Dbl(drMonthlyData["Jun"]) +
				Conversion.C.Dbl(drMonthlyData["Jul"])+
				Conversion.C.Dbl(drMonthlyData["Aug"])+
				Conversion.C.Dbl(drMonthlyData["Sep"])+
				Conversion.C.Dbl(drMonthlyData["Oct"])+
				Conversion.C.Dbl(drMonthlyData["Nov"])+
				Conversion.C.Dbl(drMonthlyData["Dec"])+
				Conversion.C.Dbl(drMonthlyData["Jan"])+
				Conversion.C.Dbl(drMonthlyData["Feb"])+
				Conversion.C.Dbl(drMonthlyData["Mar"]);
			
			double dblMonthVal = 0;
			string strMonthVal = string.Empty;

			// Both branches read the last row of dtPayDetails, so the table needs at least one
			// row. That row supplies the amount used for partial-monthly heads and the last paid
			// month.
			if(!blnApplyOverride)
			{
				dblMonthVal = Conversion.C.Dbl(dtPayDetails.Rows[dtPayDetails.Rows.Count-1][strColMonth]);
				strMonthVal = Conversion.C.Str(dtPayDetails.Rows[dtPayDetails.Rows.Count-1]["month"]);
			}
			else
			{
				dblMonthVal = Conversion.C.Dbl(dtPayDetails.Rows[dtPayDetails.Rows.Count - 1][strColMonth]);
				strMonthVal = Conversion.C.Str(dtPayDetails.Rows[dtPayDetails.Rows.Count - 1]["month"]);
				
				// The last two characters of pay_month are parsed as a month number, and the
				// following month's abbreviation becomes strMonthVal. For example, a suffix of 07
				// gives July plus one, which is Aug, and 12 gives Jan because the year rolls over.
				// The MMM format follows the current culture, so it only matches a column when the
				// abbreviations equal the column names.
				string strMen = Conversion.C.Str(dtPayDetails.Rows[dtPayDetails.Rows.Count - 1]["pay_month"]);
				strMen = strMen.Substring(strMen.Length-2);

				DateTime dtMen = new DateTime(1900,Conversion.C.Int(strMen),1);
				dtMen = dtMen.AddMonths(1);
				strMonthVal = dtMen.ToString("MMM");
			}

			// Projection starts at the column after the last paid month and runs through the Jun
			// column by column position, so the result depends on column order. If strMonthVal is
			// not a column, IndexOf returns -1 and the start becomes 0.
			int intFromIndex = drMonthlyData.Table.Columns.IndexOf(strMonthVal) + 1;
			int intToIndex = drMonthlyData.Table.Columns.IndexOf("Jun") ; 
			string strYearFrom = "Apr";
			int yearFrom = 100;

			// The joining date comes from the first pay row. If it is blank, the range and the Apr
			// stop column stay as set above.
			if(Conversion.C.Str(dtPayDetails.Rows[0]["DateOfJoining"]) != string.Empty)
			{
				if(Conversion.C.Date(dtPayDetails.Rows[0]["DateOfJoining"])>= Conversion.C.Date(DateInfo.GetYearStart("Jul")) 
					&&  Conversion.C.Date(dtPayDetails.Rows[0]["DateOfJoining"])<= Conversion.C.Date(DateInfo.GetYearEnd("Jun")))
				{
					DateTime dt = Conversion.C.Date(dtPayDetails.Rows[0]["DateOfJoining"]);
					strYearFrom = dt.Date.ToString("MMM");
					// The month abbreviation is recased to a capital first letter and two
					// lowercase letters so it matches the month column names. This assumes a name
					// of at least three characters.
					strYearFrom=strYearFrom.Substring(0,1).ToUpper() + strYearFrom.Substring(1,2).ToLower();
					yearFrom = drMonthlyData.Table.Columns.IndexOf(strYearFrom);
					// When the joining-month column lies before the projection start, the range
					// becomes 0 to -1, which is empty, so nothing is projected. A joining date
					// before the year start empties it the same way.
					if(yearFrom<intFromIndex)
					{
						intFromIndex = 0;
						intToIndex = -1;
					}
				}
				else if(Conversion.C.Date(dtPayDetails.Rows[0]["DateOfJoining"])< Conversion.C.Date(DateInfo.GetYearStart("Jul")))
				{
					intFromIndex = 0;
					intToIndex = -1;
				}
			}
			bool isFemale = false;
			// The gender check runs only for the INCOME TAX head, compared case-insensitively. It
			// checks the sex column for an exact FEMALE first, and otherwise looks for FEMALE
			// anywhere in emp_gender when that column exists. A missing employee row leaves
			// isFemale false.
			if(Conversion.C.Str(drHeadList["pay_head"]).ToUpper()=="INCOME TAX")
			{
				DataRow[] drEmployees = null;
				drEmployees  = dtEmployee.Select("empid = "+EmpID);
				string strSex = string.Empty;
				if(drEmployees.GetUpperBound(0)!=-1)
				{		
					strSex = Conversion.C.Str(drEmployees[0]["sex"]);
				}
				else
				{
					strSex = string.Empty;
				}

				if(strSex.ToUpper()=="FEMALE")
				{
					isFemale = true;
				}
				else
				{
					isFemale = false;
				}
				if(!isFemale)
				{
					if(drEmployees.GetUpperBound(0)!=-1 && drEmployees[0].Table.Columns.Contains("emp_gender"))
					{
						strSex = Conversion.C.Str(drEmployees[0]["emp_gender"]);
					}
					else
					{
						strSex = string.Empty;
					}
					if(strSex.ToUpper().Contains("FEMALE"))
					{
						isFemale = true;
					}
					else
					{
						isFemale = false;
					}
				}
			}

			// Projection runs only when EmpLBCalcMethod is exactly PAID and the head is not the
			// retirement leave encashment head. Otherwise the actual amounts alone feed total.
			if(Conversion.C.Str(drHeadList["pay_head"])!="Leave Encashmentonretirement" && Conversion.C.Str(hsh["EmpLBCalcMethod"])=="PAID")
			{
				double dblAmt = 0;
				for(int i=intFromIndex;i<=intToIndex;i++)
				{
					dblAmt = GetMonthlyAmount(drMonthlyData.Table.Columns[i].ColumnName, dtSalaryStruc, drHeadList);

					// For non-partial heads, each month's amount comes from GetMonthlyAmount. For
					// partial heads, it is the last pay row's value, dblMonthVal. In both cases an
					// exempted head overwrites the month with 0 instead of adding to it.
					if(!Conversion.C.Bool(drHeadList["IsPartialMonthly"]))
					{
						if(Conversion.C.Bool(drHeadList["isExemptedAmount"]))
						{
							dblAmt = 0;
							drMonthlyData[i] = dblAmt;
						}
						else
						{
							if(isFemale)
							{
								// For a female employee the amounts are swapped by month. A May
								// amount of 200 becomes 300, and a 300 in any other month becomes
								// 200. Any other value passes through unchanged.
								if(drMonthlyData.Table.Columns[i].ColumnName.ToUpper()=="MAY" && dblAmt == 200)
								{
									dblAmt = 300;
								}
								else if(drMonthlyData.Table.Columns[i].ColumnName.ToUpper()!="MAY" && dblAmt == 300)
								{
									dblAmt = 200;
								}
							}
							drMonthlyData[i] = Conversion.C.Dbl(drMonthlyData[i]) + dblAmt;
						}
					}
					else
					{
						if(Conversion.C.Bool(drHeadList["isExemptedAmount"]))
						{
							dblAmt = 0;
							drMonthlyData[i] = dblAmt;
						}
						else
						{
							dblAmt = dblMonthVal;
							drMonthlyData[i] = Conversion.C.Dbl(drMonthlyData[i]) + dblAmt;
						}
					}
					// tax_total accumulates only the projected amounts, which are zero for
					// exempted heads. The loop stops after handling the joining-month column, or
					// after the Apr column when no joining month applies.
					drMonthlyData["tax_total"] = Conversion.C.Dbl(drMonthlyData["tax_total"]) + dblAmt;
					if(drMonthlyData.Table.Columns[i].ColumnName.ToUpper() == strYearFrom.ToUpper())
						break;
				}
			}


			// total is the final sum after projection. Heads that pay the full figure use this
			// value, while FeesandCommissionOtherwise uses the earlier mon_tot.
			drMonthlyData["total"] = Conversion.C.Dbl(drMonthlyData["Apr"]) + 
				Conversion.C.Dbl(drMonthlyData["May"])+ 
				Conversion.C.Dbl(drMonthlyData["Jun"])+ 
				Conversion.C.Dbl(drMonthlyData["Jul"])+ 
				Conversion.C.Dbl(drMonthlyData["Aug"])+ 
				Conversion.C.Dbl(drMonthlyData["Sep"])+ 
				Conversion.C.Dbl(drMonthlyData["Oct"])+ 
				Conversion.C.Dbl(drMonthlyData["Nov"])+ 
				Conversion.C.Dbl(drMonthlyData["Dec"])+ 
				Conversion.C.Dbl(drMonthlyData["Jan"])+ 
				Conversion.C.Dbl(drMonthlyData["Feb"])+ 
				Conversion.C.Dbl(drMonthlyData["Mar"]);
		}



		/// <summary>
		/// Every head handler below shares this signature and writes only drResult pay_amount. This
		/// one writes 0 whatever its inputs.
		/// </summary>
		public static void BasicSalary(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
		{
			drResult["pay_amount"] = 0;
		}

		public static void DAFormingPartOfSalary(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData) 
		{
			drResult["pay_amount"] = 0;
		}

		public static void DANotFormingPartOfSalary(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData) 
		{
			drResult["pay_amount"] = 0;
		}

		public static void FeesandCommissionasofturnover(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
		{
			drResult["pay_amount"] = 0;
		}

		public static void FeesandCommissionOtherwise(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData) 
		{
			// The Encashable flag is read from the EmployeeMonthlyDetails table through
			// GetFromEmplStructure. When it is true, the head pays mon_tot, the sum of actual
			// amounts without projection.
			if(Conversion.C.Bool(GetFromEmplStructure(dsSalaryData.Tables["EmployeeMonthlyDetails"],"Encashable")))
				drResult["pay_amount"] = drMonthlyData["mon_tot"];
			else
				drResult["pay_amount"] = 0;
		}

		public static void AdvanceSalary(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData) 
		{
			drResult["pay_amount"] = 0;
		}

		public static void ArrearsofSalary(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
		{
			drResult["pay_amount"] = 0;
		}

		public static void LeaveEncashmentWhileInService(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
		{
			drResult["pay_amount"] = 0;
		}
		
		public static void Leaveencashmentwhileinservicepreceedingyear(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
		{
			drResult["pay_amount"] = 0;
		}

		public static void Leaveencashmentonretirement(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
		{
			double dblVal = 0;
			DataTable dtEmpDetails = dsSalaryData.Tables["EmployeeDetails"];

			// The limit is the LeaveEncashmentLmt amount from EmployeeStructure for the current
			// calculation profile.
			dblVal = GetMaxOrderPrioityAmount(dsSalaryData.Tables["EmployeeStructure"],"LeaveEncashmentLmt",Conversion.C.Str(hsh["calculationprofiledetail"]));
			// When the employer pays the tax and no positive limit is configured, an employee who
			// joined after the year start gets a limit of 300000. Otherwise the limit stays as
			// read, which may be 0.
			if(Conversion.C.Bool(hsh["IsEmpTaxPayment"]) && dblVal<=0)
			{
				if(Conversion.C.Date(dtEmpDetails.Rows[0]["DateOfJoining"]) > Conversion.C.Date(DateInfo.GetYearStart("Jul")))
				{
					dblVal = 300000;
				}
			}

			// The projected total and the limit are passed to CommonFunctions.GetMinimum, and the
			// result goes through CheckNegative before being stored.
			double[] dblAmt = new double[2];
			dblAmt[0] = Conversion.C.Dbl(drMonthlyData["total"]);
			dblAmt[1] = dblVal;
			dblVal = CommonFunctions.CheckNegative(CommonFunctions.GetMinimum(dblAmt));
			drResult["pay_amount"] = dblVal;                      
		}

		public static void Salaryinlieuofnotice(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
		{
			drResult["pay_amount"] = 0;
		}

		public static void Bonus(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
		{
			drResult["pay_amount"] = 0;
		}

		public static void Gratuity(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData, DataTable dtGratuityReceivedFromPrevEmp)
		{
			double dblGratuityLmt = 0;
			dblGratuityLmt = GetMaxOrderPrioityAmount(dsSalaryData.Tables["EmployeeStructure"],"GratuityLmt",Conversion.C.Str(hsh["calculationprofiledetail"]));
			DataTable dtEmpDetails = dsSalaryData.Tables["EmployeeDetails"];

			dblGratuityLmt = GetMaxOrderPrioityAmount(dsSalaryData.Tables["EmployeeStructure"],"GratuityLmt",Conversion.C.Str(hsh["calculationprofiledetail"]));
			// When the employer pays the tax and no positive GratuityLmt is configured, the limit
			// is 2000000 minus u_gratuity from the first previous-employer row. It uses 0 when
			// that table is null or empty, so 500000 already received gives 1500000, passed
			// through CheckNegative.
			if(Conversion.C.Bool(hsh["IsEmpTaxPayment"]) && dblGratuityLmt<=0)
			{
				double dblGratuityReceived = 0;
				if(dtGratuityReceivedFromPrevEmp != null && dtGratuityReceivedFromPrevEmp.Rows.Count > 0){
					dblGratuityReceived = Conversion.C.Dbl(dtGratuityReceivedFromPrevEmp.Rows[0]["u_gratuity"]);
				}

				dblGratuityLmt = CommonFunctions.CheckNegative(2000000 - dblGratuityReceived);
			}

			// The stored gratuity is the result of GetMinimum over the projected total and the
			// limit, passed through CheckNegative.
			double[] dblAmt = new double[2];
			dblAmt[0] = Conversion.C.Dbl(drMonthlyData["total"]);
			dblAmt[1] = dblGratuityLmt;
			double dblGratuity = CommonFunctions.CheckNegative(CommonFunctions.GetMinimum(dblAmt));
			drResult["pay_amount"] = dblGratuity;                      
		}

		public static void MonthlyPension(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
		{
			drResult["pay_amount"] = 0;
		}

		public static void CommutedPension(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
		{
			drResult["pay_amount"] = 0;
		}

		public static void AnnuityfromEmployer(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData) 
		{
			drResult["pay_amount"] = 0;
		}

		public static void Annualaccreationtoprovidentfundemployercontribution(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData) 
		{
			drResult["pay_amount"] = 0;
		}

		public static void ProvidentFundInterestCredited(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
		{
			drResult["pay_amount"] = 0;
		}

		public static void RetrenchmentCompensation(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData) 
		{
			drResult["pay_amount"] = 0;
		}

		public static void Remunerationforextrawork(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData) 
		{
			drResult["pay_amount"] = 0;
		}

		public static void VoluntaryPayment(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
		{
			// The head pays the full projected total with no limit applied.
			drResult["pay_amount"] = drMonthlyData["total"];
		}
	
		public static void SalaryfromUNO(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
		{
			drResult["pay_amount"] = drMonthlyData["total"];	
		}

		public static void SalaryToForeigntechnician(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
		{
			drResult["pay_amount"] = 0;
		}

		public static void Salarytoaforeigndiplomat(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
		{
			drResult["pay_amount"] = 0;
		}

		public static void PaymentreceivedonVoluntaryretirementseperation(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
		{	
			// The fixed 500000 and the projected total go to GetMinimum. Unlike the gratuity and
			// leave heads, the result is stored without a CheckNegative call.
			double[] dblAmt = new double[2];
			dblAmt[0] = 500000;
			dblAmt[1] = Conversion.C.Dbl(drMonthlyData["total"]);
			drResult["pay_amount"] = CommonFunctions.GetMinimum(dblAmt);
		}

		public static void LumpsumPaymentreceivedfromunrecognisedProvidentFund(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData) 
		{
			drResult["pay_amount"] = 0;
		}

		public static void ProfessionaltaxPaidbyemployer(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData) 
		{
			drResult["pay_amount"] = 0;
		}
		public static void IncomeTaxpaidbyemployer(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData) 
		{
			drResult["pay_amount"] = 0;
		}

		public static void SumreceivedunderKeymanPolicyincludingBonus(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData)
		{
			drResult["pay_amount"] = 0;
		}

		public static void Taxablesalarypaidbythepreviousemployer(DataSet dsSalaryData, DataRow drResult, DataRow drHeadList, HybridDictionary hsh, DataRow drMonthlyData) 
		{
			drResult["pay_amount"] = 0;
		}
		
		/// <summary>
		/// Builds one row with the current company ID, the employee ID, fifteen text columns and a
		/// sort order, then appends it. dtResultDetails must define all eighteen of these columns.
		/// </summary>
		public static void  AddResultDetails(DataTable dtResultDetails,int empID,string col1,string col2,string col3,string col4,string col5,string col6,string col7,string col8,string col9,string col10,string col11,string col12,string col13,string col14,string col15,int sortOrder)
		{
			DataRow dr = dtResultDetails.NewRow();									
			dr["CompanyId"] = EasyPay.Users.CompanyID;										
			dr["empId"] = empID;	
			dr["col1"] = col1;
			dr["col2"] = col2;
			dr["col3"] = col3;
			dr["col4"] = col4;
			dr["col5"] = col5;
			dr["col6"] = col6;		
			dr["col7"] = col7;
			dr["col8"] = col8;
			dr["col9"] = col9;
			dr["col10"] = col10;
			dr["col11"] = col11;
			dr["col12"] = col12;										
			dr["col13"] = col13;									
			dr["col14"] = col14;
			dr["col15"] = col15;									
			dr["sortOrder"] = sortOrder;									
			dtResultDetails.Rows.Add(dr);
		}			
		#endregion FieldsMapping
	}
}
