/*
 * Reads and writes attachment rows for the current company. Each IDao method takes a
 * HybridDictionary and picks a branch by comparing its queryType entry with a QueryConstants
 * value. It then builds SQL text from constants, resolved fragments and dictionary values, and
 * runs it through the shared MSDataTier instance. Binary content and file metadata are passed as
 * named parameters through ParamaterizedUpdateDB, while numbers, dates and the company code are
 * concatenated into the text. Input that is not a HybridDictionary, or that has an unrecognised
 * queryType, runs nothing and yields null or 0.
 */
using System.Data;
using System;
using System.Collections.Specialized;
using DAL;
using Telerik.Web.UI;

namespace EasyPay.Model.DAO.MsSql
{
	/// <summary>
	/// Summary description for LA_Attachment.
	/// </summary>
	public class LA_Attachment:BaseDao, IDao
	{
		/// <summary>
		/// One data-tier object, created with each DAO instance and used by all four methods to
		/// execute their SQL.
		/// </summary>
		MSDataTier objSql = new MSDataTier();
		public LA_Attachment()
		{
		}
		#region IDao Members
		/// <summary>
		/// The three query types share the same opening: every column from the attachment table,
		/// filtered by Users.CompanyID, plus an optional group filter. They differ only in how the
		/// reference is matched: the first uses the PrimaryKey entry, the second uses RecordNumber
		/// through referenceNo, and the third uses the primaryKey entry through referenceNo.
		/// </summary>
		public DataTable SelectData(object queryData, out string errMessage)
		{
			errMessage = string.Empty;
			string strSql=string.Empty;
			if(queryData is HybridDictionary)
			{
				HybridDictionary htDataColl=(HybridDictionary)queryData;
				if(ValueConverter.Str(htDataColl[QueryConstants.queryType])==QueryConstants.qtypeAttachmnets)
				{
					strSql=QueryConstants.mySqlSelect
						+" * "+ " from "+ QueryConstants.attachmentTable+
						QueryConstants.mySqlWhere+
						" CompanyCode = "+Users.CompanyID+StringTable.ResolveString(143279983);				

					// The group filter is added only when the key exists and converts to a value
					// above zero; a groupID of 0, or no key at all, leaves the rows scoped by
					// company alone.
					if(htDataColl.Contains(QueryConstants.groupID) && ValueConverter.Int(htDataColl[QueryConstants.groupID])>0)
					{
						strSql +=QueryConstants.compCode +ValueConverter.Int(htDataColl[QueryConstants.groupID])+QueryConstants.condQuotePlus;
					}
					
					// The PrimaryKey value is written twice, once after ReferenceNumber and again
					// after a resolved fragment, so both parts use the same number.
					strSql+=" And ReferenceNumber = "+ValueConverter.Int(htDataColl[QueryConstants.PrimaryKey])
						+StringTable.ResolveString(143882916)+ValueConverter.Int(htDataColl[QueryConstants.PrimaryKey]);
					return objSql.ExecuteDataTable(strSql,out errMessage);
				}
				else if(ValueConverter.Str(htDataColl[QueryConstants.queryType])==
					QueryConstants.qtypeAttByRefNo)
				{
					strSql=QueryConstants.mySqlSelect
						+" * "+ " from "+ QueryConstants.attachmentTable+
						QueryConstants.mySqlWhere+
						" CompanyCode = "+Users.CompanyID+StringTable.ResolveString(143279983);				

					if(htDataColl.Contains(QueryConstants.groupID) && ValueConverter.Int(htDataColl[QueryConstants.groupID])>0)
					{
						strSql +=QueryConstants.compCode +ValueConverter.Int(htDataColl[QueryConstants.groupID])+QueryConstants.condQuotePlus;
					}
					strSql+=QueryConstants.referenceNo+ValueConverter.Int(htDataColl[QueryConstants.RecordNumber]);
					return objSql.ExecuteDataTable(strSql,out errMessage);
				}
				else if(ValueConverter.Str(htDataColl[QueryConstants.queryType])==
					QueryConstants.qtypeChkAttRec)
				{
					strSql=QueryConstants.mySqlSelect
						+" * "+ " from "+ QueryConstants.attachmentTable+
						QueryConstants.mySqlWhere+
						" CompanyCode = "+Users.CompanyID+StringTable.ResolveString(143279983);				

					if(htDataColl.Contains(QueryConstants.groupID) && ValueConverter.Int(htDataColl[QueryConstants.groupID])>0)
					{
						strSql +=QueryConstants.compCode +ValueConverter.Int(htDataColl[QueryConstants.groupID])+QueryConstants.condQuotePlus;
					}					
					
					strSql+=QueryConstants.referenceNo+ValueConverter.Int(htDataColl[QueryConstants.primaryKey]);
					return objSql.ExecuteDataTable(strSql,out errMessage);
				}
			}
			// Reached for non-dictionary input or an unmatched queryType, so callers need to check
			// for null before reading the table.
			return null;
		}		

