/*
 * Builds leave-ledger queries for the current company. SelectDataSet serves three query types: a
 * grouped ledger whose three result tables are renamed EmpInfo, Accprop and Entitle; a detailed
 * ledger built from SQL_QueryLedger plus many appended fragments; and a formatted ledger made of
 * two statements keyed by employee and leave name. SelectData offers a single-table detailed
 * ledger, an annual-leave lookup and the account types of one annual-leave id. Text values from
 * the dictionary pass through StrDBSafe and numbers through ValueConverter.Int before being
 * concatenated. Every query runs through the one MSDataTier field.
 */
using System.Data;
using System;
using System.Collections.Specialized;
using DAL;
namespace EasyPay.Model.DAO.MsSql 
{
	/// <summary>
	/// Summary description for LeaveLedger.
	/// </summary>
	public class LeaveLedger:BaseDao, IDao 
	{
		/// <summary>
		/// Single data-tier object used by both select methods.
		/// </summary>
		private MSDataTier ms =new MSDataTier();
		public LeaveLedger()
		{
		}
		#region IDao Members
		public DataSet SelectDataSet(object queryData, out string errMessage)
		{
			errMessage = string.Empty;
			string strSql=string.Empty;
			if(queryData is HybridDictionary)
			{
				HybridDictionary htDataColl=(HybridDictionary)queryData;
				if (ValueConverter.Str(htDataColl[QueryConstants.queryType]) == QueryConstants.qtypeLedgerGr)
				{
					string strTempSql=string.Empty;
					bool bNegative=false;
					// Only the presence of the flagyes key matters and its value is never read, so
					// even a false entry switches to the negative-balance query.
					if(htDataColl.Contains(QueryConstants.flagyes))
                    { bNegative=true; }

					// An annual-leave id above zero filters on AnnualLeaveID of t1; otherwise the
					// rows are filtered by an employee number read under another resolved key.
					if(ValueConverter.Int(htDataColl[StringTable.ResolveString(142879086)])>0)
					{
						strTempSql=QueryConstants.and+" t1."+QueryConstants.AnnualLeaveID+
							QueryConstants.setEquals
							+ValueConverter.Int(htDataColl[StringTable.ResolveString(142879086)])
							+QueryConstants.andAlso;
					}
					else
					{
						strTempSql=QueryConstants.and+QueryConstants.empno
							    +ValueConverter.Int(htDataColl[StringTable.ResolveString(143282841)])
							    +StringTable.ResolveString(143868571);
					}	
					
					strSql=QueryConstants.SQL_Get_ALAccrualpropList
						+ Users.CompanyID
						+QueryConstants.andAlso;
					// The group filter takes precedence over the company filter: with groupID 3
					// and CompanyID 7 both present, only the group condition is appended. A value
					// of 0 in either key counts as absent.
					if(htDataColl.Contains(QueryConstants.groupID) && ValueConverter.Int(htDataColl[QueryConstants.groupID])>0)
					{
						strSql +=StringTable.ResolveString(143868363)
							    +ValueConverter.Int(htDataColl[QueryConstants.groupID])
							    +QueryConstants.condQuotePlus;
					}
					else if(htDataColl.Contains(QueryConstants.CompanyID) && ValueConverter.Int(htDataColl[QueryConstants.CompanyID])>0)
					{
						strSql+=StringTable.ResolveString(143868314)+
							ValueConverter.Int(htDataColl[QueryConstants.CompanyID])+
								QueryConstants.condQuotePlus; 
					}

					// The pieces are joined in a fixed order: the base query, the id or employee
					// filter, then the account query chosen by bNegative. whereLike is added only
					// for negative balances, and sqlOrderBy only for the others.
					strSql=strSql+strTempSql+StringTable.ResolveString(143867964);
					if(bNegative)
					{
						strSql +=QueryConstants.SQL_LedgerGetLeaveAccountNegative;
					}
					else
					{
						strSql +=QueryConstants.SQL_LedgerGetLeaveAccount;
					}
					strSql +=StringTable.ResolveString(143871755);
					if(bNegative)
					{						
						strSql=strSql+QueryConstants.whereLike;
					}
					strSql +=StringTable.ResolveString(143871709);
					if(!bNegative)
					{
						strSql=strSql+QueryConstants.sqlOrderBy;
					}
					strSql +=StringTable.ResolveString(143871325);
					// The trailing statement takes an integer read under the same resolved key
					// that SelectData uses for alID.
					strSql=strSql+
						StringTable.ResolveString(143871068)+
						ValueConverter.Int(htDataColl[StringTable.ResolveString(143129679)])+
						StringTable.ResolveString(143871185);
					DataSet ds;
					ds=ms.ExecuteDataSet(strSql,out errMessage);
					// The result sets are renamed by position so callers can address them by name;
					// the naming assumes the batch returns employee info, accrual properties and
					// entitlements in that order.
					if(ds!=null)
					{
						if(ds.Tables[0]!=null)
						{
							ds.Tables[0].TableName="EmpInfo";
						}
						if(ds.Tables[1]!=null)
						{
							ds.Tables[1].TableName="Accprop";
						}
						if(ds.Tables[2]!=null)
						{
							ds.Tables[2].TableName="Entitle";
						}
					}
					return ds;
				}
				else if(ValueConverter.Str(htDataColl[QueryConstants.queryType])==QueryConstants.qtypeGetLedgerDetails)
				{
					// The leave-type filter text stays empty unless a leaveName entry is given.
					string strLvType=string.Empty;
					if(htDataColl.Contains(QueryConstants.leaveName))
					{
						strLvType=ValueConverter.StrDBSafe(htDataColl[QueryConstants.leaveName]);
					}
					// strgrID defaults to the company code and is then replaced by the first
					// positive value among ALID, groupID and CompanyID, checked in that order; for
					// example, ALID 5 with groupID 3 gives the ALID condition. Only the groupID
					// branch starts with QueryConstants.and. The CompanyID branch uses a resolved
					// fragment in place of SQL_LedgerGetLeaveGroupID.
					string strgrID=QueryConstants.SQL_LedgerGetLeaveGroupID+
						ValueConverter.Str(Users.CompanyID)+
						QueryConstants.condQuotePlus;
					if(htDataColl.Contains(QueryConstants.ALID ) && ValueConverter.Int(htDataColl[QueryConstants.ALID])>0)
					{
						strgrID=QueryConstants.SQL_LedgerGetLeaveGroupID+ValueConverter.Str(htDataColl[QueryConstants.ALID])+
							QueryConstants.condQuotePlus;
					}
					else if(htDataColl.Contains(QueryConstants.groupID ) && ValueConverter.Int(htDataColl[QueryConstants.groupID])>0)
					{
						strgrID=QueryConstants.and+QueryConstants.SQL_LedgerGetLeaveGroupID+
							ValueConverter.Int(htDataColl[QueryConstants.groupID])+
							QueryConstants.condQuotePlus;
					}
					else if(htDataColl.Contains(QueryConstants.CompanyID) && ValueConverter.Int(htDataColl[QueryConstants.CompanyID])>0)
					{
						strgrID=StringTable.ResolveString(142871135)+
							ValueConverter.Int(htDataColl[QueryConstants.CompanyID])+
							QueryConstants.condQuotePlus;
					}

					// SQL_QueryLedger receives year, period, employee number and accrual mode. Its
					// last argument holds the leave-type filter followed by strgrID, so the scope
					// condition reaches the base ledger query too.
					strSql=QueryConstants.SQL_QueryLedger(ValueConverter.StrDBSafe(htDataColl[QueryConstants.year]),
						ValueConverter.StrDBSafe(htDataColl[QueryConstants.period]),
						ValueConverter.StrDBSafe(htDataColl[QueryConstants.empNo]),
						ValueConverter.StrDBSafe(htDataColl[QueryConstants.accrualMode]),
						strLvType+StringTable.ResolveString(143029549)+strgrID);

					// strgrID is repeated after several fragments so every sub-statement shares
					// the scope of the base query.
					strSql=strSql+
						StringTable.ResolveString(143870871)+
						ValueConverter.StrDBSafe(htDataColl[QueryConstants.year])+
						QueryConstants.condPeriod+
						ValueConverter.StrDBSafe(htDataColl[QueryConstants.period])+
						StringTable.ResolveString(143870164)+strgrID+
						StringTable.ResolveString(143870121)+strgrID;
					strSql=strSql+
						StringTable.ResolveString(143870081)+
						ValueConverter.StrDBSafe(htDataColl[QueryConstants.empNo])+
						StringTable.ResolveString(143875499)+
						ValueConverter.StrDBSafe(htDataColl[QueryConstants.accrualMode])+
						StringTable.ResolveString(143290113);
					strSql+=StringTable.ResolveString(143875179);
					// A boolean entry under a resolved key adds an extra employee and accrual-mode
					// clause. The same entry is checked again further down, so both halves of the
					// statement follow one setting.
					if(ValueConverter.Bool(htDataColl[StringTable.ResolveString(143875213)]))
					{
						strSql=strSql+
							StringTable.ResolveString(143875224)+
							ValueConverter.StrDBSafe(htDataColl[QueryConstants.empNo])+
							StringTable.ResolveString(143875499)+
							ValueConverter.StrDBSafe(htDataColl[QueryConstants.accrualMode])+
							StringTable.ResolveString(143290113);
						strSql+=StringTable.ResolveString(143863731);
						strSql+=StringTable.ResolveString(143863321);
					}
					else
					{
						strSql+=StringTable.ResolveString(143863138);
					}
					strSql=strSql+StringTable.ResolveString(143863127)+
						ValueConverter.StrDBSafe(htDataColl[QueryConstants.accrualMode])+
						StringTable.ResolveString(143141830);
					strSql=strSql+
						StringTable.ResolveString(143863204)+
						ValueConverter.StrDBSafe(htDataColl[QueryConstants.year])+
						QueryConstants.condPeriod+
						ValueConverter.StrDBSafe(htDataColl[QueryConstants.period])+
						StringTable.ResolveString(143142616)+strgrID+
						StringTable.ResolveString(143870121)+strgrID;
					strSql=strSql+
						StringTable.ResolveString(143862683)+
						ValueConverter.StrDBSafe(htDataColl[QueryConstants.empNo])+
						StringTable.ResolveString(143875499)+
						ValueConverter.StrDBSafe(htDataColl[QueryConstants.accrualMode])+
						StringTable.ResolveString(143290113);
					strSql+=StringTable.ResolveString(143875179);
					if(ValueConverter.Bool(htDataColl[StringTable.ResolveString(143875213)]))
					{
						strSql=strSql+
							StringTable.ResolveString(143864491)+
							ValueConverter.StrDBSafe(htDataColl[QueryConstants.empNo])+
							StringTable.ResolveString(143875499)+
							ValueConverter.StrDBSafe(htDataColl[QueryConstants.accrualMode])+
							StringTable.ResolveString(143290113);
						strSql+=StringTable.ResolveString(143852877);
					}
					else
					{
						strSql+=StringTable.ResolveString(143863138);
					}

					// The date condition is built once and appended twice below, so both uses
					// share identical text. It takes the current time twice, formatted with
					// DBDateFormat, plus the accrual mode and strgrID.
					string strDateCond=StringTable.ResolveString(142946924)+
						System.DateTime.Now.ToString(QueryConstants.DBDateFormat)+
						StringTable.ResolveString(142947061);
					strDateCond=strDateCond+StringTable.ResolveString(142947071)+
						System.DateTime.Now.ToString(QueryConstants.DBDateFormat)+
						StringTable.ResolveString(142946599);
					strDateCond=strDateCond+
						StringTable.ResolveString(143852627)+
						ValueConverter.StrDBSafe(htDataColl[QueryConstants.accrualMode])+
						StringTable.ResolveString(143852600)+strgrID;

					strSql=strSql+StringTable.ResolveString(143105129)+strDateCond;
					strSql=strSql+StringTable.ResolveString(143105144)+strDateCond+StringTable.ResolveString(143290113);
					strSql=strSql+StringTable.ResolveString(143852779)+
						ValueConverter.StrDBSafe(htDataColl[QueryConstants.empNo])+
						StringTable.ResolveString(143290113);
					strSql=strSql+
						StringTable.ResolveString(143852717)+
						ValueConverter.StrDBSafe(htDataColl[QueryConstants.accrualMode])+
						StringTable.ResolveString(143852407)+strgrID;
					// The final fragment takes an integer entry under another resolved key and is
					// scoped by strgrID again.
					strSql=strSql+
						StringTable.ResolveString(143852363)+
						ValueConverter.Int(htDataColl[StringTable.ResolveString(143276770)])+
						StringTable.ResolveString(143870164)+strgrID;

					return  ms.ExecuteDataSet(strSql,out errMessage);
				}
				else if(ValueConverter.Str(htDataColl[QueryConstants.queryType])==QueryConstants.qtypeLedgerformated)
				{
					// Two statements in one batch, one keyed by employee number and one by leave
					// name, each ending with Users.CompanyID.
					string strsql=string.Empty;
					strsql=StringTable.ResolveString(143852526)+
						ValueConverter.StrDBSafe(htDataColl[QueryConstants.empNo])+
						StringTable.ResolveString(144398006)+
						Users.CompanyID;
					strsql=strsql+
						StringTable.ResolveString(143852129)+
						ValueConverter.StrDBSafe(htDataColl[QueryConstants.leaveName])+
						StringTable.ResolveString(142992345)+
						Users.CompanyID;
					return ms.ExecuteDataSet(strsql,out errMessage);
				}
			}
			// Null for non-dictionary input or an unmatched queryType.
			return null;
		}

