/*
 * Runs read-only queries against REIMBURSEMENT.ReimbursementMonthly_Year, choosing the SQL from
 * the "Action" entry of a HybridDictionary and scoping each query to Users.CompanyID.
 */
using System;
using System.Collections.Specialized;
using System.Web;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    public class ReimbursementMonthlyAccrual : BaseDao, IDao
    {
		/// <summary>
		/// Each instance owns its own data tier, and every query in this class goes through it.
		/// </summary>
		private DAL.MSDataTier dataTier = new DAL.MSDataTier();		
		#region IDao 成员
		System.Data.DataTable IDao.SelectData(object c, out string e)
		{
			e = string.Empty;

			if (c is HybridDictionary)
			{
				HybridDictionary dict = (HybridDictionary)c;
				
				if (ValueConverter.Str(dict["Action"]) == "GetMaxYear")
                {
                    string strsql = "SELECT MAX(Year) Year FROM REIMBURSEMENT.ReimbursementMonthly_Year where Com_ID = " + Users.CompanyID;
					return dataTier.ExecuteDataTable(strsql, out e);
				}
				
				if (ValueConverter.Str(dict["Action"]) == "GetMinYear")
                {
                    string strsql = "SELECT MIN(Year) Year FROM REIMBURSEMENT.ReimbursementMonthly_Year where Com_ID = " + Users.CompanyID;
					return dataTier.ExecuteDataTable(strsql, out e);
				}

				if (ValueConverter.Str(dict["Action"]) == "YearSeted")
				{
					// Joins Staff to skip staff with Status -9, and left-joins Account so a row
					// with no matching account still appears with a null Comp_CN.
					string strsql = "SELECT Comp_CN,ReimbursementMonthly_Year.* FROM REIMBURSEMENT.ReimbursementMonthly_Year" +
						" JOIN Staff ON Staff.Staff_ID = ReimbursementMonthly_Year.Staff_ID And Staff.Status <> -9" +
						" LEFT JOIN Account ON Staff.Comp_ID = Account.Comp_ID" +
						" WHERE Year = '" + SqlText(ValueConverter.Str(dict["yearvalue"])) + "' AND ReimbursementMonthly_Year.Status <> -9 AND ReimbursementMonthly_Year.Com_ID = " + Users.CompanyID +
						" AND Staff.Com_ID = " + Users.CompanyID;

					return dataTier.ExecuteDataTable(strsql, out e);
				}
			}

			// Callers get null when the argument is not a HybridDictionary or the action matches
			// none of the three names.
			return null;
		}


		#endregion

		/// <summary>
		/// Doubles each apostrophe, as a T-SQL quoted literal requires, so "O'Neil" becomes
		/// "O''Neil"; null becomes an empty string.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? string.Empty : value.Replace("'", "''");
		}
	}
}
