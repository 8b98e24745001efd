/*
 * Builds report data and SQL text for printing through the IDao interface. SelectData,
 * GetStringData and SelectObject each read the "ftype" entry of a HybridDictionary and pick a
 * branch. SelectData returns a DataTable from DAL.MSDataTier. GetStringData returns SQL update
 * text or a markup string without executing anything. SelectObject fills a new typed DSReports
 * dataset; for the Form 16 and challan reports it first stores the query in selectInnerJoinQuery,
 * then calls FillDataset, which runs that stored query into a named table and leaves any error in
 * fillErrMsg for copying into errMsg. Unmatched input yields null.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Web;
using System.Data.SqlClient;
using EasyPay.Model;
using EasyPay.Model.DAO;
using CALDABEX.Model.DAO;
using Telerik.Web.UI;
using CALDABEX.Dataset;
using System.IO;
using EasyPay;

namespace CALDABEX.Model.DAO.MsSql
{
    /// <summary>
    /// Summary description for Print
    /// </summary>
	public class Print : BaseDao, IDao
	{
        #region Global Variables
        /// <summary>
        /// Carries the query from SelectObject to FillDataset. It must be assigned before
        /// FillDataset is called, since FillDataset takes no query argument.
        /// </summary>
        private string selectInnerJoinQuery= string.Empty;
        /// <summary>
        /// Written by FillDataset: empty on success, the exception message on failure. SelectObject
        /// copies it into errMsg right after each fill.
        /// </summary>
        private string fillErrMsg = string.Empty;
        DAL.MSDataTier dataTier = new DAL.MSDataTier();
        #endregion Global Variables

        #region Consructor
		public Print()
		{
		}
        #endregion

        #region Methods
        #region DataTable SelectData(Object obj, out string errMsg)
        /// <summary>
        /// Explicit IDao implementation. errMsg starts empty and stays empty on the null paths.
        /// </summary>
        DataTable IDao.SelectData(Object obj, out string errMsg)
        {
            errMsg = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hdparam = (HybridDictionary)obj;
                string query = string.Empty;
                if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.PrintForm)
                {
                    // Lists vouchers with RecordStatus 2 that are not yet printed and were
                    // prepared by a login of the same EID. vt is used twice, for vtype and for the
                    // month of vDate, so vt 3 keeps type-3 vouchers dated in March. tid is also
                    // used twice: as TanRegistrationPid and as the value PeriodPID must differ
                    // from. isnull turns NULL Printed, vtype and PeriodPID into 0 before
                    // comparing, and results are sorted by vDate.
                    query = @"  select pid, clientname, bookname, voucherpid, VNo, vtype, vDate, Currency,  Debit, Credit, Amtcur, NoOfQty, RefNo, chalqty1 from CashBookTransMaster where PreparedByPID in (select loginpid from LoginMaster where EID=" + EasyPay.Users.CompanyID + @") and isnull(Printed,0)=0 and RecordStatus=2 and isnull(vtype,0)=" + Conversion.C.Int(hdparam["vt"]) + " and TanRegistrationPid=" + Conversion.C.Int(hdparam["tid"]) + " and CompanyID=" + EasyPay.Users.CompanyID + " and isnull(PeriodPID,0)<>" + Conversion.C.Int(hdparam["tid"]) + " and datepart(mm,vdate)=" + Conversion.C.Int(hdparam["vt"]) + " order by vDate";
                    return dataTier.ExecuteDataTable(query, out errMsg);
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.ActivePeriod)
                {
                    // Returns the PeriodPID column of TDSMaster, one row per TDSMaster row with
                    // the company's EID.
                    query = @"select PeriodPID from TDSMaster where EID=" + EasyPay.Users.CompanyID;
                    return dataTier.ExecuteDataTable(query, out errMsg);
                }
            }
            return null;
        }
        #endregion 
      
        #region string GetStringData(Object obj, out string errMsg)
        /// <summary>
        /// Returns SQL text only; nothing here is sent to the database, so the caller must run the
        /// returned statements.
        /// </summary>
        string IDao.GetStringData(Object obj, out string errMsg)
        {
            errMsg = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary hdparam = (HybridDictionary)obj;
                string query = string.Empty;
                
                // Four ftype values share this branch and build the same statements.
                if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.PrintForm || Conversion.C.Str(hdparam["ftype"]) == ConstantClass.TDSEmployeeTDSInfo || Conversion.C.Str(hdparam["ftype"]) == ConstantClass.TDSForm16 || Conversion.C.Str(hdparam["ftype"]) == ConstantClass.TDSForm24Q)
                {
                    // Contains is checked first, so a missing rdSamePayee key takes the else path.
                    if (hdparam.Contains("rdSamePayee") && (Conversion.C.Bool(hdparam["rdSamePayee"])))
                    {
                        // Five UPDATE statements are joined by semicolons into one batch. They set
                        // the cheque type on IncomedetailsMaster, set status 'F' on
                        // IncomeTaxSumMaster, set the payee name, clear panno, and move the
                        // employee's IncomeTaxSumMaster rows to tid.
                        query = @"update IncomedetailsMaster set empchequetype='Cheque' where tanregistrationpid=" + Conversion.C.Int(hdparam["tid"]) + " and CompanyID=" + EasyPay.Users.CompanyID + " ; update IncomeTaxSumMaster set status='F' where TanRegistrationPid=" + Conversion.C.Int(hdparam["tid"]) + " and CompanyID=" + EasyPay.Users.CompanyID + " ;";
                        // An empty tanpayee writes an empty name; otherwise the escaped value gets
                        // a trailing hyphen, so tanpayee ABC stores 'ABC-'. Rows are matched on
                        // tid, on empid, and on TdsPayee equal to
                        // EasyPay.Users.TanRegistrationPid.
                        query = query + " update incometaxmaster set AssessmentPayeeName='" + (Conversion.C.Str(hdparam["tanpayee"]) == string.Empty ? string.Empty : EscapeSql(Conversion.C.Str(hdparam["tanpayee"])) + @"-") + "' where tanregistrationpid=" + Conversion.C.Int(hdparam["tid"]) + " and EmployeePid='" + EscapeSql(Conversion.C.Str(hdparam["empid"])) + "' and TdsPayee=" + EasyPay.Users.TanRegistrationPid + " and incometaxmaster.CompanyID=" + EasyPay.Users.CompanyID + " ;";
                        query = query + " update incomesummarymaster set panno=null where employeepid='" + EscapeSql(Conversion.C.Str(hdparam["empid"])) + "' and CompanyID=" + EasyPay.Users.CompanyID + ";";
                        query = query + " update IncomeTaxSumMaster set TanRegistrationPid=" + Conversion.C.Int(hdparam["tid"]) + " where TdsPayee=" + EasyPay.Users.TanRegistrationPid + " and employeepid='" + EscapeSql(Conversion.C.Str(hdparam["empid"])) + "' and CompanyID=" + EasyPay.Users.CompanyID;
                    }
                    else
                    {
                        // A single statement: the same payee-name rule as above, plus
                        // EmpChequeType 'CASH'.
                        query = @"update incometaxmaster set AssessmentPayeeName='" + (Conversion.C.Str(hdparam["tanpayee"]) == string.Empty ? string.Empty : EscapeSql(Conversion.C.Str(hdparam["tanpayee"])) + @"-") + "', EmpChequeType='CASH' where tanregistrationpid=" + Conversion.C.Int(hdparam["tid"]) + " and EmployeePid='" + EscapeSql(Conversion.C.Str(hdparam["empid"])) + "' and TdsPayee=" + EasyPay.Users.TanRegistrationPid + " and incometaxmaster.CompanyID=" + EasyPay.Users.CompanyID + " ;";
                    }
                    return query;
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.TDSForm16Data)
                {
                    // Appends a fixed wrapper around cid to aggRes. Neither value is escaped here,
                    // so any markup characters pass through as written.
                    query = Conversion.C.Str(hdparam["aggRes"]) + @"<zipped><xml-urn:xml><CID>" + Conversion.C.Str(hdparam["cid"]) + @"</CID></xml-urn:xml></zipped>";
                    return query;
                }
            }
            return null;
        }
        #endregion 

        #region object SelectObject(Object obj, out string errMsg)
        /// <summary>
        /// Returns a new DSReports filled for the chosen report, or null.
        /// </summary>
        object IDao.SelectObject(Object obj, out string errMsg)
        {
            errMsg = string.Empty;
            DSReports dsReports = new DSReports();
            DataTable dt1 = null;
            DataTable dt2 = null;
            DataTable dt3 = null;
            DataTable dt4 = null;
            DataTable dt5 = null;
            if (obj is HybridDictionary)
            {
                HybridDictionary hdparam = (HybridDictionary)obj;
                string query = string.Empty;
                // Cleared on each call so a previous report's query is never reused.
                selectInnerJoinQuery = string.Empty;

                if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.TdsSaveAsXML)
                {
                    // Returns the rows for one employee with a non-null EmpStatus. Each row stores
                    // serialized tables in its dtResult, dtMonthlyData, dtCompany and dtEmployee
                    // columns.
                    selectInnerJoinQuery = @"select * from IncomeTaxMaster where EmpStatus is not null and EmployeePid='" + EscapeSql(Conversion.C.Str(hdparam["empid"])) + "' and CompanyID=" + EasyPay.Users.CompanyID;
                    dt1 = dataTier.ExecuteDataTable(selectInnerJoinQuery, out errMsg);

                    StringReader reader;
                    // For each row, each XML column is read into a fresh DataTable with ReadXml
                    // and merged into the matching DSReports table, so rows from all source
                    // records accumulate.
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        reader = new StringReader(Conversion.C.Str(dt1.Rows[i]["dtResult"]));
                        dt2 = new DataTable();
                        dt2.ReadXml(reader);
                        dsReports.dtResult.Merge(dt2);

                        reader = new StringReader(Conversion.C.Str(dt1.Rows[i]["dtMonthlyData"]));
                        dt3 = new DataTable();
                        dt3.ReadXml(reader);
                        dsReports.dtMonthlyData.Merge(dt3);

                        // dtCompany is taken only from the first row, so the dataset holds one
                        // copy of the company data.
                        if (i == 0)
                        {
                            reader = new StringReader(Conversion.C.Str(dt1.Rows[i]["dtCompany"]));
                            dt4 = new DataTable();
                            dt4.ReadXml(reader);
                            dsReports.dtCompany.Merge(dt4);
                        }

                        reader = new StringReader(Conversion.C.Str(dt1.Rows[i]["dtEmployee"]));
                        dt5 = new DataTable();
                        dt5.ReadXml(reader);
                        dsReports.dtEmployee.Merge(dt5);
                    }
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.RptForm16)
                {
                    // rdType adds one filter: quarter drops Summary rows, month keeps rows that
                    // have an AccountingMonth, and annual keeps only Summary rows. Any other value
                    // adds nothing.
                    if (Conversion.C.Str(hdparam["rdType"]) == "quarter")
                    {
                        query = " and Quarter<>'Summary'";
                    }
                    else if (Conversion.C.Str(hdparam["rdType"]) == "month")
                    {
                        query = " and AccountingMonth is not null";
                    }
                    else if (Conversion.C.Str(hdparam["rdType"]) == "annual")
                    {
                        query = " and Quarter='Summary'";
                    }

                    // vt supplies AccountingYear. isnull keeps rows whose EmpStatus is NULL while
                    // dropping those marked 'D'.
                    selectInnerJoinQuery = @"select * from IncomeTaxQuarterlyMaster where TanRegistrationPid=" + Conversion.C.Int(hdparam["tid"]) + " and EmployeePid='" + EscapeSql(Conversion.C.Str(hdparam["empid"])) + "' and CompanyID=" + EasyPay.Users.CompanyID + " and AccountingYear=" + Conversion.C.Int(hdparam["vt"]) + " and isnull(EmpStatus,'')<>'D'";
                    // The extra filter is appended before ORDER BY; for example, annual ends the
                    // text with <>'D' and Quarter='Summary' order by EmployeeName.
                    selectInnerJoinQuery += query;
                    selectInnerJoinQuery += " order by EmployeeName";
                    // Runs selectInnerJoinQuery into dtForm16Data. fillErrMsg is read right after,
                    // so the message belongs to this fill.
                    this.FillDataset(ref dsReports, "dtForm16Data");
                    errMsg = fillErrMsg;

                    // One header row is built from the current TAN, the AppManager years and the
                    // vdate parameter as PrintDate. It is added whether or not the fill succeeded.
                    DataTable dtCompany = dsReports.Tables["dtCompany"];
                    DataRow row = dtCompany.NewRow();
                    row["CompanyName"] = EasyPay.Users.CompanyName;
                    row["CompanyPAN"] = CALDABEX.Core.TAN.CompanyPAN;
                    row["TanRegistrationNo"] = CALDABEX.Core.TAN.TanRegistrationNo;
                    row["TanTdsCircle"] = CALDABEX.Core.TAN.TanTdsCircle;
                    row["AccountingYear"] = AppManager.AccountingYear;
                    row["AssessmentYear"] = AppManager.AssessmentYear;
                    row["Address"] = CALDABEX.Core.TAN.TanRegistrationAddress;
                    row["Address1"] = CALDABEX.Core.TAN.TanRegistrationAddress1;
                    row["Address2"] = CALDABEX.Core.TAN.TanRegistrationAddress2;
                    row["Address3"] = CALDABEX.Core.TAN.TanRegistrationAddress3;
                    row["Address4"] = CALDABEX.Core.TAN.TanRegistrationAddress4;
                    row["City"] = CALDABEX.Core.TAN.TanRegistrationCity;
                    row["Pincode"] = CALDABEX.Core.TAN.TanRegistrationPincode;
                    row["State"] = CALDABEX.Core.TAN.TanRegistrationState;
                    row["PrintDate"] = Conversion.C.Date(hdparam["vdate"]);
                    row["CompanyID"] = EasyPay.Users.CompanyID;
                    row["CitAddress"] = CALDABEX.Core.TAN.TanRegistrationCitAddress;
                    row["CitCity"] = CALDABEX.Core.TAN.TanRegistrationCitCity;
                    row["CitPincode"] = CALDABEX.Core.TAN.TanRegistrationCitPincode;
                    dtCompany.Rows.Add(row);
                    return dsReports;
                }
                else if (Conversion.C.Str(hdparam["ftype"]) == ConstantClass.RptChallan)
                {
                    // Selects a single challan by PID from tid and Quarter from qtr, limited to
                    // the company and to EasyPay.Users.TanRegistrationPid.
                    selectInnerJoinQuery = @"select * from ChallanMaster where PID=" + Conversion.C.Int(hdparam["tid"]) + " and Quarter=" + Conversion.C.Int(hdparam["qtr"]) + " and CompanyID=" + EasyPay.Users.CompanyID + " and TanRegistrationPid=" + EasyPay.Users.TanRegistrationPid;
                    this.FillDataset(ref dsReports, "dtChallanData");
                    errMsg = fillErrMsg;
                    return dsReports;
                }
            }
            return null;

        }
        #endregion 

        #region FillDataset
        /// <summary>
        /// Fills the named table from selectInnerJoinQuery. A failed query leaves the table empty
        /// and its message is kept in fillErrMsg.
        /// </summary>
        public void FillDataset(ref DSReports ds, string tblname)
        {
            // Reset so a message from an earlier fill does not survive a successful one.
            fillErrMsg = string.Empty;
            string strconn = DAL.DBConnStrings.GetConnStr();
            SqlConnection conn = new SqlConnection(strconn);
            // SqlDataAdapter.Fill opens a closed connection itself and closes it again when done,
            // so no explicit Open is needed.
            SqlDataAdapter da = new SqlDataAdapter(selectInnerJoinQuery, conn);
            if ((conn.State != ConnectionState.Closed) || (conn.State != ConnectionState.Broken))
            {
                conn.Close();
            }
            try
            {
                // Rows go into the table named tblname. In a typed DSReports, an existing table of
                // that name receives them, with columns matched by name.
                da.Fill(ds, tblname);
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so the caller learns of the failure only through
                // fillErrMsg.
                fillErrMsg = ex.Message;
            }
            finally
            {
                if ((conn.State != ConnectionState.Closed) || (conn.State != ConnectionState.Broken))
                {
                    conn.Close();
                }
            }
        }
        #endregion

        /// <summary>
        /// Same quote doubling as in LoadDdl: a'b becomes a''b, and null stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion 
    }
}
