/*
 * Reads, closes, carries forward and soft-deletes provident fund year records for the current
 * company by building SQL text and running it through one MSDataTier instance. Each IDao entry
 * point takes a HybridDictionary whose "WHERE" entry picks the operation, and a value it does not
 * recognise does nothing. InsertData and UpdateData can both call SavePF_YearMaster. That method
 * reads rows with one query and then, if any came back, runs a batch built from each row. Most
 * statement text comes from StringTable.ResolveString fragments joined with values taken from the
 * dictionary and from Users.
 */
using System.Collections.Specialized;
using System.Data;
using System.Data.OleDb;
using DAL;

namespace EasyPay.Model.DAO.MsSql
{
    public class PF_YearMaster : BaseDao, IDao
    {
        /// <summary>
        /// One data tier per DAO instance, shared by every query and batch below, so all of them
        /// run against the same connection settings.
        /// </summary>
        private MSDataTier sqlHR = new MSDataTier();

        #region IDao Members

        /// <summary>
        /// Returns null when obj is not a HybridDictionary or its "WHERE" value matches no branch.
        /// In both cases strErrMassage stays empty, so a caller cannot tell "no match" from a
        /// failed query by the message alone.
        /// </summary>
        DataTable IDao.SelectData(object obj, out string strErrMassage)
        {
            strErrMassage = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary dic = (HybridDictionary)obj;

                if (ValueConverter.Str(dic["WHERE"]) == "DDL_PFYEAR_MASTER")
                {
                    // Limits the rows to the logged-in company and to years whose Year_Close is 0,
                    // that is, years still open.
                    string query = "SELECT * FROM PF_YearMaster WHERE  Cmp_Id = " + Users.CompanyID + " AND Year_Close = 0";
                    return sqlHR.ExecuteDataTable(query, out strErrMassage);
                }
                else if (ValueConverter.Str(dic["WHERE"]) == "DDL_ALL_PFYEAR_MASTER")
                {
                    string query = "SELECT * FROM PF_YearMaster WHERE  Cmp_Id = " + Users.CompanyID + "";
                    return sqlHR.ExecuteDataTable(query, out strErrMassage);
                }
                else if (ValueConverter.Str(dic["WHERE"]) == "PF_YEAR_CLOSE_NEXT")
                {
                    // PF_Yearid goes through ValueConverter.Int before it is joined into the text,
                    // so only a number reaches the SQL here.
                    string query = "SELECT * FROM PF_YearMaster WHERE Year_Close = 0 AND PF_Year_Id = " + ValueConverter.Int(dic["PF_Yearid"]) + " AND Cmp_Id =" + Users.CompanyID;
                    return sqlHR.ExecuteDataTable(query, out strErrMassage);
                }
                else if (ValueConverter.Str(dic["WHERE"]) == "AddBackPFYearCloseData")
                {
                    string query = StringTable.ResolveString(144169031) + Users.UserID;
                    return sqlHR.ExecuteDataTable(query, out strErrMassage);
                }
                else
                {
                    return null;
                }
            }
            return null;
        }