		/// <summary>
		/// Single-table counterpart of the detailed ledger, plus two lookups. Unlike SelectDataSet,
		/// the detailed ledger here is scoped by Users.CompanyID directly and ignores the ALID,
		/// groupID and CompanyID entries.
		/// </summary>
		public DataTable SelectData(object queryData, out string errMessage)
		{
			errMessage = string.Empty;
			string strSql=string.Empty;
			if(queryData is HybridDictionary)
			{
				HybridDictionary htDataColl=(HybridDictionary)queryData;
				if(ValueConverter.Str(htDataColl[QueryConstants.queryType])==QueryConstants.qtypeGetLedgerDetails)
				{
					string strLvType=string.Empty;
					if(htDataColl.Contains(QueryConstants.leaveName))
					{
						strLvType=ValueConverter.StrDBSafe(htDataColl[QueryConstants.leaveName]);
					}
					strSql=QueryConstants.SQL_QueryLedger(ValueConverter.StrDBSafe(htDataColl[QueryConstants.year]),
						ValueConverter.StrDBSafe(htDataColl[QueryConstants.period]),
						ValueConverter.StrDBSafe(htDataColl[QueryConstants.empNo]),
						ValueConverter.StrDBSafe(htDataColl[QueryConstants.accrualMode]),
						strLvType);
					strSql=strSql+
						StringTable.ResolveString(143852082)+
						ValueConverter.StrDBSafe(htDataColl[QueryConstants.year])+
						QueryConstants.condPeriod+
						ValueConverter.StrDBSafe(htDataColl[QueryConstants.period])+
						StringTable.ResolveString(143142616)+Users.CompanyID+
						StringTable.ResolveString(143870121)+Users.CompanyID;
					strSql=strSql+StringTable.ResolveString(143855485)+
						ValueConverter.StrDBSafe(htDataColl[QueryConstants.empNo])+
						StringTable.ResolveString(143290113);
					strSql+=StringTable.ResolveString(143875179);
					strSql=strSql+StringTable.ResolveString(143857550)+
						ValueConverter.StrDBSafe(htDataColl[QueryConstants.empNo])+
						StringTable.ResolveString(143290113);
					strSql+=StringTable.ResolveString(143858868);
					return ms.ExecuteDataTable(strSql,out errMessage);
				}
				else if(ValueConverter.Str(htDataColl[QueryConstants.queryType])==StringTable.ResolveString(143858637))
				{
					strSql=QueryConstants.SQL_GetAnnualLeaveLookup
						+Users.CompanyID;
					return ms.ExecuteDataTable(strSql,out errMessage);
				}
				else if(ValueConverter.Str(htDataColl[QueryConstants.queryType])==QueryConstants.qtypeGetLedgerAccountType)
				{
					// alID is read under the same key as the trailing value of the grouped ledger.
					// It appears twice in the statement, and Users.CompanyID appears three times.
					int alID=ValueConverter.Int(htDataColl[StringTable.ResolveString(143129679)]);
					strSql=QueryConstants.SQL_GetLedgerAccountType+
						QueryConstants.condStrAnnualLeaveId+alID+
						QueryConstants.condLeaveTypeId+Users.CompanyID+
						StringTable.ResolveString(143858003)+alID+
						StringTable.ResolveString(144378887)+Users.CompanyID+
						StringTable.ResolveString(143858101)+Users.CompanyID;
					strSql+=StringTable.ResolveString(143857690);
					return ms.ExecuteDataTable(strSql,out errMessage);
				}
			}
			return null;
		}
		#endregion
    }
}
