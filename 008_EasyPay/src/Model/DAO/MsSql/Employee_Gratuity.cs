/*
 * Reads and writes gratuity data for the current company in SQL Server. Each request is a
 * HybridDictionary whose strQueryType entry picks the SQL text to build, and that text is run
 * through a per-instance MSDataTier. Reads return accrual rows, slab rows, organization gratuity
 * settings and per-employee gratuity figures. Writes insert or update slabs, update organization
 * settings, and clear an employee's accrual data. Most employee queries take an EMPLOYEE_ID from
 * the request and turn it into EMPLOYEE_REGD_NO through a subquery on COM360_EMPLOYEE.
 * GetStringData builds an insert for a processing row and returns it as text rather than executing
 * it.
 */
using DAL;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Text;

using EasyPay.Core;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Every member is an explicit IDao implementation, so it can only be called through an IDao
    /// reference, not through an Employee_Gratuity variable.
    /// </summary>
    public class Employee_Gratuity : BaseDao, IDao
    {
        // The keys this class reads from its request; each holds its own name (the original texts are not known).
        private const string strAmount = "strAmount";
        private const string strAppNo = "strAppNo";
        private const string strApplicationType = "strApplicationType";
        private const string strCalDate = "strCalDate";
        private const string strCreatedBy = "strCreatedBy";
        private const string strCreatedOn = "strCreatedOn";
        private const string strDate = "strDate";
        private const string strDay = "strDay";
        private const string strEmployeeID = "strEmployeeID";
        /// <summary>
        /// These two keys differ only in case and are read by different members. SelectData,
        /// DeleteData and SelectDataSet use strEmployeeID. InsertData and GetStringData use
        /// strEmployeeId. A request built for one member may not work for another.
        /// </summary>
        private const string strEmployeeId = "strEmployeeId";
        private const string strFirstFive = "strFirstFive";
        private const string strGratuity = "strGratuity";
        private const string strNationality = "strNationality";
        private const string strQueryType = "strQueryType";
        private const string strReqEmpRegdNo = "strReqEmpRegdNo";
        private const string strUpdateId = "strUpdateId";
        /// <summary>
        /// This field is created with the instance, and every query in the class runs through it.
        /// </summary>
        MSDataTier objData = new MSDataTier();
        public Employee_Gratuity() : base()
        {
            
        }
        /// <summary>
        /// Doubles each single quote so a text value can sit inside a quoted SQL literal; for
        /// example, O'Neil becomes O''Neil. Null is returned as null. Integer and double entries
        /// are not passed through here; they are concatenated after Conversion.C converts them.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// Query types are compared with ==, which is case-sensitive. A request that is not a
        /// HybridDictionary, or one whose type matches no branch, returns null without touching the
        /// database.
        /// </summary>
        System.Data.DataTable IDao.SelectData(object o, out string strError)
        {
            strError = string.Empty;
            if(o is HybridDictionary)
            {
                HybridDictionary objSearchDictionary = (HybridDictionary)o;
                string strSql = string.Empty;
                // Returns the employee's accrual rows, ordered by accrual id. The subquery is
                // compared with =, so it must yield at most one EMPLOYEE_REGD_NO; SQL Server
                // raises an error when such a subquery returns more than one row.
                if(Conversion.C.Str(objSearchDictionary[strQueryType])=="CONTRACT")
                {
                    strSql = "SELECT GRATUITY_ACRUAL_ID,APPLICATION_NO,EFFECT_FROM_DATE,NATIONALITY,YEAR_WISE_PREV_DAY,YEAR_WISE_DAY,CREATED_BY,CREATED_DATE,CAL_DATE,SLAB_ABOVE_FIVE_YEAR"
                            + " FROM COM360_gratuity_acrual " + Users.CompanyID + " WHERE EMPLOYEE_REGD_NO="
                            + " (SELECT EMPLOYEE_REGD_NO FROM COM360_EMPLOYEE " + Users.CompanyID + QueryConstants.condPlus + " WHERE EMPLOYEE_ID=" + Conversion.C.Int(objSearchDictionary[strEmployeeID]) + ") ORDER BY GRATUITY_ACRUAL_ID";
                    return objData.ExecuteDataTable(strSql, out strError);
                }
                else if(Conversion.C.Str(objSearchDictionary[strQueryType])=="GRATUITY")
                {
                      // Returns the slab rows tied to the same employee, ordered by slab id.
                      strSql = "SELECT GRATUITY_SLAB_ID,FROM_YEAR,TO_YEAR,PAYDAY_PER_YEAR,NATIONALITY,LAST_MODIFIED_BY,LAST_MODIFIED_DATE,SLAB"
                            + " FROM COM360_GRATUITY_SLAB_MASTER " + Users.CompanyID + " WHERE EMPLOYEE_REGD_NO="
                            + " (SELECT EMPLOYEE_REGD_NO FROM COM360_EMPLOYEE " + Users.CompanyID + QueryConstants.condPlus + " WHERE EMPLOYEE_ID=" + Conversion.C.Int(objSearchDictionary[strEmployeeID]) + ") ORDER BY GRATUITY_SLAB_ID";
                    return objData.ExecuteDataTable(strSql, out strError);
                }
                else if(Conversion.C.Str(objSearchDictionary[strQueryType])=="CONTRACT_DETAILS")
                {
                    // The id comes from the literal "ID" key, which is not one of the constants
                    // declared above.
                    if (objSearchDictionary.Contains(strApplicationType) && Conversion.C.Str(objSearchDictionary[strApplicationType]) == "ALL")
                    {
                        strSql = "SELECT GRATUITY_ACRUAL_ID FROM COM360_gratuity_acrual_processing WHERE GRATUITY_ACRUAL_ID= " + Conversion.C.Int(objSearchDictionary["ID"]);
                    }
                    else
                    {
                        strSql = "SELECT GRATUITY_ACRUAL_ID FROM COM360_gratuity_acrual_processing WHERE GRATUITY_ACRUAL_ID= " + Conversion.C.Int(objSearchDictionary["ID"]);
                    }
                    return objData.ExecuteDataTable(strSql, out strError);
                }
                else if(Conversion.C.Str(objSearchDictionary[strQueryType])=="ORGANIZATION")
                {
                    // Returns the organization-level gratuity settings: period, amount,
                    // first-five-years value, pay type and basis.
                    strSql = "SELECT ORGANIZATION_GRATUITY_PERIOD, ORGANIZATION_GRATUITY_AMT, ORGANIZATION_GRATUITY_FIRST_5_YEAR, ORGANIZATION_GRATUITY_PAY_TYPE, ORGANIZATION_GRATUITY_ON FROM COM360_GRATUITY_ORGANIZATION " + Users.CompanyID;
                    return objData.ExecuteDataTable(strSql, out strError);
                }
                else if(Conversion.C.Str(objSearchDictionary[strQueryType])=="ORGANIZATION_SLAB")
                {
                    // Returns company-wide slabs, filtered by ORGANIZATION_ID rather than by
                    // employee.
                    strSql = "SELECT GRATUITY_SLAB_ID, FROM_YEAR, TO_YEAR, PAYDAY_PER_YEAR, NATIONALITY, SLAB FROM COM360_GRATUITY_SLAB_MASTER WHERE ORGANIZATION_ID=" + Users.CompanyID;
                    return objData.ExecuteDataTable(strSql, out strError);
                }
                else if(Conversion.C.Str(objSearchDictionary[strQueryType])=="EMPLOYEE")
                {
                    // Returns the employee's gratuity figures. This query matches EMPLOYEE_ID
                    // directly, with no registration-number subquery.
                    strSql = "SELECT GRATUITY, GRATUITY_ACRUED_BROUGHT_FORWARD, GRATUITY_ADHOC, GRATUITY_ACRUAL_DAYS, GRATUITY_NOT_TO_BE_PAID FROM COM360_EMPLOYEE_GRATUITY WHERE EMPLOYEE_ID=" + Conversion.C.Int(objSearchDictionary[strEmployeeID]);
                    return objData.ExecuteDataTable(strSql, out strError);
                }

            }
            return null;
        }
        /// <summary>
        /// Only INSERT_SLAB builds a statement. Every other query type still reaches UpdateDB, with
        /// an empty string. A request that is not a dictionary returns 0.
        /// </summary>
        int IDao.InsertData(object o, out string strError)
        {
            strError = string.Empty;
            string strSql = string.Empty;
            int intResult = 0;
            if (o is HybridDictionary)
            {
                HybridDictionary objInsertDictionary = (HybridDictionary)o;
                if (Conversion.C.Str(objInsertDictionary[strQueryType]) == "INSERT_SLAB")
                {
                    // All five values are written as quoted literals: the company id, the
                    // strEmployeeId entry as EMPLOYEE_REGD_NO, the escaped strDay as
                    // PAYDAY_PER_YEAR, strCreatedBy, and strNationality.
                    strSql = "INSERT INTO COM360_GRATUITY_SLAB_MASTER (ORGANIZATION_ID,EMPLOYEE_REGD_NO,PAYDAY_PER_YEAR,LAST_MODIFIED_BY,NATIONALITY) VALUES ('"
                            + Users.CompanyID + "','" + Conversion.C.Int(objInsertDictionary[strEmployeeId]) + "','" + EscapeSql(Conversion.C.Str(objInsertDictionary[strDay]))
                            + "','" + Conversion.C.Int(objInsertDictionary[strCreatedBy]) + "','" + Conversion.C.Int(objInsertDictionary[strNationality]) + "')";
                }
                intResult = objData.UpdateDB(strSql, out strError);
                return intResult;
            }
            return 0;
        }
        int IDao.UpdateData(object o, out string strError)
        {
            strError = string.Empty;
            string strSql = string.Empty;
            int intResult = 0;
            if (o is HybridDictionary)
            {
                HybridDictionary objInsertDictionary = (HybridDictionary)o;
                // Rewrites the day count, nationality and modifier of the single slab chosen by
                // strUpdateId. Only PAYDAY_PER_YEAR is quoted; the integers are written bare.
                if (Conversion.C.Str(objInsertDictionary[strQueryType]) == "INSERT_SLAB")
                {
                    strSql = "UPDATE COM360_GRATUITY_SLAB_MASTER SET PAYDAY_PER_YEAR='" + EscapeSql(Conversion.C.Str(objInsertDictionary[strDay])) + "'," + " NATIONALITY=" + Conversion.C.Int(objInsertDictionary[strNationality])
                            + "," + " LAST_MODIFIED_BY=" + Conversion.C.Int(objInsertDictionary[strCreatedBy]) + " WHERE GRATUITY_SLAB_ID="
                            + "" + Conversion.C.Int(objInsertDictionary[strUpdateId]) + "";
                }
                else if (Conversion.C.Str(objInsertDictionary[strQueryType]) == "UPDATE_GRATUTIY")
                {
                    StringBuilder sbGratuity = new StringBuilder();
                    // The "Gratuity" entry must hold a Dictionary<string,double>. If the key is
                    // missing, the cast yields null and the foreach throws NullReferenceException.
                    // Any other type makes the cast throw InvalidCastException.
                    Dictionary<string,double> gratuity = (Dictionary<string,double>)objInsertDictionary["Gratuity"];

                    // Adds one UPDATE for each key, with the key used as the ORGANIZATION_ID. For
                    // example, {"12": 3.5} adds " UPDATE COM360_GRATUITY_ORGANIZATION SET
                    // ORGANIZATION_GRATUITY_PERIOD=3.5 WHERE ORGANIZATION_ID=12".
                    foreach(string gratuityPeriod in gratuity.Keys)
                    {
                        sbGratuity.Append(" UPDATE COM360_GRATUITY_ORGANIZATION SET ORGANIZATION_GRATUITY_PERIOD=" + gratuity[gratuityPeriod] + " WHERE ORGANIZATION_ID=" + gratuityPeriod);
                    }
                   
                        // This statement is appended after all the per-key updates and sets the
                        // remaining four columns for the organization in the "OrganizationId"
                        // entry. It is added even when the dictionary is empty.
                        sbGratuity.Append(" UPDATE COM360_GRATUITY_ORGANIZATION SET ORGANIZATION_GRATUITY_AMT=" + Conversion.C.Dbl(objInsertDictionary[strAmount]) + ",ORGANIZATION_GRATUITY_FIRST_5_YEAR="
                        + "" + Conversion.C.Dbl(objInsertDictionary[strFirstFive]) + ",ORGANIZATION_GRATUITY_PAY_TYPE=" + Conversion.C.Dbl(objInsertDictionary[strAmount]) + ",ORGANIZATION_GRATUITY_ON=" + Conversion.C.Dbl(objInsertDictionary[strFirstFive])
                        + " WHERE ORGANIZATION_ID=" + Conversion.C.Int(objInsertDictionary["OrganizationId"]));
                        strSql = sbGratuity.ToString();


                }
	            
                    // UpdateDB receives the whole batch as one string. The statements are
                    // separated only by leading spaces, which T-SQL accepts.
                    intResult = objData.UpdateDB(strSql, out strError);
                return intResult;
            }
            return 0;
        }
        /// <summary>
        /// o must be a HybridDictionary; for any other type, the direct cast throws
        /// InvalidCastException.
        /// </summary>
        int IDao.DeleteData(object o, out string strError)
        {
            strError = string.Empty;
            HybridDictionary objDeleteDictionary = (HybridDictionary)o;
            string strSql = string.Empty;
            if(Conversion.C.Str(objDeleteDictionary[strQueryType])=="SLABS")
            {
                // The slab delete runs only when DeleteAll is true. The processing-row delete and
                // then the accrual-row delete are appended either way. Each statement ends with
                // ';' because all three share one string.
                if(Conversion.C.Bool(objDeleteDictionary["DeleteAll"]))
                {
                    strSql += " DELETE FROM COM360_GRATUITY_SLAB_MASTER WHERE EMPLOYEE_REGD_NO=(SELECT EMPLOYEE_REGD_NO FROM COM360_EMPLOYEE WHERE EMPLOYEE_ID=" + Conversion.C.Int(objDeleteDictionary[strEmployeeID]) + ");";
                }
                strSql += " DELETE FROM COM360_gratuity_acrual_processing WHERE EMPLOYEE_REGD_NO=(SELECT EMPLOYEE_REGD_NO FROM COM360_EMPLOYEE WHERE EMPLOYEE_ID=" + Conversion.C.Int(objDeleteDictionary[strEmployeeID]) + ");";
                strSql += " DELETE FROM COM360_gratuity_acrual WHERE EMPLOYEE_REGD_NO=(SELECT EMPLOYEE_REGD_NO FROM COM360_EMPLOYEE WHERE EMPLOYEE_ID=" + Conversion.C.Int(objDeleteDictionary[strEmployeeID]) + ");";
            }
            else
            {
                // Every other query type deletes the employee's processing and accrual rows. It
                // then sets both GRATUITY and GRATUITY_ACRUED_BROUGHT_FORWARD to the integer read
                // from the strDate entry.
                strSql = "DELETE FROM COM360_gratuity_acrual_processing WHERE EMPLOYEE_REGD_NO=(SELECT EMPLOYEE_REGD_NO FROM COM360_EMPLOYEE WHERE EMPLOYEE_ID=" + Conversion.C.Int(objDeleteDictionary[strEmployeeID]) + ")"
                         + " DELETE FROM COM360_gratuity_acrual WHERE EMPLOYEE_REGD_NO=(SELECT EMPLOYEE_REGD_NO FROM COM360_EMPLOYEE WHERE EMPLOYEE_ID=" + Conversion.C.Int(objDeleteDictionary[strEmployeeID]) + ")"
                         + " UPDATE COM360_EMPLOYEE_GRATUITY SET GRATUITY=" + Conversion.C.Int(objDeleteDictionary[strDate]) + " WHERE EMPLOYEE_ID=" + Conversion.C.Int(objDeleteDictionary[strEmployeeID])
                         + " UPDATE COM360_EMPLOYEE_GRATUITY SET GRATUITY_ACRUED_BROUGHT_FORWARD= " + Conversion.C.Int(objDeleteDictionary[strDate]) + " WHERE EMPLOYEE_ID=" + Conversion.C.Int(objDeleteDictionary[strEmployeeID]);
            }
                
            // The result code and strError come straight from UpdateDB.
            return objData.UpdateDB(strSql, out strError); 
        }
        System.Data.DataSet IDao.SelectDataSet(object o, out string strError)
        {
            strError = string.Empty;
            if(o is HybridDictionary)
            {
                HybridDictionary objSearchDictionary = (HybridDictionary)o;
                string strSql=string.Empty;
                // The two SELECTs are joined with ';' into one batch, so the DataSet gets two
                // result sets. The first holds the organization settings; the second holds the
                // employee's processing rows, filtered by company on both the outer query and the
                // subquery.
                if(Conversion.C.Str(objSearchDictionary[strQueryType])=="ACCRUALMODAL")
                {
                    strSql = "SELECT ORGANIZATION_GRATUITY_PERIOD, ORGANIZATION_GRATUITY_AMT, ORGANIZATION_GRATUITY_FIRST_5_YEAR FROM COM360_GRATUITY_ORGANIZATION WHERE ORGANIZATION_ID=" + Users.CompanyID + ";";
                    strSql = strSql + " SELECT APPLICATION_NO, EFFECT_FROM_DATE, NATIONALITY, YEAR_WISE_PREV_DAY, YEAR_WISE_DAY, SLAB_ABOVE_FIVE_YEAR FROM COM360_gratuity_acrual_processing WHERE ORGANIZATION_ID=" + Users.CompanyID + " AND EMPLOYEE_REGD_NO= (SELECT EMPLOYEE_REGD_NO FROM COM360_EMPLOYEE WHERE ORGANIZATION_ID=" + Users.CompanyID + " AND EMPLOYEE_ID=" + Conversion.C.Int(objSearchDictionary[strEmployeeID]);
                    // Closes the subquery opened in the line above. Without it the batch has an
                    // unmatched parenthesis.
                    strSql += ")";
                    return objData.ExecuteDataSet(strSql, out strError);
                }
            }
            return null;
        }
        /// <summary>
        /// For INSERT_PROCESS the statement is built and returned as text, not executed. Any other
        /// query type returns an empty string, and a request that is not a dictionary returns null.
        /// </summary>
        string IDao.GetStringData(object o, out string strError)
        {
            strError = string.Empty;
            if(o is HybridDictionary)
            {
                string strSql=string.Empty;
                HybridDictionary objInsertDictionary = (HybridDictionary)o;
                if(Conversion.C.Str(objInsertDictionary[strQueryType])=="INSERT_PROCESS")
                {
                    // Column mapping: strReqEmpRegdNo fills EMPLOYEE_REGD_NO, strAppNo fills
                    // APPLICATION_NO, strCalDate fills EFFECT_FROM_DATE, and strGratuity fills
                    // YEAR_WISE_PREV_DAY. strDay fills YEAR_WISE_DAY, strCreatedOn fills
                    // CREATED_DATE, and strEmployeeId fills CREATED_BY.
                    strSql=" INSERT INTO COM360_gratuity_acrual_processing (ORGANIZATION_ID, EMPLOYEE_REGD_NO, APPLICATION_NO, EFFECT_FROM_DATE, NATIONALITY, YEAR_WISE_PREV_DAY, YEAR_WISE_DAY, CREATED_DATE, CREATED_BY ) VALUES ('"
                            + Users.CompanyID + "','" + Conversion.C.Int(objInsertDictionary[strReqEmpRegdNo]) + "','" + Conversion.C.Int(objInsertDictionary[strAppNo]) + "','"
                            + EscapeSql(Conversion.C.Str(objInsertDictionary[strCalDate])) + "','" + EscapeSql(Conversion.C.Str(objInsertDictionary[strNationality])) + "','" + Conversion.C.Dbl(objInsertDictionary[strGratuity])
                            + "','" + EscapeSql(Conversion.C.Str(objInsertDictionary[strDay])) + "','" + EscapeSql(Conversion.C.Str(objInsertDictionary[strCreatedOn])) + "','" + Conversion.C.Int(objInsertDictionary[strEmployeeId]) + "')";
                        
                    strSql +=" ?";
                }
                return strSql;
            }
            return null;
        }

        /// <summary>
        /// EXIST_GRATUITY returns the count of gratuity rows whose registration number exists in
        /// COM360_EMPLOYEE, as the raw scalar from GetExecuteScalar.
        /// </summary>
        object IDao.SelectObject(object o, out string strError)
        {
            strError = string.Empty;
            string strSql = string.Empty;
            if (o is HybridDictionary)
            {
                HybridDictionary objSearchDictionary = (HybridDictionary)o;
                if(Conversion.C.Str(objSearchDictionary[strQueryType])=="EXIST_GRATUITY")
                {
                   strSql=" SELECT COUNT(EMPLOYEE_ID) FROM COM360_EMPLOYEE_GRATUITY "+ Users.CompanyID +" WHERE EMPLOYEE_REGD_NO IN (SELECT EMPLOYEE_REGD_NO FROM COM360_EMPLOYEE)";
                }
                // A query type other than EXIST_GRATUITY still calls GetExecuteScalar, with an
                // empty string.
                return objData.GetExecuteScalar(strSql, out strError);
            }
            return null;
        }
    }
}
