/*
 * Builds SQL text for grade, gratuity, gratuity-scheme and hardware-device records and runs it
 * through a data-tier object. Each class implements IDao explicitly, and every method takes an
 * untyped object. A method acts only when that object is a HybridDictionary, and the dictionary's
 * action entry picks which query string is assembled. Dictionary values pass through
 * ValueConverter and are spliced into the SQL along with Users.CompanyID, which scopes most
 * queries to the current company. Results come back as a DataTable, DataSet, scalar, row count or
 * existence flag, with errors in strErrMsg; Gratuity.GetStringData is the exception and returns
 * SQL text for the caller to run.
 */
using System;
using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
	#region Grade
	/// <summary>
	/// Grade
	/// </summary>
	public class Grade : BaseDao, IDao
	{
		#region Declaration Part
		/// <summary>
		/// Each DAO instance creates its own MSDataTier when it is constructed, and every query in
		/// this class goes through that one object.
		/// </summary>
		DAL.MSDataTier objMSDataTier = new DAL.MSDataTier();
		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public Grade()
		{
		}

		#region Implementation Part
		/// <summary>
		/// Handles two actions and returns null for any other action, or for non-dictionary input,
		/// without querying. DropdownListValue lists the company's grades and can add the
		/// unclassified-grade query. DropdownListEntryGrade narrows the entry-grade query by
		/// MobilityGroupID, which it takes from intEntityID.
		/// </summary>
		System.Data.DataTable IDao.SelectData(object objData, out string strErrMsg)
		{
			strErrMsg = string.Empty;
			if (objData is System.Collections.Specialized.HybridDictionary)
			{
				System.Collections.Specialized.HybridDictionary hdsData = (System.Collections.Specialized.HybridDictionary)objData;
				string strSQL;
				//Select data
				if (ValueConverter.Str(hdsData[Constants.Parameters.strAction]) == Constants.DataAction.DropdownListValue)
				{
					// For example, company 7 with blnShowUnclassified true gives SQLDdlGrade + "7
					// " + newline + SQLDdlUnclassifiedGrade. When the flag converts to false, only
					// the first part and the newline are sent.
					strSQL = QueryConstants.SQLDdlGrade + Users.CompanyID + " " + Environment.NewLine +
							((ValueConverter.Bool(hdsData[Constants.Parameters.blnShowUnclassified])) ? QueryConstants.SQLDdlUnclassifiedGrade : string.Empty);
					return objMSDataTier.ExecuteDataTable(strSQL, out strErrMsg);
				}
				else if (ValueConverter.Str(hdsData[Constants.Parameters.strAction]) == Constants.DataAction.DropdownListEntryGrade)
				{
					// The mobility group ID passes through ValueConverter.Int before it is
					// spliced, so it goes into the SQL as a number rather than as the raw
					// dictionary value.
					strSQL = QueryConstants.SQLDdlEntryGrade + Users.CompanyID + 
							" and MobilityGroupID=" + ValueConverter.Int(hdsData[Constants.Parameters.intEntityID]);
					return objMSDataTier.ExecuteDataTable(strSQL, out strErrMsg);
				}
			}
			return null;
		}

		int IDao.DeleteData(object objData, out string strErrMsg)
		{
			// Only DeleteMasterValue fills strSQL. For any other action the empty string is still
			// passed to UpdateDB on the shared path below, and its result is returned.
			strErrMsg = string.Empty;
			string strSQL = string.Empty;
			int intRetValue = 0;
			if (objData is System.Collections.Specialized.HybridDictionary)
			{
				System.Collections.Specialized.HybridDictionary hdsData = (System.Collections.Specialized.HybridDictionary)objData;
				string strWhere = string.Empty;
				//Delete data
				if (ValueConverter.Str(hdsData[Constants.Parameters.strAction]) == Constants.DataAction.DeleteMasterValue)
				{
					// The extra where clause ties the delete to this GradeID and the current
					// company and then appends a string-table fragment. SQLDeleteMaster receives
					// this clause together with the same entity ID and the true flag.
					strWhere = " and GradeID=" + ValueConverter.Int(hdsData[Constants.Parameters.intEntityID]) +
							" and CompanyID=" + Users.CompanyID +
							StringTable.ResolveString(143290841);
					strSQL = QueryConstants.SQLDeleteMaster(Constants.Table.Grade, ValueConverter.Int(hdsData[Constants.Parameters.intEntityID]), true, strWhere);
				}
				intRetValue = objMSDataTier.UpdateDB(strSQL, out strErrMsg);

				return intRetValue;
			}
			return 0;
		}

		//-- Check Record Exist
		bool IDao.CheckRecordExist(object objData, out string strErrMsg)
		{
			// Picks the duplicate check by casting enumMode to Enums.CRUDMode. Unboxing fails,
			// throwing, when that entry is null or is not that enum type. Insert looks for the
			// code within the company, Update looks for it on any other grade, and Delete uses the
			// master-delete check for this GradeID.
			strErrMsg = string.Empty;
			if (objData is System.Collections.Specialized.HybridDictionary)
			{
				System.Collections.Specialized.HybridDictionary hdsData = (System.Collections.Specialized.HybridDictionary)objData;
				string strSQL = string.Empty;
				//function check duplicate record
				//-- Check duplicate master with incoming key
				if ((Enums.CRUDMode)hdsData[Constants.Parameters.enumMode] == Enums.CRUDMode.Insert)
				{
					// The insert check stops at the first matching row, because any single match
					// already means the code is taken within the company.
					strSQL = QueryConstants.SQLCheckMasterInsert + Users.CompanyID + 
							" and GradeCode=" + ValueConverter.StrDBSafe(hdsData[Constants.Parameters.strCode]) + 
							" limit 1;";
				}
				else if ((Enums.CRUDMode)hdsData[Constants.Parameters.enumMode] == Enums.CRUDMode.Update)
				{
					// Leaving out the edited row's own GradeID keeps an unchanged code from
					// clashing with itself. For example, saving grade 12 with the code only grade
					// 12 holds finds no row.
					strSQL = QueryConstants.SQLCheckMasterInsert + Users.CompanyID +
								" and GradeCode=" + ValueConverter.StrDBSafe(hdsData[Constants.Parameters.strCode]) +
								" and GradeID<>" + ValueConverter.Int(hdsData[Constants.Parameters.intEntityID]);
				}
				else if ((Enums.CRUDMode)hdsData[Constants.Parameters.enumMode] == Enums.CRUDMode.Delete)
				{
					strSQL = QueryConstants.SQLCheckMasterDelete(Constants.Table.Grade,
														ValueConverter.Int(hdsData[Constants.Parameters.intEntityID]));
				}

				// A mode other than the three above leaves strSQL empty, and that empty string is
				// still passed to checkloginexist.
				return objMSDataTier.checkloginexist(strSQL, out strErrMsg);
			}
			return false;
		}
		#endregion
	}
	#endregion

	#region Gratuity
	/// <summary>
	/// Gratuity
	/// </summary>
	public class Gratuity : BaseDao, IDao
	{
		#region Declaration Part
		/// <summary>
		/// A separate MSDataTier instance, owned by this class and used by all its methods.
		/// </summary>
		DAL.MSDataTier objMSDataTier = new DAL.MSDataTier();
		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public Gratuity()
		{
		}

		#region Implementation Part
		System.Data.DataTable IDao.SelectData(object objData, out string strErrMsg)
		{
			// Unlike Grade.SelectData, an unmatched action does not return null here. strSQL stays
			// empty and is still sent to ExecuteDataTable below.
			strErrMsg = string.Empty;
			if (objData is System.Collections.Specialized.HybridDictionary)
			{
				System.Collections.Specialized.HybridDictionary hdsData = (System.Collections.Specialized.HybridDictionary)objData;
				string strSQL = string.Empty;
				//Select data
				if (ValueConverter.Str(hdsData[Constants.Parameters.strAction]) == Constants.DataAction.DropdownListGratuityValue)
				{
					// SQLOrdGratuity comes after the company ID, so any ordering text in it
					// follows the company filter.
					strSQL = string.Concat(QueryConstants.SQLDdlGratuity, Users.CompanyID, QueryConstants.SQLOrdGratuity);
				}
				else if (ValueConverter.Str(hdsData[Constants.Parameters.strAction]) == Constants.DataAction.BasicGratuityValue)
				{
					strSQL = string.Concat(QueryConstants.SQLSelGratuityBasic, Users.CompanyID, "  ");
				}

				return objMSDataTier.ExecuteDataTable(strSQL, out strErrMsg);
			}
			return null;
		}

		object IDao.SelectObject(object objData, out string strErrMsg)
		{
			// Only ActiveGratuityValue builds a query, which adds a not-null CompanyID condition
			// after the company filter. Any other action sends an empty string to
			// GetExecuteScalar.
			strErrMsg = string.Empty;
			string strSQL = string.Empty;
			//Select data
			if (objData is System.Collections.Specialized.HybridDictionary)
			{
				System.Collections.Specialized.HybridDictionary hdsData = (System.Collections.Specialized.HybridDictionary)objData;
				if (ValueConverter.Str(hdsData[Constants.Parameters.strAction]) == Constants.DataAction.ActiveGratuityValue)
				{
					strSQL = QueryConstants.SQLSelActiveGratuity + Users.CompanyID + @"   and CompanyID is not null ";
				}
				return objMSDataTier.GetExecuteScalar(strSQL, out strErrMsg);
			}
			return null;
		}

		DataSet IDao.SelectDataSet(object objData, out string strErrMsg)
		{
			// Assembles one long batch for DetailGratuityValue and runs it through ExecuteDataSet.
			// The batch is the common, sub and items queries, then string-table fragments
			// interleaved with a dictionary value looked up by a resolved key, the company ID and
			// optional date filters.
			strErrMsg = string.Empty;
			if (objData is System.Collections.Specialized.HybridDictionary)
			{
				System.Collections.Specialized.HybridDictionary hdsData = (System.Collections.Specialized.HybridDictionary)objData;
				string strSQL = string.Empty;
				//Select data
				if (ValueConverter.Str(hdsData[Constants.Parameters.strAction]) == Constants.DataAction.DetailGratuityValue)
				{
					string strTemp = string.Empty;

					strSQL = QueryConstants.SQLSelGratuityCommon;
					strSQL = string.Concat(strSQL, QueryConstants.SQLSelGratuitySub, Users.CompanyID, "   ");
					strSQL = string.Concat(strSQL, QueryConstants.SQLSelGratuityItems, Users.CompanyID, " ");

					// With no strDate, strTemp is empty and no date limit is applied. Otherwise it
					// holds a GI.GratuityDate<= condition built from the converted date.
					if (!ValueConverter.IsEmpty(hdsData[Constants.Parameters.strDate]))
					{
						strTemp = " and GI.GratuityDate<=" + ValueConverter.StrDBSafe(hdsData[Constants.Parameters.strDate]) + " ";
					}
					else
					{
						strTemp = string.Empty;
					}
					// This segment splices the same dictionary entry three times and the first
					// date condition twice. It also takes the company ID three times, so every one
					// of these sub-parts has the same date cut-off.
					strSQL = string.Concat(strSQL, StringTable.ResolveString(143799854), ValueConverter.Str(hdsData[StringTable.ResolveString(143278023)]),
											StringTable.ResolveString(143799614), ValueConverter.Str(hdsData[StringTable.ResolveString(143278023)]),
											StringTable.ResolveString(143799394), strTemp,
											StringTable.ResolveString(143799224), Users.CompanyID,
											StringTable.ResolveString(143798881), ValueConverter.Str(hdsData[StringTable.ResolveString(143278023)]),
											StringTable.ResolveString(143798647), Users.CompanyID,
											StringTable.ResolveString(143058449), Users.CompanyID, strTemp);
					strSQL = string.Concat(strSQL, StringTable.ResolveString(143798616), Users.CompanyID);

					if (!ValueConverter.IsEmpty(hdsData[Constants.Parameters.strDate]))
					{
						strTemp = StringTable.ResolveString(143798718) + ValueConverter.StrDBSafe(hdsData[Constants.Parameters.strDate]) + StringTable.ResolveString(143554301);
					}
					else
					{
						strTemp = string.Empty;
					}
					strSQL = string.Concat(strSQL, StringTable.ResolveString(143057842), ValueConverter.Str(hdsData[StringTable.ResolveString(143278023)]),
											StringTable.ResolveString(143015930), Users.CompanyID, strTemp,
											StringTable.ResolveString(144481946));
					// The next five appends each add a fragment followed by the company ID, and
					// the last two add closing fragments, so every statement at the end of the
					// batch is company-scoped.
					strSQL = string.Concat(strSQL, StringTable.ResolveString(144413460), Users.CompanyID);
					strSQL = string.Concat(strSQL, StringTable.ResolveString(144413418), Users.CompanyID);
					strSQL = string.Concat(strSQL, StringTable.ResolveString(144413147), Users.CompanyID);
					strSQL = string.Concat(strSQL, StringTable.ResolveString(144412819), Users.CompanyID, StringTable.ResolveString(143059483));
					strSQL = string.Concat(strSQL, StringTable.ResolveString(143798377), Users.CompanyID, StringTable.ResolveString(143798318));
				}
				return objMSDataTier.ExecuteDataSet(strSQL, out strErrMsg);
			}
			return null;
		}

		string IDao.GetStringData(object objData, out string strErrMsg)
		{
			// Returns SQL text instead of executing it. The caller decides when to run it. An
			// unmatched action gives an empty string, and non-dictionary input gives null.
			strErrMsg = string.Empty;
			if (objData is System.Collections.Specialized.HybridDictionary)
			{
				string strOut = string.Empty;
				System.Collections.Specialized.HybridDictionary hdsData = (System.Collections.Specialized.HybridDictionary)objData;
				//Select data
				if (ValueConverter.Str(hdsData[Constants.Parameters.strAction]) == Constants.DataAction.InsertValue)
				{
					// The values go in this order: company, user ID, entity ID, quoted
					// description, quoted code, total, quoted date-from, quoted date-to and year.
					// This order must match the column list inside SQLInsGratuityCommon. Only the
					// text fields get single quotes here, and numbers are spliced bare.
					strOut = string.Concat(QueryConstants.SQLInsGratuityCommon, Users.CompanyID, "," + Environment.NewLine,
										ValueConverter.Int(hdsData[Constants.Parameters.intUserID]) + "," + Environment.NewLine,
										ValueConverter.Int(hdsData[Constants.Parameters.intEntityID]) + "," + Environment.NewLine,
										"'" + ValueConverter.StrDBSafe(hdsData[Constants.Parameters.strDescription]) + "'," + Environment.NewLine,
										"'" + ValueConverter.StrDBSafe(hdsData[Constants.Parameters.strCode]) + "'," + Environment.NewLine,
										ValueConverter.Dbl(hdsData[Constants.Parameters.dblTotal]) + "," + Environment.NewLine,
										"'" + ValueConverter.StrDBSafe(hdsData[Constants.Parameters.strDateFrom]) + "'," + Environment.NewLine,
										"'" + ValueConverter.StrDBSafe(hdsData[Constants.Parameters.strDateTo]) + "'," + Environment.NewLine,
										ValueConverter.Int(hdsData[Constants.Parameters.intYear]) +
										")" + Environment.NewLine);
					// Appending SelectLastInsertID puts the insert and the fetch of its new key in
					// one batch, so whoever runs the text can read back the new ID.
					strOut = strOut + QueryConstants.SelectLastInsertID;
				}
				else if (ValueConverter.Str(hdsData[Constants.Parameters.strAction]) == Constants.DataAction.InsertItemValue)
				{
					// The company ID is appended right after SQLInsGratuityItems and followed by a
					// closing parenthesis before " values (". That constant must therefore end
					// exactly where the ID belongs, and the values after it are entity ID, amount
					// and unpaid amount.
					strOut = string.Concat(QueryConstants.SQLInsGratuityItems, Users.CompanyID, ")" + Environment.NewLine,
										" values (" + ValueConverter.Int(hdsData[Constants.Parameters.intEntityID]) + "," + Environment.NewLine,
										ValueConverter.Dbl(hdsData[Constants.Parameters.dblAmount]) + "," + Environment.NewLine,
										ValueConverter.Dbl(hdsData[Constants.Parameters.dblUnpaidAmount]) +
										")" + Environment.NewLine);
				}
				else if (ValueConverter.Str(hdsData[Constants.Parameters.strAction]) == Constants.DataAction.DeleteItemValue)
				{
					strOut = Constants.SQLDelete + Constants.Table.GratuityItem + Constants.Table.GratuityItem;
				}
				return strOut;
			}
			return null;
		}
		#endregion
	}
	#endregion

	#region GratuityScheme
	/// <summary>
	/// GratuityScheme
	/// </summary>
	public class GratuityScheme : BaseDao, IDao
	{
		#region Declaration Part
		/// <summary>
		/// A per-instance data-tier object for the gratuity scheme queries below.
		/// </summary>
		DAL.MSDataTier objMSDataTier = new DAL.MSDataTier();
		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public GratuityScheme()
		{
		}

		#region Implementation Part
		System.Data.DataTable IDao.SelectData(object objData, out string strErrMsg)
		{
			// Handles five actions. DetailGratuityValue, BasicValue and
			// DropdownListGratuitySchemeAssignValue splice intEntityID and then add a CompanyID
			// condition. The plain dropdown and the int-code dropdown filter by company only. Any
			// other action sends an empty string to ExecuteDataTable.
			strErrMsg = string.Empty;
			string strSQL = string.Empty;
			//Select data
			if (objData is System.Collections.Specialized.HybridDictionary)
			{
				System.Collections.Specialized.HybridDictionary hdsData = (System.Collections.Specialized.HybridDictionary)objData;
				if (ValueConverter.Str(hdsData[Constants.Parameters.strAction]) == Constants.DataAction.DropdownListValue)
				{
					strSQL = QueryConstants.SQLDdlGratuityScheme + Users.CompanyID;
				}
				else if (ValueConverter.Str(hdsData[Constants.Parameters.strAction]) == Constants.DataAction.DetailGratuityValue)
				{
					strSQL = QueryConstants.SQLSelGratuitySchemeDetail + ValueConverter.Int(hdsData[Constants.Parameters.intEntityID]) + 
							" and CompanyID=" + Users.CompanyID;
				}
				else if (ValueConverter.Str(hdsData[Constants.Parameters.strAction]) == Constants.DataAction.BasicValue)
				{
					strSQL = QueryConstants.SQLSelGratuitySchemeBasic + ValueConverter.Int(hdsData[Constants.Parameters.intEntityID]) + 
							" and CompanyID=" + Users.CompanyID + "";
				}
				else if (ValueConverter.Str(hdsData[Constants.Parameters.strAction]) == Constants.DataAction.DropdownListGratuitySchemeAssignValue)
				{
					strSQL = QueryConstants.SQLDdlGratuitySchemeAssign + ValueConverter.Int(hdsData[Constants.Parameters.intEntityID]) + 
							" and CompanyID=" + Users.CompanyID;
				}
				else if (ValueConverter.Str(hdsData[Constants.Parameters.strAction]) == Constants.DataAction.DropdownListGratuitySchemeAssignIntCodeValue)
				{
					strSQL = QueryConstants.SQLDdlGratuitySchemeAssignIntCode + Users.CompanyID;
				}


				return objMSDataTier.ExecuteDataTable(strSQL, out strErrMsg);
			}
			return null;
		}

		DataSet IDao.SelectDataSet(object objData, out string strErrMsg)
		{
			// For DetailGratuityValue, the batch sent to ExecuteDataSet has two statements: the
			// item query for the entity first, then the scheme-detail query. Any other action runs
			// an empty string.
			strErrMsg = string.Empty;
			string strSQL = string.Empty;
			//Select data
			if (objData is System.Collections.Specialized.HybridDictionary)
			{
				System.Collections.Specialized.HybridDictionary hdsData = (System.Collections.Specialized.HybridDictionary)objData;
				if (ValueConverter.Str(hdsData[Constants.Parameters.strAction]) == Constants.DataAction.DetailGratuityValue)
				{
					// The verbatim string puts a line break and indentation between the spliced
					// entity ID and "where CompanyID=". SQLSelGratuityItem must therefore end
					// exactly where the entity ID goes.
					strSQL = QueryConstants.SQLSelGratuityItem + ValueConverter.Int(hdsData[Constants.Parameters.intEntityID]) + 
							@"
																					 where CompanyID=" + Users.CompanyID;

					strSQL = string.Concat(strSQL, QueryConstants.SQLSelGratuitySchemeDetail + ValueConverter.Int(hdsData[Constants.Parameters.intEntityID]) + 
													" and CompanyID=" + Users.CompanyID + " " + Environment.NewLine);
				}
				return objMSDataTier.ExecuteDataSet(strSQL, out strErrMsg);
			}
			return null;
		}

		//-- Insert Data
		int IDao.InsertData(object objData, out string strErrMsg)
		{
			// InsertMasterValue returns the new scheme's ID. InsertBasicValue returns UpdateDB's
			// result. Any other action, or non-dictionary input, returns 0 without touching the
			// database.
			strErrMsg = string.Empty;
			string strSQL = string.Empty;

			if (objData is System.Collections.Specialized.HybridDictionary)
			{
				System.Collections.Specialized.HybridDictionary hdsData = (System.Collections.Specialized.HybridDictionary)objData;
				//-- Insert data
				if (ValueConverter.Str(hdsData[Constants.Parameters.strAction]) == Constants.DataAction.InsertMasterValue)
				{
					strSQL = QueryConstants.SQLInsGratuityScheme;
					// The columns and values follow the same order: CompanyID, GratuityCode,
					// GratuityDescription, LevelIDFrom, LevelIDTo and PostHeader. Unlike
					// Gratuity.GetStringData, no quote characters are added around the StrDBSafe
					// values here.
					strSQL = string.Concat(strSQL, "(CompanyID" + Environment.NewLine,
											"	,GratuityCode" + Environment.NewLine,
											"	,GratuityDescription" + Environment.NewLine,
											"	,LevelIDFrom" + Environment.NewLine,
											"	,LevelIDTo" + Environment.NewLine,
											"	,PostHeader" + Environment.NewLine,
											"	) " + Environment.NewLine,
											"values (", Users.CompanyID, "," + Environment.NewLine,
											ValueConverter.StrDBSafe(hdsData[Constants.Parameters.strCode]) + "," + Environment.NewLine,
											ValueConverter.StrDBSafe(hdsData[Constants.Parameters.strDescription]) + "," + Environment.NewLine,
											ValueConverter.StrDBSafe(hdsData[Constants.Parameters.strLevelIDFrom]) + "," + Environment.NewLine,
											ValueConverter.StrDBSafe(hdsData[Constants.Parameters.strLevelIDTo]) + "," + Environment.NewLine,
											ValueConverter.StrDBSafe(hdsData[Constants.Parameters.strPostHeader]) +
											")" + Environment.NewLine);
					strSQL = strSQL + QueryConstants.SelectLastInsertID;
					// The insert and the last-insert-ID select run as one scalar call.
					// ValueConverter.Int turns that scalar into the returned value, so callers get
					// the new key rather than a row count.
					return ValueConverter.Int(objMSDataTier.GetExecuteScalar(strSQL, out strErrMsg));
				}
				else if (ValueConverter.Str(hdsData[Constants.Parameters.strAction]) == Constants.DataAction.InsertBasicValue)
				{
					strSQL = string.Concat(StringTable.ResolveString(143801116), ValueConverter.StrDBSafe(hdsData[Constants.Parameters.strDescription]),
											StringTable.ResolveString(143801269), ValueConverter.Int(hdsData[Constants.Parameters.intEntityID]),
											" and CompanyID=", Users.CompanyID);

					strSQL = string.Concat(strSQL, StringTable.ResolveString(143801236), ValueConverter.Int(hdsData[Constants.Parameters.intEntityID]),
											StringTable.ResolveString(143331851), Users.CompanyID,
											StringTable.ResolveString(143213030), ValueConverter.StrDBSafe(hdsData[Constants.Parameters.strDescription]),
											StringTable.ResolveString(143331851), ValueConverter.Dbl(hdsData[Constants.Parameters.dblAmount]),
											StringTable.ResolveString(143290113));
					return objMSDataTier.UpdateDB(strSQL, out strErrMsg);
				}
			}
			return 0;
		}

		//-- Update Data
		int IDao.UpdateData(object objData, out string strErrMsg)
		{
			// UpdateMasterValue rewrites description, LevelIDFrom, LevelIDTo and PostHeader on the
			// scheme, and GratuityCode is left as inserted. UpdateBasicValue rewrites description
			// and amount on the detail row. Any other action sends an empty string to UpdateDB.
			strErrMsg = string.Empty;
			string strSQL = string.Empty;
			if (objData is System.Collections.Specialized.HybridDictionary)
			{
				System.Collections.Specialized.HybridDictionary hdsData = (System.Collections.Specialized.HybridDictionary)objData;
				//-- Edit
				if (ValueConverter.Str(hdsData[Constants.Parameters.strAction]) == Constants.DataAction.UpdateMasterValue)
				{
					strSQL = QueryConstants.SQLUpdGratuitySchemeFull;
					strSQL = string.Concat(strSQL, Constants.Field.GratuityDescription + "=" + ValueConverter.StrDBSafe(hdsData[Constants.Parameters.strDescription]) + "," + Environment.NewLine,
													Constants.Field.LevelIDFrom +"=" + ValueConverter.StrDBSafe(hdsData[Constants.Parameters.strLevelIDFrom]) + "," + Environment.NewLine,
													Constants.Field.LevelIDTo +"=" + ValueConverter.StrDBSafe(hdsData[Constants.Parameters.strLevelIDTo]) + "," + Environment.NewLine,
													Constants.Field.PostHeader +"=" + ValueConverter.StrDBSafe(hdsData[Constants.Parameters.strPostHeader]) + Environment.NewLine);
					// The WhereClause constant is followed directly by the entity ID, and the
					// company condition comes after it. A row with the same ID under another
					// company is therefore not updated.
					strSQL = string.Concat(strSQL, Constants.WhereClause.GratuityScheme + ValueConverter.Int(hdsData[Constants.Parameters.intEntityID]) + 
													" and CompanyID=" + Users.CompanyID);
				}
				else if (ValueConverter.Str(hdsData[Constants.Parameters.strAction]) == Constants.DataAction.UpdateBasicValue)
				{
					strSQL = QueryConstants.SQLUpdGratuitySchemeDetail;
					strSQL = string.Concat(strSQL, Constants.Field.GratuityDescription + "=" + ValueConverter.StrDBSafe(hdsData[Constants.Parameters.strDescription]) + "," + Environment.NewLine,
													Constants.Field.Amount + "=" + ValueConverter.Dbl(hdsData[Constants.Parameters.dblAmount]) + Environment.NewLine);
					strSQL = string.Concat(strSQL, Constants.WhereClause.GratuitySchemeD + ValueConverter.Int(hdsData[Constants.Parameters.intEntityID]) + 
												@" and CompanyID=" + Users.CompanyID);
				}
				return objMSDataTier.UpdateDB(strSQL, out strErrMsg);
			}
			return 0;
		}

		//-- Delete data
		int IDao.DeleteData(object objData, out string strErrMsg)
		{
			// DeleteMasterValue deletes from GratuityScheme, and DeleteBasicValue deletes from
			// GratuitySchemeD. Each is limited to the entity ID and the current company. The
			// master delete sends no statement for detail rows.
			strErrMsg = string.Empty;
			string strSQL = string.Empty;
			if (objData is System.Collections.Specialized.HybridDictionary)
			{
				System.Collections.Specialized.HybridDictionary hdsData = (System.Collections.Specialized.HybridDictionary)objData;
				//-- Delete Master from interface
				if (ValueConverter.Str(hdsData[Constants.Parameters.strAction]) == Constants.DataAction.DeleteMasterValue)
				{
					strSQL = Constants.SQLDelete + Constants.Table.GratuityScheme +" " + Constants.WhereClause.GratuityScheme +
												ValueConverter.Int(hdsData[Constants.Parameters.intEntityID]) + 
												" and CompanyID=" + Users.CompanyID;
				}
				else if (ValueConverter.Str(hdsData[Constants.Parameters.strAction]) == Constants.DataAction.DeleteBasicValue)
				{
					strSQL = Constants.SQLDelete + Constants.Table.GratuitySchemeD +" " + Constants.WhereClause.GratuitySchemeD +
												ValueConverter.Int(hdsData[Constants.Parameters.intEntityID]) + 
												" and CompanyID=" + Users.CompanyID;
				}
				return objMSDataTier.UpdateDB(strSQL, out strErrMsg);
			}
			return 0;
		}

		//-- Check Record Exist
		bool IDao.CheckRecordExist(object objData, out string strErrMsg)
		{
			// Only InsertMasterValue is checked: it looks for a scheme with the same code in the
			// current company. Every other action returns false without querying, so no duplicate
			// check is made for updates here.
			strErrMsg = string.Empty;
			if (objData is System.Collections.Specialized.HybridDictionary)
			{
				System.Collections.Specialized.HybridDictionary hdsData = (System.Collections.Specialized.HybridDictionary)objData;
				string strSQL = string.Empty;
				//Check duplicate master with incoming key
				if (ValueConverter.Str(hdsData[Constants.Parameters.strAction]) == Constants.DataAction.InsertMasterValue)
				{
					strSQL = @"Select * from GratuityScheme " + Environment.NewLine +
							"where CompanyID=" + Users.CompanyID + Environment.NewLine +
							"and GratuityCode=" + ValueConverter.StrDBSafe(hdsData[Constants.Parameters.strCode]) + ";";
					return objMSDataTier.checkloginexist(strSQL, out strErrMsg);
				}
			}
			return false;
		}
		#endregion
	}
	#endregion

	#region HardwareDeviceCommand
	/// <summary>
	/// HardwareDeviceCommand
	/// </summary>
	public class HardwareDeviceCommand : BaseDao, IDao
	{
		#region Declaration Part
		/// <summary>
		/// A per-instance data-tier object shared by the device queries below.
		/// </summary>
		DAL.MSDataTier objMSDataTier = new DAL.MSDataTier();
		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public HardwareDeviceCommand()
		{
		}

		#region Implementation Part
		System.Data.DataTable IDao.SelectData(object objData, out string strErrMsg)
		{
			// Unlike the other classes, most of these queries are not limited to Users.CompanyID.
			// An action that matches no branch returns null without a query.
			strErrMsg = string.Empty;
			if (objData is System.Collections.Specialized.HybridDictionary)
			{
				System.Collections.Specialized.HybridDictionary hdsData = (System.Collections.Specialized.HybridDictionary)objData;
				string strSQL;

				//Select data
				if (ValueConverter.Str(hdsData[Constants.Parameters.strAction]) == Constants.DataAction.UnAssignedTOATerminalValue)
				{
					// By SQL NOT IN rules, a NULL SerialNo in HardwareDevice makes the test
					// unknown for every row, and the list then comes back empty.
					strSQL = @"select DevicePresetTerminalNo as SerialNo from DevicePresetTerminal
									where (DevicePresetTerminalNo not in (select SerialNo from HardwareDevice)) ";
					return objMSDataTier.ExecuteDataTable(strSQL, out strErrMsg);
				}
				else if (ValueConverter.Str(hdsData[Constants.Parameters.strAction]) == Constants.DataAction.UnAssignedPCSetupValue)
				{
					// coalesce maps a null SystemSetupID to 0, so rows with no setup and rows with
					// setup 0 both count as unassigned.
					strSQL = @"select  * from XTAHardware
									where coalesce(SystemSetupID, 0)=0 ";
					return objMSDataTier.ExecuteDataTable(strSQL, out strErrMsg);
				}
				else if (ValueConverter.Str(hdsData[Constants.Parameters.strAction]) == Constants.DataAction.EmployeeLocation)
				{
					strSQL = @"SELECT Em.EmployeeNo, Em.DisplayName, Em.LastLOCID, Em.IPAddress as EmployeeIP, Em.LOCIPAddress as LOCationIP, Em.LastDateStamp, Em.LOCPort, Lo.LOCName
                            FROM Employee as Em INNER JOIN PayLOCation as Lo ON Em.LastLOCID=Lo.ID
                            ";
					// The company filter is added only when the entry converts to a non-zero int.
					// At 0 the query returns employees of every company, still ordered by
					// EmployeeNo.
					if (ValueConverter.Int(hdsData[StringTable.ResolveString(143787771)]) != 0)
					{
						strSQL = string.Concat(strSQL, " where CompanyID=", ValueConverter.Int(hdsData[StringTable.ResolveString(143787771)]));
					}
					strSQL = strSQL + " ORDER BY Em.EmployeeNo ";
					return objMSDataTier.ExecuteDataTable(strSQL, out strErrMsg);
				}
				else if (ValueConverter.Str(hdsData[Constants.Parameters.strAction]) == Constants.DataAction.EmployeeFPTemplate)
				{
					strSQL = StringTable.ResolveString(143787739) + ValueConverter.StrDBSafe(hdsData[Constants.Parameters.strEmployeeNo]) + StringTable.ResolveString(143787476);
					return objMSDataTier.ExecuteDataTable(strSQL, out strErrMsg);
				}
				else if (ValueConverter.Str(hdsData[Constants.Parameters.strAction]) == Constants.DataAction.EmployeeFPTempHistory)
				{
					// History rows for one employee number come back in OrderSeq order.
					strSQL = @"SELECT * from HS_EmployeeTemplate 
                                where EmployeeNo=" + ValueConverter.StrDBSafe(hdsData[Constants.Parameters.strEmployeeNo]) + @"
                                order by OrderSeq ";
					return objMSDataTier.ExecuteDataTable(strSQL, out strErrMsg);
				}
				else if (ValueConverter.Str(hdsData[Constants.Parameters.strAction]) == Constants.DataAction.EmployeeFPTempList)
				{
					// The column and suffix have defaults that change only when one entry matches
					// a resolved value. A second entry picks one of two date conditions, or
					// neither. The suffix is appended last, after any date condition.
					string strColumn = StringTable.ResolveString(143786521);
					string strSuffix = string.Empty;
					if (ValueConverter.Str(hdsData[StringTable.ResolveString(143786735)]) == StringTable.ResolveString(143786737))
					{
						strColumn = StringTable.ResolveString(143786688);
						strSuffix = StringTable.ResolveString(143786711);
					}
					strSQL = StringTable.ResolveString(143786633) + strColumn + StringTable.ResolveString(143789899);
					if (ValueConverter.Str(hdsData[StringTable.ResolveString(143790023)]) == StringTable.ResolveString(143790026))
					{
						// DateTime.Now is the local clock of the process running this code,
						// formatted with a string-table pattern, so the cut-off moves with each
						// call.
						strSQL = strSQL + StringTable.ResolveString(143789991) + System.DateTime.Now.ToString(StringTable.ResolveString(143271232)) + StringTable.ResolveString(143288107);
					}
					else if (ValueConverter.Str(hdsData[StringTable.ResolveString(143790023)]) == StringTable.ResolveString(143789972))
					{
						strSQL = strSQL + StringTable.ResolveString(143789667) + System.DateTime.Now.ToString(StringTable.ResolveString(143271232)) + StringTable.ResolveString(143288107);
					}
					strSQL = strSQL + strSuffix;
					return objMSDataTier.ExecuteDataTable(strSQL, out strErrMsg);
				}
				else if (ValueConverter.Str(hdsData[Constants.Parameters.strAction]) == StringTable.ResolveString(143789649))
				{
					// This branch's action value comes from the string table rather than
					// Constants.DataAction.
					strSQL = StringTable.ResolveString(143789622) + ValueConverter.StrDBSafe(hdsData[StringTable.ResolveString(143364430)]) + StringTable.ResolveString(143789378);
					return objMSDataTier.ExecuteDataTable(strSQL, out strErrMsg);
				}
			}
			return null;
		}

		int IDao.DeleteData(object objData, out string strErrMsg)
		{
			// Runs no query and always reports 0 rows with an empty error message.
			strErrMsg = string.Empty;
			return 0;
		}

		//-- Check Record Exist
		bool IDao.CheckRecordExist(object objData, out string strErrMsg)
		{
			// Always reports that no record exists, without querying.
			strErrMsg = string.Empty;
			return false;
		}

		//-- Insert Data
		int IDao.InsertData(object objData, out string strErrMsg)
		{
			// The cast comes before the type test. Any non-null object of another type therefore
			// throws InvalidCastException at the cast. Null passes the cast, then fails the test
			// and returns 0.
			strErrMsg = string.Empty;
			string strSQL = string.Empty;
			int intRetValue = 0;

			System.Collections.Specialized.HybridDictionary hdsData = (System.Collections.Specialized.HybridDictionary)objData;
			if (objData is System.Collections.Specialized.HybridDictionary)
			{
				//-- Assign terminal
				if (ValueConverter.Str(hdsData[Constants.Parameters.strAction]) == Constants.DataAction.AssignTerminalValue)
				{
					// Each comma-separated device adds statements to one growing batch. V6 adds a
					// company-scoped statement before the device row. For example, "A,B" gives
					// four statements with V6 and two otherwise. Each row records the model, keys,
					// the current time and Users.UserID.
					string strDevices = ValueConverter.Str(hdsData[Constants.Parameters.strDevices]);
					String[] arSITE_LOC = strDevices.Split(',');
					for (int ii = 0; ii < arSITE_LOC.Length; ii++)
					{
						if (ValueConverter.Str(hdsData[Constants.Parameters.strIPModel]) == Constants.IPModel.V6)
						{
							strSQL = string.Concat(strSQL, StringTable.ResolveString(143789553), ValueConverter.StrDBSafe(arSITE_LOC[ii]),
												StringTable.ResolveString(143015930), Users.CompanyID);
							strSQL = string.Concat(strSQL, StringTable.ResolveString(143789451), ValueConverter.StrDBSafe(arSITE_LOC[ii]),
												StringTable.ResolveString(143287773), ValueConverter.StrDBSafe(hdsData[Constants.Parameters.strIPModel]),
												StringTable.ResolveString(143287773), ValueConverter.StrDBSafe(hdsData[Constants.Parameters.strKeys]),
												StringTable.ResolveString(143287773), System.DateTime.Now.ToString(Constants.DateFormat.DisplayDateTimeSecond),
												StringTable.ResolveString(143282923), Users.UserID, StringTable.ResolveString(143789252));
						}
						else
						{
							strSQL = string.Concat(strSQL, StringTable.ResolveString(143789270), ValueConverter.StrDBSafe(arSITE_LOC[ii]),
												StringTable.ResolveString(143287773), ValueConverter.StrDBSafe(hdsData[Constants.Parameters.strIPModel]),
												StringTable.ResolveString(143287773), ValueConverter.StrDBSafe(hdsData[Constants.Parameters.strKeys]),
												StringTable.ResolveString(143287773), System.DateTime.Now.ToString(Constants.DateFormat.DisplayDateTimeSecond),
												StringTable.ResolveString(143282923), Users.UserID, StringTable.ResolveString(143789252));
						}
					}
				}
				//-- Assign PC setup
				else if (ValueConverter.Str(hdsData[Constants.Parameters.strAction]) == Constants.DataAction.AssignPCSetupValue)
				{
					// A triple loop runs over devices × values × keys, and the keys are the '|'
					// parts of the key entry at the value's index. For example, devices "D1,D2",
					// values "v1,v2" and keys "a|b,c" give three statements per device, six in
					// all. With fewer key entries than values, arInsKey[jj] throws
					// IndexOutOfRangeException.
					string strDevices = ValueConverter.Str(hdsData[Constants.Parameters.strDevices]);
					string strValues = ValueConverter.Str(hdsData[StringTable.ResolveString(143364430)]);
					String[] arSITE_LOC = strDevices.Split(',');
					String[] arInsKey = ValueConverter.Str(hdsData[Constants.Parameters.strKeys]).Split(',');
					String[] arValue = strValues.Split(',');
					for (int ii = 0; ii < arSITE_LOC.Length; ii++)
					{
						for (int jj = 0; jj < arValue.Length; jj++)
						{
							String[] arKey = arInsKey[jj].Split('|');
							for (int kk = 0; kk < arKey.Length; kk++)
							{
								strSQL = string.Concat(strSQL, StringTable.ResolveString(143788828), ValueConverter.StrDBSafe(arSITE_LOC[ii]),
													StringTable.ResolveString(143287773), ValueConverter.StrDBSafe(hdsData[Constants.Parameters.strIPModel]),
													StringTable.ResolveString(143287773), ValueConverter.StrDBSafe(arKey[kk]),
													StringTable.ResolveString(143287773), System.DateTime.Now.ToString(Constants.DateFormat.DisplayDateTimeSecond),
													StringTable.ResolveString(143282923), Users.UserID,
													StringTable.ResolveString(143788621), ValueConverter.StrDBSafe(arValue[jj]), StringTable.ResolveString(143290113));
							}
						}
					}
				}
				// The whole batch goes to the database in a single UpdateDB call. If neither
				// action matched, the empty string is still passed.
				intRetValue = ValueConverter.Int(objMSDataTier.UpdateDB(strSQL, out strErrMsg));
			}
			return intRetValue;
		}

		//-- Update Data
		int IDao.UpdateData(object objData, out string strErrMsg)
		{
			// The type test again follows the cast. ChangeModeValue sets Status=1, stamps the time
			// and StatusBy on every HardwareDevice row whose DevicePresetID equals intTransId.
			// UpdateDB's count is discarded, so only strErrMsg shows whether the update failed.
			strErrMsg = string.Empty;
			string strSQL = string.Empty;
			System.Collections.Specialized.HybridDictionary hdsData = (System.Collections.Specialized.HybridDictionary)objData;
			if (objData is System.Collections.Specialized.HybridDictionary)
			{
				//-- Change mode
				if (ValueConverter.Str(hdsData[Constants.Parameters.strAction]) == Constants.DataAction.ChangeModeValue)
				{
					strSQL = @"update HardwareDevice set Status=1,
                                    StatusDateStamp = '" + System.DateTime.Now.ToString(Constants.DateFormat.DisplayDateTimeSecond) +
													@"', StatusBy=" + Users.UserID + @" where DevicePresetID=" + ValueConverter.Int(hdsData[Constants.Parameters.intTransId]);
				}
				objMSDataTier.UpdateDB(strSQL, out strErrMsg);
			}
			return 0;
		}

		#endregion
	}
	#endregion
}