		/// <summary>
		/// Handles two query types: qtypeAttUpdate changes an existing attachment, and
		/// qtypeChkAttStat writes a status change stamped with the current time. Both find the row
		/// by the RecordNumber entry.
		/// </summary>
		public int UpdateData(object queryData, out string errMessage)
		{
			errMessage = string.Empty;
			string strSql=string.Empty;
			if(queryData is HybridDictionary)
			{
				HybridDictionary htDataColl=(HybridDictionary)queryData;
				int nreturnVal=0;
				if(ValueConverter.Str(htDataColl[QueryConstants.queryType])==QueryConstants.qtypeAttUpdate)
				{
					string fName=ValueConverter.Str(htDataColl[QueryConstants.fileName]);
					// A non-empty fileName means new file content was supplied, so the bytes are
					// replaced; an empty one keeps the stored bytes and updates only the metadata.
					if(fName!=string.Empty)
					{
						// The text holds the modification time, formatted with DBDateFormat from
						// DateTime.Now, and matches on RecordNumber alone. The bytes, modifiedBy,
						// fileName and fileType are bound as parameters given in name/value pairs.
						strSql=QueryConstants.updateCommon+QueryConstants.attachmentTable+
							QueryConstants.setPlus+
							QueryConstants.dtModified+System.DateTime.Now.ToString(QueryConstants.DBDateFormat)+
							QueryConstants.condQuotePlus+QueryConstants.whereRecordNo+
							ValueConverter.Int(htDataColl[QueryConstants.RecordNumber]);
						// The cast of AttData to byte[] throws InvalidCastException when the entry
						// holds any other type; a missing entry casts to null.
						nreturnVal=objSql.ParamaterizedUpdateDB(				
							strSql,out errMessage,
							StringTable.ResolveString(143882275),(byte[])htDataColl["AttData"],
							StringTable.ResolveString(143882291),ValueConverter.Str(htDataColl["modifiedBy"]),
							StringTable.ResolveString(143882240),ValueConverter.Str(htDataColl["fileName"]),
							StringTable.ResolveString(143882258),ValueConverter.Str(htDataColl["fileType"]));
						return nreturnVal;
					}
					else if(fName==string.Empty)
					{
						// Metadata-only path: modifiedBy and fileType go straight into quoted
						// literals, so each single quote is doubled first, turning it's into
						// it''s. Besides RecordNumber, this statement also filters by
						// Users.CompanyID.
						strSql=QueryConstants.updateCommon+QueryConstants.attachmentTable+
							QueryConstants.setPlus+
							QueryConstants.att_modifiedBy+ValueConverter.Str(htDataColl[StringTable.ResolveString(143882463)]).Replace("'","''")+
							QueryConstants.condQuotePlus+
							QueryConstants.att_fileType+ValueConverter.Str(htDataColl[StringTable.ResolveString(143882380)]).Replace("'","''")+
							QueryConstants.condQuotePlus+QueryConstants.whereCompanyCode+Users.CompanyID+
							QueryConstants.condAndRecordNumber+ValueConverter.Int(htDataColl[QueryConstants.RecordNumber]);
						return objSql.UpdateDB(strSql,out errMessage);
					}
					return nreturnVal;
				}
				else if(ValueConverter.Str(htDataColl[QueryConstants.queryType])==QueryConstants.qtypeChkAttStat)
				{
					// ChkAttStatus is compared with ChkTrue and then ChkFalse; each picks its own
					// resolved statement opening, followed by the current time and the
					// RecordNumber value.
					if(ValueConverter.Str(htDataColl["ChkAttStatus"])==QueryConstants.ChkTrue)
					{
						strSql=StringTable.ResolveString(143869738)+
							System.DateTime.Now.ToString(QueryConstants.DBDateFormat)+
							StringTable.ResolveString(143869940)+
							ValueConverter.Int(htDataColl[QueryConstants.RecordNumber]);
					}
					else if(ValueConverter.Str(htDataColl["ChkAttStatus"])==QueryConstants.ChkFalse)
					{
						strSql=StringTable.ResolveString(143869884)+
							System.DateTime.Now.ToString(QueryConstants.DBDateFormat)+
							StringTable.ResolveString(143869940)+
							ValueConverter.Int(htDataColl[QueryConstants.RecordNumber]);
					}
				    return objSql.UpdateDB(strSql,out errMessage);
				}
			}
			return 0;
		}

