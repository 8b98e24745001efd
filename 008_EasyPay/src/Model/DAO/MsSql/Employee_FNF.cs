/*
 * Handles company-scoped rows of the Emp_Exit_FNF table and related lookups through IDao,
 * following the same pattern as Employee_Exit. Explicit interface methods read a HybridDictionary
 * request, branch on QUERYTYPE, concatenate SQL text and run it through the msDataTier field.
 * SelectData's first branch puts its table in session and sets the insert marker to 0;
 * Employee_Exit.SelectObject sets these same session keys, with the marker at 1, on NEWINSERT.
 * InsertData and UpdateData both key on INSERTDATA, so the caller chooses insert or update by
 * which method it calls. GetStringData returns statement text rather than executing it.
 */
using System.Data;
using System.Collections.Specialized;
using EasyPay.Utils;

namespace EasyPay.Model.DAO.MsSql
{
    public class Employee_FNF : BaseDao, IDao
    {

        /// <summary>
        /// One data-tier instance per object, used by all methods.
        /// </summary>
        DAL.MSDataTier msDataTier = new DAL.MSDataTier();
        /*
	  	 * Constructor
	  	 */
        public Employee_FNF() { }

        /// <summary>
        /// Doubles single quotes, e.g. it's becomes it''s; null is returned as null.
        /// </summary>
        private static string QuoteText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /*
          * This Method is used to Retrieve Data
          * */
        DataTable IDao.SelectData(object paramRequest, out string errorMsg)
        {
            errorMsg = string.Empty;

            if (paramRequest is HybridDictionary)
            {
                HybridDictionary objHybid = (HybridDictionary)paramRequest;
                string sqlStatement = string.Empty;
                // Stores the fetched table and resets the insert marker in session before
                // returning it, so later reads of the session table see this result.
                if (ValueConverter.Str(objHybid[Constants.QUERYTYPE]) == StringTable.ResolveString(144296274))
                {
                    DataTable dataTable = null;
                    sqlStatement = StringTable.ResolveString(144296232) + Users.CompanyID + StringTable.ResolveString(144296176) + Users.CompanyID + QueryConstants.condPlus + StringTable.ResolveString(144299265);
                    dataTable = msDataTier.ExecuteDataTable(sqlStatement, out errorMsg);
                    SessionValue.SetSessionValue(SessionConstants.DATATABLE, dataTable);
                    SessionValue.SetSessionValue(SessionConstants.INSERT_VALUE, 0);
                    return dataTable;
                }
                else if (ValueConverter.Str(objHybid[Constants.QUERYTYPE]) == Constants.GETDATA)
                {
                    // GETDATA reads every column for one ABID, which is taken from a resolved
                    // entry rather than Constants.ABID.
                    sqlStatement = "SELECT * FROM " + TableConstants.Emp_Exit_FNF + " WHERE " + TableConstants.ABID + Constants.equals + ValueConverter.Int(objHybid[StringTable.ResolveString(143228680)]);
                    return msDataTier.ExecuteDataTable(sqlStatement, out errorMsg);
                }
                else if (ValueConverter.Str(objHybid[Constants.QUERYTYPE]) == Constants.SELECTDATA_RECORD_BUSINESS_VALIDATION)
                {
                    // Returns only the SALARYHEADSTATUS column for the whole company; no request
                    // value is used.
                    sqlStatement = "SELECT SALARYHEADSTATUS FROM EMPLOYEESALARYSTRUCTURE WHERE COMPANYID=" + Users.CompanyID + "";
                    return msDataTier.ExecuteDataTable(sqlStatement, out errorMsg);
                }

            }
            // Null covers both a non-dictionary request and an unmatched query type.
            return null;
        }