        int IDao.InsertData(object obj, out string strErrMassage)
        {
            strErrMassage = string.Empty;
            string txtGetMSGID = string.Empty;
            int iVal = 0;
            int pfYearID = 0;
            if (obj is HybridDictionary)
            {
                HybridDictionary dic = (HybridDictionary)obj;


                // Closing a year works in up to three steps in order: look up a year id with a
                // scalar query, close that year if the id is positive, and then, if Add_Year is
                // set, carry forward into a new year.
                if (ValueConverter.Str(dic["WHERE"]) == "SavePFYearClosing")
                {
                    DataTable dt;
                    txtGetMSGID = string.Empty + StringTable.ResolveString(144169107) + Users.CompanyID + StringTable.ResolveString(143331851) + ValueConverter.Int(dic["PF_Yearid"]) + StringTable.ResolveString(143331851) + ValueConverter.Int(dic["Year_Close"]) + StringTable.ResolveString(143290113);
                    txtGetMSGID = txtGetMSGID + StringTable.ResolveString(144156439);
                    // Everything after this depends on pfYearID, and the value returned at the end
                    // is pfYearID as well.
                    pfYearID = ValueConverter.Int(sqlHR.GetExecuteScalar(txtGetMSGID, out strErrMassage));

                    if (pfYearID > 0)
                    {
                        // The batch opens with a row-numbered select and ends with the UPDATE, and
                        // both go to the server in one UpdateDB call. With PF_Yearid = 5, the
                        // select filters PF_Year_ID = 4 and rownumber = 5.
                        txtGetMSGID = string.Empty + "WITH ROWS AS (SELECT [PF_Year_ID],ROW_NUMBER() OVER (Order by PF_Year_ID) AS rownumber  FROM PF_YearMaster WHERE ";
                        txtGetMSGID = txtGetMSGID + "PF_Year_ID = " + (ValueConverter.Int(dic["PF_Yearid"]) - 1) + " AND is_deleted =0 AND Cmp_Id = " + Users.CompanyID + ") SELECT [PF_Year_ID] ";
                        txtGetMSGID = txtGetMSGID + "FROM ROWS WHERE rownumber = " + ValueConverter.Int(dic["PF_Yearid"]) + " AND is_deleted =0 AND Cmp_Id = " + ValueConverter.Int(dic["PF_Yearid"]) + StringTable.ResolveString(143290113);
                        // Marks the year closed and records the closing user and the server time
                        // via GETDATE().
                        txtGetMSGID = txtGetMSGID + " UPDATE PF_YearMaster SET  Year_Close = 1,Year_Close_By ='" + Users.UserID + "',Year_Close_On=GETDATE()";
                        txtGetMSGID = txtGetMSGID + "WHERE PF_Year_ID = " + pfYearID + " AND is_deleted =0 AND Cmp_Id = " + Users.CompanyID;
                        iVal = ValueConverter.Int(sqlHR.UpdateDB(txtGetMSGID, out strErrMassage));
                    }

                    if (ValueConverter.Bool(dic["Add_Year"]))
                    {
                        // Reloads the year found by the scalar query so its Year_From and Year_To
                        // can seed the new year.
                        txtGetMSGID = string.Empty + "SELECT * FROM PF_YearMaster WHERE PF_Year_Id = " + pfYearID + " AND Cmp_Id =" + Users.CompanyID + StringTable.ResolveString(143290113);
                        dt = sqlHR.ExecuteDataTable(txtGetMSGID, out strErrMassage);
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            // Writes into the caller's dictionary, so these keys are still there
                            // after the call and SavePF_YearMaster reads them from the same
                            // object.
                            dic["PF_YearIDNew"] = pfYearID;
                            dic["Year_FromNew"] = ValueConverter.Str(dt.Rows[0]["Year_To"]);
                            dic["Year_ToNew"] = ValueConverter.Str(dt.Rows[0]["Year_From"]);
                            iVal = SavePF_YearMaster(dic);
                        }
                    }
                }
                else if (ValueConverter.Str(dic["WHERE"]) == "SavePF_YearMaster")
                {
                    iVal = SavePF_YearMaster(dic);
                }
                // Whatever branch ran, this value replaces iVal. The counts from UpdateDB and
                // SavePF_YearMaster are therefore not what gets returned, and the
                // SavePF_YearMaster branch returns 0.
                iVal = pfYearID;
            }
            return iVal;

        }

        int IDao.UpdateData(object obj, out string strErrMassage)
        {
            strErrMassage = string.Empty;
            int iVal = 0;
            string txtGetMSGID = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary dic = (HybridDictionary)obj;


                if (ValueConverter.Str(dic["WHERE"]) == "UpdatePF_YearMaster")
                {
                    // A new year is added only when Add_Year is set and Year_Close is not, and
                    // this happens before the row itself is updated.
                    if (ValueConverter.Bool(dic["Add_Year"]) && !ValueConverter.Bool(dic["Year_Close"]))
                    {
                        iVal = SavePF_YearMaster(dic);
                    }
                    // Year_Desc goes through StrDBSafe and Year_Code through Int before being
                    // joined in. The row updated is the one keyed by PF_YearIDNew, not PF_Yearid.
                    txtGetMSGID = string.Empty + "UPDATE PF_YearMaster SET Year_Code = " + ValueConverter.Int(dic["Year_Code"]) + ",Year_Desc ='" + ValueConverter.StrDBSafe(dic["Year_Desc"]) + "',";
                    txtGetMSGID = txtGetMSGID + StringTable.ResolveString(144154946) + ValueConverter.Int(dic["Year_Close"]) + StringTable.ResolveString(144154932) + ValueConverter.Int(dic["PF_YearIDNew"]) + " AND Cmp_Id =" + Users.CompanyID;
                    // Overwrites any count returned by SavePF_YearMaster above, so the caller sees
                    // only this UPDATE's result.
                    iVal = sqlHR.UpdateDB(txtGetMSGID, out strErrMassage);
                }
                else if (ValueConverter.Str(dic["WHERE"]) == "DeletePF_YearMaster")
                {
                    // The caller must supply a DataTable under "AssignTable". Each row adds one
                    // soft-delete statement, and all of them run in a single UpdateDB call.
                    DataTable dt = (DataTable)dic["AssignTable"];
                    string txtGetMSG = string.Empty;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // This is a soft delete that sets Is_Deleted and records who deleted the
                        // row and when; the row itself stays in the table.
                        txtGetMSG = txtGetMSG + "UPDATE PF_YearMaster SET Is_Deleted =1,Deleted_By = '" + ValueConverter.StrDBSafe(dt.Rows[i]["Deleted_By"]) + "'";
                        txtGetMSG = txtGetMSG + ",Deleted_On = GETDATE() WHERE PF_Year_ID = " + ValueConverter.Int(dt.Rows[i]["PF_Year_ID"]) + StringTable.ResolveString(144154725);
                    }
                    iVal = sqlHR.UpdateDB(txtGetMSG, out strErrMassage);
                }
            }
            return iVal;
        }
        /// <summary>
        /// Copies per-row values into the year given by PF_YearIDNew. Error text stays in a local
        /// variable, so callers see only the returned count, which is 0 when the read fails or
        /// finds no rows.
        /// </summary>
        private int SavePF_YearMaster(HybridDictionary dic)
        {
            string txtGetMSGID = string.Empty;
            int iVal = 0;
            string strErrMassage = string.Empty;

            txtGetMSGID = StringTable.ResolveString(144154734) + ValueConverter.Int(dic["Year_FromNew"]) + StringTable.ResolveString(144158468) + ValueConverter.Int(dic["Year_ToNew"]);
            txtGetMSGID = txtGetMSGID + StringTable.ResolveString(144158491) + Users.CompanyID + StringTable.ResolveString(143288242);
            // The extra filter is added only when the dictionary holds a non-blank value under
            // that resolved key, and the value is passed through StrDBSafe first.
            if (!ValueConverter.IsBlank(dic[StringTable.ResolveString(143273009)]))
            {
                txtGetMSGID = txtGetMSGID + StringTable.ResolveString(144158681) + ValueConverter.StrDBSafe(dic[StringTable.ResolveString(143273009)]) + StringTable.ResolveString(143290113);
            }
            txtGetMSGID = txtGetMSGID + StringTable.ResolveString(142990924);

            DataTable dtMax = sqlHR.ExecuteDataTable(txtGetMSGID, out strErrMassage);

            if (dtMax != null)
            {
                // Appends to the text already built instead of starting a new string, so the batch
                // sent later still begins with the query that filled dtMax.
                txtGetMSGID = txtGetMSGID + StringTable.ResolveString(144158601) + ValueConverter.Int(dic["PF_Yearid"]) + StringTable.ResolveString(144158458) + ValueConverter.Int(dic["PF_Yearid"]);
                txtGetMSGID = txtGetMSGID + StringTable.ResolveString(144158043) + ValueConverter.Int(dic["PF_Yearid"]) + StringTable.ResolveString(143290113);
                // Each row adds one statement block carrying the company, PF_YearIDNew, the row's
                // id and six Dbl-converted amounts, tagged with PF_Yearid.
                for (int i = 0; i < dtMax.Rows.Count; i++)
                {
                    txtGetMSGID = txtGetMSGID + StringTable.ResolveString(144158143) + ValueConverter.Int(dtMax.Rows[i][StringTable.ResolveString(143267790)]) + StringTable.ResolveString(144157811);
                    txtGetMSGID = txtGetMSGID + StringTable.ResolveString(144157926) + Users.CompanyID + StringTable.ResolveString(143331851) + ValueConverter.Int(dic["PF_YearIDNew"]);
                    txtGetMSGID = txtGetMSGID + StringTable.ResolveString(144157671) + ValueConverter.Int(dtMax.Rows[i][StringTable.ResolveString(143267790)]);
                    txtGetMSGID = txtGetMSGID + StringTable.ResolveString(144157308) + ValueConverter.Dbl(dtMax.Rows[i][StringTable.ResolveString(144157218)]);
                    txtGetMSGID = txtGetMSGID + StringTable.ResolveString(143331851) + ValueConverter.Dbl(dtMax.Rows[i][StringTable.ResolveString(144157238)]);
                    txtGetMSGID = txtGetMSGID + StringTable.ResolveString(143331851) + ValueConverter.Dbl(dtMax.Rows[i][StringTable.ResolveString(144157197)]);
                    txtGetMSGID = txtGetMSGID + StringTable.ResolveString(144356050) + ValueConverter.Dbl(dtMax.Rows[i][StringTable.ResolveString(144157212)]);
                    txtGetMSGID = txtGetMSGID + StringTable.ResolveString(143331851) + ValueConverter.Dbl(dtMax.Rows[i][StringTable.ResolveString(144157423)]);
                    txtGetMSGID = txtGetMSGID + StringTable.ResolveString(143331851) + ValueConverter.Dbl(dtMax.Rows[i][StringTable.ResolveString(144157381)]);
                    txtGetMSGID = txtGetMSGID + StringTable.ResolveString(144157385) + ValueConverter.Int(dic["PF_Yearid"]) + StringTable.ResolveString(143273497);
                }

                // With no rows the batch is never run and iVal stays 0.
                if (dtMax.Rows.Count > 0)
                {
                    iVal = sqlHR.UpdateDB(txtGetMSGID, out strErrMassage);
                }
            }
            return iVal;
        }
        #endregion
    }
}
