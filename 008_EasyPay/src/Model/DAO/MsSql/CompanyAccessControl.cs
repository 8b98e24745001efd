/*
 * Reads and rewrites company access-control data by building SQL text from a HybridDictionary
 * whose "Action" entry picks the statement. SelectData builds one of four SELECT queries and
 * returns the DataTable from the shared dataTier field, or null when the settings object is not a
 * HybridDictionary. UpdateData builds delete and insert batches for three actions and returns the
 * count from the data tier's UpdateDB, or 0 for other settings objects. For any other Action value
 * the query string stays empty and is still passed to the data tier.
 */
using DAL;
#region

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Text;

#endregion

namespace EasyPay.Model.DAO.MsSql
{
    public class CompanyAccessControl : BaseDao, IDao
    {
        /// <summary>
        /// One data tier per instance; every query from both methods runs through it.
        /// </summary>
        private MSDataTier dataTier = new MSDataTier();

        public CompanyAccessControl()
        {
        }

        /// <summary>
        /// Wraps a name in square brackets and doubles any closing bracket inside it, so "a]b"
        /// becomes "[a]]b]". A null name is treated as empty.
        /// </summary>
        private static string QuoteName(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Wraps a value in single quotes and doubles any quote inside it, so "O'Neil" becomes
        /// "'O''Neil'".
        /// </summary>
        private static string QuoteLiteral(string value)
        {
            return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }


        /// <summary>
        /// Explicit interface implementation, so it can only be called through an IDao reference.
        /// retmsg is cleared first so it is assigned even on the null return path.
        /// </summary>
        DataTable IDao.SelectData(object stngs, out string retmsg)
        {
            string queryString = string.Empty;
            retmsg = string.Empty;
            if (stngs is HybridDictionary)
            {
                var properties = (HybridDictionary)stngs;
                // Action values are compared exactly, so a different letter case matches no
                // branch.
                if (ValueConverter.Str(properties["Action"]) == "SelectAllEntries")
                {
                    queryString = "Select * FROM CompanyAccessControl " + QueryConstants.ModuleCondition;
                }
                else if (ValueConverter.Str(properties["Action"]) == "SelectAssignedEntries")
                {
                    // Narrows rows by the settings' UserID and AccessModule entries and by the
                    // current Users.CompanyID.
                    queryString = "SELECT * FROM CompanyAccessControl  INNER JOIN tbl_acceess_rights ON tbl_acceess_rights.ACCESS_RIGHT_ID = CompanyAccessControl.AccessID WHERE CompanyAccessControl.CompanyID = " + ValueConverter.StrDBSafe(properties["UserID"]) + " and CompanyAccessControl.AccessModule = " + ValueConverter.Int(properties["AccessModule"]) + " AND CompanyAccessControl.CustomerID = " + Users.CompanyID;
                }
                else if (ValueConverter.Str(properties["Action"]) == "GetAccessRightByModule")
                {
                    // ModuleCondition is added twice, once to the outer query and once inside the
                    // AccessModule subquery.
                    queryString = "SELECT tbl_acceess_rights.* FROM CompanyAccessControl  INNER JOIN tbl_acceess_rights ON tbl_acceess_rights.ACCESS_RIGHT_ID = CompanyAccessControl.AccessID " + QueryConstants.ModuleCondition + " AND CompanyAccessControl.CustomerID = " + Users.CompanyID + " AND CompanyAccessControl.AccessModule IN (SELECT AccessModule FROM CompanyAccessControl " + QueryConstants.ModuleCondition + ")";
                }
                else if (ValueConverter.Str(properties["Action"]) == "CheckAccessPermission")
                {
                    queryString = "SELECT INSERT_ * INSERT_enanceType_ FROM CompanyAccessControl  INNER JOIN tbl_acceess_rights ON tbl_acceess_rights.ACCESS_RIGHT_ID = CompanyAccessControl.AccessID WHERE CompanyAccessControl.CustomerID = " + Users.CompanyID + " and CompanyAccessControl.CompanyID = " + ValueConverter.StrDBSafe(properties["UserID"]) + " AND CompanyAccessControl.Access = 1";
                    // The UNION ALL part is added only when UserID is exactly "RENEWAL".
                    if (ValueConverter.Str(properties["UserID"]) == "RENEWAL")
                    {
                        queryString = queryString + " UNION ALL SELECT * FROM CompanyAccessControl  INNER JOIN tbl_acceess_rights ON tbl_acceess_rights.ACCESS_RIGHT_ID = CompanyAccessControl.AccessID WHERE CompanyAccessControl.AccessModule = Maintenance AND CompanyAccessControl.CustomerID = " + Users.CompanyID + " and CompanyAccessControl.CompanyID = " + ValueConverter.StrDBSafe(properties["UserID"]) + " AND CompanyAccessControl.AccessID NOT IN (SELECT AccessID FROM CompanyAccessControl WHERE CustomerID = " + Users.CompanyID + ")";
                    }
                    // ORDER BY goes on last so that it sorts the whole result, including any
                    // union.
                    queryString = queryString + " ORDER BY tbl_acceess_rights.ACCESS_RIGHT_ID";
                }
                return dataTier.ExecuteDataTable(queryString, out retmsg);
            }
            return null;
        }


        /// <summary>
        /// Explicit IDao implementation. Only the last UpdateDB call decides the return value and
        /// retmsg.
        /// </summary>
        int IDao.UpdateData(object stngs, out string retmsg)
        {
            retmsg = string.Empty;
            string queryString = string.Empty;
            if (stngs is HybridDictionary)
            {
                var properties = (HybridDictionary)stngs;
                if (ValueConverter.Str(properties["Action"]) == "SaveAccessRightChanges")
                {
                    var TransactionTable = ValueConverter.Str(properties["ListType"]);
                    // ListType serves as both a bracketed table name and a quoted literal in the
                    // statements below.
                    var tableName = QuoteName(TransactionTable);
                    var tableLiteral = QuoteLiteral(TransactionTable);
                    queryString = "DELETE FROM " + tableName + " WHERE TRANSREF = " + tableLiteral + " AND TraceNo = " + tableName + " OR TRANSREF = " + tableLiteral;
                    // Needs a string[,] with at least four columns: column 0 holds a row id and
                    // columns 1 to 3 hold flags. A row {"5","1","0","1"} adds the INSERT and
                    // DELETE clauses and id 5.
                    var TransactionArray = (string[,])properties["TransactionTableArray"];
                    string ChargeCode = string.Empty;
                    for (int ImportCounter = 0; ImportCounter < TransactionArray.GetLength(0); ImportCounter++)
                    {
                        // Rows whose column 0 converts to 0 or less are skipped.
                        if (ValueConverter.Int(TransactionArray[ImportCounter, 0]) > 0)
                        {
                            // Reset for each row so that one row's flags do not carry into the
                            // next insert.
                            ChargeCode = string.Empty;
                            if (ValueConverter.Int(TransactionArray[ImportCounter, 1]) == 1)
                            {
                                ChargeCode = ChargeCode + " OR INSERT_rList_ = " + tableLiteral;
                            }
                            if (ValueConverter.Int(TransactionArray[ImportCounter, 2]) == 1)
                            {
                                ChargeCode = ChargeCode + " OR UPDATE_rList_ = " + tableLiteral;
                            }
                            if (ValueConverter.Int(TransactionArray[ImportCounter, 3]) == 1)
                            {
                                ChargeCode = ChargeCode + " OR DELETE_rList_ = " + tableLiteral;
                            }
                            queryString = queryString + " INSERT INTO " + tableName + "(TRANSREF, TraceNo" + ChargeCode + ")  SELECT TRANSREF, " + ValueConverter.Int(TransactionArray[ImportCounter, 0]) + " WHERE " + ValueConverter.Int(TransactionArray[ImportCounter, 0]) + " NOT IN (SELECT TraceNo FROM CompanyAccessControl)";
                        }
                    }
                }
                else if (ValueConverter.Str(properties["Action"]) == "deleteallset")
                {
                    // The AccessModule value is used three times in this first delete. All five
                    // statements end with semicolons and run as one batch.
                    queryString = "DELETE FROM " + QuoteName(ValueConverter.Str(properties["ListType"])) + " WHERE TRANSREF = '" + ValueConverter.Int(properties["AccessModule"]) + "' AND TraceNo = " + ValueConverter.Int(properties["AccessModule"]) + " OR TRANSREF = '" + ValueConverter.Int(properties["AccessModule"]) + "';";
                    queryString = queryString + " DELETE FROM CompanyAccessControl WHERE AccessModule = " + ValueConverter.Int(properties["AccessModule"]) + " and CustomerID = " + ValueConverter.Int(properties["CustomerID"]) + ";";
                    queryString = queryString + " DELETE FROM tbl_access_role_control WHERE ACCESS_MODULE = " + ValueConverter.Int(properties["AccessModule"]) + " AND CUSTOMER_ID = " + ValueConverter.Int(properties["CustomerID"]) + ";";
                    queryString = queryString + " DELETE FROM tbl_access_role WHERE ACCESS_MODULE = " + ValueConverter.Int(properties["AccessModule"]) + " AND CUSTOMER_ID = " + ValueConverter.Int(properties["CustomerID"]) + ";";
                    queryString = queryString + " DELETE FROM tbl_staff_role_control WHERE ACCESS_MODULE = " + ValueConverter.Int(properties["AccessModule"]) + " AND CUSTOMER_ID = " + ValueConverter.Int(properties["CustomerID"]) + ";";
                }
                else if (ValueConverter.Str(properties["Action"]) == "updaterole")
                {
                    // Collects statements in a builder that is sent off in pieces once it grows
                    // past 1000 characters.
                    var s = new StringBuilder();
                    s.Append("DELETE FROM tbl_access_role_control WHERE ACCESS_ID IN(SELECT ACCESS_ID FROM tbl_access_role WHERE CUSTOMER_ID = " + ValueConverter.StrDBSafe(properties["BankID"]) + ")");
                    // Each key becomes ACCESS_RIGHT_ID, and each value picks the customer whose
                    // highest ACCESS_ID is used.
                    var values = (Dictionary<int, string>)properties["access"];

                    foreach (var row in values)
                    {
                        s.Append("INSERT INTO tbl_access_role_control (ACCESS_ID, ACCESS_RIGHT, ACCESS_RIGHT_ID) VALUES ((SELECT MAX(ACCESS_ID) FROM tbl_access_role WHERE CUSTOMER_ID = " + ValueConverter.StrDBSafe(row.Value) + "),0," + ValueConverter.Int(row.Key) + ");");
                        // Flushes the batch built so far. Each flush overwrites retmsg, and its
                        // returned count is discarded.
                        if (s.Length > 1000)
                        {
                            dataTier.UpdateDB(s.ToString(), out retmsg);
                            s = new StringBuilder();
                        }
                    }
                    // Appended after the access loop, so it can land in a later batch than the
                    // deletes and inserts before it.
                    s.Append("DELETE FROM tbl_staff_role_control WHERE STAFF_ID IN(SELECT STAFF_ID FROM tbl_staff_role_control Where CUSTOMER_ID = " + ValueConverter.StrDBSafe(properties["BankID"]) + ")");

                    // Same shape as "access", but each value is written directly as STAFF_ID.
                    var users = (Dictionary<int, string>)properties["users"];

                    foreach (var row in users)
                    {
                        s.Append("INSERT INTO tbl_staff_role_control (STAFF_ID, ACCESS_RIGHT,ACCESS_RIGHT_ID) VALUES (" + ValueConverter.StrDBSafe(row.Value) + ",0," + ValueConverter.Int(row.Key) + ");");
                        if (s.Length > 1000)
                        {
                            dataTier.UpdateDB(s.ToString(), out retmsg);
                            s = new StringBuilder();
                        }
                    }

                    queryString = s.ToString();
                    // If the last flush left the builder empty, this fallback delete is run so
                    // that the final UpdateDB call still gets a statement.
                    if (ValueConverter.IsBlank(queryString))
                    {
                        queryString = "DELETE FROM tbl_access_role WHERE ACCESS_ID = 0";
                    }
                }
                return dataTier.UpdateDB(queryString, out retmsg);
            }
            // Non-HybridDictionary settings run nothing and report 0.
            return 0;
        }
    }
}