        /* 
        * This Method is used to Insert Data
        */
        int IDao.InsertData(object paramRequest, out string errorMsg)
        {
            errorMsg = string.Empty;
            string strInsert = string.Empty;
            int iHBA = 0;

            if (paramRequest is HybridDictionary)
            {
                HybridDictionary objHybid = (HybridDictionary)paramRequest;
                if (ValueConverter.Str(objHybid[Constants.QUERYTYPE]) == Constants.INSERTDATA)
                {
                    // The values follow a resolved prefix and are separated by Constants.COMMA,
                    // with the name quoted through QuoteText, the rest as integers, and a closing
                    // fragment at the end.
                    strInsert = StringTable.ResolveString(144299128) + Users.CompanyID + Constants.COMMA + ValueConverter.Int(objHybid[StringTable.ResolveString(143282841)]) + Constants.COMMA + QuoteText(ValueConverter.Str(objHybid[Constants.SALHEADONAME])) + Constants.COMMA + ValueConverter.Int(objHybid[StringTable.ResolveString(143148428)]) + Constants.COMMA + ValueConverter.Int(objHybid[StringTable.ResolveString(143163208)]) + StringTable.ResolveString(143290113);
                }
                // UpdateDB runs even when the type is not INSERTDATA, and it then receives an
                // empty string; its count is passed back.
                iHBA = msDataTier.UpdateDB(strInsert, out errorMsg);
                return iHBA;
            }
            return 0;
        }

        /*
	         * This Method is used to Update Data
        */
        int IDao.UpdateData(object paramRequest, out string errorMsg)
        {
            errorMsg = string.Empty;
            string sqlUpdate = string.Empty;
            int iHBA = 0;

            if (paramRequest is HybridDictionary)
            {
                HybridDictionary objHybid = (HybridDictionary)paramRequest;
                if (ValueConverter.Str(objHybid[Constants.QUERYTYPE]) == Constants.INSERTDATA)
                {
                    // Uses the same INSERTDATA type as InsertData; here the name and two integers
                    // are set, and a fourth integer entry selects the row.
                    sqlUpdate = "UPDATE " + TableConstants.Emp_Exit_FNF + " SET SALHEADONAME='" + QuoteText(ValueConverter.Str(objHybid[Constants.SALHEADONAME])) + StringTable.ResolveString(144299190) + ValueConverter.Int(objHybid[StringTable.ResolveString(143163208)]) + StringTable.ResolveString(144299145) + ValueConverter.Int(objHybid[StringTable.ResolveString(143148428)]) + StringTable.ResolveString(144298863) + ValueConverter.Int(objHybid[StringTable.ResolveString(143163172)]);
                }
                iHBA = msDataTier.UpdateDB(sqlUpdate, out errorMsg);
                return iHBA;
            }
            return 0;
        }

        /*
            * This Method is used to Delete the Data
            * */
        int IDao.DeleteData(object paramRequest, out string errorMsg)
        {
            errorMsg = string.Empty;

            // There is no type check here: a request that is not a HybridDictionary throws at the
            // cast, and a null request throws when indexed.
            HybridDictionary objHybid = (HybridDictionary)paramRequest;
            string sqlStatement = string.Empty;
            if (ValueConverter.Str(objHybid[Constants.QUERYTYPE]) == StringTable.ResolveString(144298821))
            {
                // EMPLOYEEID fills both fragment slots and, below, the AB_ID condition, so one
                // number identifies the rows throughout.
                sqlStatement = StringTable.ResolveString(144298845) + ValueConverter.Int(objHybid[Constants.EMPLOYEEID]) + StringTable.ResolveString(144298908) + ValueConverter.Int(objHybid[Constants.EMPLOYEEID]) + StringTable.ResolveString(144298625);
                sqlStatement = sqlStatement + QueryConstants.COMPANYIDEQUALS + Users.CompanyID + "";
                sqlStatement = sqlStatement + QueryConstants.AND + TableConstants.AB_ID + Constants.equals + ValueConverter.Int(objHybid[Constants.EMPLOYEEID]) + "";
            }

            // An unmatched type still sends an empty statement to UpdateDB.
            return msDataTier.UpdateDB(sqlStatement, out errorMsg);
        }

