/*
 * Runs schedule-related SQL through a private MSDataTier, choosing the text from the QueryName
 * entry of a HybridDictionary. SelectDataSet builds one multi-part query from string-table pieces
 * and two dictionary entries. InsertData runs either a reminder statement or a text the caller
 * supplies, and returns the scalar result as an int. SelectData and UpdateData execute empty SQL.
 * DeleteData always returns 0 and CheckRecordExist always returns false.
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
	public class TaskScheduler : BaseDao, IDao
	{		
		#region Objects

		private  DAL.MSDataTier dataTier =new DAL.MSDataTier();

		#endregion

		#region Constructor

		// Default Constructor
		public TaskScheduler()
		{}
		
		#endregion

		#region IDao Members
        
        // Select Function
		DataTable IDao.SelectData(object obj, out string errMessage)
		{
			errMessage = string.Empty;
			string sqlStr =string.Empty;
			if (obj is HybridDictionary)
			{
				HybridDictionary ht = (HybridDictionary)obj;
                // No SQL is built here, so the data tier receives an empty string.
                return dataTier.ExecuteDataTable(sqlStr, out errMessage); 
            }
            return null;
        }
        //Select Dataset
        DataSet IDao.SelectDataSet(object obj, out string errMessage)
		{
			errMessage = string.Empty;
			string sqlStr =string.Empty;
			if (obj is HybridDictionary)
			{
				HybridDictionary ht = (HybridDictionary)obj;
                // Only SelectScheduleTaskMonth builds text. For any other name, ExecuteDataSet
                // still runs with an empty string.
                if (ValueConverter.Str(ht["QueryName"]) == "SelectScheduleTaskMonth")
				{
                    // The entry under key 143264901 passes through StrDBSafe and is spliced into
                    // five of the parts. The entry under key 143263644 is spliced once.
                    sqlStr = sqlStr + StringTable.ResolveString(145185383) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143264901)]) + StringTable.ResolveString(145185521);
                    sqlStr = sqlStr + StringTable.ResolveString(145185098) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143264901)]) + StringTable.ResolveString(143288107);
                    sqlStr = sqlStr + StringTable.ResolveString(145185198) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143264901)]) + StringTable.ResolveString(145184792) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143263644)]) + StringTable.ResolveString(143274813);
                    sqlStr = sqlStr + StringTable.ResolveString(145184989) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143264901)]) + StringTable.ResolveString(143288107);
                    sqlStr = sqlStr + StringTable.ResolveString(145172320) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143264901)]) + StringTable.ResolveString(143288107);
                    sqlStr = sqlStr + StringTable.ResolveString(145172473) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143264901)]) + StringTable.ResolveString(143288107);
                    sqlStr = sqlStr + StringTable.ResolveString(145172201);
				}
				return dataTier.ExecuteDataSet(sqlStr, out errMessage);
			}			
		    return null;
		}
		//Delete Function
		int IDao.DeleteData(object obj, out string errMessage)
		{
			errMessage = string.Empty;
			int intRec = 0;
			if (obj is HybridDictionary)
			{
				HybridDictionary hashApp =(HybridDictionary)obj;
				// Returns 0 for a dictionary as well; nothing is deleted.
				return intRec;
			}
			return 0;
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
		//Insert Function
		int IDao.InsertData(object obj, out string errMessage)
		{
			errMessage = string.Empty;
            string sqlInEmp = string.Empty;
            int MaxReqId = 0;
            if (obj is HybridDictionary)
            {
                HybridDictionary ht = (HybridDictionary)obj;
                if (ValueConverter.Str(ht["QueryName"]) == "SelectEmployeeCode")
                {
                    // For SelectEmployeeCode, the EMP_CODE entry itself becomes the SQL text that
                    // is executed as a scalar.
                    sqlInEmp = ValueConverter.Str(ht["EMP_CODE"]);
                }
                else if (ValueConverter.Str(ht["QueryName"]) == "InsertTaskReminder")
                {
                    sqlInEmp = StringTable.ResolveString(145172139);
                    // The reminder statement combines two integer entries and four string entries,
                    // with each string passed through StrDBSafe.
                    sqlInEmp = sqlInEmp + StringTable.ResolveString(144206537) + ValueConverter.Int(ht[StringTable.ResolveString(143271832)]) + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143271858)]);
                    sqlInEmp = sqlInEmp + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143271528)]) + StringTable.ResolveString(143287773) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143271514)]);
                    sqlInEmp = sqlInEmp + StringTable.ResolveString(143282923) + ValueConverter.Int(ht[StringTable.ResolveString(143280111)]) + StringTable.ResolveString(143288297) + ValueConverter.Int(ht[StringTable.ResolveString(143271464)]);
                    sqlInEmp = sqlInEmp + StringTable.ResolveString(143282692) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143271452)]) + StringTable.ResolveString(143333937);
                }
            }
            // Both branches end here, and the scalar result is converted to an int. An unmatched
            // name, or a non-dictionary argument, executes an empty string.
            MaxReqId = ValueConverter.Int(dataTier.GetExecuteScalar(sqlInEmp, out errMessage));
            return MaxReqId;
		}
		
        //Update Function
		int IDao.UpdateData(object obj, out string errMessage)
		{
			errMessage = string.Empty;
			string sqlQuery = string.Empty;
			int intRec;
			if (obj is HybridDictionary)
			{
			}
			// sqlQuery is never filled, so UpdateDB always receives an empty statement.
			intRec = dataTier.UpdateDB(sqlQuery, out errMessage);
			return intRec;
		}
		
		#endregion
	}
}
