/*
 * Gives the mail path the same company-info and payment-print datasets as the export path,
 * choosing the query by the sign value in the request dictionary. Company, month, payment type,
 * department and accounting year are passed to rpt.PrintPayment in that order. The department is
 * taken from the stored report parameters for reportNo. Results come back with their tables
 * renamed so callers can find them by name. An unmatched sign or a non-dictionary request gives
 * null.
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
	public class PrintMail : BaseDao, EasyPay.Model.DAO.IDao
	{
		string strsql = string.Empty;
		DAL.MSDataTier dataTier = new DAL.MSDataTier();

		#region ---- IReportsDao member ----
		DataSet EasyPay.Model.DAO.IDao.SelectDataSet(object o, out string errMsg)
		{
			errMsg = "";
			string sql = string.Empty;
			if (o is HybridDictionary)
			{
				HybridDictionary dic = (HybridDictionary)o;
                HybridDictionary reportDic = ReportParameters.GetReportParams(Conversion.C.Str(dic["reportNo"]));
                switch (Conversion.C.Str(dic[OTypeSign.OSignName]))
				{
					#region CompanyTable
					case "InfoTable":
						sql = "SELECT * FROM Company WHERE CompanyId = " + EasyPay.Users.CompanyID + "";

						DataSet ds2 = dataTier.ExecuteDataSet(sql, out errMsg);

						// Only the table count is checked here. Each missing position is filled
						// with an empty named table, so zero returned tables still yields Company,
						// FAMILY_STATUS and EMPLOYEE_BASIC.
						if (ds2 != null)
						{

							if (ds2.Tables.Count > 0)
								ds2.Tables[0].TableName = "Company";
							else
								ds2.Tables.Add("Company");

							if (ds2.Tables.Count > 1)
								ds2.Tables[1].TableName = "FAMILY_STATUS";
							else
								ds2.Tables.Add("FAMILY_STATUS");

							if (ds2.Tables.Count > 2)
								ds2.Tables[2].TableName = "EMPLOYEE_BASIC";
							else
								ds2.Tables.Add("EMPLOYEE_BASIC");
						}
						return ds2;
						#endregion
					#region Payment
					case "Payment":
                        // The pass-on department overrides the department; if both are empty the
                        // procedure receives '0'.
                        string DepID = (Conversion.C.IsEmpty(reportDic["passonDepartmentId"])) ? Conversion.C.Str(reportDic["departmentId"]) : Conversion.C.Str(reportDic["passonDepartmentId"]);
                        if (DepID.Length == 0)
                        {
                            DepID = "0";
                        }

                        string AccountingYear = AppManager.AccountingYear;
                       
						// Quotes in the department and year are doubled so each stays a single SQL
						// string literal; month and type go in as numbers.
						sql = "EXEC rpt.PrintPayment " + EasyPay.Users.CompanyID + ", " + Conversion.C.Int(dic["paymentMonth"]) + " , " + Conversion.C.Int(dic["paymentType"]) + ", '" + DepID.Replace("'", "''") + "' " + ", '" + Conversion.C.Str(AccountingYear).Replace("'", "''") + "'";

						DataSet ds3 = dataTier.ExecuteDataSet(sql, out errMsg);

						if (ds3 != null)
						{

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

		/// <summary>
		/// Uses the strsql field as the command; the adapter opens and closes the connection around
		/// Fill when it starts closed.
		/// </summary>
		public void FillDataset(ref DSReports ds, string tblname)
		{
			string strConn = DAL.DBConnStrings.GetConnStr();
			SqlConnection objConn = new SqlConnection(strConn);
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
