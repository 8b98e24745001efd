/*
 * Serves report data for printing through three IDao entry points keyed by the Option entry of a
 * HybridDictionary. SelectData runs employee queries, GetStringData only assembles and returns
 * query text, and SelectObject returns a filled DSReports dataset. For TSReport, SelectObject
 * parses XML stored in tblCallsMain rows and merges each table into ds. The other report options
 * first assign the strSql field and then call FillDataset, which runs that text and leaves any
 * error in fillErrMsg for the caller to copy into Msg. Because both fields belong to the instance,
 * FillDataset always runs whatever strSql was last assigned.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using System.Data.SqlClient;
using System.IO;
using System.Xml;

using DAL;
using EasyPay;
using EasyPay.Model;
using Conversion;

using IXTARIX.Core;
using IXTARIX.Dataset;

namespace IXTARIX.Model.DAO.MsSql
{
    public class Print: BaseDao, EasyPay.Model.DAO.IDao
    {
        #region Declaration

        /// <summary>
        /// Set by SelectObject before each FillDataset call, which reads it as the adapter's
        /// command text.
        /// </summary>
        string strSql = string.Empty;
        string fillErrMsg = string.Empty;

        MSDataTier msd = new MSDataTier();

        /// <summary>
        /// Prohibits DTDs and uses no resolver. Stored XML carrying a DOCTYPE therefore makes the
        /// reader throw instead of being processed, and no external resource is fetched.
        /// </summary>
        static readonly XmlReaderSettings xmlSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };

        #endregion

        #region Model.DAO.IDao Members

        /// <summary>
        /// Explicit interface member, reachable only through IDao. It returns null with an empty
        /// Msg when o is not a HybridDictionary or Option is neither Record nor GetEmployeeDetails.
        /// </summary>
        DataTable EasyPay.Model.DAO.IDao.SelectData(object o, out string Msg)
        {
            Msg = string.Empty;

            if (o is HybridDictionary)
            {
                HybridDictionary hd = (HybridDictionary)o;

                string Qry = string.Empty;

                if (C.Str(hd["Option"]) == nameof(Attributes.Record))
                {
                    // isnull turns each missing name part into an empty string so the
                    // concatenation is never NULL: first name A, no middle name and last name B
                    // give A, two spaces, then B. A NULL Gender counts as M, and any value other
                    // than M reads Female.
                    Qry = @"Select tn.EmployeeId, isnull(tn.FirstName,'') + ' ' + isnull(tn.MiddleName,'') + ' ' + isnull(tn.LastName,'') as EmployeeName" +
                        " , Case WHEN isnull(tn.Gender,'M')='M' THEN 'Male' ELSE 'Female' END as Gender" +
                        " From tblEmployees as tn Left Join tblAgeGroup as ag on DATEDIFF(Year, tn.Dob, Getdate()) >= ag.FromAge and DATEDIFF(Year,tn.dob, Getdate())<=ag.ToAge" +
                        " Where tn.isActive=1 AND tn.CompanyId=" + Users.CompanyID + "" + C.Int(hd[""]) + "" + C.Int(hd["EmployeeId"]) +
                        "" + Users.CompanyID + "" + C.Int(hd["EmployeeId"]) + "" + C.Int(hd[""]) + "";

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
                else if (C.Str(hd["Option"]) == nameof(Attributes.GetEmployeeDetails))
                {
                    // Select * returns the columns of both joined tables. The left join keeps
                    // employees with no matching age group. FromAge and ToAge are both inclusive,
                    // and DATEDIFF(Year, ...) counts year boundaries crossed rather than completed
                    // years.
                    Qry = "Select * " +
                        " From tblEmployees as tn Left Join tblAgeGroup as ag on DATEDIFF(Year, tn.Dob, Getdate()) >= ag.FromAge and DATEDIFF(Year,tn.dob, Getdate())<=ag.ToAge" +
                        " Where tn.isActive=1 AND tn.CompanyId=" + Users.CompanyID;

                    return msd.ExecuteDataTable(Qry, out Msg);
                }
            }
            return null;
        }

        /// <summary>
        /// Returns query text instead of running it, and Msg is never set to anything but empty
        /// here.
        /// </summary>
        string EasyPay.Model.DAO.IDao.GetStringData(object o, out string Msg)
        {
            Msg = string.Empty;

            if (o is HybridDictionary)
            {
                HybridDictionary hd = (HybridDictionary)o;

                string cq = string.Empty;

                if (C.Str(hd["Option"]) == nameof(Attributes.Record) || C.Str(hd["Option"]) == nameof(Attributes.Old)
                    || C.Str(hd["Option"]) == nameof(Attributes.NonTarRecord) || C.Str(hd["Option"]) == nameof(Attributes.RecordFee))
                {
                    // The Search branch is taken only when the key is present and C.Bool of its
                    // value is true. Otherwise the shorter text below is built.
                    if (hd.Contains("Search") && C.Bool(hd["Search"]))
                    {
                        cq = "" + C.Int(hd["EmployeeId"]) + "" + Users.CompanyID + "" + C.Int(hd["EmployeeId"]) + "" + Users.CompanyID + "";

                        // Fid has its single quotes doubled before being spliced in, so AB'C
                        // becomes AB''C inside the SQL literal.
                        cq = cq + "" + (C.Str(hd[""]) == string.Empty ? string.Empty : C.Str(hd[""]) + "") + "" + C.Int(hd["EmployeeId"]) +
                            "" + C.Str(hd["Fid"]).Replace("'", "''") + "" + Users.TanRegistrationPid + "" + Users.CompanyID + "";
                    }
                    else
                    {
                        cq = "" + (C.Str(hd[""]) == string.Empty ? string.Empty : C.Str(hd[""]) + "") + "" + C.Int(hd["EmployeeId"]) +
                            "" + C.Str(hd["Fid"]).Replace("'", "''") + "" + Users.TanRegistrationPid + "" + Users.CompanyID + "";
                    }

                    return cq;
                } 
                else if (C.Str(hd["Option"]) == nameof(Attributes.ItrSaving))
                {
                    cq = C.Str(hd[""]) + "" + C.Str(hd[""]) + "";

                    return cq;
                }
            }
            return null;
        }

        /// <summary>
        /// Creates a fresh DSReports for each call and returns null only when o is not a
        /// HybridDictionary or no option matches.
        /// </summary>
        object EasyPay.Model.DAO.IDao.SelectObject(object o, out string Msg)
        {
            Msg = string.Empty;

            DSReports ds = new DSReports();

            DataTable dt = null, dtResult = null, dtMonthly = null, dtCompany = null, dtEmployee = null;

            if (o is HybridDictionary)
            {
                HybridDictionary hd = (HybridDictionary)o;

                string strDetails = string.Empty;

                // Cleared at the start of each call so that no earlier query text carries over
                // into this one.
                strSql = string.Empty;

                if (C.Str(hd["Option"]) == nameof(Attributes.TSReport))
                {
                    strSql = "select * from tblCallsMain where Fid='" + C.Str(hd["Fid"]).Replace("'", "''") + "'";

                    dt = msd.ExecuteDataTable(strSql, out Msg);

                    StringReader sr;

                    // Each tblCallsMain row carries XML text in several columns. Every text is
                    // parsed into a new DataTable and merged into the matching typed table of ds,
                    // so rows from all matching records accumulate.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        sr = new StringReader(C.Str(dt.Rows[i][""]));
                        dtResult = new DataTable();
                        // DataTable.ReadXml builds columns from a schema inside the text, so the
                        // stored XML must carry one or the read fails.
                        dtResult.ReadXml(XmlReader.Create(sr, xmlSettings));
                        ds.dtResult.Merge(dtResult);

                        sr = new StringReader(C.Str(dt.Rows[i][""]));
                        dtMonthly = new DataTable();
                        dtMonthly.ReadXml(XmlReader.Create(sr, xmlSettings));
                        ds.dtMonthlyData.Merge(dtMonthly);

                        // Company data is taken from the first row only, so ds.dtCompany gets a
                        // single copy even when several rows match.
                        if (i == 0)
                        {
                            sr = new StringReader(C.Str(dt.Rows[i][""]));
                            dtCompany = new DataTable();
                            dtCompany.ReadXml(XmlReader.Create(sr, xmlSettings));
                            ds.dtCompany.Merge(dtCompany);
                        }

                        sr = new StringReader(C.Str(dt.Rows[i][""]));
                        dtEmployee = new DataTable();
                        dtEmployee.ReadXml(XmlReader.Create(sr, xmlSettings));
                        ds.dtEmployee.Merge(dtEmployee);
                    }

                    return ds;
                }
                else if (C.Str(hd["Option"]) == nameof(Attributes.CallBackTs))
                {
                    if (C.Str(hd[""]) == "")
                        strDetails = "";
                    else if (C.Str(hd[""]) == "")
                        strDetails = "";
                    else if (C.Str(hd[""]) == "")
                        strDetails = "";

                    strSql = "" + C.Int(hd["EmployeeId"]) + "" + C.Str(hd["Fid"]).Replace("'", "''") + "" + Users.CompanyID + "" + C.Int(hd[""]) + "";
                    strSql += strDetails;
                    strSql += "";

                    // Runs only after strSql is complete, because FillDataset reads the field. Any
                    // fill error is then copied into Msg.
                    FillDataset(ref ds, "");
                    Msg = fillErrMsg;

                    dtCompany = ds.Tables[""];

                    // NewRow only shapes a row to the table's columns. The row becomes part of
                    // dtCompany at Rows.Add below.
                    DataRow dr = dtCompany.NewRow();

                    // Users.TDSCompanyName is used unless C.IsBlank reports it blank, in which
                    // case Users.CompanyName fills the slot.
                    dr[""] = C.IsBlank(Users.TDSCompanyName) ? Users.CompanyName : Users.TDSCompanyName;
                    dr[""] = TAN.CompanyPAN;
                    dr[""] = TAN.TanRegistrationNo;
                    dr[""] = TAN.TanTdsCircle;
                    dr[""] = AppManager.AccountingYear;
                    dr[""] = AppManager.AssessmentYear;
                    dr[""] = TAN.TanRegistrationAddress;
                    dr[""] = TAN.TanRegistrationAddress1;
                    dr[""] = TAN.TanRegistrationAddress2;
                    dr[""] = TAN.TanRegistrationAddress3;
                    dr[""] = TAN.TanRegistrationAddress4;
                    dr[""] = TAN.TanRegistrationCity;
                    dr[""] = TAN.TanRegistrationPincode;
                    dr[""] = TAN.TanRegistrationState;
                    dr[""] = C.Date(hd[""]);
                    dr[""] = Users.CompanyID;
                    dr[""] = TAN.TanRegistrationCitAddress;
                    dr[""] = TAN.TanRegistrationCitCity;
                    dr[""] = TAN.TanRegistrationCitPincode;

                    dtCompany.Rows.Add(dr);

                    return ds;
                } 
                else if (C.Str(hd["Option"]) == "TransferTS")
                {
                    strSql = "" + C.Int(hd["EmployeeId"]) + "" + C.Int(hd[""]) + "" + Users.CompanyID + "" + Users.TanRegistrationPid;

                    FillDataset(ref ds, "");
                    Msg = fillErrMsg;

                    return ds;
                }
            }
            return null;
        }

        #endregion

        #region User Functions

        /// <summary>
        /// Fills the named table of ds from strSql. The adapter opens and closes the connection
        /// itself during Fill. Exceptions from Fill are caught and not rethrown, so a failing query
        /// leaves ds with whatever loaded, and its message is kept in fillErrMsg.
        /// </summary>
        public void FillDataset(ref DSReports ds, string tblname)
        {
            // Cleared first so that a message left by an earlier fill is not reported for this
            // one.
            fillErrMsg = string.Empty;
            string strConnString = DBConnStrings.GetConnStr();

            SqlConnection nwindConn = new SqlConnection(strConnString);

            // The command text comes from the strSql field rather than a parameter, so the caller
            // must assign it before calling.
            SqlDataAdapter da = new SqlDataAdapter(strSql, nwindConn);

            if (nwindConn.State != ConnectionState.Closed || nwindConn.State != ConnectionState.Broken)
            {
                nwindConn.Close();
            }

            try
            {
                // With the adapter's default settings, Fill adds a table named tblname to ds if
                // none exists, then appends the result rows to it.
                da.Fill(ds, tblname);
            }
            catch (Exception ex)
            {
                fillErrMsg = ex.Message;
            }
            finally
            {
                if (nwindConn.State != ConnectionState.Closed || nwindConn.State != ConnectionState.Broken)
                {
                    nwindConn.Close();
                }
            }
        }

        #endregion
    }
}
