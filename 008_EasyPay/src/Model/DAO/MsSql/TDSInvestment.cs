/*
 * Reads investment data. A HybridDictionary whose QueryName entry picks the query is turned into
 * SQL text, which runs through this class's own MSDataTier and comes back as a DataTable, a
 * DataSet or a scalar. Most queries take the company from Users.CompanyID, but GetHead takes it
 * from the caller's KEY_FIELD entry. GetGrandTotalRebate and GetOtherInvestment append a fragment
 * that GetDataStore builds from the rows of TDSInvestmentStore.GetDataStore(null), so their SQL
 * changes with that store's content. An unmatched query name or a non-dictionary argument yields
 * null.
 */
#region Using Directives

using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.UI;
#endregion

namespace EasyPay.Model.DAO.MsSql
{
	public class TDSInvestment:BaseDao, IDao
	{		
		#region Objects

		/// <summary>
		/// Each instance owns its own data tier object, and every query in the class runs through
		/// it.
		/// </summary>
		private  DAL.MSDataTier dataTier =new DAL.MSDataTier();

		#endregion

		#region Constructor

		// Default Constructor
		public TDSInvestment()
		{}
		
		#endregion

		#region IDao Members

		// Select Function
		DataTable IDao.SelectData(object obj, out string errMessage)
		{
			string sqlStr =string.Empty;
			errMessage = string.Empty;
			// Any argument that is not a HybridDictionary skips every branch and falls through to
			// the null return.
			if (obj is HybridDictionary)
			{
				HybridDictionary ht = (HybridDictionary)obj;
                // QueryName is compared with ==, so the match is exact and case-sensitive.
                if (ValueConverter.Str(ht["QueryName"]) == "GetHead")
				{
                    // HEAD_ID and KEY_FIELD pass through ValueConverter.Int and are spliced into
                    // the text. The company filter here uses KEY_FIELD, not the logged-in company.
                    sqlStr = "SELECT * FROM TBL_HEAD_LINE WHERE HEAD_ID =" + ValueConverter.Int(ht["HEAD_ID"]) + " AND COMPANY_ID=" + ValueConverter.Int(ht["KEY_FIELD"]) + "";
                    return dataTier.ExecuteDataTable(sqlStr, out errMessage);
				}
                else if (ValueConverter.Str(ht["QueryName"]) == "GetUnprocessedEmp")
				{
                    // Both filter flags come from the dictionary as integers, and only the
                    // EMPLOYEE_ID column is returned.
                    sqlStr = "select EMPLOYEE_ID FROM TBL_EMPLOYEE_MASTER WHERE UN_PROCESSED=" + ValueConverter.Int(ht["UN_PROCESSED"]) + " AND KPO_EMPLOYEE=" + ValueConverter.Int(ht["KPO_EMPLOYEE"]) + "";
                    return dataTier.ExecuteDataTable(sqlStr, out errMessage);
				}
                else if (ValueConverter.Str(ht["QueryName"]) == "GetEmployee")
				{
                    // This branch reads nothing from the dictionary and scopes the query only by
                    // the session company.
                    sqlStr = "select EMPLOYEE_ID  FROM TBL_EMPLOYEE_MASTER WHERE COMPANY_ID=" + Users.CompanyID;
                    return dataTier.ExecuteDataTable(sqlStr, out errMessage);
				}
                else if (ValueConverter.Str(ht["QueryName"]) == "GetPrevlentInvestment")
				{
                    // The query text comes from the string table, with one integer dictionary
                    // entry and the session company spliced between the resolved pieces.
                    sqlStr = StringTable.ResolveString(145176027) + ValueConverter.Int(ht[StringTable.ResolveString(145175771)]) + StringTable.ResolveString(145175734) + Users.CompanyID;
                    return dataTier.ExecuteDataTable(sqlStr, out errMessage);
				}
                else if (ValueConverter.Str(ht["QueryName"]) == "GetGrandTotalRebate")
				{
                    sqlStr = StringTable.ResolveString(145175354);
                    // The same resolved string from the table sits between most of the successive
                    // values. The two flags are converted with Int, two entries with Str and two
                    // with Dbl.
                    sqlStr = sqlStr + StringTable.ResolveString(145175521) + Users.CompanyID + StringTable.ResolveString(143288297) + ValueConverter.Int(ht["UN_PROCESSED"]) + StringTable.ResolveString(143288297) + ValueConverter.Int(ht["KPO_EMPLOYEE"]);
                    sqlStr = sqlStr + StringTable.ResolveString(143288297) + ValueConverter.Str(ht[StringTable.ResolveString(145175099)]) + StringTable.ResolveString(143288297) + ValueConverter.Dbl(ht[StringTable.ResolveString(145175062)]);
                    sqlStr = sqlStr + StringTable.ResolveString(143288297) + ValueConverter.Str(ht[StringTable.ResolveString(145175266)]) + StringTable.ResolveString(143288297) + ValueConverter.Dbl(ht[StringTable.ResolveString(145175293)]);
                    sqlStr = sqlStr + StringTable.ResolveString(143282692) + ValueConverter.Str(ht[StringTable.ResolveString(145175245)]) + StringTable.ResolveString(143287773) + ValueConverter.Str(ht[StringTable.ResolveString(143387864)]);
                    sqlStr = sqlStr + StringTable.ResolveString(143287773) + ValueConverter.Str(ht[StringTable.ResolveString(145175214)]) + StringTable.ResolveString(145175170);
                    // The GetDataStore fragment goes last. It adds nothing when the store table is
                    // null.
                    sqlStr = sqlStr + GetDataStore();
                    return dataTier.ExecuteDataTable(sqlStr, out errMessage);
				}
                else if (ValueConverter.Str(ht["QueryName"]) == "GetOtherInvestment")
				{
                    sqlStr = StringTable.ResolveString(145174875) + ValueConverter.Str(ht[StringTable.ResolveString(145175099)]) + StringTable.ResolveString(145175001) + ValueConverter.Dbl(ht[StringTable.ResolveString(145175062)]);
                    sqlStr = sqlStr + StringTable.ResolveString(145174966) + ValueConverter.Str(ht[StringTable.ResolveString(145175266)]) + StringTable.ResolveString(145174925) + ValueConverter.Dbl(ht[StringTable.ResolveString(145175293)]);
                    // These three string entries go through StrDBSafe, while the matching entries
                    // in GetGrandTotalRebate go through Str.
                    sqlStr = sqlStr + StringTable.ResolveString(145174937) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(145175245)]) + StringTable.ResolveString(145174592) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143387864)]);
                    sqlStr = sqlStr + StringTable.ResolveString(145174562) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(145175214)]);
                    // The same dictionary key is read twice, and its integer value is spliced at
                    // two places in the query.
                    sqlStr = sqlStr + StringTable.ResolveString(145174543) + ValueConverter.Int(ht[StringTable.ResolveString(145174903)]) + StringTable.ResolveString(145174763) + ValueConverter.Int(ht[StringTable.ResolveString(145174903)]);
                    sqlStr = sqlStr + GetDataStore();
                    return dataTier.ExecuteDataTable(sqlStr, out errMessage);
				}
                else if (ValueConverter.Str(ht["QueryName"]) == "GetOtherNull")
				{
                    // GetOtherNull appends no GetDataStore fragment. It combines three string
                    // entries with the session company.
                    sqlStr = StringTable.ResolveString(145174691) + ValueConverter.Str(ht[StringTable.ResolveString(143276770)]) + StringTable.ResolveString(145178225) + ValueConverter.Str(ht[StringTable.ResolveString(145178170)]);
                    sqlStr = sqlStr + StringTable.ResolveString(145178121) + Users.CompanyID + StringTable.ResolveString(145178088) + ValueConverter.Str(ht[StringTable.ResolveString(143311421)]) + StringTable.ResolveString(145177988);
                    return dataTier.ExecuteDataTable(sqlStr, out errMessage);
				}	
				    
            }
            return null;
        }

        // Select Dataset
        DataSet IDao.SelectDataSet(object obj, out string errMessage)
		{
			string sqlStr=string.Empty;
			errMessage = string.Empty;
			if (obj is HybridDictionary)
			{
				HybridDictionary ht = (HybridDictionary)obj;
                // Two SELECT statements are concatenated into one batch. The first labels each
                // head line with its id, a space and its description. The second does the same for
                // super heads. Both are scoped to the session company.
                if (ValueConverter.Str(ht["QueryName"]) == "GetHeads")
				{
                    sqlStr = "select HEAD_ID,(CAST(HEAD_ID AS VARCHAR(20)) + ' ' + HEAD_DESC) AS HEAD FROM TBL_HEAD_LINE WHERE COMPANY_ID = " + Users.CompanyID + "";
                    sqlStr = sqlStr + "select SUPER_HEAD_ID,(CAST(SUPER_HEAD_ID AS VARCHAR(20)) + ' ' + SUPER_HEAD_DESC) AS SUPER_HEAD_DESC from TBL_SUPER_HEAD_DTL where COMPANY_ID=" + Users.CompanyID + "";
                    return dataTier.ExecuteDataSet(sqlStr, out errMessage);
				}
                else if (ValueConverter.Str(ht["QueryName"]) == "GetTdsInvestNew")
				{
                    // The text is built from string-table pieces, the session company (twice) and
                    // the logged-in employee id.
                    sqlStr = StringTable.ResolveString(145177511) + Users.CompanyID + StringTable.ResolveString(145177142) + Users.LoginEmployeeId;
                    sqlStr = sqlStr + StringTable.ResolveString(145177242) + Users.CompanyID + StringTable.ResolveString(145176793);
                    return dataTier.ExecuteDataSet(sqlStr, out errMessage);
				}
			}			
			return null;
		}
		
	    /// <summary>
	    /// Builds a SQL fragment from the store's rows. A null table gives an empty string. Zero
	    /// rows give only the initial resolved string. Each row adds one piece holding the session
	    /// company, three numeric columns and one text column. For example, with two rows the extra
	    /// prefix is added once and the loop then appends two such pieces.
	    /// </summary>
	    string GetDataStore()
		{
			  DataTable dtNew = TDSInvestmentStore.GetDataStore(null);
			  string sqlStrSubQuery = StringTable.ResolveString(143288242);
			  if (dtNew == null)
			  {
			  	  return "";
			  }
			  // The second prefix string is added only once, and only when at least one row
			  // exists.
			  if (dtNew.Rows.Count > 0)
			  {
			  	  sqlStrSubQuery = sqlStrSubQuery + StringTable.ResolveString(145164169);
			  }
              for (int i = 0; i < dtNew.Rows.Count; i++)
			  {
					sqlStrSubQuery = sqlStrSubQuery + StringTable.ResolveString(145163814) + Users.CompanyID + StringTable.ResolveString(145163929);
					// Each numeric column is converted with ValueConverter.Dbl before it is
					// concatenated. The text column uses Str.
					sqlStrSubQuery = sqlStrSubQuery + ValueConverter.Dbl(dtNew.Rows[i][StringTable.ResolveString(145163633)]) + StringTable.ResolveString(143288297);
					sqlStrSubQuery = sqlStrSubQuery + ValueConverter.Dbl(dtNew.Rows[i][StringTable.ResolveString(142669138)]) + StringTable.ResolveString(143288297);
					sqlStrSubQuery = sqlStrSubQuery + ValueConverter.Dbl(dtNew.Rows[i][StringTable.ResolveString(142669102)]) + StringTable.ResolveString(143282692);
					sqlStrSubQuery = sqlStrSubQuery + ValueConverter.Str(dtNew.Rows[i][StringTable.ResolveString(145163598)]) + StringTable.ResolveString(143185084);
			  }	
			  return sqlStrSubQuery;  
		}
		
		 //Select Obj
		 object IDao.SelectObject(object obj, out string errMessage)
		{
			errMessage = string.Empty;
			string sqlInEmp = string.Empty;
			// ISNULL turns a missing name part into an empty string while the spaces around it
			// remain. For example, id 12 with first name X, no middle name and last name Y gives
			// "12 X  Y", with a double space.
			sqlInEmp = "select(CAST(EMPLYEE_ID AS VARCHAR(20)) + ' ' + ISNULL(EMP_FIRST_NAME,'') + ' ' + ISNULL(EMP_MIDDLE_NAME,'') + ' ' + ISNULL(EMP_LAST_NAME,''))as EMP_NAME from TBL_PERSONAL_DTL WHERE EMPLYEE_ID=" + Users.LoginEmployeeId + " and COMPANY_ID=" + Users.CompanyID;
			return dataTier.GetExecuteScalar(sqlInEmp, out errMessage);
		}
		
		#endregion
	}
}
