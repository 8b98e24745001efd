/*
 * Builds SQL text from fragments resolved by StringTable.ResolveString and from values in a
 * HybridDictionary argument, then runs it through one DAL.MSDataTier object to satisfy the IDao
 * contract. Each method except GetStringData reads the entry under key 143289925 and compares it
 * with its own resolved constant to pick which statement to build. Values pass through
 * ValueConverter (Str, StrDBSafe, Int, Bool) before concatenation, and company scope comes from
 * the static Users.CompanyID or Users.CompanyGroup. The longest path, in SelectData, runs
 * preliminary lookups and uses their rows to assemble one combined query from per-item parts.
 */
using System;
using System.Collections.Specialized;
using System.Data;

namespace EasyPay.Model.DAO.MsSql {
	public class RptSalaryRegister_AllCompanies : BaseDao, IDao {
	#region Data Member

		/// <summary>
		/// One data-tier object per instance; every query method here runs its text through it.
		/// </summary>
		private DAL.MSDataTier objSqlData = new DAL.MSDataTier();

	#endregion

	#region Constructors

		public RptSalaryRegister_AllCompanies() {
		}

	#endregion

	#region "IDao Implementation"

		/// <summary>
		/// Returns an empty string for any HybridDictionary without reading it, and null for
		/// anything else, including a null argument.
		/// </summary>
		string IDao.GetStringData(object objData, out string strErrMsg) {
			strErrMsg = string.Empty;

			if (objData is HybridDictionary)
			{
				HybridDictionary objHashTable = (HybridDictionary) objData;
				string strResult= string.Empty;

				return strResult;
			}
			return null;
		}

