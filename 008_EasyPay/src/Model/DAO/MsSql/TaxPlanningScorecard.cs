/*
 * Builds one multi-part scorecard query from two string entries, three integer entries and the
 * session company, and returns the result as a DataSet. There is no QueryName dispatch, so every
 * dictionary argument gets the same query shape. SelectData, UpdateData and DeleteData pass empty
 * SQL to the data tier. InsertData returns 0 and CheckRecordExist returns false.
 */
#region Using Directives

using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
#endregion

namespace EasyPay.Model.DAO.MsSql
{
	public class TaxPlanningScorecard : BaseDao, IDao
	{		
		#region Objects

		private  DAL.MSDataTier dataTier =new DAL.MSDataTier();
		#endregion

		#region Constructor

		// Default Constructor
		public TaxPlanningScorecard()
		{}
		
		#endregion

		#region IDao Members

		// Select Function
		DataTable IDao.SelectData(object obj, out string errMessage)
		{
			string sqlStr =string.Empty;
			errMessage = string.Empty;
			if (obj is HybridDictionary)
			{
				HybridDictionary ht = (HybridDictionary)obj;
				// sqlStr stays empty, so the data tier receives an empty statement.
				return dataTier.ExecuteDataTable(sqlStr, out errMessage);
			}
			return null;
		}
		
		//Select DataSet
		DataSet IDao.SelectDataSet(object obj, out string errMessage)
		{
			string  sqlStr=string.Empty;
			errMessage = string.Empty;
			if (obj is HybridDictionary)
			{
				HybridDictionary ht = (HybridDictionary)obj;

                // The two string entries pass through StrDBSafe and the three integer entries
                // through Int. The entry under key 143282841 is spliced into five different parts
                // of the batch.
                sqlStr += StringTable.ResolveString(145171753) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143278071)]) + StringTable.ResolveString(145171851) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143278023)]);
                sqlStr += StringTable.ResolveString(145171578) + ValueConverter.Int(ht[StringTable.ResolveString(143870933)]) + StringTable.ResolveString(145171506) + ValueConverter.Int(ht[StringTable.ResolveString(143870881)]);
                sqlStr += StringTable.ResolveString(145171695) + ValueConverter.Int(ht[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(145171243) + ValueConverter.Int(ht[StringTable.ResolveString(143870933)]);
                sqlStr += StringTable.ResolveString(145171337) + ValueConverter.Int(ht[StringTable.ResolveString(143870881)]) + StringTable.ResolveString(145171067) + Users.CompanyID + StringTable.ResolveString(143290360);
                // Here a literal " AND COMPANY_ID=" is mixed with string-table pieces to scope
                // this part to the session company.
                sqlStr += StringTable.ResolveString(145171002) + ValueConverter.Int(ht[StringTable.ResolveString(143282841)]) + " AND COMPANY_ID=" + Users.CompanyID + StringTable.ResolveString(145171099);
                sqlStr += StringTable.ResolveString(145170914) + Users.CompanyID + StringTable.ResolveString(145170477) + ValueConverter.Int(ht[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143288242);
                sqlStr += StringTable.ResolveString(145170615) + ValueConverter.Int(ht[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(145173665);
                sqlStr += StringTable.ResolveString(145172756) + ValueConverter.Int(ht[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143288242);
				// Any HybridDictionary reaches this call. A non-dictionary argument returns null
				// instead.
				return dataTier.ExecuteDataSet(sqlStr, out errMessage);
			}
			return null;
		}
		
	
		// Insert Function
		int IDao.InsertData(object obj, out string errMessage)
		{
			errMessage = string.Empty;
			if (obj is HybridDictionary)
			{
			}			
			// Always returns 0 and touches no data.
			return 0 ;
		}
		
		// Update Function
		int IDao.UpdateData(object obj, out string errMessage)
		{
			errMessage = string.Empty;
			string sqlQuery = string.Empty;
			int intRec = 0;
			if (obj is HybridDictionary)
			{
				// UpdateDB is called with an empty statement whenever the argument is a
				// dictionary.
				intRec = dataTier.UpdateDB(sqlQuery, out errMessage);
				return intRec;
			}
			return 0;
		}
		
		// Delete Function
		int IDao.DeleteData(object obj, out string errMessage)
		{
			errMessage = string.Empty;
			// The argument is cast without a type check, so a non-dictionary object throws
			// InvalidCastException.
			HybridDictionary ht =(HybridDictionary)obj;
			string sqlQuery = string.Empty;
			
			return dataTier.UpdateDB(sqlQuery, out errMessage);
		}
		
		//Check Duplicate
		bool IDao.CheckRecordExist(object obj, out string errMessage)
		{
			errMessage = string.Empty;
			if (obj is HybridDictionary)
			{
			}
			// Always false, whatever the argument.
			return false;
		}
		#endregion
	}
}
