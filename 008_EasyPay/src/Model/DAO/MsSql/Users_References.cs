/*
 * Builds an in-memory table for a GETTABLE request that shows, for each PayrollMain row of the
 * current company at a given marker, which reference values, division merge IDs and department
 * reference values are linked to it. It also offers a SAVE update that clears Resource on one
 * payroll row. SelectData first reads Hangfire_PayrollTable to add dynamic columns. For each
 * payroll row it then queries Division, Users_References, Division again and Department, tying
 * them together through a comma-separated list of division IDs whose description contains the
 * payroll Description. Every query goes through vDataTier and filters on Users.CompanyID, so that
 * value must be set before either method is called.
 */
using System;
using System.Data;
using System.Collections.Specialized;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// Data Access Object for Users References
    /// </summary>

    public class Users_References : BaseDao, IDao
    {
        #region Fields
        /// <summary>
        /// Each DAO instance holds its own data-tier object, and every statement in this class runs
        /// through it.
        /// </summary>
        private DAL.MSDataTier vDataTier = new DAL.MSDataTier();
        #endregion

        #region Constructors

        /// <summary>
        /// Constructors
        /// </summary>

        public Users_References() { }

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

            // An argument that is not a HybridDictionary, or a TransType other than GETTABLE,
            // yields null instead of a table.
            if (p_oValue is HybridDictionary)
            {
                DataTable odtTable = new DataTable();

                HybridDictionary pData = (HybridDictionary)p_oValue;

                if (Conversion.C.Str(pData["TransType"]) == "GETTABLE")
                {
                    // These five string columns come before the dynamic ones, so their positions
                    // stay fixed whatever the number of payroll tables.
                    odtTable.Columns.Add("UsersReferenceID", typeof(string));
                    odtTable.Columns.Add("EmployeeID", typeof(string));
                    odtTable.Columns.Add("PayrollEasyPayIDs", typeof(string));
                    odtTable.Columns.Add("DivisionIDs", typeof(string));
                    odtTable.Columns.Add("DepartmentIDs", typeof(string));

                    string mySQL = "SELECT * FROM Hangfire_PayrollTable WHERE CompanyID=" + Users.CompanyID;

                    DataTable odtPCTable = vDataTier.ExecuteDataTable(mySQL, out p_strErrMsg);
                    int intLoop;

                    for (intLoop = 0; intLoop < odtPCTable.Rows.Count; intLoop++)
                    {
                        // Adds one string column per Hangfire_PayrollTable row, named by its
                        // PayrollTableID. Column names must be distinct, so a repeated
                        // PayrollTableID, or one equal to a fixed column name, makes Columns.Add
                        // throw a DuplicateNameException.
                        odtTable.Columns.Add(Conversion.C.Str(odtPCTable.Rows[intLoop]["PayrollTableID"]), typeof(string));
                    }

                    // Marker limits the rows to one payroll marker, and ordering by
                    // PayrollEasyPayID fixes the order of the output rows.
                    mySQL = "SELECT PayrollEasyPayID,EmployeeID,Description FROM PayrollMain WHERE CompanyID=" + Users.CompanyID +
                            " AND PayrollMarker=" + Conversion.C.Int(pData["Marker"]) + " ORDER BY PayrollMarker,PayrollEasyPayID";

                    DataTable odtEmpTable = vDataTier.ExecuteDataTable(mySQL, out p_strErrMsg);
                    int i;
                    int j;

                    // Produces one output row per PayrollMain row. Four queries run inside the
                    // loop, so n payroll rows cost 2 + 4n round trips; for example, 10 rows cost
                    // 42.
                    for (i = 0; i < odtEmpTable.Rows.Count; i++)
                    {
                        DataRow odRow = odtTable.NewRow();

                        odRow["UsersReferenceID"] = Conversion.C.Str(odtEmpTable.Rows[i]["PayrollEasyPayID"]);
                        odRow["EmployeeID"] = Conversion.C.Str(odtEmpTable.Rows[i]["EmployeeID"]);

                        //get all divisions matching the description

                        mySQL = "SELECT DivisionID,DivisionDescription FROM Division WHERE CompanyID=" + Users.CompanyID;

                        // Collects the IDs of the linked divisions as a list with a trailing
                        // comma, such as "3,17,". The bounded matches below rely on that trailing
                        // comma.
                        string vDivID = string.Empty;
                        DataTable odvtDTable = vDataTier.ExecuteDataTable(mySQL, out p_strErrMsg);

                        for (j = 0; j < odvtDTable.Rows.Count; j++)
                        {
                            string myDivisionDescription = Conversion.C.Str(odvtDTable.Rows[j]["DivisionDescription"]);

                            // This is a substring match: Description "North" links both "North"
                            // and "North East". An empty Description is contained in every string,
                            // so it links every division.
                            if (myDivisionDescription.Contains(Conversion.C.Str(odtEmpTable.Rows[i]["Description"])))
                            {
                                vDivID = vDivID + Conversion.C.Str(odvtDTable.Rows[j]["DivisionID"]) + ',';
                            }
                        }

                        mySQL = "SELECT ReferenceID,ReferenceValue FROM Users_References WHERE CompanyID=" + Users.CompanyID;

                        DataTable odtReferenceTable = vDataTier.ExecuteDataTable(mySQL, out p_strErrMsg);
                        string sPayrollIDs = string.Empty;

                        for (j = 0; j < odtReferenceTable.Rows.Count; j++)
                        {
                            string strReferenceID = Conversion.C.Str(odtReferenceTable.Rows[j]["ReferenceID"]);

                            // Prefixing a comma and searching for ",ID," matches whole tokens
                            // only. With vDivID "3,17,", the text ",3,17," contains ",17," but not
                            // ",1,", so ID 1 is not matched by 17. Rows whose ReferenceID reads
                            // "NULL" are skipped.
                            if (strReferenceID != "NULL" && ("," + vDivID).Contains("," + strReferenceID + ","))
                            {
                                sPayrollIDs = sPayrollIDs + Conversion.C.Str(odtReferenceTable.Rows[j]["ReferenceValue"]) + ',';
                            }
                        }

                        if (sPayrollIDs != string.Empty)
                        {
                            // Trim drops the trailing comma, so "10,11," becomes "true,10,11". The
                            // "true,"/"false" prefix tells a consumer whether any values follow.
                            odRow["PayrollEasyPayIDs"] = "true," + sPayrollIDs.Trim(',');
                        }
                        else
                        {
                            odRow["PayrollEasyPayIDs"] = "false";
                        }

                        // Division is read a second time, this time for ReferenceID and
                        // DivisionMergeID, and matched against the same vDivID list.
                        mySQL = "SELECT ReferenceID,DivisionMergeID FROM Division WHERE CompanyID=" + Users.CompanyID;

                        DataTable odtDivisionTable = vDataTier.ExecuteDataTable(mySQL, out p_strErrMsg);
                        string sDivisionIDs = string.Empty;

                        for (j = 0; j < odtDivisionTable.Rows.Count; j++)
                        {
                            string divreferenceid = Conversion.C.Str(odtDivisionTable.Rows[j]["ReferenceID"]);

                            if (divreferenceid != "NULL" && ("," + vDivID).Contains("," + divreferenceid + ","))
                            {
                                sDivisionIDs = sDivisionIDs + Conversion.C.Str(odtDivisionTable.Rows[j]["DivisionMergeID"]) + ',';
                            }
                        }

                        if (sDivisionIDs != string.Empty)
                        {
                            odRow["DivisionIDs"] = "true," + sDivisionIDs.Trim(',');
                        }
                        else
                        {
                            odRow["DivisionIDs"] = "false";
                        }

                        // Department's ReferenceID is compared with the collected division IDs,
                        // not with department IDs, using the same bounded match.
                        mySQL = "SELECT ReferenceID,ReferenceValue FROM Department WHERE CompanyID=" + Users.CompanyID;

                        DataTable odtDepartTable = vDataTier.ExecuteDataTable(mySQL, out p_strErrMsg);
                        string sDepartmentIDs = string.Empty;

                        for (j = 0; j < odtDepartTable.Rows.Count; j++)
                        {
                            string strDepID = Conversion.C.Str(odtDepartTable.Rows[j]["ReferenceID"]);

                            if (strDepID != "NULL" && ("," + vDivID).Contains("," + strDepID + ","))
                            {
                                sDepartmentIDs = sDepartmentIDs + Conversion.C.Str(odtDepartTable.Rows[j]["ReferenceValue"]) + ',';
                            }
                        }

                        if (sDepartmentIDs != string.Empty)
                        {
                            odRow["DepartmentIDs"] = "true," + sDepartmentIDs.Trim(',');
                        }
                        else
                        {
                            odRow["DepartmentIDs"] = "false";
                        }

                        odtTable.Rows.Add(odRow);
                    }

                    // Each query overwrites p_strErrMsg, so the caller sees only the message set
                    // by the last query.
                    return odtTable;
                }

            }

            return null;
        }

        /// <summary>
        /// Update data into the database and return TRUE or FALSE
        /// </summary>
        /// <param name="p_oValue">p_oValue</param>
        /// <param name="p_strErrMsg">errors</param>
        /// <returns>TRUE or FALSE</returns>

        int IDao.UpdateData(object p_oValue, out string p_strErrMsg)
        {
            p_strErrMsg = string.Empty;
            string vSQL = string.Empty;
            int intRetVal = 0;

            if (p_oValue is HybridDictionary)
            {
                HybridDictionary pData = (HybridDictionary)p_oValue;

                // Only TransType SAVE builds a statement, and it clears Resource for a single
                // PayrollEasyPayID within the current company.
                if (Conversion.C.Str(pData["TransType"]) == "SAVE")
                {
                    vSQL = "UPDATE Users_References SET Resource=0 WHERE PayrollEasyPayID=" +
                        Conversion.C.Int(pData["PayrollEasyPayID"]) + " AND CompanyID=" + Users.CompanyID;
                }
            }

            // The value returned by UpdateDB is passed back to the caller unchanged.
            intRetVal = vDataTier.UpdateDB(vSQL, out p_strErrMsg);

            return intRetVal;
        }
        #endregion
    }
}
