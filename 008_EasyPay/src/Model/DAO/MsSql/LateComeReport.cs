/*
 * Supplies company and employee data for a late-coming report. SelectData returns the company-info
 * table for Users.CompanyID. SelectDataSet sends that query together with an employee-list query
 * as one batch. UpdateData and InsertData run nothing and always return 0.
 */
using System.Data;
using System.Collections.Specialized;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
	/// <summary>
	/// Summary description for LateComeReport.
	/// </summary>
	public class LateComeReport:BaseDao, IDao
	{
		/// <summary>
		/// Data-tier object shared by both select methods.
		/// </summary>
		private MSDataTier ms =new MSDataTier();
		public LateComeReport()
		{}
		#region IDao Members
		public DataTable SelectData(object queryData, out string errMessage)
		{
			errMessage = string.Empty;
			if(queryData is HybridDictionary)
			{
				HybridDictionary htDataColl=(HybridDictionary)queryData;
				if(ValueConverter.Str(htDataColl[QueryConstants.queryType])==QueryConstants.qtypeGetCompInfo)
				{
					string strSql=QueryConstants.SQL_GetCompCodeInfo
						+" AND t1.CompanyCode="+Users.CompanyID;
					return ms.ExecuteDataTable(strSql,out errMessage);
				}
			}
			return null;
		}

		public DataSet SelectDataSet(object queryData, out string errMessage)
		{
			errMessage = string.Empty;
			string strSql=string.Empty;
			if(queryData is HybridDictionary)
			{
				HybridDictionary htDataColl=(HybridDictionary)queryData;
				if(ValueConverter.Str(htDataColl[QueryConstants.queryType])==QueryConstants.qtypeGetCompInfo)
				{
					strSql=QueryConstants.SQL_GetCompCodeInfo
						+" AND t1.CompanyCode="+Users.CompanyID;
					// The employee-list query is appended to the company query in the same string,
					// so both go through a single ExecuteDataSet call.
					strSql=strSql+QueryConstants.SQL_GetEmpListForTimeSheet+Users.CompanyID;
					// ESS managers get one more statement, built from resolved fragments and the
					// company code.
					if(Users.ESSManager)
					{
						strSql+=StringTable.ResolveString(143869146)+QueryConstants.sqlPlus+
							StringTable.ResolveString(143869081)+Users.CompanyID+
							QueryConstants.condPlus+StringTable.ResolveString(143290113);	
					}		
					return ms.ExecuteDataSet(strSql,out errMessage);
				}
			}
			return null;
		}

		public int UpdateData(object queryData, out string errMessage)
		{
			errMessage = string.Empty;
			if(queryData is HybridDictionary)
			{
				HybridDictionary htDataColl=(HybridDictionary)queryData;
			}
			return 0;
		}

		public int InsertData(object queryData, out string errMessage)
		{
			errMessage = string.Empty;
			if(queryData is HybridDictionary)
			{
				HybridDictionary htDataColl=(HybridDictionary)queryData;
			}
			return 0;
		}
		#endregion
	}
}
