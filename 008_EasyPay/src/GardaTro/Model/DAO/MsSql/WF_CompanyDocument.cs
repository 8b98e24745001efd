/*
 * Serves one record family through the IDao contract. Every method takes a HybridDictionary and
 * branches on its mode key, so a single DAO instance backs several distinct queries and writes.
 * Each branch concatenates StringTable fragments with argument values, the static Users session
 * values (CompanyID, UserID, LoginEmployeeId) and, in places, the current date formatted by a
 * table format string. The resulting text goes to the shared MSDataTier in obj_db. Some insert
 * branches also send a byte[] as a bound parameter through ParamaterizedUpdateDB. Return values
 * differ by branch: row counts, scalars, or a constant 0 with errors reported only through
 * errorMsg.
 */
using System;
using System.Data;
using System.Management;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing.Imaging;
using GardaTro.Model.DAO;
using EasyPay.Model;
using EasyPay.Model.DAO;
using EasyPay;

namespace GardaTro.Model.DAO.MsSql
{
	public class WF_CompanyDocument : BaseDao, IDao
	{
		/// <summary>
		/// Shared by all branches; every query built below runs through this one data-tier object.
		/// </summary>
		DAL.MSDataTier obj_db = new DAL.MSDataTier();
		
		public WF_CompanyDocument()
		{
		}
		/// <summary>
		/// Handles three modes and returns null for any other mode or argument type. Because
		/// HybridDictionary returns null for missing keys instead of throwing, absent optional keys
		/// simply go through ValueConverter.
		/// </summary>
		DataSet IDao.SelectDataSet(object val, out string errorMsg)
		{
			errorMsg = string.Empty;
			if (val is HybridDictionary) 
			{	
				HybridDictionary ht = (HybridDictionary) val;
				
				if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146459210)) 
				{
					string sql = StringTable.ResolveString(146459173) + Users.CompanyID;
							// Embeds the current local date and time, formatted with a StringTable
							// pattern, so results depend on when the call is made.
							sql += StringTable.ResolveString(146458948) + DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(146458918);
							sql += StringTable.ResolveString(146458730);
					// The optional filter is appended only for a positive value. For example, 7
					// appends the fragment followed by 7, while 0 or a negative value leaves the
					// query unfiltered by that key.
					if (ValueConverter.Int(ht[StringTable.ResolveString(146458714)]) > 0) {
							sql += StringTable.ResolveString(146471776) + ValueConverter.Int(ht[StringTable.ResolveString(146458714)]);
					}
						sql += StringTable.ResolveString(146471756) + Users.CompanyID + StringTable.ResolveString(143286099) + Users.LoginEmployeeId;
					return obj_db.ExecuteDataSet(sql, out errorMsg);
				}
				else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146458677)) 
				{
					// Defaults to the logged-in company and employee. When the boolean key is
					// true, both are replaced by caller-supplied IDs, so one query serves either
					// the session user or another chosen employee.
					int ids = Users.CompanyID;
					int ide = Users.LoginEmployeeId;
					if (ValueConverter.Bool(ht[StringTable.ResolveString(143661204)])) {
						ids = ValueConverter.Int(ht[StringTable.ResolveString(143285492)]);
						ide = ValueConverter.Int(ht[StringTable.ResolveString(143311421)]);
					}
				
					string sql = StringTable.ResolveString(146458627) + ids + StringTable.ResolveString(146462335) + DateTime.Now.ToString(StringTable.ResolveString(143270829)) + StringTable.ResolveString(146462406);
									
					// When the search mode matches, the same escaped search value is inserted
					// three times here and twice more further down. The two conditional blocks
					// test the same value, so either both are added or neither is.
					if (ValueConverter.Str(ht[StringTable.ResolveString(143975013)]) == StringTable.ResolveString(146461952)) {
						sql += StringTable.ResolveString(146461975) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(146462200)])
							+ StringTable.ResolveString(146462155) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(146462200)])
							+ StringTable.ResolveString(146462130) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(146462200)])
							+ StringTable.ResolveString(146461798);
					}
					// ids is written into three separate fragments and ide into one. Changing
					// which IDs are used must keep these in step with the ids/ide choice above.
					sql += StringTable.ResolveString(146461802) + ids;
					sql += StringTable.ResolveString(146461920) + ids;
					sql += StringTable.ResolveString(146461852) + ids + StringTable.ResolveString(146461421) + ide;
					if (ValueConverter.Str(ht[StringTable.ResolveString(143975013)]) == StringTable.ResolveString(146461952)) {
						sql += StringTable.ResolveString(146461349) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(146462200)])
							+ StringTable.ResolveString(146461328) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(146462200)])
							+ StringTable.ResolveString(146461798);
					}
						sql += StringTable.ResolveString(146461005);
						sql += StringTable.ResolveString(146461160);
					// The extra clause is added only in the override case, and it uses the
					// overriding employee and company IDs.
					if (ValueConverter.Bool(ht[StringTable.ResolveString(143661204)])) {
						sql += StringTable.ResolveString(144164905) + ide + StringTable.ResolveString(143310428) + ids;
					}
					return obj_db.ExecuteDataSet(sql, out errorMsg);
				}
				else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146461144)) 
				{
					// Built only from session values: the company and user IDs are interleaved
					// many times across the fragments, with no input taken from the dictionary.
					string sql = StringTable.ResolveString(146461110) + Users.CompanyID + StringTable.ResolveString(143700091) + Users.UserID
						+ StringTable.ResolveString(146464681) + Users.CompanyID + StringTable.ResolveString(146464177) + Users.UserID
						+ StringTable.ResolveString(146463860) + Users.CompanyID + StringTable.ResolveString(146463729) + Users.UserID
						+ StringTable.ResolveString(143545537);
						sql += StringTable.ResolveString(146463703) + Users.UserID + StringTable.ResolveString(146463086) + Users.CompanyID
						+ StringTable.ResolveString(146463020) + Users.UserID + StringTable.ResolveString(146462723) + Users.CompanyID
						+ StringTable.ResolveString(146462913) + Users.UserID + StringTable.ResolveString(146450336) + Users.CompanyID
						+ StringTable.ResolveString(146450017) + Users.UserID + StringTable.ResolveString(146449786) + Users.CompanyID
						+ StringTable.ResolveString(146449721) + Users.UserID + StringTable.ResolveString(146449425) + Users.CompanyID
						+ StringTable.ResolveString(146449608) + Users.UserID + StringTable.ResolveString(146449310) + Users.CompanyID
						+ StringTable.ResolveString(146448971) + Users.UserID + StringTable.ResolveString(146448699) + Users.CompanyID
						+ StringTable.ResolveString(146448884) + Users.UserID + StringTable.ResolveString(146448564) + Users.CompanyID
						+ StringTable.ResolveString(146448541);
						sql += StringTable.ResolveString(146452329) + Users.CompanyID + StringTable.ResolveString(146463729) + Users.UserID;
					return obj_db.ExecuteDataSet(sql, out errorMsg);
				}
			}
			return null;
		}

		/// <summary>
		/// Dispatches on ten mode values, each building one query and returning its DataTable. An
		/// unmatched mode or argument type returns null.
		/// </summary>
		DataTable IDao.SelectData(object val, out string errorMsg)
		{
			errorMsg = string.Empty;
			if (val is HybridDictionary) 
			{	
				HybridDictionary ht = (HybridDictionary) val;
				if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143012552)) 
				{
					string sql = StringTable.ResolveString(146451983) + Users.CompanyID + StringTable.ResolveString(146451756) + Users.CompanyID + StringTable.ResolveString(146458237);
					return obj_db.ExecuteDataTable(sql, out errorMsg);
				}
				else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144423564)) 
				{
					string sql = StringTable.ResolveString(146451900) + Users.CompanyID + StringTable.ResolveString(143288242);
					// A nonzero value adds the filter, so 0 means no filter for this key.
					if (ValueConverter.Int(ht[StringTable.ResolveString(143150385)]) != 0) {
						sql += StringTable.ResolveString(146451598) + ValueConverter.Int(ht[StringTable.ResolveString(143150385)]);
					}
					// The test is greater than -1, so 0 is a real filter value here. For example,
					// -1 skips the clause, while 0 appends the fragment followed by 0.
					if (ValueConverter.Int(ht[StringTable.ResolveString(146451316)]) > -1) {
						sql += StringTable.ResolveString(146451270) + ValueConverter.Int(ht[StringTable.ResolveString(146451316)]);
					}
						// This closing fragment is appended in every case, after whichever
						// optional filters were added.
						sql += StringTable.ResolveString(146451289);
					return obj_db.ExecuteDataTable(sql, out errorMsg);
				}
				else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143842181)) 
				{
					string sql = StringTable.ResolveString(142936867) + Users.CompanyID + StringTable.ResolveString(146451433);
					return obj_db.ExecuteDataTable(sql, out errorMsg);
				}
				else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146451409)) 
				{
					string sql = StringTable.ResolveString(146451362) + Users.CompanyID;
						sql += StringTable.ResolveString(146451053) + ValueConverter.Int(ht[StringTable.ResolveString(143333753)]);
					return obj_db.ExecuteDataTable(sql, out errorMsg);
				}
				else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146451023)) 
				{
					string sql = StringTable.ResolveString(146451032) + Users.CompanyID + StringTable.ResolveString(146451118) + ValueConverter.Int(ht[StringTable.ResolveString(143333753)]);
						sql += StringTable.ResolveString(146451080);
					return obj_db.ExecuteDataTable(sql, out errorMsg);
				}
				else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146450795)) 
				{
					string sql = StringTable.ResolveString(146450758) + Users.CompanyID + StringTable.ResolveString(146450897) + Users.CompanyID + StringTable.ResolveString(146458237);
					return obj_db.ExecuteDataTable(sql, out errorMsg);
				}
				else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146450480)) 
				{
					// Scoped only by the record ID from the argument, not by Users.CompanyID.
					string sql = StringTable.ResolveString(146450440) + ValueConverter.Int(ht[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(146454375);
					return obj_db.ExecuteDataTable(sql, out errorMsg);
				}
				else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146454337)) 
				{
					string sql = string.Empty;
					// Picks one of two query prefixes by comparing a key against a StringTable
					// value. Both variants take the same integer record ID.
					if (ValueConverter.Str(ht[StringTable.ResolveString(144359004)]) == StringTable.ResolveString(146454365)) {
						sql += StringTable.ResolveString(146454306) + ValueConverter.Int(ht[StringTable.ResolveString(143333753)]);
					} else {
						sql += StringTable.ResolveString(146454441) + ValueConverter.Int(ht[StringTable.ResolveString(143333753)]);
					}
					return obj_db.ExecuteDataTable(sql, out errorMsg);
				}
				else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146454052)) 
				{
					string sql = StringTable.ResolveString(146454064) + Users.CompanyID;
					return obj_db.ExecuteDataTable(sql, out errorMsg);
				}
				else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146453863)) 
				{
					// Escapes the type value into the query, then compares the unescaped value to
					// decide whether to append a fixed extra fragment.
					string sql = StringTable.ResolveString(146458240) + Users.CompanyID + StringTable.ResolveString(146453886)
						+ ValueConverter.StrDBSafe(ht[StringTable.ResolveString(146453847)]) + StringTable.ResolveString(143288107);
					if (ValueConverter.Str(ht[StringTable.ResolveString(146453847)]) == StringTable.ResolveString(146453850)) {
						sql += StringTable.ResolveString(146453809);
					}
					return obj_db.ExecuteDataTable(sql, out errorMsg);
				}
				else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146453993)) 
				{
					// Shares its prefix with the previous mode. On the same match it appends a
					// filter carrying an integer from the argument, rather than a fixed fragment.
					string sql = StringTable.ResolveString(146458240) + Users.CompanyID + StringTable.ResolveString(146453886)
						+ ValueConverter.StrDBSafe(ht[StringTable.ResolveString(146453847)]) + StringTable.ResolveString(143288107);
					if (ValueConverter.Str(ht[StringTable.ResolveString(146453847)]) == StringTable.ResolveString(146453850)) {
						sql += StringTable.ResolveString(146453964) + ValueConverter.Int(ht[StringTable.ResolveString(143014426)]);
					}
					return obj_db.ExecuteDataTable(sql, out errorMsg);
				}
			}
			return null;
		}
		
		/// <summary>
		/// Handles four insert modes with different return meanings: the first returns UpdateDB's
		/// count, the second a scalar, the third a scalar from a follow-up query, and the fourth
		/// always 0. Any unmatched mode also returns 0.
		/// </summary>
		int IDao.InsertData(object val, out string errorMsg)
		{
			errorMsg = string.Empty;

			if (val is HybridDictionary) 
			{	
				HybridDictionary ht = (HybridDictionary) val;
				if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145078960)) 
				{
					string sql = StringTable.ResolveString(146453893) + Users.CompanyID
							+ StringTable.ResolveString(143331851) + ValueConverter.Int(ht[StringTable.ResolveString(146453700)])
							+ StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143279323)])
							+ StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143339269)])
							+ StringTable.ResolveString(143332080) + ValueConverter.Int(ht[StringTable.ResolveString(143191925)])
							+ StringTable.ResolveString(143331851) + ValueConverter.Int(ht[StringTable.ResolveString(146453707)])
							+ StringTable.ResolveString(143331851) + ValueConverter.Int(ht[StringTable.ResolveString(143448709)])
							+ StringTable.ResolveString(143290113);
							
					return obj_db.UpdateDB(sql, out errorMsg);
				}
				else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146453723)) 
				{
					string sql = StringTable.ResolveString(146453692) + Users.CompanyID
						   + StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(142711312)])
						   + StringTable.ResolveString(143334929) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143341148)])
						   + StringTable.ResolveString(143332080) + ValueConverter.Int(ht[StringTable.ResolveString(146453092)])
						   + StringTable.ResolveString(143331851) + ValueConverter.Int(ht[StringTable.ResolveString(146456995)])
						   + StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144431327)])
						   + StringTable.ResolveString(143332080) + ValueConverter.Int(ht[StringTable.ResolveString(144319079)])
						   + StringTable.ResolveString(143331851) + ValueConverter.Str(ht[StringTable.ResolveString(146453111)])
						   + StringTable.ResolveString(143331851) + ValueConverter.Str(ht[StringTable.ResolveString(146453056)])
						   + StringTable.ResolveString(143331851) + ValueConverter.Str(ht[StringTable.ResolveString(146456686)])
						   + StringTable.ResolveString(143331851) + ValueConverter.Str(ht[StringTable.ResolveString(146456698)])
						   + StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(146453075)])
						   + StringTable.ResolveString(143332080) + ValueConverter.Int(ht[StringTable.ResolveString(145388829)])
						   + StringTable.ResolveString(143331851) + ValueConverter.Int(ht[StringTable.ResolveString(146456990)])
						   + StringTable.ResolveString(143331851) + ValueConverter.Str(ht[StringTable.ResolveString(146456623)])
						   + StringTable.ResolveString(143288297) + ValueConverter.Int(ht[StringTable.ResolveString(146453033)])
						   + StringTable.ResolveString(143884225);
						   sql += StringTable.ResolveString(142942207);

					// The statement ends with an extra fragment, and its first scalar is converted
					// by ValueConverter.Int to produce the return value.
					return ValueConverter.Int(obj_db.GetExecuteScalar(sql, out errorMsg));  
				}
				else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145658124)) 
				{
					string sql = StringTable.ResolveString(146453049) + Users.CompanyID
						   + StringTable.ResolveString(143331851) + ValueConverter.Int(ht[StringTable.ResolveString(146453147)])
						   + StringTable.ResolveString(146452847) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143341191)])
						   + StringTable.ResolveString(143332080) + ValueConverter.Int(ht[StringTable.ResolveString(145388829)])
						   + StringTable.ResolveString(143331858) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(146452858)])
						   + StringTable.ResolveString(143273497);
						   sql += StringTable.ResolveString(142894234);

					// The value under the binary key is cast straight to byte[]; a non-null value
					// of any other type throws InvalidCastException. The result of this call is
					// ignored, and only errorMsg decides what happens next.
					obj_db.ParamaterizedUpdateDB(sql, out errorMsg, new object[] {StringTable.ResolveString(146452815), (byte[])ht[StringTable.ResolveString(146452831)]});
					// The follow-up scalar query runs only if the write left errorMsg empty. It is
					// scoped by the same integer key and the company. On failure control falls
					// through to return 0 with the error message kept.
					if (errorMsg == string.Empty) 
					{
						string sqle = StringTable.ResolveString(146452768) + ValueConverter.Int(ht[StringTable.ResolveString(146453147)]);
						sqle += StringTable.ResolveString(143142616) + Users.CompanyID + StringTable.ResolveString(146452978);
						return ValueConverter.Int(obj_db.GetExecuteScalar(sqle, out errorMsg));
					}	
				}
				else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146452896)) 
				{
					string slSQL = string.Empty,slCaption = string.Empty;
					// The entry is cast directly to Dictionary<string, object>. Each key names an
					// item, and each value must be a byte[].
					Dictionary<string,object> existingdata =(Dictionary<string,object>)ht[StringTable.ResolveString(146452871)];
					foreach (string slKey in existingdata.Keys) 
					{
						slSQL = StringTable.ResolveString(146452885);
						// The caption is the part of the key before the first underscore; for
						// example, a key of Contract_3 gives the caption Contract. A key without
						// an underscore uses the whole key.
						slCaption = ValueConverter.StrDBSafe(slKey.Split('_')[0]);
						
						slSQL += StringTable.ResolveString(146452590);
				
						// The comparison is case-insensitive on the input side via ToUpper. If
						// neither of the two values matches, no middle fragment is added and the
						// statement goes on with the common trailing parts.
						if (ValueConverter.Str(ht[StringTable.ResolveString(142968693)]).ToUpper() == StringTable.ResolveString(146452548)) {
							slSQL += StringTable.ResolveString(146452554) + slCaption + StringTable.ResolveString(143307410) + Users.CompanyID + StringTable.ResolveString(143290113);
							
						} else if (ValueConverter.Str(ht[StringTable.ResolveString(142968693)]).ToUpper() == StringTable.ResolveString(143384408)) {
							slSQL += StringTable.ResolveString(146452704) + slCaption + StringTable.ResolveString(143307410) + Users.CompanyID
								  + StringTable.ResolveString(146452663) + DateTime.Now.ToString(StringTable.ResolveString(143288094)) + StringTable.ResolveString(143287719);
						}
						// The integer key and the company are appended for every item, and the
						// full escaped key is stored alongside the current timestamp.
						slSQL += StringTable.ResolveString(146456420) + ValueConverter.Int(ht[StringTable.ResolveString(146456356)]) + StringTable.ResolveString(146456360) + Users.CompanyID;
						slSQL += StringTable.ResolveString(146456548) + ValueConverter.Int(ht[StringTable.ResolveString(146456356)])
							  + StringTable.ResolveString(146452847) + ValueConverter.StrDBSafe(slKey)
							  + StringTable.ResolveString(143287773) + DateTime.Now.ToString(StringTable.ResolveString(143288094))
							  + StringTable.ResolveString(143282923) + Users.CompanyID + StringTable.ResolveString(143290113);

						// Each item gets its own error variable, so the loop continues after a
						// failed item. Only the first non-empty error is kept in errorMsg, and
						// this branch always returns 0.
						string slErr;
						obj_db.ParamaterizedUpdateDB(slSQL, out slErr, new Object[] { StringTable.ResolveString(146452815), (byte[])existingdata[slKey] });
						if (errorMsg == string.Empty && !string.IsNullOrEmpty(slErr)) {
							errorMsg = slErr;
						}
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// Handles two update modes that read most of the same keys as the matching insert
		/// branches, plus the record ID under the shared ID key. Each returns UpdateDB's result; an
		/// unmatched mode returns 0.
		/// </summary>
		int IDao.UpdateData(object val, out string errorMsg)
		{
			errorMsg = string.Empty;
		
			if (val is HybridDictionary) 
			{	
				HybridDictionary ht = (HybridDictionary) val;
				if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145673976)) 
				{
				    string sql = StringTable.ResolveString(146456099) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143279323)]);
						    sql += StringTable.ResolveString(146456312) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143339269)]);
						    sql += StringTable.ResolveString(146456236) + ValueConverter.Int(ht[StringTable.ResolveString(143191925)]);
						    sql += StringTable.ResolveString(146456214) + ValueConverter.Int(ht[StringTable.ResolveString(146453707)]);
						    sql += StringTable.ResolveString(146455917) + ValueConverter.Int(ht[StringTable.ResolveString(143448709)]);
						    sql += StringTable.ResolveString(146455935) + ValueConverter.Int(ht[StringTable.ResolveString(143333753)]);
					
					return obj_db.UpdateDB(sql, out errorMsg);
				}
				else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146455846)) 
				{
				    // The second mode writes many columns, each appended as its own fragment. The
				    // record ID is appended last, after all column values.
				    string sql = StringTable.ResolveString(146455867) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(142711312)]);
						    sql += StringTable.ResolveString(146455980) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(143341148)]);
						    sql += StringTable.ResolveString(146455956) + ValueConverter.Int(ht[StringTable.ResolveString(146456995)]);
						    sql += StringTable.ResolveString(146455654) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(144431327)]);
						    sql += StringTable.ResolveString(146455666) + ValueConverter.Int(ht[StringTable.ResolveString(144319079)]);
						    sql += StringTable.ResolveString(146455627) + ValueConverter.Str(ht[StringTable.ResolveString(146453111)]);
						    sql += StringTable.ResolveString(146455604) + ValueConverter.Str(ht[StringTable.ResolveString(146453056)]);
						    sql += StringTable.ResolveString(146455575) + ValueConverter.Str(ht[StringTable.ResolveString(146456686)]);
						    sql += StringTable.ResolveString(146455790) + ValueConverter.Str(ht[StringTable.ResolveString(146456698)]);
						    sql += StringTable.ResolveString(146455751) + ValueConverter.Str(ht[StringTable.ResolveString(146456623)]);
						    sql += StringTable.ResolveString(146455768) + ValueConverter.StrDBSafe(ht[StringTable.ResolveString(146453075)]);
						    sql += StringTable.ResolveString(146455685) + ValueConverter.Int(ht[StringTable.ResolveString(145388829)]);
						    sql += StringTable.ResolveString(146455702) + ValueConverter.Int(ht[StringTable.ResolveString(146456990)]);
						    sql += StringTable.ResolveString(146455405) + ValueConverter.Int(ht[StringTable.ResolveString(146453033)]);
						    sql += StringTable.ResolveString(146455367) + ValueConverter.Int(ht[StringTable.ResolveString(143333753)]);
					return obj_db.UpdateDB(sql, out errorMsg);
				}

			}
			return 0;
		}
		
		/// <summary>
		/// Two delete modes, each keyed only by the shared record ID. Each returns UpdateDB's
		/// result, and any other mode returns 0.
		/// </summary>
		int IDao.DeleteData(object val, out string errorMsg)
		{
			errorMsg = string.Empty;
			if (val is HybridDictionary) 
			{	
				HybridDictionary ht = (HybridDictionary) val;
				if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143554804)) 
				{
					string sql = StringTable.ResolveString(146455341) + ValueConverter.Int(ht[StringTable.ResolveString(143333753)]);
					return obj_db.UpdateDB(sql, out errorMsg);
				}
				else if (ValueConverter.Str(ht[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146455540)) 
				{
					string sql = StringTable.ResolveString(146455491) + ValueConverter.Int(ht[StringTable.ResolveString(143333753)]);
					return obj_db.UpdateDB(sql, out errorMsg);
				}
			}
			return 0;
		}
		
		/// <summary>
		/// Same shape as the other exist-check: an integer filter plus an optional second integer
		/// filter when the extra key matches. The boolean result comes from checkloginexist, and a
		/// non-matching argument returns false.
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
					slSQL = StringTable.ResolveString(146455452) + ValueConverter.Int(ht[StringTable.ResolveString(143014808)]);
					if(ValueConverter.Str(ht[StringTable.ResolveString(143263518)]) == StringTable.ResolveString(143282086)){
					slSQL += StringTable.ResolveString(146455087) + ValueConverter.Int(ht[StringTable.ResolveString(146455049)]);
					}
					return obj_db.checkloginexist(slSQL, out errorMsg);
				}				
			}
			return false;
		}
	}
}
