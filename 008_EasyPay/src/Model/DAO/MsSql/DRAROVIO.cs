/*
 * Builds MS SQL Server statements for salary settings, pay-period records and salary data. Each
 * statement is chosen from the Action entry of a HybridDictionary, scoped to Users.CompanyID and
 * passed to the shared MSDataTier. The three select methods run their SQL straight away.
 * GetStringData runs nothing and only returns fragments: the Action3 declaration of @PayIDTest,
 * the Action1 insert that sets it, and the Action2 insert that reads it. These fragments must be
 * joined in that order into one batch.
 */
using System;
using System.Data;
using System.Web.Services;
using System.Collections.Specialized;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace EasyPay.Model.DAO.MsSql
{
	using Convert = Conversion.ValueConverter;

	/// <summary>
    /// This Switch Class is for MS SQL Server.
	/// </summary>
	public class DRAROVIO : BaseDao , IDao
	{
       
		/// <summary>
		/// Every query method in this class runs its SQL through this one instance.
		/// </summary>
		DAL.MSDataTier dataTier = new DAL.MSDataTier();		
		public DRAROVIO()
		{

		}

       
		#region  IDao  成员
		DataTable IDao.SelectData(object obj, out string strError)
		{		
			strError = string.Empty;
			// Any argument other than a HybridDictionary returns null without a query. A
			// dictionary whose action matches no branch still passes an empty SQL string to the
			// data tier.
			if (obj is HybridDictionary) 
			{
				HybridDictionary aHyb	=	(HybridDictionary)obj;
				string strSql = string.Empty;
				if(Convert.Str(aHyb[CommandString.Action])==CommandString.Action1)
				{
					strSql	=	@"SELECT * FROM [Mst_Salary_Config] WHERE Company_ID="+Users.CompanyID+@"";
				}
				else if(Convert.Str(aHyb[CommandString.Action])==CommandString.Action2)
				{
					strSql	=	@"SELECT * FROM [SalarySetData] WHERE Company_ID="+Users.CompanyID+@"";
				}
                else if (Convert.Str(aHyb[CommandString.Action]) == "DropPayID")
                {
                    // Doubling each single quote keeps the employee number inside its literal; for
                    // example A'1 is sent as 'A''1'.
                    strSql = @"SELECT * FROM [Mst_Salary_PaymentDate] WHERE Company_ID=" + Users.CompanyID + @" and Employee_No='" + Convert.Str(aHyb[OtherCommon.EmpNo]).Replace("'", "''") + @"'";
                }
				return dataTier.ExecuteDataTable(strSql,out strError);
			}
			return null;
		}		
		
		object IDao.SelectObject(object obj, out string strError)
		{
			strError = string.Empty;
			if (obj is HybridDictionary) 
			{
				HybridDictionary aHyb	=	(HybridDictionary)obj;
				string strString = string.Empty;
				if(Convert.Str(aHyb[CommandString.Action])=="InsertData")
				{
					// Reads the highest PayID among this company's SalarySetData rows as one
					// scalar. Any other action sends an empty string.
					strString = @"SELECT max(PayID) FROM [SalarySetData] where Company_ID="+Users.CompanyID+@"";
				}			
				return dataTier.GetExecuteScalar(strString,out strError);
			}
			return null;
		}
			
		DataSet IDao.SelectDataSet(object obj, out string strError)
		{
			strError = string.Empty;
			if (obj is HybridDictionary) 
			{
				HybridDictionary aHyb	=	(HybridDictionary)obj;
				string strSql = string.Empty;
				if(Convert.Str(aHyb[CommandString.Action])=="RetrieveData")
				{
                    string Where;

                    Where = string.Empty;
                    strSql = "SELECT * FROM [Mst_Salary_PaymentDate]";
                    // The batch returns its tables in statement order and none are renamed, so
                    // callers read them by index: 0 payment dates, 1 SalarySetData, 2
                    // SalaryConfig, 3 approval requests, 4 month salary rows, 5 ref numbers, 6
                    // their maximum.
                    strSql = strSql + " WHERE Company_ID=" + Users.CompanyID + "; SELECT * FROM [SalarySetData]";
                    strSql = strSql + " where Company_ID=" + Users.CompanyID + "; SELECT * FROM [SalaryConfig] WHERE Company_ID=" + Users.CompanyID;
                    // The employee filter is optional for the SalaryData query. WHERE 1=1 lets the
                    // filter begin with "and" whether or not it is present.
                    if (!Convert.IsEmpty(aHyb[OtherCommon.EmpNo]))
                    {
                        Where = " and Employee_No='" + Convert.Str(aHyb[OtherCommon.EmpNo]).Replace("'", "''") + "'";
                    }
                    else
                    {
                        Where = string.Empty;
                    }
                    // Unlike the SalaryData query, the approval-request query filters on
                    // Employee_No in every case, so an empty employee number matches rows whose
                    // Employee_No is ''.
                    strSql = strSql + "; SELECT * FROM [ResidentApprovalRequest] WHERE Company_ID=" + Users.CompanyID + " and Employee_No='" + Convert.Str(aHyb[OtherCommon.EmpNo]).Replace("'", "''") + "'; SELECT * FROM [SalaryData] where 1=1" + Where + " and MonthID=" + SalaryData.DisplayMonthID + " and Company_ID=" + Users.CompanyID;
                    strSql = strSql + "; SELECT DRAROVIO_Refnumber FROM [SalaryData] where Company_ID=" + Users.CompanyID;
                    // Where is rebuilt with the same rule for the ref-number query, which it
                    // finishes below.
                    if (!Convert.IsEmpty(aHyb[OtherCommon.EmpNo]))
                    {
                        Where = " and Employee_No = '" + Convert.Str(aHyb[OtherCommon.EmpNo]).Replace("'", "''") + "'";
                    }
                    else
                    {
                        Where = string.Empty;
                    }
                    // These conditions continue the SELECT started on the previous line, so the
                    // two must stay adjacent. Only ref numbers above zero and at or above
                    // SalaryData.DRAROVIO_RefNumber are listed, in ascending order.
                    strSql = strSql + " and DRAROVIO_RefNumber >= " + SalaryData.DRAROVIO_RefNumber + " and Company_ID=" + Users.CompanyID + Where + " and DRAROVIO_RefNumber > 0 order by DRAROVIO_RefNumber";
                    // The maximum uses the same threshold and company, but it has no employee
                    // filter and no "> 0" condition.
                    strSql = strSql + "; SELECT max(DRAROVIO_Refnumber) as DRAROVIO_Refnumber FROM [SalaryData] where DRAROVIO_RefNumber >= " + SalaryData.DRAROVIO_RefNumber + " and Company_ID=" + Users.CompanyID;
				}				
				// The whole semicolon-separated batch goes to ExecuteDataSet as one command.
				return dataTier.ExecuteDataSet(strSql,out strError);
			}
			return null;
		}
		#endregion


        #region IDao 成员
		
		string IDao.GetStringData(object obj,out string strError)
		{
			strError = string.Empty;
			if (obj is HybridDictionary)
			{
				string strSql = string.Empty;
				HybridDictionary aHyb	=	(HybridDictionary)obj;				
				if(Convert.Str(aHyb[CommandString.Action])==CommandString.Action1)
				{
					// Text columns are quoted with single quotes doubled, and numeric ones are
					// written bare after conversion.
					strSql +=@"INSERT INTO SalarySetData (Company_ID,PayPeriod,DDMM,ShiftAllowance,PunctuallityAllowance,PayPeriodFixAmt,OverTimePenalty,Increase,AbsentPenalty)" +
                        "VALUES (" + Users.CompanyID + "," + Convert.Int(aHyb[OtherCommon.PayPeriod]) + ",";
					strSql += Convert.Int(aHyb[OtherCommon.DDMM]) +",'" + Convert.Str(aHyb[OtherCommon.SA]).Replace("'", "''") +"',";
					strSql += "'" + Convert.Str(aHyb[OtherCommon.PA]).Replace("'", "''") +"'," + Convert.Dbl(aHyb[OtherCommon.PayPeriodFixAmt]) +",";					
					strSql += "'" + Convert.Str(aHyb[OtherCommon.OTP]).Replace("'", "''") +"','" + Convert.Str(aHyb[OtherCommon.Increase]).Replace("'", "''") +"',";
					strSql += Convert.Int(aHyb[OtherCommon.AbsentPenalty]);
					// The max is taken over this company's rows only.
					strSql += ") set @PayIDTest=(SELECT max(PayID) FROM SalarySetData where Company_ID=" + Users.CompanyID + ") ";
				}
				else if(Convert.Str(aHyb[CommandString.Action])==CommandString.Action2)
				{
					// @PayIDTest holds a value only if the Action3 declaration and the Action1
					// insert came earlier in the same batch. It links this payment-date row to the
					// SalarySetData PayID read there.
					strSql +=@"INSERT INTO [Mst_Salary_PaymentDate](Company_ID,PayID,PayPeriod,PayPeriodFixAmt,Increase) VALUES (" + Users.CompanyID + ",@PayIDTest,";
					strSql +=Convert.Int(aHyb[OtherCommon.PayPeriod]) +","+ Convert.Dbl(aHyb[OtherCommon.PayPeriodFixAmt]) +",";
					strSql +=Convert.Dbl(aHyb[OtherCommon.Increase]) +")";
				}
				else if(Convert.Str(aHyb[CommandString.Action])==CommandString.Action3)
				{
					// Assigns rather than appends, producing the declaration that must open the
					// batch.
					strSql = "Declare @PayIDTest int;";
				}
				// Nothing is executed here. An unmatched action returns an empty string, and a
				// non-dictionary argument returns null.
				return strSql;
			}
			return null;
		}

        #endregion
    }
}
