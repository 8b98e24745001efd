/*
 * Builds and runs SQL for the salary-process head selection table, joined where needed to the
 * salary head master, and always scoped to the current Users.CompanyID. Each IDao method expects a
 * HybridDictionary whose "operation" entry selects which statement text is built; SelectData also
 * checks "viewMode" when the operation is 1. Values from the dictionary are spliced into the text:
 * strings go through SqlText, table names through SqlName, and numbers through ValueConverter.Int.
 * The finished text goes to the shared MSDataTier field, through ExecuteDataTable for reads and
 * UpdateDB for writes.
 */
using System;
using System.Collections.Specialized;
using System.Text;
using System.Data;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    public class SalaryProcess_HeadSelection : BaseDao,IDao
    {
        /// <summary>
        /// One data tier per DAO instance, shared by all four IDao methods; reads return a
        /// DataTable, writes return the int from UpdateDB.
        /// </summary>
        MSDataTier dataTier = new MSDataTier();

        public SalaryProcess_HeadSelection()
		{
		}

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' literal, e.g. O'Neil
        /// becomes O''Neil; null becomes an empty string, so a missing key ends up as ''.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Wraps each dot-separated part in brackets and doubles any closing bracket, e.g.
        /// dbo.my]tab becomes [dbo].[my]]tab]; null or empty input gives [].
        /// </summary>
        private static string SqlName(string name)
        {
            string[] parts = (name ?? string.Empty).Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                parts[i] = "[" + parts[i].Replace("]", "]]") + "]";
            }
            return string.Join(".", parts);
        }
		#region Data Insertion, Updation, Deletion, Business Validation region
       
		/// <summary>
		/// Returns null when obj is not a HybridDictionary; otherwise the operation string must
		/// match exactly, e.g. "1" or "11", for a query to be built.
		/// </summary>
		DataTable IDao.SelectData(object obj, out string errorMessage)
        {
            errorMessage = string.Empty;
            StringBuilder strQuery = new StringBuilder();
            if (obj is HybridDictionary)
			{
				HybridDictionary hDesigationMaster = (HybridDictionary)obj;
                if (ValueConverter.Str(hDesigationMaster["operation"]) == "1")//Select Data
                {
                    // The normalView and salaryProcess branches execute and return at once, while
                    // salaryProcessDetails only appends text and falls through to the shared
                    // execution at the end.
                    if (ValueConverter.Str(hDesigationMaster["viewMode"]) == "normalView")
                    {

                        strQuery.Append("SELECT tms_m_salaryprocess_heads_selection.id,tms_m_salaryhead.headCode, tms_m_salaryhead.headName");
                        strQuery.Append(" ,tms_m_salaryprocess_heads_selection.sequence FROM tms_m_salaryprocess_heads_selection,tms_m_salaryhead");
                        strQuery.Append(" WHERE tms_m_salaryhead.Id=tms_m_salaryprocess_heads_selection.headId");
                        strQuery.Append(" AND tms_m_salaryprocess_heads_selection.companyId=" + Users.CompanyID+" ");
                        strQuery.Append(" ORDER BY tms_m_salaryprocess_heads_selection.sequence");
                        return dataTier.ExecuteDataTable(strQuery.ToString(), out errorMessage);
                    }
                    else if (ValueConverter.Str(hDesigationMaster["viewMode"]) == "salaryProcess")
                    {
                        // The company id is written as a quoted literal for both companyName and
                        // companyId, so every row carries the current company id as text in both
                        // columns.
                        string strQu = "SELECT tms_m_salaryhead.headCode,tms_m_salaryhead.headName,tms_m_salaryhead.id as headId,'"+Users.CompanyID+"'  as companyName,'"+Users.CompanyID+"' as companyId,";
                        strQu += " tms_m_salaryprocess_heads_selection.sequence FROM tms_m_salaryprocess_heads_selection,tms_m_salaryhead";
                        strQu += "  WHERE tms_m_salaryhead.Id=tms_m_salaryprocess_heads_selection.headId AND  tms_m_salaryprocess_heads_selection.companyId=" +Users.CompanyID+ "";
                        strQu += " ORDER BY tms_m_salaryprocess_heads_selection.sequence";
                        return dataTier.ExecuteDataTable(strQu, out errorMessage);
                    }
                    else if (ValueConverter.Str(hDesigationMaster["viewMode"]) == "salaryProcessDetails")
                    {
                        // The table read here is named by the caller's "tableName" entry and is
                        // bracketed through SqlName rather than quoted.
                        strQuery.Append("SELECT  famount FROM " + SqlName(ValueConverter.Str(hDesigationMaster["tableName"])) + "");
                        strQuery.Append( " tms_m_salaryprocess_heads_selection WHERE companyId=" + Users.CompanyID + " ");
                        
                    }
                }
                else if (ValueConverter.Str(hDesigationMaster["operation"]) == "3")
                {
                    // Operation 3 keeps only selected heads whose name also appears in the
                    // headName column of the caller-named table.
                    strQuery.Append("SELECT tms_m_salaryprocess_heads_selection.id,tms_m_salaryhead.headName  FROM tms_m_salaryprocess_heads_selection,tms_m_salaryhead");
                    strQuery.Append(" WHERE tms_m_salaryhead.Id=tms_m_salaryprocess_heads_selection.headId AND tms_m_salaryprocess_heads_selection.companyId=" +Users.CompanyID+" AND tms_m_salaryhead.headName IN (SELECT headName FROM " + SqlName(ValueConverter.Str(hDesigationMaster["tableName"])) + ")");
                }
                else if (ValueConverter.Str(hDesigationMaster["operation"]) == "5")
                {
                    strQuery.Append(" SELECT tms_m_salaryhead.Id,tms_m_salaryhead.headName FROM tms_m_salaryhead ");

                }
                else if (ValueConverter.Str(hDesigationMaster["operation"]) == "11")
                {
                    strQuery.Append(" SELECT tms_m_salaryhead.Id,tms_m_salaryhead.headCode,tms_m_salaryhead.headName FROM tms_m_salaryhead ORDER BY tms_m_salaryhead.headName");
                }
                else if (ValueConverter.Str(hDesigationMaster["operation"]) == "12")
                {
                    strQuery.Append(" SELECT tms_m_salaryhead.headName FROM tms_m_salaryhead");
                }
                else if (ValueConverter.Str(hDesigationMaster["operation"]) == "7")
                {
                    // UNION removes duplicate rows and there is no ORDER BY, so the three rows
                    // Add, Deduct and View come back in whatever order the server chooses.
                    strQuery.Append(" Select 'Add' as operator  union Select 'Deduct' as operator union Select 'View' as operator");

                }
                else if (ValueConverter.Str(hDesigationMaster["operation"]) == "6")
                {
                    strQuery.Append("select headName as salaryComponentLabel,headName as newSalaryComponentTable from tms_m_salaryprocess_heads_selection where companyId=" + Users.CompanyID);
                    strQuery.Append(" and headName='" + SqlText(ValueConverter.Str(hDesigationMaster["componentName"])) + "'");
                }
                else if (ValueConverter.Str(hDesigationMaster["operation"]) == "8")
                {
                    // The branch depends on whether the "headId" key exists, not on its value;
                    // without it, the head id comes from "salaryHeadId" and rows are further
                    // narrowed by headName equal to "tableName".
                    if (hDesigationMaster.Contains("headId"))
                    {
                        strQuery.Append("select distinct employeeId from tms_m_salaryprocess_heads_selection where headId=" + ValueConverter.Int(hDesigationMaster["headId"]));
                    }
                    else
                    {
                        strQuery.Append("select distinct employeeId from tms_m_salaryprocess_heads_selection where headId=" + ValueConverter.Int(hDesigationMaster["salaryHeadId"]));
                        strQuery.Append(" and headName='" + SqlText(ValueConverter.Str(hDesigationMaster["tableName"])) + "'");
                    }
                }
                // Any operation with no matching branch, or operation 1 with an unknown viewMode,
                // reaches this call with the empty builder text.
                return dataTier.ExecuteDataTable(strQuery.ToString(), out errorMessage);
            }
            return null;
        }

		/// <summary>
		/// Operation 2 updates existing rows instead of inserting; "sortedArray" is a string[,]
		/// whose row i holds the new sequence in column 0 and the row Id in column 1, and all rows
		/// go into one batch for a single UpdateDB call. Two array rows give two UPDATE statements
		/// in one string.
		/// </summary>
		int IDao.InsertData(object obj, out string errorMessage)
		{
			errorMessage = string.Empty;
            StringBuilder query = new StringBuilder();
            
			if (obj is HybridDictionary)
			{
				HybridDictionary hPenMaster = (HybridDictionary)obj;

                if (ValueConverter.Str(hPenMaster["operation"]) == "2") //Adding Data
                {
                    // A value that is not a string[,] makes this cast throw; a null value passes
                    // the cast but GetLength then throws a NullReferenceException.
                    string[,] x = (string[,])hPenMaster["sortedArray"];
                    for (int i = 0; i < x.GetLength(0); i++)
                    {
                        query.Append("UPDATE tms_m_salaryprocess_heads_selection SET companyId=" + Users.CompanyID);
                        query.Append(", sequence='" + SqlText(x[i, 0]) + "' WHERE Id=");
                        query.Append(" '" + SqlText(x[i, 1]) + "' ");

                    }
                }
                // Operations other than 2 send empty text; non-dictionary input returns 0 without
                // calling the data tier.
                return dataTier.UpdateDB(query.ToString(), out errorMessage);
			}
			return 0;
		}

		/// <summary>
		/// Each branch builds one string that may contain a delete followed by an update, so both
		/// statements reach UpdateDB in a single call.
		/// </summary>
		int IDao.UpdateData(object obj, out string errorMessage)
		{
			errorMessage = string.Empty;
			string strQuery = string.Empty;
            
			if (obj is HybridDictionary)
			{
				HybridDictionary hPenMaster = (HybridDictionary)obj;
                if (ValueConverter.Str(hPenMaster["operation"]) == "4") //update
                {
                    // When isPosted is 1, a delete by headName for the current company starts the
                    // string; the update is appended with +=, so otherwise strQuery is still empty
                    // and only the update is sent.
                    if (ValueConverter.Int(hPenMaster["isPosted"]) == 1)
                    {
                        strQuery = "delete from tms_m_salaryprocess_heads_selection where headName='" + SqlText(ValueConverter.Str(hPenMaster["headName"])) + "' and companyId= " + Users.CompanyID + "";
                    }
                    strQuery += " Update tms_m_salaryprocess_heads_selection set sequence='" + SqlText(ValueConverter.Str(hPenMaster["sequence"])) + "' ";
                    // The headId filter takes its number from "isPosted" and the companyId filter
                    // from "id", both converted with ValueConverter.Int.
                    strQuery += " where headId=" + ValueConverter.Int(hPenMaster["isPosted"]) + " and companyId=" + ValueConverter.Int(hPenMaster["id"]);
                }
                else if (ValueConverter.Str(hPenMaster["operation"]) == "8")
                {
                    if (ValueConverter.Int(hPenMaster["isPosted"]) == 1)
                    {
                        strQuery = "delete from tms_m_salaryprocess_heads_selection where headName='" + SqlText(ValueConverter.Str(hPenMaster["headName"])) + "' and companyId= " + Users.CompanyID + "";
                    }
                    // Unlike operation 4, this also overwrites headName and filters on the current
                    // Users.CompanyID instead of a dictionary value.
                    strQuery += " Update tms_m_salaryprocess_heads_selection set sequence='" + SqlText(ValueConverter.Str(hPenMaster["sequence"])) + "', headName='" + SqlText(ValueConverter.Str(hPenMaster["headName"])) + "' ";
                    strQuery += " where headId=" + ValueConverter.Int(hPenMaster["isPosted"]) + " and companyId=" + Users.CompanyID + "";
                    

                }
                else if (ValueConverter.Str(hPenMaster["operation"]) == "9")
                {
                    // The "check" entry is read both as a bool to pick this branch and as an int
                    // for the row id; the first and last branches build the same delete and update
                    // text, while blank or "add" sortedArray sets operations on every row of the
                    // company.
                    if (ValueConverter.Bool(hPenMaster["check"]))
                    {
                        strQuery = "delete from tms_m_salaryprocess_heads_selection where headName='" + SqlText(ValueConverter.Str(hPenMaster["tableName"])) + "' and companyId= " + Users.CompanyID + "";
                        strQuery += "; Update tms_m_salaryprocess_heads_selection set companyId=" + Users.CompanyID + ",headId=" + ValueConverter.Int(hPenMaster["salaryHeadId"]) + ",sequence='" + SqlText(ValueConverter.Str(hPenMaster["tableName"])) + "',";
                        strQuery += "operations='" + SqlText(ValueConverter.Str(hPenMaster["sortedArray"])) + "' where id=" + ValueConverter.Int(hPenMaster["check"]) + "";
                    }
                    else if (ValueConverter.IsBlank(hPenMaster["sortedArray"]) || ValueConverter.Str(hPenMaster["sortedArray"]).ToLower() == "add")
                    {
                        // With no id filter, this update sets operations on every selection row
                        // belonging to the company.
                        strQuery = " Update tms_m_salaryprocess_heads_selection set operations='" + SqlText(ValueConverter.Str(hPenMaster["tableName"])) + "' where";
                        strQuery += " companyId='" + Users.CompanyID + "'";
                    }
                    else
                    {
                        strQuery = "delete from tms_m_salaryprocess_heads_selection where headName='" + SqlText(ValueConverter.Str(hPenMaster["tableName"])) + "' and companyId= " + Users.CompanyID + "";
                        strQuery += "; Update tms_m_salaryprocess_heads_selection set companyId=" + Users.CompanyID + ",headId=" + ValueConverter.Int(hPenMaster["salaryHeadId"]) + ",sequence='" + SqlText(ValueConverter.Str(hPenMaster["tableName"])) + "',";
                        strQuery += "operations='" + SqlText(ValueConverter.Str(hPenMaster["sortedArray"])) + "' where id=" + ValueConverter.Int(hPenMaster["check"]) + "";
                    }
                }
                else if (ValueConverter.Str(hPenMaster["operation"]) == "10")
                {
                    // Removes every "certified" occurrence, e.g. "add,certified" becomes "add,",
                    // and writes the stripped value back into the caller's dictionary, so the
                    // caller sees the change too.
                    if (ValueConverter.Str(hPenMaster["operations"]).Contains("certified"))
                    {
                        hPenMaster["operations"] = ValueConverter.Str(hPenMaster["operations"]).Replace("certified", "");
                    }
                    strQuery = "Update tms_m_salaryprocess_heads_selection set operations='" + SqlText(ValueConverter.Str(hPenMaster["operations"])) + "'";
                    strQuery += "where companyId='" + Users.CompanyID + "' and headId=";
                    strQuery += ValueConverter.Int(hPenMaster["headId"]);
                }
				// An operation outside 4, 8, 9 and 10 leaves strQuery empty and sends that to
				// UpdateDB.
				return dataTier.UpdateDB(strQuery, out errorMessage);
			}
			return 0;
		}

		/// <summary>
		/// Only operation 7 builds a statement, deleting the single row whose id is the integer
		/// form of "id"; non-dictionary input returns 0.
		/// </summary>
		int IDao.DeleteData(object obj, out string errorMessage)
		{
			errorMessage = string.Empty;
			StringBuilder strQuery = new StringBuilder();
			if (obj is HybridDictionary)
			{
				HybridDictionary hPenMaster = (HybridDictionary)obj;
                if (ValueConverter.Str(hPenMaster["operation"]) == "7")
                {
                    strQuery.Append("delete from tms_m_salaryprocess_heads_selection where id=" + ValueConverter.Int(hPenMaster["id"]) + "");
                }
				return dataTier.UpdateDB(strQuery.ToString(), out errorMessage);
			}
			return 0;
		}
		#endregion
	}
    
}
