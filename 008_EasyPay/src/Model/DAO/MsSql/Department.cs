/*
 * Builds SQL Server text for department records and for the department-to-pay-department mapping
 * table, then runs it through a per-instance MSDataTier. Every entry point takes a
 * HybridDictionary. Its "IdentificationKey" picks the query shape, its "HybridKeyID" carries the
 * record id, and every statement is scoped to Users.CompanyID. Two private helpers turn
 * comma-separated id text into integer lists for IN and NOT IN clauses. Mapping writes come in two
 * modes: a keep-list mode that removes every mapping outside a list, and a targeted mode that
 * removes only the listed ids before writing them back.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace EasyPay.Model.DAO.MsSql
{
    public class Department : BaseDao, IDao
    {
        /// <summary>
        /// Each Department instance creates its own data tier, and every query below goes through
        /// this one object; error text from each call flows back through the errorExp out
        /// parameters.
        /// </summary>
        DAL.MSDataTier msDataTier = new DAL.MSDataTier();
        public Department()
        {

        }

        /// <summary>
        /// Turns comma-separated id text into a comma-joined list of integers for an SQL IN clause.
        /// Each piece that is not blank after trimming goes through ValueConverter.Int and is
        /// written back as integer text. Example: "3,7,," splits into "3", "7", "", "" and the two
        /// empty pieces are skipped, giving "3,7". Empty input splits into one empty piece and
        /// yields an empty string.
        /// </summary>
        private static string ToIdList(object value)
        {
            string[] parts = Conversion.ValueConverter.Str(value).Split(',');
            List<string> ids = new List<string>();
            foreach (string part in parts)
            {
                if (part.Trim().Length > 0)
                {
                    ids.Add(Conversion.ValueConverter.Int(part).ToString());
                }
            }
            return string.Join(",", ids.ToArray());
        }

        /// <summary>
        /// Wraps ToIdList for NOT IN clauses. When no ids remain it returns a subquery that yields
        /// no rows, so "NOT IN (SELECT NULL WHERE 1 = 0)" is true for every row instead of becoming
        /// the invalid "NOT IN ()". Example: empty keep-list text with DeleteAll set makes the
        /// mapping deletes below remove every mapping for the given id.
        /// </summary>
        private static string ToExceptList(object value)
        {
            string ids = ToIdList(value);
            return ids.Length > 0 ? ids : "SELECT NULL WHERE 1 = 0";
        }

        /// <summary>
        /// Returns the table for the query named by "IdentificationKey", and each branch returns
        /// directly. A non-HybridDictionary argument or an unrecognized key returns null with
        /// errorExp left empty, so callers must check for null as well as for error text.
        /// </summary>
        DataTable IDao.SelectData(object dataObject, out string errorExp)
        {
            errorExp = string.Empty;
            if (dataObject is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary dicCollection = (System.Collections.Specialized.HybridDictionary)dataObject;
                if (Conversion.ValueConverter.Str(dicCollection["IdentificationKey"]) == "ShowAll" )
                {
                    // The self-join resolves each department's direct head department name as
                    // PARENTDEPT. The outer join keeps departments whose head id has no match,
                    // with PARENTDEPT null. The company condition on the join keeps parent lookups
                    // inside the same company.
                    string strQuery = "Select A.COM_VAR_DEPT_NAME , A.COM_VAR_DEPT_CODE , A.COM_INT_DEPT_ID AS ID,B.COM_VAR_DEPT_NAME AS PARENTDEPT,A.COM_BIT_ACTIVE AS ACTIVESTATUS from COMPANY_DEPARTMENT_INFO A LEFT OUTER JOIN COMPANY_DEPARTMENT_INFO B ON A.COM_INT_DIRECT_HEAD_DEPT_ID = B.COM_INT_DEPT_ID AND A.COM_INT_CMPNY_ID = B.COM_INT_CMPNY_ID WHERE A.COM_INT_CMPNY_ID = " + Users.CompanyID + " ORDER BY A.COM_VAR_DEPT_NAME";
                    return msDataTier.ExecuteDataTable(strQuery, out errorExp);
                }
                else if (Conversion.ValueConverter.Str(dicCollection["IdentificationKey"]) == "DepartmentSelect")
                {
                    // The tail of this query comes from the string table and is appended straight
                    // after the company id, so that text must carry its own leading spacing.
                    string strQuery = "Select COM_INT_DEPT_ID ,COM_VAR_DEPT_NAME,COM_VAR_DEPT_CODE , COM_BIT_ISPARENT from COMPANY_DEPARTMENT_INFO WHERE COM_INT_CMPNY_ID =  " + Users.CompanyID + StringTable.ResolveString(144263712);
                    return msDataTier.ExecuteDataTable(strQuery, out errorExp);
                }
                else if (Conversion.ValueConverter.Str(dicCollection["IdentificationKey"]) == "DepartmentCheck")
                {
                    // Loads the one department whose id is HybridKeyID, with its parent flag,
                    // direct head, active flag, payroll flag and pay department id.
                    string strQuery = "Select COM_VAR_DEPT_CODE,COM_INT_DEPT_ID, COM_VAR_DEPT_NAME ,COM_BIT_ISPARENT ,COM_INT_DIRECT_HEAD_DEPT_ID,COM_BIT_ACTIVE,COM_BIT_PAYROLL_DEPT,COM_INT_PAY_DEPT_ID from COMPANY_DEPARTMENT_INFO WHERE COM_INT_CMPNY_ID = " + Users.CompanyID + " AND COM_INT_DEPT_ID = " + Conversion.ValueConverter.Int(dicCollection["HybridKeyID"]) + " AND COM_INT_CMPNY_ID = " + Users.CompanyID ;
                    return msDataTier.ExecuteDataTable(strQuery, out errorExp);
                    
                }
                else if (Conversion.ValueConverter.Str(dicCollection["IdentificationKey"]) == "JobFunction")
                {
                    // This branch reads the company's designations, not departments, and returns
                    // their ids and names.
                    string strQuery = "Select COM_INT_DESIG_ID,COM_VAR_DESIG_NAME from COMPANY_DESIGNATION_INFO WHERE COM_INT_CMPNY_ID =   " + Users.CompanyID;
                    return msDataTier.ExecuteDataTable(strQuery, out errorExp);
                }
                else if (Conversion.ValueConverter.Str(dicCollection["IdentificationKey"]) == "DeptPayMapping")
                {
                    string strQuery = string.Empty;
                    // When IsDeptExcept is exactly "YES" the query starts from string-table text
                    // and is filtered on HybridKeyID twice. Any other value, including a missing
                    // entry, takes the join branch below.
                    if (Conversion.ValueConverter.Str(dicCollection["IsDeptExcept"]) == "YES")
                    {
                        strQuery = StringTable.ResolveString(144263242) + Conversion.ValueConverter.Int(dicCollection["HybridKeyID"]) + " AND A.COM_INT_DEPT_ID = " + Conversion.ValueConverter.Int(dicCollection["HybridKeyID"]) + " AND A.COM_INT_CMPNY_ID = " + Users.CompanyID + "";
                    }
                    else
                    {
                        // Joins each mapping row to the department table to expose the pay
                        // department's name as PAYDEPT. The string-table piece before the final
                        // company id adds one more condition on that id.
                        strQuery = "Select A.COM_INT_CMPNY_ID,A.COM_INT_DEPT_ID,A.COM_INT_PAY_DEPT_ID,B.COM_VAR_DEPT_NAME AS PAYDEPT FROM COMPANY_DEPT_PAYDEPT_MAPPING A inner join COMPANY_DEPARTMENT_INFO B on A.COM_INT_PAY_DEPT_ID = B.COM_INT_DEPT_ID WHERE A.COM_INT_CMPNY_ID = " + Users.CompanyID + " AND A.COM_INT_DEPT_ID = " + Conversion.ValueConverter.Int(dicCollection["HybridKeyID"]) + " AND A.COM_INT_CMPNY_ID =  "  + Users.CompanyID + " AND A.COM_INT_DEPT_ID = " + Conversion.ValueConverter.Int(dicCollection["HybridKeyID"]) + StringTable.ResolveString(144267007) + Users.CompanyID;
                    }
                    return msDataTier.ExecuteDataTable(strQuery, out errorExp);

                }
                else if (Conversion.ValueConverter.Str(dicCollection["IdentificationKey"]) == StringTable.ResolveString(144266928))
                {
                    // The key for this branch and most of its query text come from the string
                    // table. The same IsDeptExcept "YES" switch applies, with HybridKeyID and the
                    // company id spliced between the pieces.
                    string strQuery = string.Empty;
                    if (Conversion.ValueConverter.Str(dicCollection["IsDeptExcept"]) == "YES")
                    {
                        strQuery = StringTable.ResolveString(144266894) + Conversion.ValueConverter.Int(dicCollection["HybridKeyID"]) + " AND A.COM_INT_DEPT_ID = " + Conversion.ValueConverter.Int(dicCollection["HybridKeyID"]) + " AND A.COM_INT_CMPNY_ID = " + Users.CompanyID + "";
                    }
                    else
                    {
                        strQuery = StringTable.ResolveString(144266528) + Users.CompanyID + StringTable.ResolveString(144266280) + Conversion.ValueConverter.Int(dicCollection["HybridKeyID"]) + StringTable.ResolveString(144266255) + Users.CompanyID + StringTable.ResolveString(144266280) + Conversion.ValueConverter.Int(dicCollection["HybridKeyID"]) + StringTable.ResolveString(144267007) + Users.CompanyID;
                    }
                    return msDataTier.ExecuteDataTable(strQuery, out errorExp);
                }
                else if (Conversion.ValueConverter.Str(dicCollection["IdentificationKey"]) == StringTable.ResolveString(144266071))
                {
                    // Same pattern with a string-table key: one query assembled from string-table
                    // pieces, the company id and HybridKeyID.
                    string strQuery = StringTable.ResolveString(144266018) + Users.CompanyID + StringTable.ResolveString(144265847) + Conversion.ValueConverter.Int(dicCollection["HybridKeyID"]);
                    return msDataTier.ExecuteDataTable(strQuery, out errorExp);
                }
            }
            return null;
        }

        /// <summary>
        /// Builds one DELETE per call from "IdentificationKey" and returns the value UpdateDB
        /// reports, with its error text in errorExp. A non-HybridDictionary argument returns 0
        /// without touching the database.
        /// </summary>
        int IDao.DeleteData(object dataObject, out string errorExp)
        {
            errorExp = string.Empty;
            string strQuery = string.Empty;
            int intRetVal = 0;
            if (dataObject is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary dicCollection = (System.Collections.Specialized.HybridDictionary)dataObject;
                if (Conversion.ValueConverter.Str(dicCollection["IdentificationKey"]) == "SingleSpecific")
                {
                    // Removal of the department row itself is delegated to
                    // QueryConstants.SQLDeleteMaster with the table name and HybridKeyID.
                    strQuery = QueryConstants.SQLDeleteMaster("COMPANY_DEPARTMENT_INFO", Conversion.ValueConverter.Int(dicCollection["HybridKeyID"]));
                }
                else if (Conversion.ValueConverter.Str(dicCollection["IdentificationKey"]) == "SingleSpecificMapping")
                {
                    string strExceptID = Conversion.ValueConverter.Str(dicCollection["CommaSeparatedExceptRoles"]);
                    string[] strArr = Conversion.ValueConverter.Str(dicCollection["RoleID"]).Split(',');
                    // Keep-list mode runs when CommaSeparatedExceptRoles has content or DeleteAll
                    // is true. It deletes every mapping of department HybridKeyID whose pay
                    // department is outside the list. Example: HybridKeyID 5 with except list
                    // "2,4" keeps pay departments 2 and 4 and deletes the rest for department 5.
                    // DeleteAll with an empty list deletes all of department 5's mappings.
                    if (!Conversion.ValueConverter.IsEmpty(dicCollection["CommaSeparatedExceptRoles"]) || Conversion.ValueConverter.Bool(dicCollection["DeleteAll"]) == true)
                    {
                        strQuery = "DELETE FROM COMPANY_DEPT_PAYDEPT_MAPPING WHERE COM_INT_DEPT_ID = " + Conversion.ValueConverter.Int(dicCollection["HybridKeyID"]) + " AND COM_INT_PAY_DEPT_ID NOT IN (" + ToExceptList(dicCollection["CommaSeparatedExceptRoles"]) + ") AND COM_INT_CMPNY_ID =  " + Users.CompanyID + " AND COM_INT_CMPNY_ID =  " + Users.CompanyID + "";
                    }
                    else
                    {
                        // Targeted mode deletes only the pay departments listed in RoleID for this
                        // department. For example, RoleID "8,9" removes just those two mappings.
                        strQuery = "DELETE FROM COMPANY_DEPT_PAYDEPT_MAPPING WHERE COM_INT_DEPT_ID = " + Conversion.ValueConverter.Int(dicCollection["HybridKeyID"]) + " AND COM_INT_PAY_DEPT_ID IN (" + ToIdList(dicCollection["RoleID"]) + ") AND COM_INT_CMPNY_ID =  " + Users.CompanyID + "";
                    }
                }
                else if (Conversion.ValueConverter.Str(dicCollection["IdentificationKey"]) == "SingleSpecificMapping1")
                {
                    string strExceptID = Conversion.ValueConverter.Str(dicCollection["CommaSeparatedExceptRoles"]);
                    string[] strArr = Conversion.ValueConverter.Str(dicCollection["RoleID"]).Split(',');
                    // Mirror of the branch above with the roles swapped: HybridKeyID is the pay
                    // department, and the lists hold department ids to keep or remove.
                    if (!Conversion.ValueConverter.IsEmpty(dicCollection["CommaSeparatedExceptRoles"]) || Conversion.ValueConverter.Bool(dicCollection["DeleteAll"]) == true)
                    {
                        strQuery = "DELETE FROM COMPANY_DEPT_PAYDEPT_MAPPING WHERE COM_INT_PAY_DEPT_ID = " + Conversion.ValueConverter.Int(dicCollection["HybridKeyID"]) + " AND COM_INT_DEPT_ID NOT IN (" + ToExceptList(dicCollection["CommaSeparatedExceptRoles"]) + ") AND COM_INT_CMPNY_ID =  " + Users.CompanyID + " AND COM_INT_CMPNY_ID =  " + Users.CompanyID + "";
                    }
                    else
                    {
                        strQuery = "DELETE FROM COMPANY_DEPT_PAYDEPT_MAPPING WHERE COM_INT_PAY_DEPT_ID = " + Conversion.ValueConverter.Int(dicCollection["HybridKeyID"]) + " AND COM_INT_DEPT_ID IN (" + ToIdList(dicCollection["RoleID"]) + ") AND COM_INT_CMPNY_ID =  " + Users.CompanyID + "";
                    }
                }

                // Every key ends up here: the statement is executed once and UpdateDB's result is
                // returned as it comes.
                intRetVal = msDataTier.UpdateDB(strQuery, out errorExp);
                return intRetVal;
            }

            return 0;
        }

        /// <summary>
        /// Answers whether a record exists for the mode in "CrudMode" by running the built query
        /// through msDataTier.checkloginexist. The entry must be a boxed Enums.CRUDMode. Unboxing a
        /// missing (null) entry throws NullReferenceException, and a value of another type throws
        /// InvalidCastException.
        /// </summary>
        bool IDao.CheckRecordExist(object dataObject, out string errorExp)
        {
            errorExp = string.Empty;
            if (dataObject is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary dicCollection = (System.Collections.Specialized.HybridDictionary)dataObject;
                string strQueryString = string.Empty;
                if ((Enums.CRUDMode)dicCollection["CrudMode"] == Enums.CRUDMode.Insert)
                {
                    // Insert looks for any department in the company with the same name, taken
                    // from the "PayDepartment" entry and quoted by StrDBSafe.
                    strQueryString = "SELECT * FROM COMPANY_DEPARTMENT_INFO WHERE COM_INT_CMPNY_ID =  " + Users.CompanyID + " AND COM_VAR_DEPT_NAME = " + Conversion.ValueConverter.StrDBSafe(dicCollection["PayDepartment"]) + "";

                }
                else if ((Enums.CRUDMode)dicCollection["CrudMode"] == Enums.CRUDMode.Update)
                {
                    // Update uses the same name test but excludes the row being edited. Saving
                    // department 12 under its current name therefore finds no clash, while another
                    // row with that name still does.
                    strQueryString = "SELECT * FROM COMPANY_DEPARTMENT_INFO WHERE COM_INT_CMPNY_ID =  " + Users.CompanyID + " AND COM_VAR_DEPT_NAME = " + Conversion.ValueConverter.StrDBSafe(dicCollection["PayDepartment"]) + " AND COM_INT_DEPT_ID <> " + Conversion.ValueConverter.Int(dicCollection["HybridKeyID"]) + "";
                }
                else if ((Enums.CRUDMode)dicCollection["CrudMode"] == Enums.CRUDMode.Delete)
                {
                    // Delete takes its existence query from QueryConstants.SQLCheckMasterDelete
                    // for this department id.
                    strQueryString = QueryConstants.SQLCheckMasterDelete("COMPANY_DEPARTMENT_INFO", Conversion.ValueConverter.Int(dicCollection["HybridKeyID"]));
                }
                return msDataTier.checkloginexist(strQueryString, out errorExp);
            }
            return false;
        }
        /// <summary>
        /// Writes mapping rows in batches chosen by "IdentificationKey". Each branch builds one
        /// multi-statement string and runs it with a single UpdateDB call, converting the result to
        /// int. retVal stays 0 when no branch matches.
        /// </summary>
        int IDao.InsertData(object dataObject, out string errorExp)
        {
            errorExp = string.Empty;
            int retVal = 0;
            System.Collections.Specialized.HybridDictionary dicTrav = (System.Collections.Specialized.HybridDictionary)dataObject;
            if (dataObject is System.Collections.Specialized.HybridDictionary)
            {
                if (Conversion.ValueConverter.Str(dicTrav["IdentificationKey"]) == StringTable.ResolveString(144265294))
                {
                    string strQuery = string.Empty;
                    // String-table text surrounds the department id (HybridKeyID), the pay
                    // department id and the company id. The next line appends more string-table
                    // text carrying the company, the department, the pay department and one
                    // further entry whose key is itself resolved from the string table.
                    strQuery = StringTable.ResolveString(144265255) + Conversion.ValueConverter.Int(dicTrav["HybridKeyID"]) + StringTable.ResolveString(143316232) + Conversion.ValueConverter.Int(dicTrav["PayDeptID"]) + StringTable.ResolveString(143142616) + Users.CompanyID + "";
                    strQuery = strQuery + StringTable.ResolveString(144265243) + Users.CompanyID + "," + Conversion.ValueConverter.Int(dicTrav["HybridKeyID"]) + "," + Conversion.ValueConverter.Int(dicTrav["PayDeptID"]) + "," + Conversion.ValueConverter.Int(dicTrav[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143141830);
                    retVal = Conversion.ValueConverter.Int(msDataTier.UpdateDB(strQuery, out errorExp));
                }
                else if (Conversion.ValueConverter.Str(dicTrav["IdentificationKey"]) == StringTable.ResolveString(144265403))
                {
                    string strQuery = string.Empty;
                    // Starts by deleting the one existing department/pay-department pair for the
                    // company, then appends a string-table statement that reuses the same ids, so
                    // both run together in one batch.
                    strQuery = "DELETE  FROM COMPANY_DEPT_PAYDEPT_MAPPING WHERE COM_INT_DEPT_ID = " + Conversion.ValueConverter.Int(dicTrav["HybridKeyID"]) + StringTable.ResolveString(143316232) + Conversion.ValueConverter.Int(dicTrav["PayDeptID"]) + StringTable.ResolveString(143142616) + Users.CompanyID + "";
                    strQuery = strQuery + StringTable.ResolveString(144265372) + Users.CompanyID + "," + Conversion.ValueConverter.Int(dicTrav["HybridKeyID"]) + "," + Conversion.ValueConverter.Int(dicTrav["PayDeptID"]) + "," + Conversion.ValueConverter.Int(dicTrav[StringTable.ResolveString(143282841)]) + StringTable.ResolveString(143141830);
                    retVal = Conversion.ValueConverter.Int(msDataTier.UpdateDB(strQuery, out errorExp));
                }
                else if (Conversion.ValueConverter.Str(dicTrav["IdentificationKey"]) == "MappingDeptUpdateByCode")
                {
                    string strQuery = string.Empty;

                    string strExceptID = Conversion.ValueConverter.Str(dicTrav["CommaSeparatedExceptRoles"]);
                    string[] strArr = Conversion.ValueConverter.Str(dicTrav["PayDeptID"]).Split(',');
                    // Same two modes as the mapping deletes in DeleteData, keyed on department
                    // HybridKeyID, with pay department ids in PayDeptID and
                    // CommaSeparatedExceptRoles.
                    if (!Conversion.ValueConverter.IsEmpty(dicTrav["CommaSeparatedExceptRoles"]) || Conversion.ValueConverter.Bool(dicTrav["DeleteAll"]) == true)
                    {
                        // Keep-list mode first removes the department's mappings outside the keep
                        // list. The two appended string-table statements then use the company id,
                        // the extra entry, the department id and the same keep list. ToExceptList
                        // runs twice on the same text and yields the same clause both times.
                        strQuery = strQuery + "DELETE  FROM COMPANY_DEPT_PAYDEPT_MAPPING WHERE COM_INT_DEPT_ID = " + Conversion.ValueConverter.Int(dicTrav["HybridKeyID"]) + " AND COM_INT_PAY_DEPT_ID NOT IN (" + ToExceptList(dicTrav["CommaSeparatedExceptRoles"]) + ") AND COM_INT_CMPNY_ID =  " + Users.CompanyID + " AND COM_INT_CMPNY_ID =  " + Users.CompanyID + "";
                        strQuery = strQuery + StringTable.ResolveString(144269081);
                        strQuery = strQuery + StringTable.ResolveString(144269244) + Users.CompanyID + "," + Conversion.ValueConverter.Int(dicTrav[StringTable.ResolveString(143282841)]) + "," + Conversion.ValueConverter.Int(dicTrav["HybridKeyID"]) + StringTable.ResolveString(144269206) + ToExceptList(dicTrav["CommaSeparatedExceptRoles"]) + ") AND COM_INT_CMPNY_ID =  " + Users.CompanyID;
                    }
                    else
                    {

                        // Targeted mode deletes the listed pairs first, then appends one
                        // string-table statement per piece of PayDeptID, so removal and writing
                        // happen in the same batch. The loop walks the raw split pieces: "3,7"
                        // appends two statements, one with 3 and one with 7.
                        strQuery = strQuery + "DELETE  FROM COMPANY_DEPT_PAYDEPT_MAPPING WHERE COM_INT_DEPT_ID = " + Conversion.ValueConverter.Int(dicTrav["HybridKeyID"]) + " AND COM_INT_PAY_DEPT_ID IN (" + ToIdList(dicTrav["PayDeptID"]) + ") AND COM_INT_CMPNY_ID =  " + Users.CompanyID + "";
                        for (int lpk = 0; lpk < strArr.Length; lpk++)
                        {
                            strQuery = strQuery + StringTable.ResolveString(144268918) + Conversion.ValueConverter.Int(strArr[lpk]) + "," + Users.CompanyID + "," + Conversion.ValueConverter.Int(dicTrav[StringTable.ResolveString(143282841)]) + "," + Conversion.ValueConverter.Int(dicTrav["HybridKeyID"]) + ")";
                        }
                    }
                    retVal = Conversion.ValueConverter.Int(msDataTier.UpdateDB(strQuery, out errorExp));

                }
                else if (Conversion.ValueConverter.Str(dicTrav["IdentificationKey"]) == "MappingPayDeptUpdate")
                {
                    string strQuery = string.Empty;

                    string strExceptID = Conversion.ValueConverter.Str(dicTrav["CommaSeparatedExceptRoles"]);
                    string[] strArr = Conversion.ValueConverter.Str(dicTrav["PayDeptID"]).Split(',');
                    // Mirror of the branch above: HybridKeyID is the pay department, while
                    // PayDeptID and CommaSeparatedExceptRoles hold department ids.
                    if (!Conversion.ValueConverter.IsEmpty(dicTrav["CommaSeparatedExceptRoles"]) || Conversion.ValueConverter.Bool(dicTrav["DeleteAll"]) == true)
                    {
                        strQuery = strQuery + "DELETE  FROM COMPANY_DEPT_PAYDEPT_MAPPING WHERE COM_INT_PAY_DEPT_ID = " + Conversion.ValueConverter.Int(dicTrav["HybridKeyID"]) + " AND COM_INT_DEPT_ID NOT IN (" + ToExceptList(dicTrav["CommaSeparatedExceptRoles"]) + ") AND COM_INT_CMPNY_ID =  " + Users.CompanyID + " AND COM_INT_CMPNY_ID =  " + Users.CompanyID + "";
                        strQuery = strQuery + StringTable.ResolveString(144269040);
                        strQuery = strQuery + StringTable.ResolveString(144269244) + Users.CompanyID + "," + Conversion.ValueConverter.Int(dicTrav[StringTable.ResolveString(143282841)]) + "," + Conversion.ValueConverter.Int(dicTrav["HybridKeyID"]) + StringTable.ResolveString(144269206) + ToExceptList(dicTrav["CommaSeparatedExceptRoles"]) + ") AND COM_INT_CMPNY_ID =  " + Users.CompanyID;
                    }
                    else
                    {

                        strQuery = strQuery + "DELETE  FROM COMPANY_DEPT_PAYDEPT_MAPPING WHERE COM_INT_PAY_DEPT_ID = " + Conversion.ValueConverter.Int(dicTrav["HybridKeyID"]) + " AND COM_INT_DEPT_ID IN (" + ToIdList(dicTrav["PayDeptID"]) + ") AND COM_INT_CMPNY_ID =  " + Users.CompanyID + "";
                        // Each appended statement carries, in order, the department id from the
                        // split piece, the company id, the extra entry and the pay department
                        // HybridKeyID.
                        for (int lpk = 0; lpk < strArr.Length; lpk++)
                        {
                            strQuery = strQuery + StringTable.ResolveString(144268939) + Conversion.ValueConverter.Int(strArr[lpk]) + "," + Users.CompanyID + "," + Conversion.ValueConverter.Int(dicTrav[StringTable.ResolveString(143282841)]) + "," + Conversion.ValueConverter.Int(dicTrav["HybridKeyID"]) + ")";
                        }
                    }
                    retVal = Conversion.ValueConverter.Int(msDataTier.UpdateDB(strQuery, out errorExp));

                }
            }
            return retVal;
        }

    }
}
