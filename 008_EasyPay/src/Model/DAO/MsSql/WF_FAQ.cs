/*
 * Reads and writes FAQ rows of the WF_FAQ table for the current tenant by building SQL text and
 * running it through an MSDataTier instance. Each IDao method accepts only a HybridDictionary and
 * picks its query from the SearchType entry. Any other argument type, or a SearchType no branch
 * matches, returns null, 0 or false without running a query. Tenant and user values come from
 * Users, text values go through SqlText before being placed inside quotes, and numeric values go
 * through ValueConverter.Int.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using DAL;
using ValueConverter = Conversion.ValueConverter;

namespace EasyPay.Model.DAO.MsSql
{
    public class WF_FAQ : BaseDao, IDao
    {
        /// <summary>
        /// Data-tier instance created for each DAO object and used by every method here; each call
        /// hands it the finished SQL string.
        /// </summary>
        MSDataTier msdt = new MSDataTier();

        public WF_FAQ()
        { }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a T-SQL string literal, for
        /// example O'Neil becomes O''Neil; a null input is returned as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Only SearchType SearchPrevQn is handled. The batch holds two statements, so the returned
        /// DataSet carries the FAQ rows first and the current user's AccountNo second.
        /// </summary>
        DataSet IDao.SelectDataSet(object searchColl, out string errMsg)
        {
            errMsg = String.Empty;
            if (searchColl is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary mySrchColl = (HybridDictionary)searchColl;
                if (ValueConverter.Str(mySrchColl["SearchType"]) == "SearchPrevQn")
                {
                    // Starts from active rows (Status = 1) of the current tenant; every later
                    // filter is appended after this base condition.
                    string strQuery = "	SELECT A.QId QId,A.Question Question,A.Answer Answer FROM WF_FAQ A	WHERE A.Status = 1  	AND Tenentid    =  " + Users.CompanyID;
                    // Deletestatus is compared with today's date as an eight-digit yyyyMMdd
                    // string: without ViewAll the rows carrying today's string are left out, and
                    // with ViewAll only those rows are kept.
                    if (!ValueConverter.Bool(mySrchColl["ViewAll"]))
                    {
                        strQuery = strQuery + " AND A.Deletestatus != '" + DateTime.Now.ToString("yyyyMMdd") + "' ";
                    }
                    else
                    {
                        strQuery = strQuery + " AND A.Deletestatus = '" + DateTime.Now.ToString("yyyyMMdd") + "' ";
                        // The range filter applies only in ViewAll mode and reads Deletestatus as
                        // an integer. Both bounds give an inclusive BETWEEN, one bound gives >= or
                        // <=, and none adds nothing; for example, SelFromDate 100 with an empty
                        // SelToDate appends 'cast(A.Deletestatus as integer) >= 100'.
                        if (ValueConverter.Str(mySrchColl["SelFromDate"]) != "" && ValueConverter.Str(mySrchColl["SelToDate"]) != "")
                        {
                            strQuery = strQuery + " AND cast(A.Deletestatus as integer) Between " + ValueConverter.Int(mySrchColl["SelFromDate"]) + " And " + ValueConverter.Int(mySrchColl["SelToDate"]) + " ";
                        }
                        else if (ValueConverter.Str(mySrchColl["SelFromDate"]) != "" && ValueConverter.Str(mySrchColl["SelToDate"]) == "")
                        {
                            strQuery = strQuery + " AND cast(A.Deletestatus as integer) >= " + ValueConverter.Int(mySrchColl["SelFromDate"]);
                        }
                        else if (ValueConverter.Str(mySrchColl["SelFromDate"]) == "" && ValueConverter.Str(mySrchColl["SelToDate"]) != "")
                        {
                            strQuery = strQuery + " AND cast(A.Deletestatus as integer) <= " + ValueConverter.Int(mySrchColl["SelToDate"]);
                        }
                    }
                    strQuery = strQuery + StringTable.ResolveString(146485834);

                    // A SearchLoginType of zero or below adds no Visibility filter; a value of 2
                    // appends 'AND A.Visibility = 2'.
                    if (ValueConverter.Int(mySrchColl["SearchLoginType"]) > 0)
                    {
                        strQuery = strQuery + " AND A.Visibility = " + ValueConverter.Int(mySrchColl["SearchLoginType"]);
                    }
                    // ORDER BY 1,2 sorts by the first two selected columns, QId then Question. The
                    // semicolon starts the second statement, which looks up the account number of
                    // the logged-in employee within the same tenant.
                    strQuery = strQuery + " ORDER BY 1,2; SELECT AccountNo FROM UM_User WHERE Tenentid = " + Users.CompanyID + " AND UniqueID = " + Users.LoginEmployeeId ;
                    return msdt.ExecuteDataSet(strQuery, out errMsg);
                }
            }
            return null;
        }

        /// <summary>
        /// Dispatches on SearchType through a chain of independent if blocks. The first matching
        /// branch returns its table, and a SearchType that matches none returns null.
        /// </summary>
        DataTable IDao.SelectData(object searchColl, out string errMsg)
        {
            errMsg = String.Empty;
            if (searchColl is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary mySrchColl = (HybridDictionary)searchColl;

                if (ValueConverter.Str(mySrchColl["SearchType"]) == "SearchQnsAll")
                {
                    string strQuery = "SELECT A.QId QId,A.Question Question FROM WF_FAQ A WHERE A.Status = 1 AND Tenentid    =  " + Users.CompanyID + " ORDER BY 1,2";
                    return msdt.ExecuteDataTable(strQuery, out errMsg);
                }
                if (ValueConverter.Str(mySrchColl["SearchType"]) == "GetQnsAnsDetail")
                {
                    // Two independent filters can narrow the rows. SearchLoginType adds its
                    // condition only when above zero, while UserTypeId is tested against -1, so a
                    // UserTypeId of 0 still appends 'AND Logintype = 0'.
                    string strQuery = "SELECT A.Question Question,A.Answer Answer,A.Logintype Logintype FROM WF_FAQ A WHERE A.Status = 1 AND Tenentid    =  " + Users.CompanyID + StringTable.ResolveString(146485570);
                    if (ValueConverter.Int(mySrchColl["SearchLoginType"]) > 0)
                    {
                        strQuery = strQuery + StringTable.ResolveString(146451598) + ValueConverter.Int(mySrchColl["SearchLoginType"]);
                    }
                    if (ValueConverter.Int(mySrchColl["UserTypeId"]) > -1)
                    {
                        strQuery = strQuery + " AND Logintype = " + ValueConverter.Int(mySrchColl["UserTypeId"]);
                    }
                    return msdt.ExecuteDataTable(strQuery, out errMsg);
                }
                // The SearchType value this branch matches comes from StringTable, and its query
                // is built from resolved fragments placed around the tenant id.
                if (ValueConverter.Str(mySrchColl["SearchType"]) == StringTable.ResolveString(143842181))
                {
                    string strQuery = StringTable.ResolveString(142936867) + Users.CompanyID + StringTable.ResolveString(146485535);
                    return msdt.ExecuteDataTable(strQuery, out errMsg);
                }
                if (ValueConverter.Str(mySrchColl["SearchType"]) == "FAQDetailById")
                {
                    string strQuery = StringTable.ResolveString(146485697) + Users.CompanyID + " And A.QId = " + ValueConverter.Int(mySrchColl["QId"]);
                    return msdt.ExecuteDataTable(strQuery, out errMsg);
                }
                if (ValueConverter.Str(mySrchColl["SearchType"]) == "QnsAnsDetail")
                {
                    // Unlike the other FAQ lookups this one has no Status = 1 condition, so it
                    // returns the question and answer for the QId whatever its status.
                    string strQuery = "SELECT Question,Answer FROM WF_FAQ  Where QId=" + ValueConverter.Int(mySrchColl["QId"]) + " AND Tenentid = " + Users.CompanyID;
                    return msdt.ExecuteDataTable(strQuery, out errMsg);
                }
                if (ValueConverter.Str(mySrchColl["SearchType"]) == "GetAccNo")
                {
                    // Returns account numbers for every user of the tenant, whereas SelectDataSet
                    // returns only the logged-in employee's.
                    string strQuery = "SELECT AccountNo FROM UM_User WHERE Tenentid =  " + Users.CompanyID;
                    return msdt.ExecuteDataTable(strQuery, out errMsg);
                }
            }
            return null;
        }

        /// <summary>
        /// Handles only SearchType InsertNewFAQ. The INSERT is assembled from resolved fragments,
        /// with each text field passed through SqlText and each numeric field through
        /// ValueConverter.Int before concatenation.
        /// </summary>
        int IDao.InsertData(object insertColl, out string errMsg)
        {
            errMsg = String.Empty;
            if (insertColl is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary myInsertColl = (HybridDictionary)insertColl;

                if (ValueConverter.Str(myInsertColl["SearchType"]) == "InsertNewFAQ")
                {
                    string strQuery = StringTable.ResolveString(146485398) + Users.CompanyID + StringTable.ResolveString(143331851) + ValueConverter.Int(myInsertColl["Logintype"]) +
                                        StringTable.ResolveString(143331858) + SqlText(ValueConverter.Str(myInsertColl["SelNewQn"])) + StringTable.ResolveString(143334929) +
                                        SqlText(ValueConverter.Str(myInsertColl["SelNewAns"])) + StringTable.ResolveString(143332080) + ValueConverter.Int(myInsertColl[StringTable.ResolveString(144319079)]) +
                                        StringTable.ResolveString(143331851) + ValueConverter.Int(myInsertColl[StringTable.ResolveString(146456990)]) +
                                        StringTable.ResolveString(143331851) + SqlText(ValueConverter.Str(myInsertColl[StringTable.ResolveString(146456686)])) +
                                        StringTable.ResolveString(143331851) + SqlText(ValueConverter.Str(myInsertColl[StringTable.ResolveString(146456698)])) +
                                        StringTable.ResolveString(143331851) + ValueConverter.Int(myInsertColl[StringTable.ResolveString(146488941)]) +
                                        StringTable.ResolveString(143331851) + ValueConverter.Int(myInsertColl[StringTable.ResolveString(145388829)]) +
                                        StringTable.ResolveString(143331851) + SqlText(ValueConverter.Str(myInsertColl[StringTable.ResolveString(146456623)])) +
                                        StringTable.ResolveString(143331858) + SqlText(ValueConverter.Str(myInsertColl[StringTable.ResolveString(146456600)])) + ") ; SELECT @@IDENTITY AS NEWID";
                    strQuery = strQuery + ";";
                    // The batch ends with SELECT @@IDENTITY, so the scalar is the last identity
                    // value generated in the session, converted to int. A request that matches no
                    // branch returns 0.
                    return ValueConverter.Int(msdt.GetExecuteScalar(strQuery, out errMsg));
                }
            }
            return 0;
        }

        /// <summary>
        /// Handles only SearchType UpdateFAQ and rewrites the same fields that InsertData sets,
        /// escaping text with SqlText. The row is chosen by the QId appended last, and the data
        /// tier's result is returned unchanged.
        /// </summary>
        int IDao.UpdateData(object updateColl, out string errMsg)
        {
            errMsg = String.Empty;
            if (updateColl is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary myUpdateColl = (HybridDictionary)updateColl;

                if (ValueConverter.Str(myUpdateColl["SearchType"]) == "UpdateFAQ")
                {
                    string strQuery = StringTable.ResolveString(146488906) + Users.CompanyID + StringTable.ResolveString(146488889) + SqlText(ValueConverter.Str(myUpdateColl["SelNewQn"])) +
                                                    StringTable.ResolveString(146488840) + SqlText(ValueConverter.Str(myUpdateColl["SelNewAns"])) +
                                                    StringTable.ResolveString(146488858) + ValueConverter.Int(myUpdateColl[StringTable.ResolveString(144319079)]) +
                                                    StringTable.ResolveString(146455702) + ValueConverter.Int(myUpdateColl[StringTable.ResolveString(146456990)]) +
                                                    StringTable.ResolveString(146455575) + SqlText(ValueConverter.Str(myUpdateColl[StringTable.ResolveString(146456686)])) +
                                                    StringTable.ResolveString(146455790) + SqlText(ValueConverter.Str(myUpdateColl[StringTable.ResolveString(146456698)])) +
                                                    StringTable.ResolveString(146489074) + ValueConverter.Int(myUpdateColl[StringTable.ResolveString(146488941)]) +
                                                    StringTable.ResolveString(146489040) + ValueConverter.Int(myUpdateColl[StringTable.ResolveString(145388829)]) +
                                                    StringTable.ResolveString(146455751) + SqlText(ValueConverter.Str(myUpdateColl[StringTable.ResolveString(146456623)])) +
                                                    StringTable.ResolveString(146488994) + SqlText(ValueConverter.Str(myUpdateColl[StringTable.ResolveString(146456600)])) +
                                                    StringTable.ResolveString(146489016) + ValueConverter.Int(myUpdateColl["QId"]);
                    return msdt.UpdateDB(strQuery, out errMsg);
                }
            }
            return 0;
        }

        int IDao.DeleteData(object deleteColl, out string errMsg)
        {
            errMsg = String.Empty;
            if (deleteColl is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary myDeleteColl = (HybridDictionary)deleteColl;

                // Only the QId is appended to the resolved statement text; other keys in the
                // dictionary are not read.
                if (ValueConverter.Str(myDeleteColl["SearchType"]) == "DeleteFAQ")
                {
                    string strQuery = StringTable.ResolveString(146488674) + ValueConverter.Int(myDeleteColl["QId"]);
                    return msdt.UpdateDB(strQuery, out errMsg);
                }
            }
            return 0;
        }

        bool IDao.CheckRecordExist(object checkColl, out string errMsg)
        {
            errMsg = String.Empty;
            string strQuery = string.Empty;
            if (checkColl is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary myCheckColl = (HybridDictionary)checkColl;
                // Counts rows with the requested QId, and in edit mode (EditMode "E") leaves out
                // the row being edited, cQId. For example, QId 5 with cQId 5 gives 'QId=5 And QId
                // <> 5', which matches no row.
                if (ValueConverter.Str(myCheckColl["SearchType"]) == "CheckRecord")
                {
                    strQuery = "Select Count(*) From WF_FAQ Where QId=" + ValueConverter.Int(myCheckColl[StringTable.ResolveString(143014808)]);
                    if (ValueConverter.Str(myCheckColl["EditMode"]) == "E")
                    {
                        strQuery = strQuery + " And QId <> " + ValueConverter.Int(myCheckColl["cQId"]);
                    }
                    // The boolean comes straight from checkloginexist run on the count query; a
                    // SearchType that doesn't match returns false without a query.
                    return msdt.checkloginexist(strQuery, out errMsg);
                }
            }
            return false;
        }
    }
}
