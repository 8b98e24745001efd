/*
 * Builds per-employee certificate data into the report DataSet that TDSFunctions.Process returns.
 * For each id in a comma-separated list from hsh, it copies that employee's monthly rows into a
 * working table, totals them with DataTable.Compute, and writes one declaration row plus several
 * schedule rows. Monthly rows, DAO employee rows and vehicle rows are looked up through DataViews
 * that are sorted once before the loop, and a separate employee-info query supplies amounts for
 * each period. Rounding differences are pushed into the first positive component so that the parts
 * add up to a whole-number total. Progress is published under a key derived from the process
 * value, and after the loop the DAO fills more tables into the same DataSet, which is then
 * returned.
 */
using System;
using System.Web;
using Telerik.Web;
using Telerik.Web.UI;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Resources;
using CALDABEX.Dataset;
using EasyPay.Model.DAO;
using EasyPay.Model;
using System.Net.Sockets;
using System.Security.Cryptography;
using FarPoint.Excel;
using CALDABEX.Utils;
using CALDABEX.Mst;
using EasyPay;

namespace CALDABEX.Model.DAO
{
	public partial class TDSFunctions
	{					
		/// <summary>
		/// Reads its inputs from hsh, and it rewrites the process entry of hsh while it runs. It
		/// returns the DataSet built by Process, which may be cut short at the early return or have
		/// rows added for every id in the list.
		/// </summary>
		public static object CertificateProcess(HybridDictionary hsh)
		{
			
			string e = string.Empty;
			
			// Each element of the split list is later parsed with Conversion.C.Int and used as the
			// lookup key. For example, "12,15" gives two passes of the loop, one for 12 and one
			// for 15.
			string[] empids = Conversion.C.Str(hsh[SK.BA(255523684)]).Split(',');
			string savedProcess = string.Empty;
			string intDeductee = Conversion.C.Str(hsh[SK.BA(255523684)]);
			// Every table used below is taken from this one DataSet, so the rows added here land
			// in the object the caller gets back.
			DSReports dsRep = (DSReports)TDSFunctions.Process(hsh);
			// When this flag is present and true, the raw Process result is returned before any
			// certificate rows are built.
			if (hsh.Contains(SK.BA(255555056)) && Conversion.C.Bool(hsh[SK.BA(255555056)])) return dsRep;
			DataRow row = null;
			DataTable dtDeclareForm = dsRep.Tables[SK.BA(255508107)];
			DataTable dtSchedC = dsRep.Tables[SK.BA(255500539)];
			DataRow dr = null;
			DataTable dtSchedF = dsRep.Tables[SK.BA(255503223)];
			DataRow drSchedF = null;
			double amt = 0.00;
			DataTable dtSchedFRawData = dsRep.Tables[SK.BA(255516236)];
			DataRow drSchedFRawData = null;
			DataTable dtFormPayMonths = dsRep.Tables[SK.BA(255498675)];
			DataTable dtSchedPC = dsRep.Tables[SK.BA(255554233)];
			DataRow drFormPayMonths = null;
			double amtPayMonths = 0.00;
			DataTable dtEmployer = dsRep.Tables[SK.BA(255501812)];
			EasyPay.Model.DAO.IDao iDao = (IDao)ObjectFactory.CreateObject(SK.BA(255556028));
			// Writes the original id string back under the same key, so the DAO queries below see
			// the full list.
			hsh[SK.BA(255523684)] = intDeductee;
			DataTable dtMonthly = null;
			DataTable dtDAOTable = null;
			// Keeps the caller's process value, because the branches below may overwrite it in hsh
			// before the views are set up.
			savedProcess = Conversion.C.Str(hsh[SK.BA(255495988)]);
			
			// A separate query with its own fixed process value. It is filtered per employee at
			// the period-amount step, and a null result skips that step.
			HybridDictionary hEmpInfo = new HybridDictionary();
			hEmpInfo[SK.BA(255495988)] = SK.BA(255468614);
			hEmpInfo[SK.BA(255459502)] = hsh[SK.BA(255459502)];
			hEmpInfo[SK.BA(255523684)] = hsh[SK.BA(255523684)];
			hEmpInfo[SK.BA(255463610)] = hsh[SK.BA(255463610)];
			hEmpInfo[SK.BA(255462114)] = hsh[SK.BA(255462114)];
			DataTable dtEmpInfo = iDao.SelectData(hEmpInfo, out e);
			
			// Whatever the process key holds, dtMonthly ends up with monthly rows. Either they
			// come from the report table with the employee rows selected through the DAO, or, in
			// the last branch, the DAO result serves as both. The first three branches also switch
			// hsh to one fixed process value, which savedProcess undoes further down.
			if(Conversion.C.Str(hsh[SK.BA(255495988)]) != SK.BA(255459823) && Conversion.C.Str(hsh[SK.BA(255495988)]) != SK.BA(255459839)){
				dtMonthly = dsRep.Tables[SK.BA(255516540)];
			
				dtDAOTable = iDao.SelectData(hsh, out e);
				hsh[SK.BA(255495988)] = SK.BA(255459823);
			}
			else if(Conversion.C.Int(hsh[SK.BA(255555047)]) != 0){
				dtMonthly = dsRep.Tables[SK.BA(255516540)];
				dtDAOTable = iDao.SelectData(hsh, out e);
				hsh[SK.BA(255495988)] = SK.BA(255459823);
			}
			else if(Conversion.C.Int(hsh[SK.BA(255555054)]) != 0)
			{
				dtMonthly = dsRep.Tables[SK.BA(255516540)];
				dtDAOTable = iDao.SelectData(hsh, out e);
				hsh[SK.BA(255495988)] = SK.BA(255459823);
			}
			else    {
				dtMonthly = iDao.SelectData(hsh, out e);
				dtDAOTable = dtMonthly;
			}
			