		/// <summary>
		/// Inserts one attachment row into nine columns. Only dtTimeStamp, the current time
		/// formatted with DBDateFormat, is written into the text. The other eight values are named
		/// parameters: Users.CompanyID, three integers read from the dictionary, the byte array and
		/// three strings. Returns the result of ParamaterizedUpdateDB, or 0 when nothing was run.
		/// </summary>
		public int InsertData(object queryData, out string errMessage)
		{
			errMessage = string.Empty;
			string strSql=string.Empty;
			int val=0;
			if(queryData is HybridDictionary)
			{
				HybridDictionary htDataColl=(HybridDictionary)queryData;
				if(ValueConverter.Str(htDataColl[QueryConstants.queryType])==QueryConstants.qtypeAttInsert)
				{
					strSql=QueryConstants.mySqlInsert+QueryConstants.attachmentTable
						+"(dtTimeStamp,CompanyCode,"+
						"ReferenceNumber,"+
						"documentType,"+
						"RecordNumber,"+
						"AttData,"+
						"modifiedBy,"+
						"fileName,"+
						"fileType)"+
						QueryConstants.valuesExp+
						System.DateTime.Now.ToString(QueryConstants.DBDateFormat)+
						StringTable.ResolveString(143869282);
					val=objSql.ParamaterizedUpdateDB(				
						strSql,out errMessage,
						StringTable.ResolveString(143869239),Users.CompanyID,
						StringTable.ResolveString(143869184),ValueConverter.Int(htDataColl[StringTable.ResolveString(143384806)]),
						StringTable.ResolveString(143332684),ValueConverter.Int(htDataColl[StringTable.ResolveString(143311421)]),
						StringTable.ResolveString(143869204),ValueConverter.Int(htDataColl[StringTable.ResolveString(143226351)]),
						StringTable.ResolveString(143882275),(byte[])htDataColl["AttData"],
						StringTable.ResolveString(143882291),ValueConverter.Str(htDataColl["modifiedBy"]),
						StringTable.ResolveString(143882240),ValueConverter.Str(htDataColl["fileName"]),
						StringTable.ResolveString(143882258),ValueConverter.Str(htDataColl["fileType"]));
				}
			}
			return val;
		}

		/// <summary>
		/// Deletes by the RecordNumber entry alone, with no company condition added in this method.
		/// Returns the UpdateDB result, or 0 when the query type does not match.
		/// </summary>
		public int DeleteData(object queryData, out string errMessage)
		{
			errMessage = string.Empty;
			string strSql=string.Empty;
			int val=0;
			if(queryData is HybridDictionary)
			{
				HybridDictionary htDataColl=(HybridDictionary)queryData;
				if(ValueConverter.Str(htDataColl[QueryConstants.queryType])==QueryConstants.qtypeAttDelete)
				{
					strSql=QueryConstants.deleteCommon+QueryConstants.attachmentTable+
						QueryConstants.condRecordNo+ValueConverter.Int(htDataColl[QueryConstants.RecordNumber]);
					val=objSql.UpdateDB(strSql,out errMessage);
				}
			}
			return val;
		}
		#endregion
	}
}
