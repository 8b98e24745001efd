/*
 * Implements the IDao contract for one kind of record by turning dictionary arguments into query
 * text for a single MSDataTier instance held in obj_db. Each method first checks the runtime type
 * of its argument: the select methods and CheckRecordExist expect a HybridDictionary, while
 * insert, update and delete expect a Dictionary<string, object>. Several methods also compare a
 * mode key against a StringTable value. The text is then built by joining StringTable fragments
 * with argument values and the static Users.UserID and Users.CompanyID. A wrong argument type or
 * mode yields null, 0 or false, with errorMsg left empty.
 */
using System.Data;
using System.Collections.Generic;
using System.Collections.Specialized;
using GardaTro.Model.DAO;
using EasyPay.Model;
using EasyPay.Model.DAO;
using EasyPay;

namespace GardaTro.Model.DAO.MsSql
{
	public class WF_Bookmark : BaseDao, IDao
	{
		/// <summary>
		/// One data-tier instance per DAO object, shared by every method below.
		/// </summary>
		DAL.MSDataTier obj_db = new DAL.MSDataTier();
		
		public WF_Bookmark()
		{
		}
		/// <summary>
		/// Returns a DataSet only when the mode key matches; the query is scoped to both the
		/// current user and the current company. Any other argument type or mode returns null.
		/// </summary>
		DataSet IDao.SelectDataSet(object val, out string errorMsg)
		{
			errorMsg = string.Empty;
			if (val is HybridDictionary) 
			{	
				HybridDictionary ht = (HybridDictionary) val;
				if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146460365)) 
				{
					string sql = StringTable.ResolveString(146460382) + Users.UserID + StringTable.ResolveString(146459916) + Users.CompanyID;
					return obj_db.ExecuteDataSet(sql, out errorMsg);
				}				
			}
			return null;
		}

		/// <summary>
		/// Uses the same mode value as SelectDataSet but returns a single DataTable filtered only
		/// by the current company.
		/// </summary>
		DataTable IDao.SelectData(object val, out string errorMsg)
		{
			errorMsg = string.Empty;
			if (val is HybridDictionary) 
			{	
				HybridDictionary ht = (HybridDictionary) val;
				if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146460365)) 
				{
					string sql = StringTable.ResolveString(146460145) + Users.CompanyID;
					return obj_db.ExecuteDataTable(sql, out errorMsg);
				}				
			}
			return null;
		}
		
		/// <summary>
		/// No mode key is checked here. The Dictionary indexer throws KeyNotFoundException for a
		/// missing key, so callers must supply both text entries. The text entries pass through
		/// StrDBSafe, and the result is the first scalar of the statement converted by
		/// ValueConverter.Int.
		/// </summary>
		int IDao.InsertData(object val, out string errorMsg)
		{
			errorMsg = string.Empty;
			if (val is Dictionary<string, object>) 
			{	
				Dictionary<string, object> ht = (Dictionary<string, object>) val;
				
				string sql = StringTable.ResolveString(146459682) + Users.CompanyID + StringTable.ResolveString(143282692)
							+ ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144319434)]) + StringTable.ResolveString(146459827)
							+ ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144431327)]) + StringTable.ResolveString(144319376)
							+ Users.UserID
							+ StringTable.ResolveString(143675398);
							
				return ValueConverter.Int(obj_db.GetExecuteScalar(sql, out errorMsg));
			}
			return 0;
		}

		/// <summary>
		/// Requires both text entries and the integer record key to be present in the Dictionary.
		/// The statement also carries Users.UserID, and the return value is whatever UpdateDB
		/// reports.
		/// </summary>
		int IDao.UpdateData(object val, out string errorMsg)
		{
			errorMsg = string.Empty;
			if (val is Dictionary<string, object>) 
			{	
				Dictionary<string, object> ht = (Dictionary<string, object>) val;
				string sql = StringTable.ResolveString(146459806)
							+ ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144319434)]) + StringTable.ResolveString(146459471)
							+ ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144431327)]) + StringTable.ResolveString(146459453)
							+ ValueConverter.Int(ht[StringTable.ResolveString(144319953)]) + StringTable.ResolveString(146436667)
							+ Users.UserID;

				return obj_db.UpdateDB(sql, out errorMsg);
			}
			return 0;
		}
		
		int IDao.DeleteData(object val, out string errorMsg)
		{
			errorMsg = string.Empty;
			if (val is Dictionary<string, object>) 
			{	
				Dictionary<string, object> ht = (Dictionary<string, object>) val;
				// Only the matching delete mode runs. Any other mode falls through to return 0,
				// the same value as a non-matching argument type.
				if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144319131)) 
				{
					string sql = StringTable.ResolveString(146459633) + ValueConverter.Int(ht[StringTable.ResolveString(144319953)]) + StringTable.ResolveString(146436667) + Users.UserID;
					return obj_db.UpdateDB(sql, out errorMsg);
				}
			}
			return 0;
		}
		
		/// <summary>
		/// Passes the built text to checkloginexist and returns its boolean result. A wrong
		/// argument type or mode returns false without touching the database.
		/// </summary>
		bool IDao.CheckRecordExist(object val, out string errorMsg)
		{
			errorMsg = string.Empty;
			string slSQL = string.Empty;
			if (val is HybridDictionary) 
			{
				HybridDictionary ht = (HybridDictionary) val;
				if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(142992460)) 
				{
					slSQL = StringTable.ResolveString(146459562) + ValueConverter.Int(ht[StringTable.ResolveString(143014808)]);
					// The second condition is optional: when the extra key equals the StringTable
					// value, one more integer filter is appended. Otherwise the check uses only
					// the first integer.
					if(ValueConverter.Str(ht[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(143282086)){
						slSQL += StringTable.ResolveString(146459246) + ValueConverter.Int(ht[StringTable.ResolveString(146459207)]);
					}
					return obj_db.checkloginexist(slSQL, out errorMsg);
				}				
			}
			return false;
		}
	}
}