			// The shared DefaultView may carry a filter from earlier use, so it is cleared before
			// FindRows. Otherwise FindRows would search only the rows that filter leaves visible.
			DataView dv = dtMonthly.DefaultView;
			dv.RowFilter = string.Empty;
            // DataView.FindRows searches on the Sort key and needs Sort to be set. The loop passes
            // the employee id as an int, so this sort must be in place first.
            dv.Sort = SK.BA(255499725);
            DataView dvDAOTable = null;           
            // dtDAOTable can stay null only if SelectData returns null. In that case no view is
            // built, and every DAO-based step inside the loop is guarded by the same null check.
            if (dtDAOTable != null)
            {
                dvDAOTable = dtDAOTable.DefaultView;
                dvDAOTable.Sort = SK.BA(255502527);
            }
            DataView dvSchedPC = null;
			if(dtSchedPC != null)
			{
				dvSchedPC = dtSchedPC.DefaultView;
				dvSchedPC.Sort = SK.BA(255502527);
			}
			// Puts back the process value the caller passed, so the progress key and the later
			// comparisons on the process entry see that value rather than the fixed one a branch
			// set.
			if(savedProcess != string.Empty){
				hsh[SK.BA(255495988)] = savedProcess;
			}
			string progressKey = GetIPAddress(Conversion.C.Str(hsh[SK.BA(255495988)]));
            EasyPay.EntityProgStatus progressStatus = new EasyPay.EntityProgStatus();
            progressStatus.Count = 1;
            progressStatus.CurrentPosition = 0;
            progressStatus.Description = SK.BA(255554253);
            progressStatus.Name = string.Empty;
            progressStatus.Status = 0;
            // Publishes the starting state before the loop, with a count of 1 and position 0.
            ProgressInfo.SetEntityStatus(progressKey, progressStatus);
			for(int i=0;i<empids.Length;i++)
			{
                // The count is empids.Length + 2 while i runs from 0 to Length - 1. For three ids
                // the count is 5 and the positions are 0, 1 and 2.
                progressStatus.Count = empids.Length + 2;
                progressStatus.CurrentPosition = i;
                progressStatus.Description = SK.BA(255554253);
                // Caps the reported position at Count - 1 if it ever equals Count.
                if (progressStatus.CurrentPosition == progressStatus.Count)
                {
                    progressStatus.CurrentPosition = progressStatus.Count - 1;
                }
                ProgressInfo.SetEntityStatus(progressKey, progressStatus);
				// Clone copies only the schema. ImportRow then copies each matched row, so the
				// filters and Compute calls below affect this employee's rows only and leave
				// dtMonthly alone.
				DataTable dtCertificate = dtMonthly.Clone();
				DataRowView[] foundRows;
				foundRows = dv.FindRows(Conversion.C.Int(empids[i]));
				foreach (DataRowView foundRow in foundRows)
				{
					dtCertificate.ImportRow(foundRow.Row);
				}
				DataView dvCertificate = dtCertificate.DefaultView;

				// When dtDAOTable is null, this empty table has no columns, so the column check
				// used for the employer row returns false for it.
				DataTable dtEmpCertificate = new DataTable();
                DataView dvEmpCertificate = new DataView();
				if(dtDAOTable != null)
				{
					dtEmpCertificate = dtDAOTable.Clone();
					DataRowView[] empRows;
                    empRows = dvDAOTable.FindRows(Conversion.C.Int(empids[i]));
					foreach (DataRowView foundRow in empRows)
					{
						dtEmpCertificate.ImportRow(foundRow.Row);
					}
                    dvEmpCertificate = dtEmpCertificate.DefaultView;
				}


				row = dtDeclareForm.NewRow();
				row[SK.BA(255508122)] = Conversion.C.Str(hsh[SK.BA(255459502)]);
				row[SK.BA(255494666)] = Conversion.C.Str(hsh[SK.BA(255462114)]);
				row[SK.BA(255499725)] = Conversion.C.Int(empids[i]);
				// Each Compute call evaluates an aggregate expression over the rows that match its
				// filter, and the result is rounded to 2 places with midpoint values rounded away
				// from zero.
				double vSalary = Math.Round(Conversion.C.Dbl(dtCertificate.Compute(SK.BA(255546104), SK.BA(255554277))),2,MidpointRounding.AwayFromZero);
				row[SK.BA(255508140)] = vSalary;
				double nonTaxBonus = Math.Round(Conversion.C.Dbl(dtCertificate.Compute(SK.BA(255554107), SK.BA(255554115))),2,MidpointRounding.AwayFromZero);
				// This field is written again below once bonusDeduction has been subtracted.
				row[SK.BA(255508146)] = Math.Round(nonTaxBonus,0);
				double nonTaxIncome = Math.Round(Conversion.C.Dbl(dtCertificate.Compute(SK.BA(255546104), SK.BA(255554148))), 0, MidpointRounding.AwayFromZero);
				row[SK.BA(255508184)] = Math.Round(nonTaxIncome, 2, MidpointRounding.AwayFromZero);
				// The salary figure removes one filtered sum and adds another. For example, 1000 -
				// 100 + 30 gives 930.
				vSalary -= nonTaxIncome;
				double bonusDeduction = Math.Round(Conversion.C.Dbl(dtCertificate.Compute(SK.BA(255554107), SK.BA(255554524))), 2, MidpointRounding.AwayFromZero);
				nonTaxBonus = nonTaxBonus - bonusDeduction;
				row[SK.BA(255508146)] = nonTaxBonus;
				double totalNonTax = Math.Round(Conversion.C.Dbl(dtCertificate.Compute(SK.BA(255546104), SK.BA(255554524))), 2, MidpointRounding.AwayFromZero);                
				vSalary += totalNonTax;
				row[SK.BA(255508140)] = vSalary;
				double totvSalary = Math.Round(vSalary + nonTaxBonus + nonTaxIncome, 2, MidpointRounding.AwayFromZero);
				// If the three parts do not add to a whole number, the gap to the rounded total
				// goes into the first positive part. For example, 1000.30 + 200 + 50 = 1250.30, so
				// the gap is -0.30 and vSalary becomes 1000.00.
				if(Math.Round(totvSalary,0,MidpointRounding.AwayFromZero) != totvSalary)
				{
				    double diffFromTotal=	Math.Round(Math.Round(totvSalary,0,MidpointRounding.AwayFromZero) - totvSalary,2,MidpointRounding.AwayFromZero);
	    			    if(vSalary > 0){
	    			    	vSalary = Math.Round(vSalary + diffFromTotal , 2, MidpointRounding.AwayFromZero);
	    			    	row[SK.BA(255508140)] = Math.Round(vSalary,2,MidpointRounding.AwayFromZero);
	    			    }
	    			    else if(nonTaxBonus >0){
	    			    	nonTaxBonus = Math.Round(nonTaxBonus + diffFromTotal , 2, MidpointRounding.AwayFromZero);
	    			    	row[SK.BA(255508146)] = Math.Round(nonTaxBonus,2,MidpointRounding.AwayFromZero);
	    			    }
	    			    else if(nonTaxIncome > 0){
	    			    	nonTaxIncome = Math.Round(nonTaxIncome + diffFromTotal , 2, MidpointRounding.AwayFromZero);
	    			    	row[SK.BA(255508184)] = Math.Round(nonTaxIncome,2,MidpointRounding.AwayFromZero);
	    			    }
				}
				// Rounded to a whole number again, so the stored total is whole even when no part
				// was positive to take the adjustment.
				totvSalary = Math.Round( vSalary + nonTaxBonus + nonTaxIncome,0,MidpointRounding.AwayFromZero);
				row[SK.BA(255508206)] = totvSalary;
				double totTaxPaid = Conversion.C.Dbl(dtCertificate.Compute(SK.BA(255554332), SK.BA(255554524)));
				double payOffTAX = Conversion.C.Dbl(dtCertificate.Compute(SK.BA(255554332), SK.BA(255554342)));
				// totalTaxPaid includes payOffTAX, but only totTaxPaid is added into amt later.
				// The payOffTAX part therefore also lowers oIncome.
				double totalTaxPaid = Math.Round(totTaxPaid + payOffTAX, 2, MidpointRounding.AwayFromZero);
				row[SK.BA(255506736)] = totalTaxPaid;
				double employeePF = Math.Round(Conversion.C.Dbl(dtCertificate.Compute(SK.BA(255554332), SK.BA(255364254))),2,MidpointRounding.AwayFromZero);
				row[SK.BA(255506773)] = Math.Round(employeePF,2,MidpointRounding.AwayFromZero);
				double employeeGPF = Math.Round(Conversion.C.Dbl(dtCertificate.Compute(SK.BA(255554332), SK.BA(255364308))),2,MidpointRounding.AwayFromZero);
				row[SK.BA(255506813)] = Math.Round(employeeGPF,2,MidpointRounding.AwayFromZero);
				double employeeGIS = Math.Round(Conversion.C.Dbl(dtCertificate.Compute(SK.BA(255554332), SK.BA(255364129))),2,MidpointRounding.AwayFromZero);
				row[SK.BA(255507131)] = Math.Round(employeeGIS,2,MidpointRounding.AwayFromZero);
				double employeeInsurance = Math.Round(Conversion.C.Dbl(dtCertificate.Compute(SK.BA(255554332), SK.BA(255364212))),2,MidpointRounding.AwayFromZero);
				row[SK.BA(255507100)] = Math.Round(employeeInsurance,2,MidpointRounding.AwayFromZero);
                // For each row the filtered view keeps, one schedule row is copied with the
                // employee id, and its amount is added to amt.
                dvCertificate.RowFilter = SK.BA(255364397);
				amt = 0.00;				
                for (int k = 0; k < dvCertificate.Count; k++)
                {
                    drSchedF = dtSchedF.NewRow();
                    drSchedF[SK.BA(255498693)] = dvCertificate[k][SK.BA(255498693)];
                    drSchedF[SK.BA(255498518)] = dvCertificate[k][SK.BA(255498518)];
                    drSchedF[SK.BA(255499725)] = empids[i];
                    drSchedF[SK.BA(255501466)] = dvCertificate[k][SK.BA(255501466)];
                    amt += Conversion.C.Dbl(dvCertificate[k][SK.BA(255498518)]);
                    dtSchedF.Rows.Add(drSchedF);
                }
                // The filter is cleared after each use because the view is shared by every
                // filtered step that follows.
                dvCertificate.RowFilter = string.Empty;
				amt += totTaxPaid;
				// oIncome is whatever remains of amt after the listed components, so before
				// rounding the parts add back to amt.
				double oIncome = Math.Round(amt - totalTaxPaid - employeePF - employeeGPF - employeeGIS - employeeInsurance,2, MidpointRounding.AwayFromZero);
				amt = Math.Round(amt,0,MidpointRounding.AwayFromZero);
				row[SK.BA(255508213)] = amt;
				row[SK.BA(255507156)] = Math.Round(oIncome,2,MidpointRounding.AwayFromZero);
				double txtotal = totalTaxPaid + employeePF + employeeGPF + employeeGIS + employeeInsurance + oIncome;
				// The gap between the whole-number amt and the parts goes into the first positive
				// field, checked in this order. For example, a schedule sum of 500.40 with
				// totTaxPaid of 100 gives amt 600.40, rounded to 600, and totalTaxPaid becomes
				// 99.60.
				if(amt != txtotal)
				{						
					double diffFromTotal =  Math.Round(Math.Round(amt,0,MidpointRounding.AwayFromZero) - txtotal,2,MidpointRounding.AwayFromZero);
						if(totalTaxPaid > 0){
							totalTaxPaid = Math.Round(totalTaxPaid + diffFromTotal,2,MidpointRounding.AwayFromZero);
							row[SK.BA(255506736)] = totalTaxPaid;				
						}	
						else if(employeePF > 0){
							employeePF = Math.Round(employeePF + diffFromTotal,2,MidpointRounding.AwayFromZero);
							row[SK.BA(255506773)] = employeePF;
						}
						else if(employeeGPF > 0){					
							employeeGPF = Math.Round(employeeGPF + diffFromTotal,2,MidpointRounding.AwayFromZero);
							row[SK.BA(255506813)] = employeeGPF;				
						}
						else if(employeeGIS > 0){
							employeeGIS = Math.Round(employeeGIS + diffFromTotal,2,MidpointRounding.AwayFromZero);
							row[SK.BA(255507131)] = employeeGIS;
						}
						else if(employeeInsurance > 0){
							employeeInsurance = Math.Round(employeeInsurance + diffFromTotal,2,MidpointRounding.AwayFromZero);
							row[SK.BA(255507100)] = employeeInsurance;
						}
						else if(oIncome > 0){
							oIncome = Math.Round(oIncome + diffFromTotal,2,MidpointRounding.AwayFromZero);
							row[SK.BA(255507156)] = oIncome;
						}
				}
				// The gap between the two whole-number totals, which feeds the adjustment chain
				// below.
				double diffFrmTMTDtax = Math.Round(totvSalary - amt,0,MidpointRounding.AwayFromZero);
                row[SK.BA(255507993)] = diffFrmTMTDtax;
                // Rows matching this filter are copied as raw schedule data, with only two fields
                // plus the employee id.
                dvCertificate.RowFilter = SK.BA(255364747);
				for (int k = 0; k < dvCertificate.Count; k++)
                {
                    drSchedFRawData = dtSchedFRawData.NewRow();
                    drSchedFRawData[SK.BA(255498693)] = dvCertificate[k][SK.BA(255498693)];
                    drSchedFRawData[SK.BA(255498518)] = dvCertificate[k][SK.BA(255498518)];
                    drSchedFRawData[SK.BA(255499725)] = empids[i];
                    dtSchedFRawData.Rows.Add(drSchedFRawData);
                }
                dvCertificate.RowFilter = string.Empty;
                double itaxable = Conversion.C.Dbl(dtCertificate.Compute(SK.BA(255546104), SK.BA(255364818)));
                row[SK.BA(255508013)] = itaxable;
                double cfFrmPrev = 0;
                row[SK.BA(255508047)] = cfFrmPrev;
                double sbTaxableIncome = Conversion.C.Dbl(dtCertificate.Compute(SK.BA(255554107), SK.BA(255364620)));
                row[SK.BA(255508070)] = sbTaxableIncome;
                double totalAdjustments = itaxable + cfFrmPrev + sbTaxableIncome;
                row[SK.BA(255508356)] = totalAdjustments;
                // CommonFunctions.CheckNegative is applied to the running balance here and again
                // at the gross figure.
                double balanceAfterAdjustments = CommonFunctions.CheckNegative(diffFrmTMTDtax - totalAdjustments);
                row[SK.BA(255508398)] = balanceAfterAdjustments;
                double nonTaxableInc = Conversion.C.Dbl(dtCertificate.Compute(SK.BA(255554107), SK.BA(255364640)));
                row[SK.BA(255508462)] = nonTaxableInc;
                double nontaxableBonus = Conversion.C.Dbl(dtCertificate.Compute(SK.BA(255554107), SK.BA(255364678)));
                row[SK.BA(255508232)] = nontaxableBonus;
                double otherAddition = Conversion.C.Dbl(dtCertificate.Compute(SK.BA(255554107), SK.BA(255364735)));
                row[SK.BA(255506719)] = otherAddition;
                double totalAdditions = nonTaxableInc + nontaxableBonus + otherAddition;
                row[SK.BA(255508428)] = totalAdditions;
                double grossTaxable = CommonFunctions.CheckNegative(balanceAfterAdjustments + totalAdditions);
                row[SK.BA(255508241)] = grossTaxable;
                dvCertificate.RowFilter = SK.BA(255365032);
				amtPayMonths = 0.00;
				// The same source column is copied into three target fields for each matching row.
				for (int k = 0; k < dvCertificate.Count; k++)
				{
					drFormPayMonths = dtFormPayMonths.NewRow();
                    drFormPayMonths[SK.BA(255498693)] = dvCertificate[k][SK.BA(255498693)];
                    drFormPayMonths[SK.BA(255498711)] = dvCertificate[k][SK.BA(255510097)];
                    drFormPayMonths[SK.BA(255498745)] = dvCertificate[k][SK.BA(255510097)];
                    drFormPayMonths[SK.BA(255498511)] = dvCertificate[k][SK.BA(255510097)];
                    drFormPayMonths[SK.BA(255499725)] = empids[i];
                    amtPayMonths += Conversion.C.Dbl(dvCertificate[k][SK.BA(255510097)]);
                    dtFormPayMonths.Rows.Add(drFormPayMonths);
                }
				dvCertificate.RowFilter = string.Empty;
				// The field takes its value from this Compute call, not from the running total
				// built in the loop above.
				amtPayMonths = Conversion.C.Dbl(dtCertificate.Compute(SK.BA(255546104), SK.BA(255365069)));
				row[SK.BA(255508280)] = amtPayMonths;
				double computedBalance = Conversion.C.Dbl(dtCertificate.Compute(SK.BA(255546104), SK.BA(255365103)));
				// An exact double comparison. When the two disagree, grossTaxable - amtPayMonths
				// is stored. When they agree, the stored value is the same number either way.
				if(grossTaxable - amtPayMonths != computedBalance)
				{
					row[SK.BA(255508302)] = grossTaxable - amtPayMonths;
				}
				else{
					row[SK.BA(255508302)] = computedBalance;
				}
				double arrearsIncome = Conversion.C.Dbl(dtCertificate.Compute(SK.BA(255546104), SK.BA(255364870)));
				row[SK.BA(255507140)] = arrearsIncome;
				double arrearsTax = Conversion.C.Dbl(dtCertificate.Compute(SK.BA(255546104), SK.BA(255364920)));
				row[SK.BA(255508306)] = arrearsTax;
				double sundryIncome = Conversion.C.Dbl(dtCertificate.Compute(SK.BA(255546104), SK.BA(255364935)));
				row[SK.BA(255495125)] = sundryIncome;
				double sundryTax = Conversion.C.Dbl(dtCertificate.Compute(SK.BA(255546104), SK.BA(255364988)));
				row[SK.BA(255495141)] = sundryTax;
				double grossTax = Conversion.C.Dbl(dtCertificate.Compute(SK.BA(255546104), SK.BA(255363216)));
				row[SK.BA(255508332)] = grossTax;
				double taxRebate = Conversion.C.Dbl(dtCertificate.Compute(SK.BA(255546104), SK.BA(255363251)));
				row[SK.BA(255508347)] = taxRebate;
				double taxAfterRebate = CommonFunctions.CheckNegative(grossTax - taxRebate);
				row[SK.BA(255506620)] = taxAfterRebate;
				double surchargeAmt = Conversion.C.Dbl(dtCertificate.Compute(SK.BA(255546104), SK.BA(255363285)));
				row[SK.BA(255506637)] = surchargeAmt;
				double cessAmt = Conversion.C.Dbl(dtCertificate.Compute(SK.BA(255546104), SK.BA(255363316)));
				row[SK.BA(255506644)] = cessAmt;
				row[SK.BA(255506679)] = 0;
				double totalSurcharge = surchargeAmt + cessAmt;
				row[SK.BA(255506457)] = totalSurcharge;
				double taxDeducted = Conversion.C.Dbl(dtCertificate.Compute(SK.BA(255546104), SK.BA(255363117)));
				row[SK.BA(255506464)] = taxDeducted;
				double reliefAmt = Conversion.C.Dbl(dtCertificate.Compute(SK.BA(255363140), SK.BA(255363195)));
				row[SK.BA(255506831)] = reliefAmt;
				// The start date begins at the year start. It may be raised to the DAO row's date
				// further down.
				row[SK.BA(255506481)] = DateInfo.GetYearStart(SK.BA(255547741));
				// Vehicle rows are found through the sorted view and filtered again by id inside
				// each Compute call.
				DataTable dtVehicle = dtSchedPC.Clone();
				DataRowView[] vehicleRows;
                vehicleRows = dvSchedPC.FindRows(Conversion.C.Int(empids[i]));
				
				foreach (DataRowView foundRow in vehicleRows)
				{
					dtVehicle.ImportRow(foundRow.Row);
				}
				
				double vehicleCost = Conversion.C.Dbl(dtVehicle.Compute(SK.BA(255363472), SK.BA(255363506) + Conversion.C.Int(empids[i])));
				row[SK.BA(255506839)] = vehicleCost;
				double vehicleUsage = Conversion.C.Dbl(dtVehicle.Compute(SK.BA(255363557), SK.BA(255363506) + Conversion.C.Int(empids[i])));
				row[SK.BA(255506851)] = vehicleUsage;
				double vehicleRecovery = Conversion.C.Dbl(dtVehicle.Compute(SK.BA(255363335), SK.BA(255363506) + Conversion.C.Int(empids[i])));
				row[SK.BA(255506879)] = vehicleRecovery;
				double vehicleTaxable = Conversion.C.Dbl(dtVehicle.Compute(SK.BA(255363385), SK.BA(255363506) + Conversion.C.Int(empids[i])));
				row[SK.BA(255506891)] = vehicleTaxable;

				// Only the first four characters of each year string are used. AppManager values
				// shorter than four characters would make Substring throw.
				string accYear = AppManager.AccountingYear.Substring(0, 4);
				string assYear = AppManager.AssessmentYear.Substring(0, 4);
				string firstPeriod = accYear + SK.BA(255363419) + accYear + SK.BA(255363413) + accYear + SK.BA(255363439);
				string secondPeriod = accYear + SK.BA(255363448) + accYear + SK.BA(255363442) + accYear + SK.BA(255363724);
				string thirdPeriod = accYear + SK.BA(255363717) + accYear + SK.BA(255363743) + accYear + SK.BA(255363753);
				string assessmentPeriod = assYear + SK.BA(255363746) + assYear + SK.BA(255363772) + assYear + SK.BA(255553275);
				double firstPeriodAmt = 0;
				double secondPeriodAmt = 0;
				double thirdPeriodAmt = 0;
				double assessmentPeriodAmt = 0;
				if(dtEmpInfo != null)
				{
					// The default view filter is replaced on every pass. ToTable copies the
					// matching rows, and each Compute then narrows them further by one period
					// string.
					dtEmpInfo.DefaultView.RowFilter = SK.BA(255581095) + Conversion.C.Int(empids[i]);
					DataTable dtEmpYear = dtEmpInfo.DefaultView.ToTable();
					firstPeriodAmt = Conversion.C.Dbl(dtEmpYear.Compute(SK.BA(255363766), SK.BA(255581095) + Conversion.C.Int(empids[i]) + SK.BA(255482132) + firstPeriod + SK.BA(255465535)));
					secondPeriodAmt = Conversion.C.Dbl(dtEmpYear.Compute(SK.BA(255363766), SK.BA(255581095) + Conversion.C.Int(empids[i]) + SK.BA(255482132) + secondPeriod + SK.BA(255465535)));
					thirdPeriodAmt = Conversion.C.Dbl(dtEmpYear.Compute(SK.BA(255363766), SK.BA(255581095) + Conversion.C.Int(empids[i]) + SK.BA(255482132) + thirdPeriod + SK.BA(255465535)));
					assessmentPeriodAmt = Conversion.C.Dbl(dtEmpYear.Compute(SK.BA(255363766), SK.BA(255581095) + Conversion.C.Int(empids[i]) + SK.BA(255482132) + assessmentPeriod + SK.BA(255465535)));
				}
				row[SK.BA(255506887)] = firstPeriodAmt;
				row[SK.BA(255506899)] = secondPeriodAmt;
				row[SK.BA(255506927)] = thirdPeriodAmt;
				row[SK.BA(255506939)] = assessmentPeriodAmt;

				if(dtDAOTable != null)
				{
					// periodonEmp comes from characters 4 and 5 of a DAO column, so a non-empty
					// value must be at least six characters long or Substring throws.
					int periodonEmp = 0;
					if(dvEmpCertificate.Count ==0 )
						periodonEmp = 0;
					else if(Conversion.C.Str(dvEmpCertificate[0][SK.BA(255363803)]) == string.Empty)
						periodonEmp = 0;
					else
					{
						periodonEmp = Conversion.C.Int(Conversion.C.Str(dvEmpCertificate[0][SK.BA(255363803)]).Substring(4,2));
						// Values 1 to 3 become 13 to 15, so the numbers run from 4 to 15 without
						// wrapping. For example, 2 becomes 14, while 4 stays 4.
						if(periodonEmp < 4)
							periodonEmp = periodonEmp + 12;
					}
					// When this hsh flag is true, one is taken off a positive periodonEmp.
					if(hsh.Contains(SK.BA(255363813)) && Conversion.C.Bool(hsh[SK.BA(255363813)]) &&  periodonEmp > 0)
					{
						periodonEmp = periodonEmp - 1;
					}
					int period=0;
					if(dvEmpCertificate.Count > 0)
					{
						string lDate = string.Empty;
						// Uses the first date column and falls back to the second when the first
						// is empty.
						if(Conversion.C.Str(dvEmpCertificate[0][SK.BA(255548319)]) == string.Empty)
						{
							lDate = Conversion.C.Str(dvEmpCertificate[0][SK.BA(255363826)]);
						}
						else
						{
							lDate = Conversion.C.Str(dvEmpCertificate[0][SK.BA(255548319)]);
						}
						if(Conversion.C.Str(lDate) != string.Empty)
						{
							// After the year end, the end date is the year end and the count is 15
							// - periodonEmp. Before the year start, the count is 0. Otherwise the
							// month is mapped with the same +12 rule, so June with periodonEmp 4
							// gives a count of 2.
							if(Conversion.C.Date(lDate) > Conversion.C.Date(DateInfo.GetYearEnd(SK.BA(255547709))))
							{
								period = 15;
                                row[SK.BA(255506498)] = Conversion.C.Date(DateInfo.GetYearEnd(SK.BA(255547709))).Date.ToString(SK.BA(255495413));
                                row[SK.BA(255506513)] = period - periodonEmp;
							}
							else if(Conversion.C.Date(lDate) < Conversion.C.Date(DateInfo.GetYearStart(SK.BA(255547741))))  {
								period = 0;
								row[SK.BA(255506498)] = Conversion.C.Date(lDate).Date.ToString(SK.BA(255495413)) ;
								row[SK.BA(255506513)] = 0;
							}
							else    {
								row[SK.BA(255506498)] = Conversion.C.Date(lDate).Date.ToString(SK.BA(255495413)) ;
								period = Conversion.C.Date(lDate).Date.Month;
								if(period < 4)
									period = period + 12;
                                row[SK.BA(255506513)] = CommonFunctions.CheckNegative(period - periodonEmp);
							}
						}
						else{
								// With no date at all, the raw GetYearEnd value is stored without
								// the format call the other branches use.
								row[SK.BA(255506498)] = DateInfo.GetYearEnd(SK.BA(255547709));
								period = 15;
								row[SK.BA(255506513)] = period - periodonEmp;
							}
						// Takes the later of the year start and the DAO row's date, and then
						// ensures the end is not before the start.
						if(Conversion.C.Str(dvEmpCertificate[0][SK.BA(255502354)]) != string.Empty && Conversion.C.Date(row[SK.BA(255506481)]) < Conversion.C.Date(dvEmpCertificate[0][SK.BA(255502354)]))
						{
							row[SK.BA(255506481)] = Conversion.C.Date(dvEmpCertificate[0][SK.BA(255502354)]).Date.ToString(SK.BA(255495413));
						}
						if(Conversion.C.Date(row[SK.BA(255506498)]) < Conversion.C.Date(row[SK.BA(255506481)]))
						{
							row[SK.BA(255506498)] = row[SK.BA(255506481)];
						}
						// The category row for this employee gets the count and
						// CheckNegative(periodonEmp - 3). When the hsh flag matches the constant,
						// one is moved from the first field to the second.
						DataTable dtCategory = dsRep.Tables[SK.BA(255502484)];
                        DataView viewCategory = dtCategory.DefaultView;
                        viewCategory.RowFilter = SK.BA(255548346) + empids[i];
                        if(viewCategory.Count>0)
                        {
                        	viewCategory[0][SK.BA(255502569)] = row[SK.BA(255506513)];
                            viewCategory[0][SK.BA(255502530)] = CommonFunctions.CheckNegative(periodonEmp - 3);
                            if(Conversion.C.Bool(hsh[SK.BA(255547991)]) == Conversion.C.Bool(SK.BA(255363612)))
                            {
                            	viewCategory[0][SK.BA(255502569)] = Conversion.C.Int(viewCategory[0][SK.BA(255502569)]) - 1;
                            	viewCategory[0][SK.BA(255502530)] = Conversion.C.Int(viewCategory[0][SK.BA(255502530)]) + 1;
                            }
                            
                        }
                        // The divisor is the stored count, with zero treated as 1. vAvgCalc is the
                        // deducted tax divided by the count. vAv divides what remains after
                        // rebate, relief and surcharge in the same way.
                        double vDvsor = Conversion.C.Dbl(row[SK.BA(255506464)]);
                
                
                        double vAvgCalc = 0;
                        if(Conversion.C.Int(row[SK.BA(255506513)]) < 0)
                        {
                            vAvgCalc = 0;
                        }
                        else{
                            vAvgCalc =  Math.Round(vDvsor / (Conversion.C.Int(row[SK.BA(255506513)]) == 0 ? 1 : Conversion.C.Int(row[SK.BA(255506513)])),0,MidpointRounding.AwayFromZero);
                        }
                        double vAv = Math.Round(CommonFunctions.CheckNegative(Conversion.C.Dbl(row[SK.BA(255506620)]) - Conversion.C.Dbl(row[SK.BA(255506831)]) - Conversion.C.Dbl(row[SK.BA(255506457)])) / (Conversion.C.Int(row[SK.BA(255506513)]) == 0 ? 1 : Conversion.C.Int(row[SK.BA(255506513)])),0,MidpointRounding.AwayFromZero);
                        double vAvMulP = Math.Round(vAv * (Conversion.C.Int(row[SK.BA(255506513)]) == 0 ? 1 : Conversion.C.Int(row[SK.BA(255506513)])),0,MidpointRounding.AwayFromZero);
                        	// If the two averages differ, the first field gets the deducted tax
                        	// minus vAv times the count, plus vAv. For example, 1000 with a count
                        	// of 3 and vAv 400 gives 1000 - 1200 + 400 = 200.
                        	if(vAv != vAvgCalc)
                        	{
                        		double vFinalAvg = 0;
                        		vFinalAvg= CommonFunctions.CheckNegative(vDvsor - vAvMulP + vAv);
                        		row[SK.BA(255506535)] = vFinalAvg;
                        		row[SK.BA(255506935)] = CommonFunctions.CheckNegative(vAv);
                        	}
                        	else{
                        		row[SK.BA(255506535)] = CommonFunctions.CheckNegative(vAvgCalc);
                        		row[SK.BA(255506935)] = CommonFunctions.CheckNegative(vAvgCalc);
                        	}
					}
				}
				// The row is added only after every field, including the averages, has been
				// filled.
				dtDeclareForm.Rows.Add(row);
				// The schedule-C rows are built only for this process value. Each step sets a
				// filter, passes the view to AddRows with a label and a serial number, and then
				// clears the filter.
				if(Conversion.C.Str(hsh[SK.BA(255495988)]) == SK.BA(255459839))
				{
					int sl_NoTDS1 = 1;
					string slNo = string.Empty;
					// slNo keeps growing with fixed fragments and is read only by the combined
					// filter that follows.
					slNo = slNo + SK.BA(255363607);
					dvCertificate.RowFilter = SK.BA(255363639);
					AddRows(dvCertificate,dtSchedC,SK.BA(255363971),sl_NoTDS1,empids[i]);
					sl_NoTDS1++;
					dvCertificate.RowFilter = string.Empty;
					slNo = slNo + SK.BA(255363990);
					dvCertificate.RowFilter = SK.BA(255364025);
					AddRows(dvCertificate,dtSchedC,SK.BA(255364088),sl_NoTDS1,empids[i]);
					sl_NoTDS1++;
					dvCertificate.RowFilter = string.Empty;
					slNo = slNo + SK.BA(255364083);
					dvCertificate.RowFilter = SK.BA(255363868);
					AddRows(dvCertificate,dtSchedC,SK.BA(255363921),sl_NoTDS1,empids[i]);
					sl_NoTDS1++;
					dvCertificate.RowFilter = string.Empty;
					slNo = slNo + SK.BA(255362183);
					dvCertificate.RowFilter = SK.BA(255362215);
					AddRows(dvCertificate,dtSchedC,SK.BA(255362291),sl_NoTDS1,empids[i]);
					sl_NoTDS1++;
					dvCertificate.RowFilter = string.Empty;
					slNo = slNo + SK.BA(255362065);
					dvCertificate.RowFilter = SK.BA(255362125);
					AddRows(dvCertificate,dtSchedC,SK.BA(255362453),sl_NoTDS1,empids[i]);
					sl_NoTDS1++;
					dvCertificate.RowFilter = string.Empty;
					slNo = slNo + SK.BA(255362511);
					dvCertificate.RowFilter = SK.BA(255362519);
					AddRows(dvCertificate,dtSchedC,SK.BA(255362347),sl_NoTDS1,empids[i]);
					sl_NoTDS1++;
					dvCertificate.RowFilter = string.Empty;
					slNo = slNo + SK.BA(255362354);
					dvCertificate.RowFilter = SK.BA(255362386);
					AddRows(dvCertificate,dtSchedC,SK.BA(255362734),sl_NoTDS1,empids[i]);
					sl_NoTDS1++;
					dvCertificate.RowFilter = string.Empty;
					slNo = slNo + SK.BA(255362752);
					dvCertificate.RowFilter = SK.BA(255362772);
					AddRows(dvCertificate,dtSchedC,SK.BA(255362580),sl_NoTDS1,empids[i]);
					sl_NoTDS1++;
					dvCertificate.RowFilter = string.Empty;
					slNo = slNo + SK.BA(255362597);
					dvCertificate.RowFilter = SK.BA(255362637);
					AddRows(dvCertificate,dtSchedC,SK.BA(255542085),sl_NoTDS1,empids[i]);
					sl_NoTDS1++;
					dvCertificate.RowFilter = string.Empty;
					slNo = slNo + SK.BA(255362945);
					dvCertificate.RowFilter = SK.BA(255362967);
					AddRows(dvCertificate,dtSchedC,SK.BA(255363049),sl_NoTDS1,empids[i]);
					sl_NoTDS1++;
					dvCertificate.RowFilter = string.Empty;
					slNo = slNo + SK.BA(255363060);
					dvCertificate.RowFilter = SK.BA(255362832);
					AddRows(dvCertificate,dtSchedC,SK.BA(255362920),sl_NoTDS1,empids[i]);
					sl_NoTDS1++;
					dvCertificate.RowFilter = string.Empty;
					slNo = slNo + SK.BA(255362931);
					dvCertificate.RowFilter = SK.BA(255361177);
					AddRows(dvCertificate,dtSchedC,SK.BA(255361243),sl_NoTDS1,empids[i]);
					sl_NoTDS1++;
					dvCertificate.RowFilter = string.Empty;
					slNo = slNo + SK.BA(255361263);
					dvCertificate.RowFilter = SK.BA(255361271);
					AddRows(dvCertificate,dtSchedC,SK.BA(255361099),sl_NoTDS1,empids[i]);
					sl_NoTDS1++;
					dvCertificate.RowFilter = string.Empty;
					slNo = slNo + SK.BA(255361124);
					dvCertificate.RowFilter = SK.BA(255361415);
					AddRows(dvCertificate,dtSchedC,SK.BA(255361494),sl_NoTDS1,empids[i]);
					sl_NoTDS1++;
					dvCertificate.RowFilter = string.Empty;
					slNo = slNo + SK.BA(255361292);
					dvCertificate.RowFilter = SK.BA(255361298);
					AddRows(dvCertificate,dtSchedC,SK.BA(255361364),sl_NoTDS1,empids[i]);
					sl_NoTDS1++;
					dvCertificate.RowFilter = string.Empty;
					slNo = slNo + SK.BA(255361664);
					slNo = slNo + SK.BA(255361693);
					dvCertificate.RowFilter = SK.BA(255361703) + slNo + SK.BA(255465535);
					AddRows(dvCertificate,dtSchedC,SK.BA(255361761),sl_NoTDS1,empids[i]);
					sl_NoTDS1++;
					dvCertificate.RowFilter = string.Empty;
					slNo = slNo + SK.BA(255361580);
					dvCertificate.RowFilter = SK.BA(255361612);
					AddRows(dvCertificate,dtSchedC,SK.BA(255361944),sl_NoTDS1,empids[i]);
					sl_NoTDS1++;
					dvCertificate.RowFilter = string.Empty;
					// This totals row computes three aggregates over the schedule rows already
					// added for this employee. sl_NoTDS1 is not incremented here, so the next
					// AddRows call gets the same serial.
					dr = dtSchedC.NewRow();
					dr[SK.BA(255499725)] = Conversion.C.Int(empids[i]);
					dr[SK.BA(255514763)] = sl_NoTDS1;
					dr[SK.BA(255500315)] = SK.BA(255361978);
					dr[SK.BA(255500330)] = dtSchedC.Compute(SK.BA(255362009), SK.BA(255582935) + Conversion.C.Int(empids[i]));
					dr[SK.BA(255500346)] = dtSchedC.Compute(SK.BA(255362030), SK.BA(255582935) + Conversion.C.Int(empids[i]));
					dr[SK.BA(255500362)] = dtSchedC.Compute(SK.BA(255362035), SK.BA(255582935) + Conversion.C.Int(empids[i]));
					dtSchedC.Rows.Add(dr);
					dvCertificate.RowFilter = SK.BA(255554148);
					AddRows(dvCertificate,dtSchedC,SK.BA(255361820),sl_NoTDS1,empids[i]);
					sl_NoTDS1++;
					dvCertificate.RowFilter = string.Empty;
				}
				// One employer row per employee unless the saved process equals this constant. The
				// column value comes from the first certificate row, else from the first DAO row,
				// else from a fixed value.
				if(savedProcess != SK.BA(255459806))
				{
					DataRow drEmployer = dtEmployer.NewRow();
					drEmployer[SK.BA(255501570)] = Conversion.C.Str(hsh[SK.BA(255475359)]);
					drEmployer[SK.BA(255501589)] = Conversion.C.Str(hsh[SK.BA(255474991)]).Replace(SK.BA(255579767), string.Empty);
					// If neither table has the column, that employer field is left unset.
					if(dtCertificate.Columns.Contains(SK.BA(255548265)))
					{
						drEmployer[SK.BA(255501607)] = dtCertificate.Rows.Count > 0 ? Conversion.C.Str(dtCertificate.Rows[0][SK.BA(255548265)]) : SK.BA(255520085);
					}
					else if(dtEmpCertificate.Columns.Contains(SK.BA(255548265)))
					{
						drEmployer[SK.BA(255501607)] = dtEmpCertificate.Rows.Count > 0 ? Conversion.C.Str(dtEmpCertificate.Rows[0][SK.BA(255548265)]) : SK.BA(255520085);
					}
					drEmployer[SK.BA(255475010)] = Conversion.C.Str(hsh[SK.BA(255475010)]);
					drEmployer[SK.BA(255475067)] = Conversion.C.Str(hsh[SK.BA(255475067)]);
					drEmployer[SK.BA(255475403)] = Conversion.C.Str(hsh[SK.BA(255475403)]);
					drEmployer[SK.BA(255501958)] = Conversion.C.Int(empids[i]);
					HybridDictionary hEmployerTax = new HybridDictionary();
					hEmployerTax[SK.BA(255495988)] = SK.BA(255474860);
					hEmployerTax[SK.BA(255459502)] = hsh[SK.BA(255459502)];
					hEmployerTax[SK.BA(255462114)] = hsh[SK.BA(255462114)];
					hEmployerTax[SK.BA(255523684)] = empids[i];
					// SelectObject returns one value for this employee's query, and that value is
					// converted to double.
					drEmployer[SK.BA(255501647)] = Conversion.C.Dbl(iDao.SelectObject(hEmployerTax, out e));
					dtEmployer.Rows.Add(drEmployer);
				}
			}
            // The final status sets the count and the position to 1 and the status to 100.
            progressStatus.Status = 100;
            progressStatus.CurrentPosition = progressStatus.Count = 1;
            ProgressInfo.SetEntityStatus(progressKey, progressStatus);
			// After the loop, one more query fills additional tables into dsRep, using the
			// original id string.
			HybridDictionary hReporting = new HybridDictionary();
			hReporting[SK.BA(255495988)] = SK.BA(255477167);
			hReporting[SK.BA(255523684)] = intDeductee;
			hReporting[SK.BA(255463610)] = hsh[SK.BA(255463610)];
			hReporting[SK.BA(255459502)] = hsh[SK.BA(255459502)];
			hReporting[SK.BA(255462114)] = hsh[SK.BA(255462114)];
			iDao.FillDataSet(dsRep, hReporting, out e);
			return dsRep;
		}
	}
}