        /*
* This Method is used to Retrieve the Data
*/
        DataSet IDao.SelectDataSet(object paramRequest, out string errorMsg)
        {
            errorMsg = string.Empty;
            string sqlStatement = string.Empty;
            if (paramRequest is HybridDictionary)
            {
                HybridDictionary objHybid = (HybridDictionary)paramRequest;
                if (ValueConverter.Str(objHybid[Constants.QUERYTYPE]) == Constants.GETEMPLOYEEID)
                {
                    // Two statements are joined into one batch, both scoped to the company; the
                    // second repeats the same integer entry twice.
                    sqlStatement = StringTable.ResolveString(144298466) + Users.CompanyID + StringTable.ResolveString(143005520);
                    sqlStatement = sqlStatement + StringTable.ResolveString(144298419) + Users.CompanyID + StringTable.ResolveString(143286099) + ValueConverter.Int(objHybid[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(144301927) + Users.CompanyID + StringTable.ResolveString(143286099) + ValueConverter.Int(objHybid[StringTable.ResolveString(143282841)]);
                    return msDataTier.ExecuteDataSet(sqlStatement, out errorMsg);
                }
            }
            return null;
        }

        string IDao.GetStringData(object paramRequest, out string errorMsg)
        {
            errorMsg = string.Empty;
            if (paramRequest is HybridDictionary)
            {
                // The text is built but not executed; the caller receives it. A non-dictionary
                // request gives null, and an unmatched type gives an empty string.
                string strValue = string.Empty;
                HybridDictionary objHybid = (HybridDictionary)paramRequest;
                if (ValueConverter.Str(objHybid[Constants.QUERYTYPE]) == Constants.SELECTSTRING)
                {
                    strValue = strValue + StringTable.ResolveString(144301851) + Users.CompanyID
                        + Constants.COMMA + ValueConverter.Int(objHybid[StringTable.ResolveString(143316852)])
                        + Constants.COMMA + ValueConverter.Int(objHybid[Constants.ABID])
                        + Constants.COMMA + ValueConverter.Str(objHybid[StringTable.ResolveString(143312944)])
                        + Constants.COMMA + ValueConverter.Str(objHybid[StringTable.ResolveString(143312925)])
                        + Constants.COMMA + ValueConverter.Dbl(objHybid[StringTable.ResolveString(143316858)])
                        + Constants.COMMA + ValueConverter.Str(objHybid[StringTable.ResolveString(143313090)])
                        + Constants.COMMA + ValueConverter.Str(objHybid[StringTable.ResolveString(143313065)])
                        + Constants.COMMA + ValueConverter.Int(objHybid[StringTable.ResolveString(143313048)])
                        + StringTable.ResolveString(143141830);
                    // A second resolved fragment is appended after the closing one, so the
                    // returned text holds both.
                    strValue += StringTable.ResolveString(144331739);
                }
                return strValue;
            }
            return null;
        }

        object IDao.SelectObject(object paramRequest, out string errorMsg)
        {
            errorMsg = string.Empty;
            string sqlStatement = string.Empty;
            if (paramRequest is HybridDictionary)
            {
                HybridDictionary objHybid = (HybridDictionary)paramRequest;
                if (ValueConverter.Str(objHybid[Constants.QUERYTYPE]) == Constants.SELECTSCALAR)
                {
                    // Reads PF_ESI_CHECK from the company table for the current company as a
                    // single scalar.
                    sqlStatement = " SELECT PF_ESI_CHECK FROM " + TableConstants.Company + " WHERE COMPANYID=" + Users.CompanyID + StringTable.ResolveString(144301822);
                }
                // The scalar call runs for any dictionary request, with an empty statement when
                // the type is not SELECTSCALAR.
                return msDataTier.GetExecuteScalar(sqlStatement, out errorMsg);
            }
            return null;
        }
    }
}
