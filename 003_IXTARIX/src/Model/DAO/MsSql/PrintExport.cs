/*
 * Runs payment-print and company-info queries for the signed-in company and returns their results.
 * The query is picked by the sign value stored in the request dictionary under
 * OTypeSign.OSignName. SelectData returns the payment rows as one table, while SelectDataSet
 * returns named tables that callers can look up by name instead of by position. Both take the
 * company from EasyPay.Users.CompanyID and the year from AppManager.AccountingYear, not from the
 * request. A request that is not a HybridDictionary, or whose sign matches no case, yields null
 * with an empty error message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Specialized;

using EasyPay.Model;
using IXTARIX.Rpt;
using IXTARIX.Dataset;
using Telerik.Web.UI;


namespace IXTARIX.Model.DAO.MsSql
{
	public class PrintExport : BaseDao, EasyPay.Model.DAO.IDao
	{
		/// <summary>
		/// Command text for FillDataset; the select methods build their SQL in locals instead.
		/// </summary>
		string strsql = string.Empty;
		DAL.MSDataTier dataTier = new DAL.MSDataTier();

		DataTable EasyPay.Model.DAO.IDao.SelectData(object o, out string errMsg)
		{
			errMsg = "";
			if (o is HybridDictionary)
			{
				HybridDictionary dic = (HybridDictionary)o;
				switch (Conversion.C.Str(dic[OTypeSign.OSignName]))
				{
						#region Employees
						
					case "Payment":
						HybridDictionary Emp_dic = (HybridDictionary)o;
						// The pass-on department wins when it is set; otherwise the plain
						// department id is used. Here both ids come from the request itself,
						// whereas SelectDataSet reads them from the stored report parameters.
						string Dperson = (Conversion.C.IsEmpty(Emp_dic["passonDepartmentId"])) ? Conversion.C.Str(Emp_dic["departmentId"]) : Conversion.C.Str(Emp_dic["passonDepartmentId"]);
						// With neither id given the procedure gets '0', so both keys being empty
						// sends department '0'.
						if (Dperson.Length == 0)
						{
							Dperson = "0";
						}

						// Arguments follow the procedure order company, month, type, department, year;
						// quotes in the department value are doubled so it stays one SQL string literal.
						string strSQL = "EXEC rpt.PrintPayment " + EasyPay.Users.CompanyID + ", " + Conversion.C.Int(Emp_dic["paymentMonth"]) + " , " + Conversion.C.Int(Emp_dic["paymentType"]) + ", '" + Dperson.Replace("'", "''") + "' " + ", '" + Conversion.C.Str(AppManager.AccountingYear).Replace("'", "''") + "'";

						return dataTier.ExecuteDataTable(strSQL, out errMsg);
					#endregion

				}
			}
			return null;
		}

		#region ---- IReportsDao member ----
		DataSet EasyPay.Model.DAO.IDao.SelectDataSet(object o, out string errMsg)
		{
			errMsg = "";
			string sql = string.Empty;
			if (o is HybridDictionary)
			{
				HybridDictionary dic = (HybridDictionary)o;
                // Only the department ids in the Payment case come from these stored parameters,
                // looked up by reportNo; month and type still come from the request.
                HybridDictionary reportDic = ReportParameters.GetReportParams(Conversion.C.Str(dic["reportNo"]));
                switch (Conversion.C.Str(dic[OTypeSign.OSignName]))
				{
					#region CompanyTable
					case "InfoTable":
						sql = "SELECT * FROM Company WHERE CompanyId = " + EasyPay.Users.CompanyID + "";

						DataSet ds2 = dataTier.ExecuteDataSet(sql, out errMsg);

						// Tables are renamed by position and any missing ones are added empty, so
						// the result always holds Company, FAMILY_STATUS and EMPLOYEE_BASIC. A
						// one-table result, for example, keeps its table as Company and gains two
						// empty ones.
						if (ds2 != null)
						{

							if (ds2.Tables.Count > 0 && ds2.Tables[0] != null)
								ds2.Tables[0].TableName = "Company";
							else
								ds2.Tables.Add("Company");

							if (ds2.Tables.Count > 1 && ds2.Tables[1] != null)
								ds2.Tables[1].TableName = "FAMILY_STATUS";
							else
								ds2.Tables.Add("FAMILY_STATUS");

							if (ds2.Tables.Count > 2 && ds2.Tables[2] != null)
								ds2.Tables[2].TableName = "EMPLOYEE_BASIC";
							else
								ds2.Tables.Add("EMPLOYEE_BASIC");
						}
						return ds2;
						#endregion

					#region Payment
					case "Payment":
                        string DepID = Conversion.C.IsEmpty(reportDic["passonDepartmentId"]) ? Conversion.C.Str(reportDic["departmentId"]) : Conversion.C.Str(reportDic["passonDepartmentId"]);
                        if (DepID.Length == 0)
                        {
                            DepID = "0";
                        }

                        string AccountingYear = AppManager.AccountingYear;

						sql = "EXEC rpt.PrintPayment " + EasyPay.Users.CompanyID + ", " + Conversion.C.Int(dic["paymentMonth"]) + " , " + Conversion.C.Int(dic["paymentType"]) + ", '" + DepID.Replace("'", "''") + "' " + ", '" + Conversion.C.Str(AccountingYear).Replace("'", "''") + "'";

						DataSet ds3 = dataTier.ExecuteDataSet(sql, out errMsg);

						// The four result sets are named by position: title and footer, summary,
						// company, then the payment lines.
						if (ds3 != null) {

							if (ds3.Tables[0] != null)
								ds3.Tables[0].TableName = "PrintTitleFooter";
							else
								ds3.Tables.Add("PrintTitleFooter");
							
							if (ds3.Tables[1] != null)
								ds3.Tables[1].TableName = "PrintSumm";
							else
								ds3.Tables.Add("PrintSumm");

							if (ds3.Tables[2] != null)
								ds3.Tables[2].TableName = "Company";
							else
								ds3.Tables.Add("Company");
							
							if (ds3.Tables[3] != null)
								ds3.Tables[3].TableName = "PrintPayment";
							else
								ds3.Tables.Add("PrintPayment");

						}
						return ds3;
					#endregion

				}
			}


			return null;
		}

		public void FillDataset(ref DSReports ds, string tblname)
		{
			string strConn = DAL.DBConnStrings.GetConnStr();
			SqlConnection objConn = new SqlConnection(strConn);
			// Fill opens the connection itself when it is closed and closes it again afterwards;
			// the command text is the strsql field.
			SqlDataAdapter objDa = new SqlDataAdapter(strsql, objConn);
			if (objConn.State != System.Data.ConnectionState.Closed || objConn.State != System.Data.ConnectionState.Broken)
				objConn.Close();
			try
			{
				objDa.Fill(ds, tblname);

			}
			catch (Exception ex)
			{
				ex.ToString();
			}
			finally
			{
				if (objConn.State != System.Data.ConnectionState.Closed || objConn.State != System.Data.ConnectionState.Broken)
					objConn.Close();
			}
			
		}

		#endregion
    }
}
