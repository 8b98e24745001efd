/*
 * Keeps employee visa records in COM360_EMPLOYEE_VISA for the current company, building SQL from a
 * HybridDictionary request and running it through this instance's MSDataTier. Reads use
 * strQueryType to return a page count, all visas of one employee, or a single visa by its id.
 * Insert, update and delete also record an entry through AuditController under
 * Employee_Visa_Details. Insert writes that entry after its database call; update and delete write
 * it before theirs. GetStringData only returns a visa-number lookup as text.
 */
using DAL;
using System;
using System.Collections.Specialized;
using System.Data;

using EasyPay.Core;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Members are explicit IDao implementations and are callable only through an IDao reference.
    /// </summary>
    public class Employee_HR_visa : BaseDao, IDao
    {
        // The keys this class reads from its request; each holds its own name (the original texts are not known).
        private const string strEmployeeID = "strEmployeeID";
        private const string strEmployeeVisaID = "strEmployeeVisaID";
        private const string strEndDate = "strEndDate";
        private const string strQueryType = "strQueryType";
        private const string strStartDate = "strStartDate";
        private const string strVisaNo = "strVisaNo";
        MSDataTier objData = new MSDataTier();

        public Employee_HR_visa()
            : base()
        {
        }

        /// <summary>
        /// Doubles single quotes so the visa number can be placed inside a quoted literal. Null is
        /// returned unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Query types are matched case-sensitively. An unknown type, or a request that is not a
        /// dictionary, returns null.
        /// </summary>
        System.Data.DataTable IDao.SelectData(object o, out string strError)
        {
            strError = string.Empty;
            if (o is HybridDictionary)
            {
                HybridDictionary objSearchDictionary = (HybridDictionary)o;
                if (Conversion.C.Str(objSearchDictionary[strQueryType]) == "FND_VISA_PAGING")
                {
                    // Integer division gives a page count for pages of 15. For example, 0 visas
                    // gives 1, 14 gives 1, 15 gives 2, and 30 gives 3.
                    string strSearchPageIdx = " SELECT (COUNT(EMPLOYEE_VISA.EMPLOYEE_VISA_ID)/15)+1 AS VISA_COUNT FROM COM360_EMPLOYEE_VISA EMPLOYEE_VISA WHERE EMPLOYEE_VISA.ORGANIZATION_ID = " + Users.CompanyID
                                            + " AND EMPLOYEE_VISA.EMPLOYEE_ID= "
                                            + "" + Conversion.C.Int(objSearchDictionary[strEmployeeID]) + "";
                    return objData.ExecuteDataTable(strSearchPageIdx, out strError);
                }
                else if (Conversion.C.Str(objSearchDictionary[strQueryType]) == "FND_EMP_VISA_DETAIL")
                {
                    string strVisa = "SELECT EMPLOYEE_VISA_ID,VISA_TYPE_ID,VISA_NO,START_DATE,END_DATE FROM COM360_EMPLOYEE_VISA EMPLOYEE_VISA "
                                    + "WHERE EMPLOYEE_VISA.EMPLOYEE_ID=" + Conversion.C.Int(objSearchDictionary[strEmployeeID]) + " AND EMPLOYEE_VISA.ORGANIZATION_ID =" + Users.CompanyID + "";
                    return objData.ExecuteDataTable(strVisa, out strError);
                }
                else if (Conversion.C.Str(objSearchDictionary[strQueryType]) == "FND_EMP_VISA")
                {
                    // The text ends in "= +", so the id follows a unary plus in SQL and is
                    // compared with its value unchanged.
                    string strVisaId = "SELECT EMPLOYEE_VISA_ID,VISA_TYPE_ID,VISA_NO,START_DATE,END_DATE FROM COM360_EMPLOYEE_VISA EMPLOYEE_VISA WHERE EMPLOYEE_VISA.EMPLOYEE_VISA_ID= + "
                                        + "" + Conversion.C.Int(objSearchDictionary[strEmployeeVisaID]) + " AND EMPLOYEE_VISA.ORGANIZATION_ID =" + Users.CompanyID + "";
                    return objData.ExecuteDataTable(strVisaId, out strError);
                }
            }
            return null;

        }

        /// <summary>
        /// o is cast before the type test, so a request that is not a dictionary throws
        /// InvalidCastException. Any query type other than INSERT_VISA returns 0 and writes no
        /// audit.
        /// </summary>
        int IDao.InsertData(object o, out string strError)
        {
            strError = string.Empty;
            int intResult = 0;
            HybridDictionary objInsertDictionary = (HybridDictionary)o;

            if (o is HybridDictionary && Conversion.C.Str(objInsertDictionary[strQueryType]) == "INSERT_VISA")
            {
                string strIsnertVisa = "INSERT INTO COM360_EMPLOYEE_VISA (EMPLOYEE_ID,VISA_NO,START_DATE,END_DATE,"
                                                + "ORGANIZATION_ID) VALUES " + ""
                                                + "( " + Conversion.C.Int(objInsertDictionary[strEmployeeID]) + ",'" + EscapeSql(Conversion.C.Str(objInsertDictionary[strVisaNo]))
                                                + "','" + Conversion.C.Date(objInsertDictionary[strStartDate]) + "','" + Conversion.C.Date(objInsertDictionary[strEndDate]) + "',"
                                                + Users.CompanyID + ");";
                // The value from GetExecuteScalar, converted to int, becomes both the return value
                // and the "old" audit field.
                intResult = Conversion.C.Int(objData.GetExecuteScalar(strIsnertVisa, out strError));


                //Audit
                //Old
                string strOldAudit = Conversion.C.Str(intResult);
                string strNewAudit = "" + Conversion.C.Str(objInsertDictionary[strVisaNo]);

                //Changed
                string strDataAudit = "" + Conversion.C.Date(objInsertDictionary[strStartDate]) + QueryConstants.strAddOperator + Conversion.C.Date(objInsertDictionary[strEndDate]);

                //EmployeeID
                string strEmployeeAuditID = Conversion.C.Str(objInsertDictionary[strEmployeeID]);     

                // The audit records the visa number as the new value, the start and end dates
                // joined by QueryConstants.strAddOperator as the changed data, and the employee
                // id. It is written whether or not strError was set.
                AuditController.WriteAudit(strOldAudit, strNewAudit, strDataAudit, strEmployeeAuditID, Enums.CRUDMode.Save, AuditController.AuditTypes.Employee_Visa_Details);
            }
            return intResult;

        }
        /// <summary>
        /// The direct cast requires a HybridDictionary. For any query type other than UPDATE_VISA,
        /// UpdateDB is called with an empty string.
        /// </summary>
        int IDao.UpdateData(object o, out string strError)
        {
            strError = string.Empty;
            string strSql = string.Empty;
            int intResult = 0;
            HybridDictionary objInsertDictionary = (HybridDictionary)o;
            if (o is HybridDictionary)
            {

                if (Conversion.C.Str(objInsertDictionary[strQueryType]) == "UPDATE_VISA")
                {

                    // The WHERE clause requires the visa id, the employee id and the company to
                    // match, so only that employee's visa in this company can change.
                    strSql = "UPDATE COM360_EMPLOYEE_VISA SET VISA_NO='" + EscapeSql(Conversion.C.Str(objInsertDictionary[strVisaNo])) + "',START_DATE= '"
                                            + Conversion.C.Date(objInsertDictionary[strStartDate]) + "'," + " END_DATE='" + Conversion.C.Date(objInsertDictionary[strEndDate])
                                            + "' WHERE EMPLOYEE_VISA_ID=" + Conversion.C.Int(objInsertDictionary[strEmployeeVisaID])
                                            + " AND EMPLOYEE_ID=" + Conversion.C.Int(objInsertDictionary[strEmployeeID]) + " AND ORGANIZATION_ID=" + Users.CompanyID;



                    // The "old" field holds the visa id rather than previous column values. The
                    // changed data is the visa number, then the start and end dates joined by
                    // strAddOperator.
                    string strOldAudit = "" + Conversion.C.Str(objInsertDictionary[strEmployeeVisaID]);
                    string strNewAudit = Conversion.C.Str(objInsertDictionary[strVisaNo]);
                    string strDataAudit = "" + Conversion.C.Str(objInsertDictionary[strVisaNo]) + " : " + Conversion.C.Date(objInsertDictionary[strStartDate]) + QueryConstants.strAddOperator 
                        + Conversion.C.Date(objInsertDictionary[strEndDate]);

                    AuditController.WriteAudit(strOldAudit, strNewAudit, strDataAudit
                        , Conversion.C.Str(objInsertDictionary[strEmployeeID]), Enums.CRUDMode.Update, AuditController.AuditTypes.Employee_Visa_Details);

                }

                // Runs after the audit above, so the audit entry exists even when the update
                // reports an error.
                intResult = objData.UpdateDB(strSql, out strError);
                return intResult;
            }
            return intResult;
        }

        /// <summary>
        /// Returns 0 when the request is not a dictionary or the query type is not DEL_EMP_VISA.
        /// </summary>
        int IDao.DeleteData(object o, out string strError)
        {
            strError = string.Empty;
            int intResult = 0;
            if (o is HybridDictionary)
            {
                HybridDictionary objDeleteDictionary = (HybridDictionary)o;

                if (Conversion.C.Str(objDeleteDictionary[strQueryType]) == "DEL_EMP_VISA")
                {
                    string strDelVisa = "DELETE FROM COM360_EMPLOYEE_VISA WHERE EMPLOYEE_VISA_ID = " + Conversion.C.Int(objDeleteDictionary[strEmployeeVisaID]) + " "
                                + "AND ORGANIZATION_ID = " + Users.CompanyID + "";

                    // The audit stores only the visa id and the employee id, and it is written
                    // before the delete runs.
                    AuditController.WriteAudit(Conversion.C.Str(objDeleteDictionary[strEmployeeVisaID]), string.Empty, string.Empty,
                        Conversion.C.Str(objDeleteDictionary[strEmployeeID]), Enums.CRUDMode.Delete, AuditController.AuditTypes.Employee_Visa_Details);

                    intResult = objData.UpdateDB(strDelVisa, out strError);

                }
            }
            return intResult;
        }

        /// <summary>
        /// The query type is not checked. Any dictionary request yields a SELECT for its strVisaNo
        /// within the current company, returned as text. A request that is not a dictionary returns
        /// string.Empty.
        /// </summary>
        string IDao.GetStringData(object o, out string strError)
        {
            strError = string.Empty;
            if (o is HybridDictionary)
            {
                HybridDictionary objSearchDictionary = (HybridDictionary)o;
                string strSql = string.Empty;
                strSql = "SELECT COM360_EMPLOYEE_VISA.VISA_NO FROM COM360_EMPLOYEE_VISA WHERE COM360_EMPLOYEE_VISA.ORGANIZATION_ID ="
                            + "" + Users.CompanyID + " AND COM360_EMPLOYEE_VISA.VISA_NO=" + "'" + EscapeSql(Conversion.C.Str(objSearchDictionary[strVisaNo])) + "'";
                return strSql;
            }
            return string.Empty;
        }
    }
}
