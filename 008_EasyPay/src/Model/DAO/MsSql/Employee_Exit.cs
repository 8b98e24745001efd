/*
 * Serves employee exit data for the current company through IDao. Each explicitly implemented
 * method takes a HybridDictionary request, picks a branch from a query-type entry, and builds SQL
 * text by joining resolved fragments, Users.CompanyID and request values converted by
 * ValueConverter. It then runs that text through the shared msDataTier field. Numbers enter the
 * text through ValueConverter.Int or Dbl, and quoted string values go through QuoteText. A request
 * that is not a HybridDictionary yields null, 0 or an empty string, depending on the method.
 * SelectObject also records its outcome in session values, and GetStringData hands back SQL text
 * for the caller to run instead of a result.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using EasyPay.Utils;

namespace EasyPay.Model.DAO.MsSql
{
    public class Employee_Exit : BaseDao, IDao
    {
       /// <summary>
       /// One data-tier instance per DAO object; every method in the class sends its statements
       /// through it.
       /// </summary>
       DAL.MSDataTier msDataTier = new DAL.MSDataTier();
        
        public Employee_Exit() { }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null is returned unchanged and then concatenates as an empty string.
        /// </summary>
        private static string QuoteText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns a DataTable for INSERT, the QueryConstants.TRUE string for NEWINSERT and null
        /// for anything else, so callers must check the runtime type of the result.
        /// </summary>
        object IDao.SelectObject(object paramRequest, out string errorMsg)
        {
            errorMsg = string.Empty;
            string sqlStatement = string.Empty;

            if (paramRequest is HybridDictionary)
            {
                HybridDictionary objHybid = (HybridDictionary)paramRequest;

                // All further steps run only when the entry under this resolved key equals a
                // second resolved value; otherwise the method falls through to null.
                if (ValueConverter.Str(objHybid[StringTable.ResolveString(144251960)]) == StringTable.ResolveString(144251912))
                {
                    string FindingIN = string.Empty;

                    // Only INSERT and NEWINSERT restrict STATUS; other conditions leave FindingIN
                    // empty, build the statement, and then return null at the end without
                    // executing it.
                    if ((ValueConverter.Str(objHybid[Constants.QUERYCONDITION]) == Constants.INSERT) || (ValueConverter.Str(objHybid[Constants.QUERYCONDITION]) == Constants.NEWINSERT))
                    {
                        FindingIN = " IN ";
                        FindingIN += "('1')";
                    }

                    DataTable dataTable;
                    string sHBA;

                    // isnull turns a missing STATUS into 'N', so with IN ('1') only rows whose
                    // status is exactly '1' match.
                    sqlStatement = " SELECT 1 FROM " + TableConstants.Emp_Exit_FNF + " WHERE isnull(STATUS,'N')  " + FindingIN + " AND COMPANYID=" + Users.CompanyID + QueryConstants.condPlus;
                    // When the flag entry is false, a further company-scoped fragment is appended;
                    // a true flag skips it.
                    if (!ValueConverter.Bool(objHybid[StringTable.ResolveString(143007613)]))
                    {
                        sqlStatement = sqlStatement + StringTable.ResolveString(144251032) + Users.CompanyID + StringTable.ResolveString(143290113);
                    }
                    // The session filter is added only when a session id was supplied, and the id
                    // is converted to an integer before it is placed in the text.
                    if (!ValueConverter.IsBlank(objHybid[Constants.SESSSIONID]))
                    {
                        sqlStatement = sqlStatement + StringTable.ResolveString(143286483) + ValueConverter.Int(objHybid[Constants.SESSSIONID]);
                    }
                    sqlStatement += StringTable.ResolveString(144303932);

                    // Plain INSERT resets the session insert marker to 0 and hands the table
                    // straight back.
                    if (ValueConverter.Str(objHybid[Constants.QUERYCONDITION]) == Constants.INSERT)
                    {
                        SessionValue.SetSessionValue(SessionConstants.INSERT_VALUE, 0);
                        return msDataTier.ExecuteDataTable(sqlStatement, out errorMsg);
                    }
                    else if (ValueConverter.Str(objHybid[Constants.QUERYCONDITION]) == Constants.NEWINSERT)
                    {
                        // The finished statement is written back into the request under
                        // FETCHSTRING, so a caller holding the same dictionary can reuse it.
                        objHybid[Constants.FETCHSTRING] = sqlStatement;
                        dataTable = msDataTier.ExecuteDataTable(sqlStatement, out errorMsg);
                        sHBA = QueryConstants.TRUE;
                        // Unlike INSERT, this path parks the table in session with the insert
                        // marker set to 1 and returns only a flag string, so later code must read
                        // the table from session.
                        SessionValue.SetSessionValue(SessionConstants.DATATABLE, dataTable);
                        SessionValue.SetSessionValue(SessionConstants.INSERT_VALUE, 1);
                        return sHBA;
                    }

                }
            }
            return null;
        }

        /// <summary>
        /// Each query type builds a different statement, and the result of the single
        /// ExecuteDataTable call at the end is returned for every dictionary request.
        /// </summary>
        DataTable IDao.SelectData(object paramRequest, out string errorMsg)
        {
            errorMsg = string.Empty;

            if (paramRequest is HybridDictionary)
            {
                HybridDictionary objHybid = (HybridDictionary)paramRequest;
                string sqlStatement = string.Empty;

                if (ValueConverter.Str(objHybid[Constants.QUERYTYPE]) == StringTable.ResolveString(144304116))
                {
                    sqlStatement = StringTable.ResolveString(144304077) + Users.CompanyID + QueryConstants.condPlus;
                    // The flag decides which of two company-scoped fragments follows the base
                    // query; both end with the same closing fragment.
                    if (ValueConverter.Bool(objHybid[StringTable.ResolveString(144303294)]))
                    {
                        sqlStatement = sqlStatement + StringTable.ResolveString(144303244) + Users.CompanyID + StringTable.ResolveString(143290113);
                    }
                    else
                    {
                        sqlStatement = sqlStatement + StringTable.ResolveString(144302940) + Users.CompanyID + StringTable.ResolveString(143290113);
                    }
                    sqlStatement += StringTable.ResolveString(144303932);
                }
                else if (ValueConverter.Str(objHybid[Constants.QUERYTYPE]) != StringTable.ResolveString(143278046))
                {
                    if (ValueConverter.Str(objHybid[Constants.QUERYTYPE]) == StringTable.ResolveString(144303080))
                    {
                        sqlStatement = StringTable.ResolveString(144303047);
                    }
                    else if (ValueConverter.Str(objHybid[Constants.QUERYTYPE]) == StringTable.ResolveString(144302988))
                    {
                        // The same integer request value is inserted four times, once after each
                        // fragment.
                        sqlStatement = StringTable.ResolveString(144302694) + ValueConverter.Int(objHybid[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(144302471) + ValueConverter.Int(objHybid[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(144302221) + ValueConverter.Int(objHybid[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(144306071) + ValueConverter.Int(objHybid[StringTable.ResolveString(143282841)]);
                    }
                    else if (ValueConverter.Str(objHybid[Constants.QUERYTYPE]) == StringTable.ResolveString(144305471))
                    {
                        // Here EXITTYPE carries a date text. Surrounding single quotes are
                        // trimmed, the text is parsed by ValueConverter.Date, formatted with a
                        // resolved pattern and converted to an integer, so the date enters the SQL
                        // as a number in two places.
                        sqlStatement = StringTable.ResolveString(144305430) + ValueConverter.Int(ValueConverter.Date(objHybid[Constants.EXITTYPE].ToString().Trim('\'')).ToString(StringTable.ResolveString(143263418)))
                            + StringTable.ResolveString(144305186) + ValueConverter.Int(ValueConverter.Date(objHybid[Constants.EXITTYPE].ToString().Trim('\'')).ToString(StringTable.ResolveString(143263418)))
                            + StringTable.ResolveString(144305163) + ValueConverter.Int(objHybid[Constants.ABID]) + StringTable.ResolveString(143254392) + Users.CompanyID + StringTable.ResolveString(143116915);
                    }
                    else if (ValueConverter.Str(objHybid[Constants.QUERYTYPE]) == StringTable.ResolveString(144305294))
                    {
                        string declaration;
                        // The declaration prefix is built from the table name, EXITTYPE and an
                        // integer entry; the template from SQLIndividualEmployeeFetchYRCR is
                        // appended after it.
                        declaration = QueryConstants.SQLIndividualEmployeeFetchYRCRDeclaration(ValueConverter.Str(objHybid[Constants.TABLENAME]), ValueConverter.Str(objHybid[Constants.EXITTYPE]), ValueConverter.Int(objHybid[StringTable.ResolveString(143205448)]));
                        string SQLEmployeeFetchYRCR;
                        SQLEmployeeFetchYRCR = QueryConstants.SQLIndividualEmployeeFetchYRCR();
                        // String.Replace swaps every occurrence of this marker in the template for
                        // the filter built below, which repeats the same company-and-ABID pattern
                        // five times.
                        string strBetween = "XXX";
                        sqlStatement = declaration + SQLEmployeeFetchYRCR.Replace(strBetween, StringTable.ResolveString(144304932) + Users.CompanyID + StringTable.ResolveString(144304671) + Users.CompanyID
                            + StringTable.ResolveString(144304439) + ValueConverter.Int(objHybid[Constants.ABID])
                            + StringTable.ResolveString(144304597) + Users.CompanyID + StringTable.ResolveString(144304316) + Users.CompanyID
                            + StringTable.ResolveString(144304439) + ValueConverter.Int(objHybid[Constants.ABID])
                            + StringTable.ResolveString(144308180) + Users.CompanyID + StringTable.ResolveString(144307891) + Users.CompanyID
                            + StringTable.ResolveString(144304439) + ValueConverter.Int(objHybid[Constants.ABID])
                            + StringTable.ResolveString(144307659) + Users.CompanyID + StringTable.ResolveString(144307382) + Users.CompanyID
                            + StringTable.ResolveString(144304439) + ValueConverter.Int(objHybid[Constants.ABID])
                            + StringTable.ResolveString(144307150) + Users.CompanyID + StringTable.ResolveString(144306865) + Users.CompanyID
                            + StringTable.ResolveString(144304439) + ValueConverter.Int(objHybid[Constants.ABID])
                            + StringTable.ResolveString(144306627));
                    }
                    else if (ValueConverter.Str(objHybid[Constants.QUERYTYPE]) == StringTable.ResolveString(144306652))
                    {
                        // Two quoted request strings appear twice each, paired with the company
                        // id, so both halves of the statement filter on the same pair.
                        sqlStatement = StringTable.ResolveString(144306613) + QuoteText(ValueConverter.Str(objHybid[StringTable.ResolveString(143263602)])) + StringTable.ResolveString(143286483) + QuoteText(ValueConverter.Str(objHybid[StringTable.ResolveString(143263525)]))
                            + StringTable.ResolveString(144308347) + Users.CompanyID + StringTable.ResolveString(144308257) + Users.CompanyID
                            + StringTable.ResolveString(144308434) + QuoteText(ValueConverter.Str(objHybid[StringTable.ResolveString(143263602)])) + StringTable.ResolveString(143286483) + QuoteText(ValueConverter.Str(objHybid[StringTable.ResolveString(143263525)]))
                            + StringTable.ResolveString(144308359) + Users.CompanyID + StringTable.ResolveString(144295791);
                    }
                }
                return msDataTier.ExecuteDataTable(sqlStatement, out errorMsg);
            }
            return null;
        }

        /// <summary>
        /// Returns the affected-row count of the main batch, or 0 for a non-dictionary request or
        /// an unmatched query type.
        /// </summary>
        int IDao.UpdateData(object paramRequest, out string errorMsg)
        {
            errorMsg = string.Empty;

            if (paramRequest is HybridDictionary)
            {
                HybridDictionary objHybid = (HybridDictionary)paramRequest;
                string sqlStatement = string.Empty;
                if (ValueConverter.Str(objHybid[Constants.QUERYTYPE]) == StringTable.ResolveString(144295762))
                {
                    int iHBA;
                    byte[] buffer;

                    // When the flag is false, the existing row for this ABID and quoted value is
                    // deleted first, so the statement appended next replaces it within the same
                    // batch; when it is true, no delete is added.
                    if (!ValueConverter.Bool(objHybid[StringTable.ResolveString(144295721)]))
                    {
                        sqlStatement = "DELETE FROM " + TableConstants.Emp_Exit_FNF + " WHERE " + TableConstants.ABID + Constants.EQUALS + ValueConverter.Int(objHybid[Constants.ABID]) + StringTable.ResolveString(144295292) + QuoteText(ValueConverter.Str(objHybid[StringTable.ResolveString(144295256)])) + StringTable.ResolveString(143273497);
                    }
                    // String values are quoted with QuoteText and numbers are converted with Int
                    // or Dbl before joining; the ABID closes the statement.
                    sqlStatement = sqlStatement + StringTable.ResolveString(144295217) + QuoteText(ValueConverter.Str(objHybid[Constants.EXITTYPE]))
                                      + StringTable.ResolveString(144295397) + QuoteText(ValueConverter.Str(objHybid[StringTable.ResolveString(144295416)]))
                                      + StringTable.ResolveString(144295377) + ValueConverter.Int(objHybid[StringTable.ResolveString(144267638)])
                                      + StringTable.ResolveString(144295340) + ValueConverter.Dbl(objHybid[StringTable.ResolveString(143197446)])
                                      + StringTable.ResolveString(144295300) + QuoteText(ValueConverter.Str(objHybid[StringTable.ResolveString(144295325)]))
                                      + StringTable.ResolveString(144295010) + QuoteText(ValueConverter.Str(objHybid[StringTable.ResolveString(143216689)]))
                                      + StringTable.ResolveString(144295035) + QuoteText(ValueConverter.Str(objHybid[StringTable.ResolveString(144294995)]))
                                      + StringTable.ResolveString(144294957) + ValueConverter.Int(objHybid[StringTable.ResolveString(144294919)])
                                      + StringTable.ResolveString(144294940) + ValueConverter.Int(objHybid[StringTable.ResolveString(144295148)])
                                      + StringTable.ResolveString(144295161) + QuoteText(ValueConverter.Str(objHybid[StringTable.ResolveString(143208032)]))
                                      + StringTable.ResolveString(144295114) + QuoteText(ValueConverter.Str(objHybid[StringTable.ResolveString(143208051)]))
                                      + StringTable.ResolveString(144295072) + ValueConverter.Int(objHybid[Constants.ABID]);

                    // This extra statement is added only when the flag is false and EXITTYPE
                    // equals Constants.FALSE; the UPDATE branch below appends the same fragment.
                    if (!ValueConverter.Bool(objHybid[StringTable.ResolveString(144295721)]) && ValueConverter.Str(objHybid[Constants.EXITTYPE]) == Constants.FALSE)
                    {
                        sqlStatement = sqlStatement + StringTable.ResolveString(144295044) + ValueConverter.Int(objHybid[Constants.ABID]);
                    }

                    // A non-blank EXITTYPE adds a statement keyed by ABID, the quoted exit type
                    // and the company id.
                    if (!ValueConverter.IsBlank(objHybid[Constants.EXITTYPE]))
                    {
                        sqlStatement = sqlStatement + StringTable.ResolveString(144294723) + ValueConverter.Int(objHybid[Constants.ABID]) + StringTable.ResolveString(144217118) + QuoteText(ValueConverter.Str(objHybid[Constants.EXITTYPE])) + StringTable.ResolveString(143310428) + Users.CompanyID;
                    }

                    // Contains is checked first, so a missing key skips this step regardless of
                    // how ValueConverter.Bool treats null.
                    if (objHybid.Contains(StringTable.ResolveString(144294659)) && ValueConverter.Bool(objHybid[StringTable.ResolveString(144294659)]))
                    {
                        sqlStatement = sqlStatement + StringTable.ResolveString(144294674) + ValueConverter.Int(objHybid[Constants.ABID]);
                    }

                    // The whole batch runs in one UpdateDB call; its return value decides both the
                    // method result and whether the file is stored.
                    iHBA = msDataTier.UpdateDB(sqlStatement, out errorMsg);


                    // The entry must be a byte array or null; any other type makes the cast throw
                    // InvalidCastException.
                    buffer = (byte[])objHybid[Constants.UPLOADFILE];
                    // The file is written only when the batch reported at least one affected row
                    // and the buffer holds data; for example, an iHBA of 0 or an empty array skips
                    // it.
                    if ((iHBA > 0) && (buffer != null && buffer.Length > 0))
                    {
                        // A blank file name is stored as Constants.FALSE; the file bytes are not
                        // put in the text but bound to the ? placeholder with the IMAGE type.
                        sqlStatement = "UPDATE " + TableConstants.Emp_Exit_FNF + " SET UPLOADFILENAME='" + (ValueConverter.IsBlank(ValueConverter.Str(objHybid[Constants.FILENAME])) ? Constants.FALSE : QuoteText(ValueConverter.Str(objHybid[Constants.FILENAME]))) + "',UPLOADFILE=? WHERE " + TableConstants.ABID + Constants.EQUALS + ValueConverter.Int(objHybid[Constants.ABID]) + "";
                        // This call overwrites errorMsg from the batch, and its own row count is
                        // not returned; the method still returns iHBA.
                        msDataTier.ParamaterizedUpdateDB(sqlStatement, out errorMsg, QueryConstants.IMAGE, buffer);
                    }
                    return iHBA;
                }
                else if (ValueConverter.Str(objHybid[Constants.QUERYTYPE]) == Constants.UPDATE)
                {
                    // The UPDATE type sends two statements for the same ABID in one UpdateDB call
                    // and returns its count.
                    sqlStatement = StringTable.ResolveString(144294209) + ValueConverter.Int(objHybid[Constants.ABID]);
                    sqlStatement = sqlStatement + StringTable.ResolveString(144295044) + ValueConverter.Int(objHybid[Constants.ABID]);
                    return msDataTier.UpdateDB(sqlStatement, out errorMsg);
                }

            }
            return 0;
        }

        /// <summary>
        /// Returns the three-statement batch as a DataSet with its first two tables renamed, or
        /// null for a non-dictionary request or any other query type.
        /// </summary>
        System.Data.DataSet IDao.SelectDataSet(object paramRequest, out string errorMsg)
        {
            errorMsg = string.Empty;
            System.Text.StringBuilder xsqlStatement = new System.Text.StringBuilder();

            if (paramRequest is HybridDictionary)
            {
                HybridDictionary objHybid = (HybridDictionary)paramRequest;
                System.Data.DataSet dsRet = new System.Data.DataSet();
                if (ValueConverter.Str(objHybid[Constants.QUERYTYPE]) == Constants.SELECTDATASET)
                {
                    // The leading empty DEL column comes before every EMPLOYEEEXIT column in the
                    // first result table.
                    xsqlStatement.Append(" SELECT  '' DEL,* FROM EMPLOYEEEXIT WHERE COMPANYID = " + Users.CompanyID + "  and AB_ID = " + ValueConverter.Int(objHybid[Constants.ABID]) + " and EXITTYPE = '" + QuoteText(ValueConverter.Str(objHybid[Constants.EXITTYPE])) + "'");
                    xsqlStatement.Append(StringTable.ResolveString(144297877));
                    xsqlStatement.Append(StringTable.ResolveString(144297465));
                    // The three appended statements go to the data tier as one batch.
                    dsRet = msDataTier.ExecuteDataSet(xsqlStatement.ToString(), out errorMsg);
                    if (dsRet != null && dsRet.Tables.Count > 0)
                    {
                        // Renaming by position lets callers address the tables by name; the count
                        // checks skip renaming when the batch returns fewer tables or null.
                        dsRet.Tables[0].TableName = "EMPLOYEEEXIT";
                    }
                    if (dsRet != null && dsRet.Tables.Count > 1)
                    {
                        dsRet.Tables[1].TableName = "Emp_FNFDeclaration";
                    }
                    return dsRet;
                }

            }
            return null;
        }

        /// <summary>
        /// Does not touch the database: it returns SQL text that reads UPLOADFILE for one ABID, and
        /// the caller must run it.
        /// </summary>
        string IDao.GetStringData(object paramRequest, out string errorMsg)
        {
            errorMsg = string.Empty;
            string returnVal = string.Empty;

            if (paramRequest is HybridDictionary)
            {
                HybridDictionary objHybid = (HybridDictionary)paramRequest;
                // This method keys on a resolved entry name rather than QUERYTYPE; an unmatched
                // value leaves the empty string as the result.
                if (ValueConverter.Str(objHybid[StringTable.ResolveString(144296889)]) == Constants.SELECTDOCUMENT)
                {
                    returnVal = " SELECT UPLOADFILE FROM " + TableConstants.Emp_Exit_FNF + " WHERE " + TableConstants.ABID + Constants.EQUALS + ValueConverter.Int(objHybid[Constants.ABID]) + StringTable.ResolveString(143290113);
                    return returnVal;
                }
            }
            return returnVal;
        }

        /// <summary>
        /// Runs one batch that removes declaration rows for an ABID and returns its count, or 0 for
        /// a non-dictionary request.
        /// </summary>
        int IDao.DeleteData(object paramRequest, out string errorMsg)
        {
            string sqlStatement = string.Empty;
            errorMsg = string.Empty;
            int iRet = 0;

            if (paramRequest is HybridDictionary)
            {
                HybridDictionary objHybid = (HybridDictionary)paramRequest;
                if (ValueConverter.Str(objHybid[Constants.QUERYTYPE]) == StringTable.ResolveString(144296502))
                {
                    // The declaration prefix, a DELETE on Emp_FNFDeclaration for the ABID, a
                    // joining fragment, the YRCR template and a closing fragment are concatenated
                    // into a single batch.
                    sqlStatement = QueryConstants.SQLIndividualEmployeeFetchYRCRDeclaration(ValueConverter.Str(objHybid[Constants.TABLENAME]), ValueConverter.Str(objHybid[Constants.EXITTYPE]), ValueConverter.Int(objHybid[StringTable.ResolveString(143205448)])) + " DELETE " + TableConstants.Emp_FNFDeclaration + " WHERE " + TableConstants.ABID + Constants.EQUALS + ValueConverter.Int(objHybid[Constants.ABID]) + StringTable.ResolveString(144296599) + QueryConstants.SQLIndividualEmployeeFetchYRCR() + StringTable.ResolveString(143141830);
                }

                // UpdateDB is called even when the query type did not match, and it then receives
                // an empty string.
                iRet = msDataTier.UpdateDB(sqlStatement, out errorMsg);

            }
            return iRet;
        }

    }
}