		/// <summary>
		/// Only when the selector entry matches the resolved constant is an update statement built;
		/// its GetExecuteScalar result, converted by ValueConverter.Int, is the return value.
		/// </summary>
		int IDao.UpdateData(object objData, out string strErrMsg) {
			strErrMsg = string.Empty;
			string strExecuteQuery = string.Empty;
			int intResult = 0;

			if (objData is HybridDictionary) {
				HybridDictionary objHashTable = (HybridDictionary) objData;

				// The entry under 143333753 is used twice: at the end of the first statement and
				// again after a second fragment appended just below.
				if (ValueConverter.Str(objHashTable[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144905114)) {
					// Text fields go through StrDBSafe, the value under 143341191 through plain
					// Str, and the entries under 144854324 and 143333753 are forced to integers
					// with Int.
					strExecuteQuery = strExecuteQuery + StringTable.ResolveString(144904822) +
						ValueConverter.Str(objHashTable[StringTable.ResolveString(143341191)]) + StringTable.ResolveString(144904736) +
						ValueConverter.StrDBSafe(objHashTable[StringTable.ResolveString(144359351)]) + StringTable.ResolveString(144904766) +
						ValueConverter.StrDBSafe(objHashTable[StringTable.ResolveString(144904727)]) + StringTable.ResolveString(144904928) +
						ValueConverter.StrDBSafe(objHashTable[StringTable.ResolveString(143029052)]) + StringTable.ResolveString(144904958) +
						ValueConverter.Int(objHashTable[StringTable.ResolveString(144854324)]) + StringTable.ResolveString(144904907) +
						ValueConverter.Int(objHashTable[StringTable.ResolveString(143333753)]);
					strExecuteQuery = strExecuteQuery + StringTable.ResolveString(144591477) + ValueConverter.Int(objHashTable[StringTable.ResolveString(143333753)]);
				}
			}

			intResult = ValueConverter.Int(objSqlData.GetExecuteScalar(strExecuteQuery, out strErrMsg));
			return intResult;
		}

		/// <summary>
		/// Execution sits inside the HybridDictionary check here, so any other argument returns 0
		/// with an empty error message.
		/// </summary>
		int IDao.InsertData(object objData, out string strErrMsg) {
			strErrMsg = string.Empty;
			string strExecuteQuery = string.Empty;
			int intResult = 0;

			if (objData is HybridDictionary)
			{
				HybridDictionary objHashTable = (HybridDictionary) objData;
				if (ValueConverter.Str(objHashTable[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144904875))
				{
					// The new row is tied to Users.CompanyID rather than to a value taken from the
					// dictionary.
					strExecuteQuery = strExecuteQuery + StringTable.ResolveString(144904890) +
						ValueConverter.Str(objHashTable[StringTable.ResolveString(143341191)]) + StringTable.ResolveString(143287773) +
						ValueConverter.StrDBSafe(objHashTable[StringTable.ResolveString(144359351)]) + StringTable.ResolveString(143287773) +
						ValueConverter.StrDBSafe(objHashTable[StringTable.ResolveString(144904727)]) + StringTable.ResolveString(143287773) +
						ValueConverter.StrDBSafe(objHashTable[StringTable.ResolveString(143029052)]) + StringTable.ResolveString(143282923) +
						ValueConverter.Int(objHashTable[StringTable.ResolveString(144854324)]) + StringTable.ResolveString(143288297) +
						Users.CompanyID + StringTable.ResolveString(143290113);
					// A second fragment follows the insert in the same batch; the single
					// GetExecuteScalar result, converted by ValueConverter.Int, becomes the return
					// value.
					strExecuteQuery += StringTable.ResolveString(144904510);
				}
				intResult = ValueConverter.Int(objSqlData.GetExecuteScalar(strExecuteQuery, out strErrMsg));
			}
			return intResult;
		}

		/// <summary>
		/// Two branches chosen by the selector entry: one runs a single scoped query, the other
		/// assembles a multi-part query from lookups. A non-dictionary argument or an unmatched
		/// selector returns null.
		/// </summary>
		DataTable IDao.SelectData(object objData, out string strErrMsg) {
			strErrMsg = string.Empty;
			
			if (objData is HybridDictionary) {
				HybridDictionary objHashTable = (HybridDictionary) objData;
				string strQuery = string.Empty;

				if (ValueConverter.Str(objHashTable[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144904467))
				{
					string strFieldCondition = string.Empty;
					// With a blank Users.CompanyGroup the filter uses the single Users.CompanyID;
					// otherwise the group value is placed between two resolved fragments.
					if (ValueConverter.IsBlank(Users.CompanyGroup)) {
						strFieldCondition = StringTable.ResolveString(143546052) + Users.CompanyID;
					} else {
						strFieldCondition = StringTable.ResolveString(144904685) + Users.CompanyGroup + StringTable.ResolveString(143273497);
					}
					
					// The entry under 143333753 is converted with Int, so it is inserted as a
					// number, before the scope filter is appended.
					strQuery = strQuery + StringTable.ResolveString(144904577) + ValueConverter.Int(objHashTable[StringTable.ResolveString(143333753)]) + StringTable.ResolveString(143286483) + strFieldCondition;
					
					return objSqlData.ExecuteDataTable(strQuery, out strErrMsg);
				}
                else if (ValueConverter.Str(objHashTable[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144904257))
                {
                    // City and country are read as strings and state as an integer; the entry
                    // under 144854324 is read as a boolean here and later picks the query ending.
                    string strCity = ValueConverter.Str(objHashTable[StringTable.ResolveString(144221772)]);
                    int intState = ValueConverter.Int(objHashTable[StringTable.ResolveString(143307380)]);
                    string strCountry = ValueConverter.Str(objHashTable[StringTable.ResolveString(144904227)]);
                    // Value is the trimmed entry under 143029052 wrapped in fragment F on both
                    // sides; each membership test wraps it in F once more and uses Contains on a
                    // row value wrapped the same way. Example: entry " a " gives Value FaF and
                    // test string FFaFF, and a row value a matches because FaF is contained in it.
                    string Value = StringTable.ResolveString(143288297) + ValueConverter.Str(objHashTable[StringTable.ResolveString(143029052)]).Trim() + StringTable.ResolveString(143288297);
                    bool ExceptionPlace = ValueConverter.Bool(objHashTable[StringTable.ResolveString(144854324)]);
                    string strColumnPart = StringTable.ResolveString(144904255);
                    string strHeadQuery = StringTable.ResolveString(144908072);
                    string strGroupPart = StringTable.ResolveString(144907794);
                    string strJoinPart = StringTable.ResolveString(144907744);
                    string strState = string.Empty;
                    string strTablePart = StringTable.ResolveString(144907492);
                    string strUnionQuery = string.Empty;
                    // The first lookup uses the whole strCountry text at once; column 0 of each
                    // returned row is tested against Value.
                    strQuery = StringTable.ResolveString(144906805) + strCountry + StringTable.ResolveString(143290113);
                    DataTable dtEmp = objSqlData.ExecuteDataTable(strQuery, out strErrMsg);
                    for (int j = 0; j < dtEmp.Rows.Count; j++)
                    {
                        if (ValueConverter.Str(StringTable.ResolveString(143288297) + Value + StringTable.ResolveString(143288297)).Contains(StringTable.ResolveString(143288297) + dtEmp.Rows[j][0].ToString() + StringTable.ResolveString(143288297)))
                        {
                            strHeadQuery = strHeadQuery + StringTable.ResolveString(144906948) + dtEmp.Rows[j][0].ToString() + StringTable.ResolveString(144906959);
                            // IsBlank on strState separates the first matched piece, which gets
                            // one opening fragment, from every later piece, which gets another;
                            // strHeadQuery gets the same fragment for every match.
                            if (ValueConverter.IsBlank(strState))
                            {
                                strState = strState + StringTable.ResolveString(144906973) + dtEmp.Rows[j][0].ToString() + StringTable.ResolveString(144906915) + dtEmp.Rows[j][0].ToString() + StringTable.ResolveString(143289900);
                            }
                            else
                            {
                                strState = strState + StringTable.ResolveString(144906929) + dtEmp.Rows[j][0].ToString() + StringTable.ResolveString(144906915) + dtEmp.Rows[j][0].ToString() + StringTable.ResolveString(143289900);
                            }
                        }
                    }
                    strHeadQuery += StringTable.ResolveString(144906886);
                    strState += StringTable.ResolveString(144906562);
                    // strCountry is split on commas and each item gets its own lookup; items are
                    // not trimmed. Example: "1,2" gives items "1" and "2", while "1, 2" gives "1"
                    // and " 2".
                    string[] m_arr_Temp = strCountry.Split(',');
                    for (int Pos = 0; Pos < m_arr_Temp.Length; Pos++)
                    {
                        strQuery = StringTable.ResolveString(144906709) + m_arr_Temp[Pos] + StringTable.ResolveString(144906274) + m_arr_Temp[Pos] + StringTable.ResolveString(143290113);
                        dtEmp = objSqlData.ExecuteDataTable(strQuery, out strErrMsg);
                        // Both lists start empty for each item, so one item's matches never carry
                        // into the next item's part.
                        string strSeg1EmpId = string.Empty;
                        string strEmpId = string.Empty;
                        for (int i = 0; i < dtEmp.Rows.Count; i++)
                        {
                            // A row is kept when its column 1 matches Value; it adds that value to
                            // strEmpId and a column 0 plus column 1 pair to strSeg1EmpId.
                            if (ValueConverter.Str(StringTable.ResolveString(143288297) + Value + StringTable.ResolveString(143288297)).Contains(StringTable.ResolveString(143288297) + dtEmp.Rows[i][1].ToString() + StringTable.ResolveString(143288297)))
                            {
                                strEmpId = strEmpId + StringTable.ResolveString(144906948) + dtEmp.Rows[i][1].ToString() + StringTable.ResolveString(143289900);
                                strSeg1EmpId = strSeg1EmpId + StringTable.ResolveString(144906246) + dtEmp.Rows[i][0] + StringTable.ResolveString(144906259) + dtEmp.Rows[i][1].ToString() + StringTable.ResolveString(143289900);
                            }
                        }
                        // Per-item tail made from the item, the integer state, the city and the
                        // shared grouping fragment.
                        string SQryTerm = StringTable.ResolveString(144668870) + m_arr_Temp[Pos] + StringTable.ResolveString(144099220) + intState + StringTable.ResolveString(144906467) + strCity + StringTable.ResolveString(143290113) + strGroupPart;
                        // An item adds a union part only if at least one row matched. Substring(1)
                        // removes the first character of strSeg1EmpId, which is the first
                        // character of the first fragment appended to it.
                        if (strSeg1EmpId.Length > 0)
                        {
                            strSeg1EmpId += StringTable.ResolveString(144906562);
                            strEmpId += StringTable.ResolveString(144906445);
                            strUnionQuery = strUnionQuery + StringTable.ResolveString(144906429) + strColumnPart + strEmpId + StringTable.ResolveString(144906386) + strJoinPart + StringTable.ResolveString(143288297) + strSeg1EmpId.Substring(1) + strTablePart + SQryTerm;
                        }
                    }
                    // Head, per-item parts and a closing fragment are joined; if no item matched,
                    // only the head and closing fragment remain.
                    strUnionQuery = strHeadQuery + strUnionQuery + StringTable.ResolveString(143290841);
                    // True wraps the accumulated strState between two fragments and false appends
                    // a fixed fragment; a final fragment follows in both cases.
                    if (ExceptionPlace)
                    {
                        strUnionQuery = strUnionQuery + StringTable.ResolveString(144959330) + strState + StringTable.ResolveString(144959271);
                    }
                    else
                    {
                        strUnionQuery += StringTable.ResolveString(144959242);
                    }
                    strUnionQuery += StringTable.ResolveString(144959436);
                    return objSqlData.ExecuteDataTable(strUnionQuery, out strErrMsg);
                }
			}
			return null;
		}

		/// <summary>
		/// Builds one batch of several statements that share the same scope filter and returns the
		/// DataSet from ExecuteDataSet; a non-dictionary argument returns null.
		/// </summary>
		DataSet IDao.SelectDataSet(object objData, out string strErrMsg) {
			strErrMsg = string.Empty;
			
			if (objData is HybridDictionary) {
				HybridDictionary objHashTable = (HybridDictionary) objData;
				string strQuery = string.Empty;

				if (ValueConverter.Str(objHashTable[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144959394))
				{
					string strFieldCondition = string.Empty;
					// The scope choice sets two things: a leading statement built on the company
					// id or the group, and strFieldCondition, which every following statement
					// reuses.
					if (ValueConverter.IsBlank(Users.CompanyGroup)) {
						strQuery = strQuery + StringTable.ResolveString(144959421) + Users.CompanyID;
						strFieldCondition = StringTable.ResolveString(143546052) + Users.CompanyID;
					} else {
						strQuery = strQuery + StringTable.ResolveString(144959008) + Users.CompanyGroup + StringTable.ResolveString(143288107);
						strFieldCondition = StringTable.ResolveString(144904685) + Users.CompanyGroup + StringTable.ResolveString(143273497);
					}
					
					strQuery = strQuery + StringTable.ResolveString(144959194) + strFieldCondition;

					if (ValueConverter.IsBlank(objHashTable[StringTable.ResolveString(143333753)])) {
						strQuery = strQuery + StringTable.ResolveString(144958846) + strFieldCondition;
					} else {
						strQuery = strQuery + StringTable.ResolveString(144958846) + strFieldCondition;
					}

					strQuery = strQuery + StringTable.ResolveString(144958778) + strFieldCondition + StringTable.ResolveString(143005520);
					strQuery = strQuery + StringTable.ResolveString(144958913) + strFieldCondition;
				}

				return objSqlData.ExecuteDataSet(strQuery, out strErrMsg);
			}
			return null;
		}

		/// <summary>
		/// Checks only for the same two selector values that InsertData and UpdateData accept; any
		/// other selector or argument returns false.
		/// </summary>
		bool IDao.CheckRecordExist(object objData, out string strErrMsg) {
			strErrMsg = string.Empty;
			
			if (objData is HybridDictionary) {
				HybridDictionary objHashTable = (HybridDictionary) objData;
				string strQuery = string.Empty;

				if (ValueConverter.Str(objHashTable[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144904875) || ValueConverter.Str(objHashTable[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144905114)) {
					string strFieldCondition = string.Empty;
					if (ValueConverter.IsBlank(Users.CompanyGroup)) {
						strFieldCondition = StringTable.ResolveString(143546052) + Users.CompanyID;
					} else {
						// The group form here uses a different opening fragment from the one in
						// SelectData and SelectDataSet.
						strFieldCondition = StringTable.ResolveString(144958896) + Users.CompanyGroup + StringTable.ResolveString(143273497);
					}

					strQuery = StringTable.ResolveString(144958549) + ValueConverter.Str(objHashTable[StringTable.ResolveString(143341191)]) + StringTable.ResolveString(142982966) + strFieldCondition;
					// A present entry under 143333753 adds a condition built from its Str value; a
					// blank one leaves the match on the 143341191 value and the scope filter
					// alone.
					if (!ValueConverter.IsBlank(objHashTable[StringTable.ResolveString(143333753)]))
					{
						strQuery = strQuery + StringTable.ResolveString(144958707) + ValueConverter.Str(objHashTable[StringTable.ResolveString(143333753)]);
					}
					return objSqlData.checkloginexist(strQuery, out strErrMsg);
				}
			}
			return false;
		}

		int IDao.DeleteData(object objData, out string strErrMsg) {
			strErrMsg = string.Empty;

			// There is no type check here: the argument is cast directly to HybridDictionary.
			HybridDictionary objHashTable = (HybridDictionary) objData;
			string strExecuteQuery = string.Empty;

			if (ValueConverter.Str(objHashTable[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144958674)) 
			{
				// The entry under 143333753 is forced to Int and appended; the return value is
				// what UpdateDB reports for the statement.
				strExecuteQuery = StringTable.ResolveString(144958638) + ValueConverter.Int(objHashTable[StringTable.ResolveString(143333753)]);
			}

			return objSqlData.UpdateDB(strExecuteQuery, out strErrMsg);
		}

		#endregion
	}
}
