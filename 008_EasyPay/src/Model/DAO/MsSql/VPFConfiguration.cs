/*
 * Routes requests passed as a HybridDictionary keyed by "TransType" to hand-built SQL for
 * payroll-table configuration. The SQL covers lookups, per-user worker result tables, inserts, a
 * transactional multi-statement update and deletes. Each IDao method checks for a
 * HybridDictionary, picks a statement by TransType and runs it through the shared vDataTier. Text
 * values pass through SqlQuote, while numeric values go through Conversion.C.Int before being
 * concatenated. Statements embed Users.CompanyID, Users.LoginEmployeeId and Users.UserID, and some
 * paths write results back to the caller's dictionary under "RetValue", which callers read after
 * the call.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Specialized;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Data Access Object for VPF Configurations
    /// </summary>

    public class VPFConfiguration : BaseDao, IDao
    {
        #region Fields
        /// <summary>
        /// Every statement in this class runs through this per-instance data-tier object.
        /// </summary>
        private DAL.MSDataTier vDataTier = new DAL.MSDataTier();
        #endregion

        #region Constructors

        /// <summary>
        /// Constrcutors
        /// </summary>

        public VPFConfiguration() { }

        #endregion

        #region Helpers

        /// <summary>
        /// Escapes a text value placed between single quotes in a query
        /// </summary>
        /// <param name="p_strValue">text value</param>
        /// <returns>escaped text</returns>

        private static string SqlQuote(string p_strValue)
        {
            // Doubling each single quote keeps a value inside its quoted literal, so O'Neil
            // becomes O''Neil. A null value becomes an empty string, which yields the literal ''.
            return p_strValue == null ? string.Empty : p_strValue.Replace("'", "''");
        }

        #endregion

        #region Interfaces

        /// <summary>
        /// Select Data from Database into the DataTable
        /// </summary>
        /// <param name="p_oValue"></param>
        /// <param name="p_strErrMsg"></param>
        /// <returns></returns>

        DataTable IDao.SelectData(object p_oValue, out string p_strErrMsg)
        {
            //Since no exception or error then return empty string

            p_strErrMsg = string.Empty;
           
            // Any argument that is not a HybridDictionary falls through to the null return below.
            if (p_oValue is HybridDictionary)
            {
                string vQuery = string.Empty;
                HybridDictionary pData = (HybridDictionary)p_oValue;

                if (Conversion.C.Str(pData["TransType"]) == "GETTABLE")
                {
                    vQuery ="SELECT * FROM Hangfire_PayrollTable WHERE CompanyID=" + Users.CompanyID ;
                }
                else if (Conversion.C.Str(pData["TransType"]) == "LOAD")
                {
                    vQuery = "SELECT PayrollEasyPayID,Description FROM PayrollMain WHERE CompanyID=" + Users.CompanyID +
                        " ORDER BY PayrollMarker,PayrollEasyPayID";
                }
                else if (Conversion.C.Str(pData["TransType"]) == "LOAD.SINGLE")
                {
                    vQuery = "SELECT PayrollEasyPayID,PayrollTableID FROM Users_References WHERE CompanyID=" + Users.CompanyID +
                        " AND PayrollEasyPayID=" + Conversion.C.Int(pData["PayrollEasyPayID"]);
                }
                else if (Conversion.C.Str(pData["TransType"]) == "LOAD.USERS_REFERENCES")
                {
                    vQuery = "SELECT UsersReferenceID FROM Users_References WHERE CompanyID=" + Users.CompanyID +
                        " AND PayrollEasyPayID=" + Conversion.C.Int(pData["PayrollEasyPayID"]);
                }
                else if (Conversion.C.Str(pData["TransType"]) == "LOAD.COUNT")
                {
                    // The table name follows the pattern
                    // PayrollTypeResults_{CompanyID}_{LoginEmployeeId}_Worker; company 5 and
                    // employee 12 give PayrollTypeResults_5_12_Worker.
                    vQuery = " SELECT Count(*) FROM PayrollTypeResults_" + Users.CompanyID +
                        "_" + Users.LoginEmployeeId + "_Worker";
                }
                else if (Conversion.C.Str(pData["TransType"]) == "LOAD.TRUNCATE")
                {
                    // Returns the names of base tables matching
                    // PayrollTypeResults_{PayrollTableID}_{LoginEmployeeId}_{CompanyID}_Worker,
                    // under the column alias UsersReferenceID. Under LIKE each underscore matches
                    // any single character. The "0 < CompanyID" term returns no rows when
                    // CompanyID is zero or negative.
                    vQuery = "SELECT TABLE_NAME 'UsersReferenceID' FROM INFORMATION_SCHEMA.TABLES" +
                        " WHERE TABLE_TYPE = 'BASE TABLE' AND TABLE_NAME LIKE 'PayrollTypeResults_" + 
                        Conversion.C.Int(pData["PayrollTableID"]) + "_" + Users.LoginEmployeeId + "_" + 
                        Users.CompanyID + "_Worker' AND 0 < " + Users.CompanyID;
                }

                return vDataTier.ExecuteDataTable(vQuery, out p_strErrMsg);

            }

            //Return null if error occured or last part of the routine to defend against error

            return null;
        }

        /// <summary>
        /// Select Data from Database into the DataSet
        /// </summary>
        /// <param name="p_oValue"></param>
        /// <param name="p_strErrMsg"></param>
        /// <returns></returns>

        DataSet IDao.SelectDataSet(object p_oValue, out string p_strErrMsg)
        {
            //Since no exception or error then return empty string

            p_strErrMsg = string.Empty;

            if (p_oValue is HybridDictionary)
            {
                string myQuery = string.Empty;
                HybridDictionary pData = (HybridDictionary)p_oValue;

                // GETRESULTS sends two statements in one batch, so two result sets come back. The
                // first holds at most ten rows for the given payroll, and the second holds the row
                // count of the whole table, with no WHERE filter. The table name is
                // PayrollTypeResults_{CompanyID}_{LoginEmployeeId}_{PayrollTableID}_Worker; for
                // example, 5, 12 and 3 give PayrollTypeResults_5_12_3_Worker.
                if (Conversion.C.Str(pData["TransType"]) == "GETRESULTS")
                {
                    myQuery = "SELECT TOP(10) * FROM PayrollTypeResults_" + Users.CompanyID +
                        "_" + Users.LoginEmployeeId +
                        "_" + Conversion.C.Int(pData["PayrollTableID"]) + "_Worker";

                    myQuery = myQuery + " WHERE PayrollEasyPay_PR_1000 = " + Conversion.C.Int(pData["EmployeePayroll"]);
                    
                    // The leading space keeps the second SELECT apart from the end of the WHERE
                    // clause in the combined text.
                    myQuery = myQuery + " SELECT Count(*) FROM PayrollTypeResults_" + Users.CompanyID +
                        "_" + Users.LoginEmployeeId +
                        "_" + Conversion.C.Int(pData["PayrollTableID"]) + "_Worker";
                }

                // Returns the DataSet from ExecuteDataSet as is, so its tables follow the order of
                // the statements in the batch.
                return vDataTier.ExecuteDataSet(myQuery, out p_strErrMsg);

            }

            //Return null if error occured or last part of the routine to defend against error

            return null;
        }

        /// <summary>
        /// Insert data into the database and return TRUE or FALSE
        /// </summary>
        /// <param name="p_oValue">p_oValue</param>
        /// <param name="p_strErrMsg">errors</param>
        /// <returns>TRUE or FALSE</returns>

        int IDao.InsertData(object p_oValue, out string p_strErrMsg)
        {
            //Since no exception or error then return empty string

            p_strErrMsg = string.Empty;

            if (p_oValue is HybridDictionary)
            {
                string mySQL = string.Empty;
                HybridDictionary pData = (HybridDictionary)p_oValue;

                // Runs whatever script the caller placed under "SQLScript". Its scalar result is
                // both returned and stored under "RetValue"; this is the only InsertData path
                // whose return value is not 0.
                if (Conversion.C.Str(pData["TransType"]) == "CHECK_PAYROLL_TABLE")
                {
                    mySQL = Conversion.C.Str(pData["SQLScript"]);

                    int retValue = Conversion.C.Int(vDataTier.GetExecuteScalar(mySQL, out p_strErrMsg));

                    pData["RetValue"] = retValue;

                    return retValue;

                }
                else if (Conversion.C.Str(pData["TransType"]) == "INSERT_PAYROLL_TABLE")
                {
                    mySQL = "INSERT INTO dbo.Users_References([PayrollTableName],[CompanyID]," +
                        "[CreatedBy],[CreatedDateTime]) VALUES (" +
                        "'" + SqlQuote(Conversion.C.Str(pData["PayrollTableName"])) + "'," + Users.CompanyID + "," +
                        Conversion.C.Int(pData["CreatedBy"]) + ",'" +
                        SqlQuote(Conversion.C.Str(pData["CreatedDateTime"])) + "')";

                    // SELECT SCOPE_IDENTITY() in the same batch returns the identity value this
                    // INSERT generated in its own scope. That value goes to pData["RetValue"],
                    // while the method returns 0 on this path, so callers must read the
                    // dictionary.
                    mySQL = mySQL + " SELECT SCOPE_IDENTITY()";

                    int retValue = Conversion.C.Int(vDataTier.GetExecuteScalar(mySQL, out p_strErrMsg));

                    pData["RetValue"] = retValue;
                }
            }

            //Return out value
            return 0;
        }

        /// <summary>
        /// Update data into the database and return TRUE or FALSE
        /// </summary>
        /// <param name="p_oValue">p_oValue</param>
        /// <param name="p_strErrMsg">errors</param>
        /// <returns>TRUE or FALSE</returns>

        int IDao.UpdateData(object p_oValue, out string p_strErrMsg)
        {
            //Since no exception or error then return empty string

            p_strErrMsg = string.Empty;
            StringBuilder mySQL = new StringBuilder();
            
            if (p_oValue is HybridDictionary)
            {
                HybridDictionary pData = (HybridDictionary)p_oValue;

                if (Conversion.C.Str(pData["TransType"]) == "UPDATE_PAYROLL_TABLE")
                {
                    // Each row describes one payroll entry: column 0 is read as the
                    // PayrollEasyPayID and column 2 as the new PayrollTableID, and column 1 is not
                    // read. The key must be present, because a null array makes GetLength throw.
                    string[,] An_PayrollEasyPayID = (string[,])pData["A-PayrollEasyPayID"];
                    
                    // XACT_ABORT ON together with TRY/CATCH makes any runtime error jump to the
                    // CATCH block, which rolls back and leaves @@TRANCOUNT at 0. The final COMMIT
                    // therefore runs only when every statement succeeded.
                    mySQL.Append("BEGIN TRANSACTION  T1");
                    mySQL.Append("    BEGIN TRY        SET XACT_ABORT ON;");

                    // Setting Resource to 1 must come before the copy INSERT below, which selects
                    // only rows with Resource = 1; reversing the order would copy nothing.
                    mySQL.Append("        UPDATE dbo.Users_References" +
                                "        SET Resource = 1" +
                                "        WHERE UsersReferenceID = " + Conversion.C.Int(pData["UsersReferenceID"]) + ";");

                    // CreatedDateTime uses the server clock through GETDATE(), not a value from
                    // the caller.
                    mySQL.Append("        INSERT INTO dbo.Users_References(CompanyID,CreatedBy,PayrollTableID" +
                                "        ,CreatedDateTime,ModifiedBy) VALUES(" + Users.CompanyID +
                                "," + Users.LoginEmployeeId +
                                "," + Conversion.C.Int(pData["PayrollTableID"]) +
                                "        ,GETDATE()," + Users.UserID + ");");

                    mySQL.Append("        INSERT INTO dbo.Users_References(PayrollEasyPayID,PayrollTableID" +
                                "        ,PayrollTableName,CompanyID,CreatedBy,CreatedDateTime)" +
                                "        SELECT PayrollEasyPayID,PayrollTableID" +
                                "        ,PayrollTableName,CompanyID,CreatedBy,GETDATE()" +
                                "        FROM dbo.Users_References" +
                                "        WHERE UsersReferenceID = " + Conversion.C.Int(pData["UsersReferenceID"]) +
                                "        AND Resource = 1;");

                    // Each array row adds one UPDATE and one INSERT, so n rows append 2n
                    // statements to the batch; for example, 3 rows add 6.
                    for (int intLoop = 0; intLoop < An_PayrollEasyPayID.GetLength(0); intLoop++)
                    {
                        mySQL.Append("        UPDATE dbo.Users_References" +
                                    "        SET PayrollTableID = " + Conversion.C.Int(An_PayrollEasyPayID[intLoop, 2]) +
                                    "        WHERE PayrollEasyPayID = " + Conversion.C.Int(An_PayrollEasyPayID[intLoop, 0]) +
                                    " AND CompanyID=" + Users.CompanyID + ";");

                        mySQL.Append("        INSERT INTO dbo.Users_References(PayrollEasyPayID" +
                                    "        ,PayrollTableID,CompanyID) VALUES(" +
                                    Conversion.C.Int(An_PayrollEasyPayID[intLoop, 0]) +
                                    "," + Conversion.C.Int(An_PayrollEasyPayID[intLoop, 2]) +
                                    "," + Users.CompanyID + ");");
                    }


                    // Only the exact text "COMMIT" adds four rows with ReferenceMarker 1 to 4 and
                    // a NULL PayrollTableName.
                    if (Conversion.C.Str(pData["CreateUploaded"]) == "COMMIT")
                    {
                        mySQL.Append("        INSERT INTO dbo.Users_References(CompanyID,PayrollTableName" +
                                    "        ,CreatedBy,ModifiedBy,ReferenceMarker) VALUES(" +
                                    Users.CompanyID + ",NULL," +
                                    Users.UserID + "," +
                                    Users.UserID + ",1);");

                        mySQL.Append("        INSERT INTO dbo.Users_References(CompanyID,PayrollTableName" +
                                    "        ,CreatedBy,ModifiedBy,ReferenceMarker) VALUES(" +
                                    Users.CompanyID + ",NULL," +
                                    Users.UserID + "," +
                                    Users.UserID + ",2);");

                        mySQL.Append("        INSERT INTO dbo.Users_References(CompanyID,PayrollTableName" +
                                    "        ,CreatedBy,ModifiedBy,ReferenceMarker) VALUES(" +
                                    Users.CompanyID + ",NULL," +
                                    Users.UserID + "," +
                                    Users.UserID + ",3);");

                        mySQL.Append("        INSERT INTO dbo.Users_References(CompanyID,PayrollTableName" +
                                    "        ,CreatedBy,ModifiedBy,ReferenceMarker) VALUES(" +
                                    Users.CompanyID + ",NULL," +
                                    Users.UserID + "," +
                                    Users.UserID + ",4);");
                        
                    }

                    // The CATCH block handles failures from every statement appended above.
                    mySQL.Append("    END TRY    BEGIN CATCH        ROLLBACK    END CATCH;");
                    // XACT_ABORT is switched back off before the commit check, so later work on
                    // the same connection does not inherit it.
                    mySQL.Append("    SET XACT_ABORT OFF;IF (@@TRANCOUNT > 0) BEGIN        COMMIT TRANSACTION T1 END");

                    // The whole batch goes to the server in a single UpdateDB call, and its result
                    // is returned as is.
                    return vDataTier.UpdateDB(mySQL.ToString(), out p_strErrMsg);
                }
                else if (Conversion.C.Str(pData["TransType"]) == "INSERT_PAYROLL_TABLE")
                {
                    // This TransType name also appears in InsertData, but here it updates existing
                    // rows by PayrollEasyPayID instead of inserting. The name and timestamp pass
                    // through SqlQuote.
                    mySQL.Append("        UPDATE dbo.Users_References" +
                                    "        SET PayrollTableName = '" + SqlQuote(Conversion.C.Str(pData["PayrollTableName"])) + "'" +
                                    "        , ModifiedBy=" + Conversion.C.Int(pData["CreatedBy"]) +
                                    "        , [ModifiedDateTime]='" + SqlQuote(Conversion.C.Str(pData["CreatedDateTime"])) + "'" +
                                    "        WHERE PayrollEasyPayID = " + Conversion.C.Int(pData["PayrollEasyPayID"]) +
                                    " AND CompanyID=" + Users.CompanyID);

                    return vDataTier.UpdateDB(mySQL.ToString(), out p_strErrMsg);
                }
            }

            //Return false if error occured or last part of the routine to defend against error

            return 0;
        }

        /// <summary>
        /// Delete data into the database and return TRUE or FALSE
        /// </summary>
        /// <param name="p_oValue">p_oValue</param>
        /// <param name="p_strErrMsg">errors</param>
        /// <returns>TRUE or FALSE</returns>

        int IDao.DeleteData(object p_oValue, out string p_strErrMsg)
        {
            //Since no exception or error then return empty string

            p_strErrMsg = string.Empty;

            if (p_oValue is HybridDictionary)
            {
                string mySQL = string.Empty;
                HybridDictionary pData = (HybridDictionary)p_oValue;

                if (Conversion.C.Str(pData["TransType"]) == "DELETE_PAYROLL_TABLE")
                {
                    // The subquery compares the row's PayrollTableID with its own value, so a row
                    // whose PayrollTableID is NULL is not deleted, because NULL = NULL is not true
                    // in SQL.
                    mySQL = "DELETE FROM dbo.Users_References" +
                        " WHERE UsersReferenceID=" + Conversion.C.Int(pData["UsersReferenceID"]) +
                            " AND PayrollTableID = (SELECT PayrollTableID FROM dbo.Users_References WHERE UsersReferenceID=" +
                            Conversion.C.Int(pData["UsersReferenceID"]) + ")";

                    return vDataTier.UpdateDB(mySQL, out p_strErrMsg);
                }
                else if (Conversion.C.Str(pData["TransType"]) == "DELETE_PAYROLL_TABLE_2")
                {
                    // The value stored under "PayrollEasyPayID" is compared with the
                    // PayrollTableID column in both tables, and both DELETE statements are sent in
                    // one batch.
                    mySQL = "DELETE FROM dbo.Users_References" +
                        " WHERE PayrollTableID=" + Conversion.C.Int(pData["PayrollEasyPayID"]) +
                        " AND CompanyID=" + Users.CompanyID;

                    mySQL = mySQL + ";DELETE FROM dbo.PayrollTypeResults WHERE PayrollTableID=" +
                        Conversion.C.Int(pData["PayrollEasyPayID"]) +
                        " AND CompanyID=" + Users.CompanyID;

                    return vDataTier.UpdateDB(mySQL, out p_strErrMsg);
                }
            }

            //Return 0 if error occured or last part of the routine to defend against error

            return 0;
        }
        #endregion

    }

}
