/*
 * Works out one income or deduction line of a tax computation per method and writes the figure
 * into the result row the caller passes in. Each method reads declared amounts from the
 * XMLSTOREDVALUE table with GetDeclaredAmount, keyed by a field name and hsh["HRYear"], and reads
 * checkbox flags with GetColVal. Deduction80D and Deduction80CCD1B also take monthly figures from
 * dtMonthlyData by filtering its shared DefaultView on ParticularsOne892c and hsh["FAFYear"]. Most
 * results are then capped with CommonFunctions.GetMinimum against fixed limits. Each method writes
 * the same value into ActAmount, ReqAmount and AllowedDeduction and sets PaidAmount and BalAmount
 * to zero.
 */
using System.Collections.Specialized;
using System.Data;
using IXTARIX.Mst;

namespace IXTARIX.Model.DAO
{
	public partial class TDSFunctions
	{
		/// <summary>
		/// Reports savings bank interest plus fixed deposit interest as one uncapped figure; for
		/// example 3000 and 7000 give 10000.
		/// </summary>
		public static void IncomeFromOtherSources(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
		{
			double savingsInterest = Conversion.C.Dbl(TDSFunctions.GetDeclaredAmount(dsSalaryData.Tables["XMLSTOREDVALUE"], "InterestOnSavingBank", Conversion.C.Str(hsh["HRYear"])));
			double depositInterest = Conversion.C.Dbl(TDSFunctions.GetDeclaredAmount(dsSalaryData.Tables["XMLSTOREDVALUE"], "InterestOnFixedDeposit", Conversion.C.Str(hsh["HRYear"])));
			double totalInterest = savingsInterest + depositInterest;
			drResult["ActAmount"] = totalInterest;
			drResult["ReqAmount"] = totalInterest;
			drResult["PaidAmount"] = 0;
			drResult["BalAmount"] = 0;
			drResult["AllowedDeduction"] = totalInterest;
			drResult["BalAmount"] = 0;
		}

		/// <summary>
		/// The declared gross salary from an earlier employer is used only when
		/// hsh["CurrentFromDate"] converts to true; otherwise the line is zero.
		/// </summary>
		public static void IncomeFromPreviousEmployer(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
		{
			double previousSalary;
			if (Conversion.C.Bool(hsh["CurrentFromDate"]))
			{
				previousSalary = TDSFunctions.GetDeclaredAmount(dsSalaryData.Tables["XMLSTOREDVALUE"], "GrossTaxableSalaryUnder17(3)", Conversion.C.Str(hsh["HRYear"]));
			}
			else
			{
				previousSalary = 0.0;
			}
			drResult["ActAmount"] = previousSalary;
			drResult["ReqAmount"] = previousSalary;
			drResult["PaidAmount"] = 0;
			drResult["BalAmount"] = 0;
			drResult["AllowedDeduction"] = previousSalary;
			drResult["BalAmount"] = 0;
		}

		/// <summary>
		/// The declared LTSSAlloted amount is limited to 20000, so a declaration of 25000 yields
		/// 20000, and the result then passes through CheckNegative.
		/// </summary>
		public static void Deduction80CCF(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
		{
			string fieldName = "LTSSAlloted";
			double deduction = 0.0;
			double allotted = Conversion.C.Dbl(TDSFunctions.GetDeclaredAmount(dsSalaryData.Tables["XMLSTOREDVALUE"], fieldName, Conversion.C.Str(hsh["HRYear"])));
			string allottedText = Conversion.C.Str(TDSFunctions.GetDeclaredValue(dsSalaryData.Tables["XMLSTOREDVALUE"], fieldName, Conversion.C.Str(hsh["HRYear"])));
			checked
			{
				double[] vals = new double[]
				{
					allotted,
					20000.0
				};
				deduction = CommonFunctions.CheckNegative(CommonFunctions.GetMinimum(vals));
				drResult["ActAmount"] = deduction;
				drResult["ReqAmount"] = deduction;
				drResult["PaidAmount"] = 0;
				drResult["BalAmount"] = 0;
				drResult["AllowedDeduction"] = deduction;
				drResult["BalAmount"] = 0;
			}
		}

		/// <summary>
		/// Combines declared health premiums with matching monthly rows, then applies a chain of
		/// caps whose limits rise for a senior citizen.
		/// </summary>
		public static void Deduction80D(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
		{
			checked
			{
				DataRow dataRow = null;
				DataTable table = dtMonthlyData;
				DataView defaultView = table.DefaultView;
				unchecked
				{
					// Each lookup sets a filter, takes the first matching row and clears the
					// filter again. DefaultView belongs to the table, so a filter left in place
					// would narrow the next lookup and any later user of the same view.
					defaultView.RowFilter = "ParticularsOne892c='HealthIns5000'And FAFYear=" + Conversion.C.Str(Conversion.C.Int(hsh["FAFYear"]));
					dataRow = TDSFunctions.GetFirstRow(defaultView);
					defaultView.RowFilter = string.Empty;
					double monthlySelf = (dataRow == null) ? 0.0 : Conversion.C.Dbl(dataRow["ActAmount"]);
					defaultView.RowFilter = "ParticularsOne892c='Dependent20000'And FAFYear=" + Conversion.C.Str(Conversion.C.Int(hsh["FAFYear"]));
					dataRow = TDSFunctions.GetFirstRow(defaultView);
					defaultView.RowFilter = string.Empty;
					double monthlyParents = (dataRow == null) ? 0.0 : Conversion.C.Dbl(dataRow["ActAmount"]);
					defaultView.RowFilter = "ParticularsOne892c='Dependent10000'And FAFYear=" + Conversion.C.Str(Conversion.C.Int(hsh["FAFYear"]));
					dataRow = TDSFunctions.GetFirstRow(defaultView);
					defaultView.RowFilter = string.Empty;
					double monthlyOther = (dataRow == null) ? 0.0 : Conversion.C.Dbl(dataRow["ActAmount"]);
					defaultView.RowFilter = "ParticularsOne892c='HealthInsNoCheckup'And FAFYear=" + Conversion.C.Str(Conversion.C.Int(hsh["FAFYear"]));
					dataRow = TDSFunctions.GetFirstRow(defaultView);
					defaultView.RowFilter = string.Empty;
					double monthlyCheckup = (dataRow == null) ? 0.0 : Conversion.C.Dbl(dataRow["ActAmount"]);
					// These declared amounts are read for hsh["HRYear"], while the monthly rows
					// above are matched on hsh["FAFYear"].
					double selfPremium = Conversion.C.Dbl(TDSFunctions.GetDeclaredAmount(dsSalaryData.Tables["XMLSTOREDVALUE"], "Dependent5000", Conversion.C.Str(hsh["HRYear"])));
					double parentsPremium = Conversion.C.Dbl(TDSFunctions.GetDeclaredAmount(dsSalaryData.Tables["XMLSTOREDVALUE"], "Dependent20000", Conversion.C.Str(hsh["HRYear"])));
					double otherPremium = Conversion.C.Dbl(TDSFunctions.GetDeclaredAmount(dsSalaryData.Tables["XMLSTOREDVALUE"], "Dependent10000", Conversion.C.Str(hsh["HRYear"])));
					double checkupAmount = Conversion.C.Dbl(TDSFunctions.GetDeclaredAmount(dsSalaryData.Tables["XMLSTOREDVALUE"], "SelfAndFamilyNoCheckup(1)", Conversion.C.Str(hsh["HRYear"])));
					selfPremium += monthlySelf;
					parentsPremium += monthlyParents;
					otherPremium += monthlyOther;
					checkupAmount += monthlyCheckup;
					double selfDeduction = 0.0;
					double parentsDeduction = 0.0;
					double totalDeduction = 0.0;
					// Reads the birth date from the first row, so XMLSTOREDVALUE must hold at
					// least one row or this line throws.
					bool isSeniorCitizen = ChkSeniorCitizen(Conversion.C.Date(dsSalaryData.Tables["XMLSTOREDVALUE"].Rows[0]["SelfDateOfBirthHRFIFTH"]));
					double[] vals = new double[]
					{
						checkupAmount,
						5000.0
					};
					// The check-up amount is capped at 5000 before it is added to the self premium
					// below.
					checkupAmount = CommonFunctions.GetMinimum(vals);
					// When both the other-dependent and parents premiums are positive, they are
					// merged into parentsPremium with a 30000 cap and the other premium is
					// cleared. The two premiums are therefore never counted separately against
					// their own caps.
					if (otherPremium > 0.0 && parentsPremium > 0.0)
					{
						double[] vals2 = new double[]
						{
							otherPremium + parentsPremium,
							30000.0
						};
						parentsPremium = CommonFunctions.GetMinimum(vals2);
						otherPremium = 0.0;
					}
					// For a senior citizen, self plus check-up is capped at 30000, other at 25000
					// and their sum at 55000. Otherwise the caps are 25000, 25000 and 50000.
					if (isSeniorCitizen)
					{
						double[] vals3 = new double[]
						{
							selfPremium + checkupAmount,
							30000.0
						};
						selfPremium = CommonFunctions.GetMinimum(vals3);
						double[] vals4 = new double[]
						{
							otherPremium,
							25000.0
						};
						otherPremium = CommonFunctions.GetMinimum(vals4);
						double[] vals5 = new double[]
						{
							selfPremium + otherPremium,
							55000.0
						};
						selfDeduction = CommonFunctions.GetMinimum(vals5);
					}
					else
					{
						double[] vals6 = new double[]
						{
							selfPremium + checkupAmount,
							25000.0
						};
						selfPremium = CommonFunctions.GetMinimum(vals6);
						double[] vals7 = new double[]
						{
							otherPremium,
							25000.0
						};
						otherPremium = CommonFunctions.GetMinimum(vals7);
						double[] vals8 = new double[]
						{
							selfPremium + otherPremium,
							50000.0
						};
						selfDeduction = CommonFunctions.GetMinimum(vals8);
					}
					// Example for a non-senior: self 20000 with check-up 6000 becomes 20000 + 5000
					// = 25000, giving selfDeduction 25000. Parents 40000 is capped at 30000, so
					// the total is 55000.
					double[] vals9 = new double[]
					{
						parentsPremium,
						30000.0
					};
					parentsDeduction = CommonFunctions.GetMinimum(vals9);
					totalDeduction = selfDeduction + parentsDeduction;
					drResult["ActAmount"] = totalDeduction;
					drResult["ReqAmount"] = totalDeduction;
					drResult["PaidAmount"] = 0;
					drResult["BalAmount"] = 0;
					drResult["AllowedDeduction"] = totalDeduction;
					drResult["BalAmount"] = 0;
				}
			}
		}

		/// <summary>
		/// The declared DisabledDependnt amount acts only as a switch. When it is positive, the
		/// line is a flat 125000 if the severe checkbox is set and 75000 otherwise. The declared
		/// figure itself and DisabledDependntSevere do not change the result.
		/// </summary>
		public static void Deduction80DD(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
		{
			checked
			{
				double dependentAmount = Conversion.C.Dbl(TDSFunctions.GetDeclaredAmount(dsSalaryData.Tables["XMLSTOREDVALUE"], "DisabledDependnt", Conversion.C.Str(hsh["HRYear"])));
				double severeAmount = Conversion.C.Dbl(TDSFunctions.GetDeclaredAmount(dsSalaryData.Tables["XMLSTOREDVALUE"], "DisabledDependntSevere", Conversion.C.Str(hsh["HRYear"])));
				// Checkbox values are read with GetColVal without a year, unlike the amounts
				// above.
				bool isSevere = Conversion.C.Bool(TDSFunctions.GetColVal(dsSalaryData.Tables["XMLSTOREDVALUE"], "DisabledDependntSevereChkbx"));
				double deduction = 0.0;
				if (dependentAmount > 0.0)
				{
					if (isSevere)
					{
						deduction = 125000.0;
					}
					else
					{
						deduction = 75000.0;
					}
				}
				drResult["ActAmount"] = deduction;
				drResult["ReqAmount"] = deduction;
				drResult["PaidAmount"] = 0;
				drResult["BalAmount"] = 0;
				drResult["AllowedDeduction"] = deduction;
				drResult["BalAmount"] = 0;
			}
		}

		/// <summary>
		/// The deduction is the medical expense less the insurance amount, limited to 60000, 80000
		/// or 40000 depending on the checkboxes, and then passed through CheckNegative. It stays
		/// zero when no expense is declared.
		/// </summary>
		public static void Deduction80DDB(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
		{
			double medicalExpense = Conversion.C.Dbl(TDSFunctions.GetDeclaredAmount(dsSalaryData.Tables["XMLSTOREDVALUE"], "MedicalSplCase", Conversion.C.Str(hsh["HRYear"])));
			double insuranceReimbursed = Conversion.C.Dbl(TDSFunctions.GetDeclaredAmount(dsSalaryData.Tables["XMLSTOREDVALUE"], "MedicalInsPremium", Conversion.C.Str(hsh["HRYear"])));
			bool isSpecialCase = Conversion.C.Bool(TDSFunctions.GetColVal(dsSalaryData.Tables["XMLSTOREDVALUE"], "MedicalSplCaseChkbx"));
			bool isSevereCase = Conversion.C.Bool(TDSFunctions.GetColVal(dsSalaryData.Tables["XMLSTOREDVALUE"], "MedicalSplCaseSevereChkbx"));
			double deduction = 0.0;
			double specialLimit = 60000.0;
			double normalLimit = 40000.0;
			double severeLimit = 80000.0;
			checked
			{
				if (medicalExpense > 0.0)
				{
					// The special-case checkbox is tested first, so if both checkboxes are set the
					// 60000 limit applies rather than 80000.
					if (isSpecialCase)
					{
						double[] vals = new double[]
						{
							medicalExpense - insuranceReimbursed,
							specialLimit
						};
						deduction = CommonFunctions.CheckNegative(CommonFunctions.GetMinimum(vals));
					}
					else if (isSevereCase)
					{
						double[] vals2 = new double[]
						{
							medicalExpense - insuranceReimbursed,
							severeLimit
						};
						deduction = CommonFunctions.CheckNegative(CommonFunctions.GetMinimum(vals2));
					}
					else
					{
						// Example: an expense of 50000 less 5000 reimbursed gives 45000, which the
						// 40000 limit reduces to 40000.
						double[] vals3 = new double[]
						{
							medicalExpense - insuranceReimbursed,
							normalLimit
						};
						deduction = CommonFunctions.CheckNegative(CommonFunctions.GetMinimum(vals3));
					}
				}
				drResult["ActAmount"] = deduction;
				drResult["ReqAmount"] = deduction;
				drResult["PaidAmount"] = 0;
				drResult["BalAmount"] = 0;
				drResult["AllowedDeduction"] = deduction;
				drResult["BalAmount"] = 0;
			}
		}

		/// <summary>
		/// The declared amount is passed through with no limit.
		/// </summary>
		public static void Deduction80E(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
		{
			double loanInterest = Conversion.C.Dbl(TDSFunctions.GetDeclaredAmount(dsSalaryData.Tables["XMLSTOREDVALUE"], "Deduction80D16", Conversion.C.Str(hsh["HRYear"])));
			double deduction = loanInterest;
			drResult["ActAmount"] = deduction;
			drResult["ReqAmount"] = deduction;
			drResult["PaidAmount"] = 0;
			drResult["BalAmount"] = 0;
			drResult["AllowedDeduction"] = deduction;
			drResult["BalAmount"] = 0;
		}

		/// <summary>
		/// Qualifying donations count in full and other donations at half; for example 10000 and
		/// 4000 give 10000 + 2000 = 12000.
		/// </summary>
		public static void Deduction80G(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
		{
			double fullDonation = Conversion.C.Dbl(TDSFunctions.GetDeclaredAmount(dsSalaryData.Tables["XMLSTOREDVALUE"], "DonationQuap", Conversion.C.Str(hsh["HRYear"])));
			double otherDonation = Conversion.C.Dbl(TDSFunctions.GetDeclaredAmount(dsSalaryData.Tables["XMLSTOREDVALUE"], "DonationOther", Conversion.C.Str(hsh["HRYear"])));
			double deduction = fullDonation + otherDonation * 50.0 / 100.0;
			drResult["ActAmount"] = deduction;
			drResult["ReqAmount"] = deduction;
			drResult["PaidAmount"] = 0;
			drResult["BalAmount"] = 0;
			drResult["AllowedDeduction"] = deduction;
			drResult["BalAmount"] = 0;
		}

		/// <summary>
		/// The declared HRAExempt10BA amount is capped at 60000, so 72000 becomes 60000 and 45000
		/// stays 45000.
		/// </summary>
		public static void Deduction80GG(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
		{
			double rentAmount = Conversion.C.Dbl(TDSFunctions.GetDeclaredAmount(dsSalaryData.Tables["XMLSTOREDVALUE"], "HRAExempt10BA", Conversion.C.Str(hsh["HRYear"])));
			double deduction;
			double[] vals = new double[]
			{
				rentAmount,
				60000.0
			};
			checked
			{
				deduction = CommonFunctions.GetMinimum(vals);
				drResult["ActAmount"] = deduction;
				drResult["ReqAmount"] = deduction;
				drResult["PaidAmount"] = 0;
				drResult["BalAmount"] = 0;
				drResult["AllowedDeduction"] = deduction;
				drResult["BalAmount"] = 0;
			}
		}

		/// <summary>
		/// Writes zero into every amount column regardless of input.
		/// </summary>
		public static void Deduction80L(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
		{
			double amount = 0.0;
			double deduction = amount;
			drResult["ActAmount"] = deduction;
			drResult["ReqAmount"] = deduction;
			drResult["PaidAmount"] = 0;
			drResult["BalAmount"] = 0;
			drResult["AllowedDeduction"] = deduction;
			drResult["BalAmount"] = 0;
		}

		/// <summary>
		/// The figure written to the row is the employer contribution: the declared NPSEmployer
		/// amount plus the monthly DeductionWithoutLimit row's ActAmount, capped at 50000.
		/// </summary>
		public static void Deduction80CCD1B(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData, double deduction80C, double GTI, double deduction80CCC)
		{
			checked
			{
				DataRow dataRow = null;
				DataTable table = dtMonthlyData;
				DataView defaultView = table.DefaultView;
				unchecked
				{
					// The DeductionWithoutLimit row is fetched here and the filter is cleared
					// straight away, so the Compute call below sees the view's normal row set.
					defaultView.RowFilter = "ParticularsOne892c='DeductionWithoutLimit'And FAFYear=" + Conversion.C.Str(Conversion.C.Int(hsh["FAFYear"]));
					dataRow = TDSFunctions.GetFirstRow(defaultView);
					defaultView.RowFilter = string.Empty;
					double ownContribution = Conversion.C.Dbl(TDSFunctions.GetDeclaredAmount(dsSalaryData.Tables["XMLSTOREDVALUE"], "80CCD(1B)", Conversion.C.Str(hsh["HRYear"])));
					double limitedTotal = CommonFunctions.CheckNegative(Conversion.C.Dbl(dtMonthlyData.Compute("SUM(ParticularsTwo892c)", "ParticularsOne892c='DeductionWithLimit'")));
					double[] vals = new double[]
					{
						ownContribution,
						limitedTotal
					};
					double ownDeduction = CommonFunctions.GetMinimum(vals);
					double[] vals2 = new double[]
					{
						ownDeduction,
						Rates.InvestmentLimit - deduction80C - deduction80CCC
					};
					ownDeduction = CommonFunctions.CheckNegative(CommonFunctions.GetMinimum(vals2));
					// When no monthly row matched, dataRow is null and only the declared amount
					// counts.
					double employerContribution = Conversion.C.Dbl(TDSFunctions.GetDeclaredAmount(dsSalaryData.Tables["XMLSTOREDVALUE"], "NPSEmployer", Conversion.C.Str(hsh["HRYear"])));
					employerContribution += ((dataRow == null) ? 0.0 : Conversion.C.Dbl(dataRow["ActAmount"]));
					double[] vals3 = new double[]
					{
						employerContribution,
						50000.0
					};
					// Example: a declared 45000 plus a monthly 10000 gives 55000, which is capped
					// to 50000.
					employerContribution = CommonFunctions.GetMinimum(vals3);
					drResult["ActAmount"] = employerContribution;
					drResult["ReqAmount"] = employerContribution;
					drResult["PaidAmount"] = 0;
					drResult["BalAmount"] = 0;
					drResult["AllowedDeduction"] = employerContribution;
					drResult["BalAmount"] = 0;
				}
			}
		}

		/// <summary>
		/// The severe checkbox is tested first, so it gives 125000 even when the plain disability
		/// checkbox is also set. The plain checkbox alone gives 75000 and neither gives zero.
		/// </summary>
		public static void Deduction80U(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData)
		{
			bool isDisabled = Conversion.C.Bool(TDSFunctions.GetColVal(dsSalaryData.Tables["XMLSTOREDVALUE"], "PhysicalDisablityChkbx"));
			bool isSeverelyDisabled = Conversion.C.Bool(TDSFunctions.GetColVal(dsSalaryData.Tables["XMLSTOREDVALUE"], "PhysicalDisablitySevereChkbx"));
			checked
			{
				double deduction = 0.0;
				if (isSeverelyDisabled)
				{
					deduction = 125000.0;
				}
				else if (isDisabled)
				{
					deduction = 75000.0;
				}
				else
				{
					deduction = 0.0;
				}
				drResult["ActAmount"] = deduction;
				drResult["ReqAmount"] = deduction;
				drResult["PaidAmount"] = 0;
				drResult["BalAmount"] = 0;
				drResult["AllowedDeduction"] = deduction;
				drResult["BalAmount"] = 0;
			}
		}
	}
}
