/*
 * Serves the same allocatemonth and searchprintstatus dataset queries as PrintExport's
 * SelectDataSet, with the same SQL, department fallback and fixed table names. It also offers the
 * same FillDataset for a DSReports table. Only SelectDataSet is implemented on IDao here. A
 * parameter that is not a HybridDictionary, or an unknown qrytype, returns null with an empty
 * errmsg. Every query is restricted to EasyPay.Users.CompanyID and runs through the class's
 * MSDataTier.
 */
namespace CALDABEX.Model.DAO.MsSql
{
    using System;
    using System.Collections.Specialized;
    using System.Data;
    using System.Data.SqlClient;
    using System.Runtime.CompilerServices;
    using DAL;
    using CALDABEX.Model;

    public class PrintMail : EasyPay.Model.BaseDao, EasyPay.Model.DAO.IDao
    {
        /// <summary>
        /// Command text for FillDataset's SqlDataAdapter; it starts empty.
        /// </summary>
        private string selectCommandText = string.Empty;
        /// <summary>
        /// Executes both SelectDataSet queries; any error text comes back through errmsg.
        /// </summary>
        private MSDataTier dataTier = new MSDataTier();


        /// <summary>
        /// Report parameters are looked up by routepage before branching, but only the
        /// searchprintstatus branch uses them.
        /// </summary>
        System.Data.DataSet EasyPay.Model.DAO.IDao.SelectDataSet(object param,out string errmsg)
        {
            errmsg = string.Empty;
            string TSql = string.Empty;
            if (param is HybridDictionary)
            {
                HybridDictionary paramDictionary = (HybridDictionary)param;
                HybridDictionary reportParam = EasyPay.Rpt.ReportParameters.GetReportParams(Conversion.C.Str(paramDictionary["routepage"]));
                if (Conversion.C.Str(paramDictionary["qrytype"]) == "allocatemonth")
                {
                    // Selects delivery-month rows with their APeriodName for waybills with status
                    // '2', update status '1', print status '1' and no parent.
                    // Waybill_AllocationMonth is joined to Get_IsMonth, and the two month tables
                    // are joined on IsMonth.
                    TSql = "SELECT DM.*,AP.APeriodName FROM  T_SS_Waybill,T_Code_DeliveryMonth DM,T_Code_AccountingMonth AP WHERE Waybill_Status = '2' AND Waybill_UpdateStatus = '1' AND Parent_WaybillNo IS NULL and chk_PrtStatus = '1' and Parent_WaybillNo IS NULL AND Waybill_AllocationMonth=Get_IsMonth AND CompanyID = '" + EasyPay.Users.CompanyID + "' AND DM.IsMonth=AP.IsMonth";
                    DataSet ds = this.dataTier.ExecuteDataSet(TSql, out errmsg);
                    if (ds != null)
                    {
                        if (ds.Tables[0] != null)
                        {
                            ds.Tables[0].TableName = "Allocate_Month";
                        }
                        else
                        {
                            ds.Tables.Add("Allocate_Month");
                        }
                        // Each later slot checks both that the index exists and that the table is
                        // non-null before renaming; otherwise a new empty table with the expected
                        // name is appended. With two result sets, table 1 becomes AccountingMonth
                        // and User is added as table 2.
                        if (ds.Tables.Count > 1 && ds.Tables[1] != null)
                        {
                            ds.Tables[1].TableName = "AccountingMonth";
                        }
                        else
                        {
                            ds.Tables.Add("AccountingMonth");
                        }
                        if (ds.Tables.Count > 2 && ds.Tables[2] != null)
                        {
                            ds.Tables[2].TableName = "User";
                        }
                        else
                        {
                            ds.Tables.Add("User");
                        }
                    }
                    return ds;
                }
                if (Conversion.C.Str(paramDictionary["qrytype"]) == "searchprintstatus")
                {
                    // filterdepart is used unless it fails the emptiness check, in which case
                    // filterdept is tried; both come from the routepage report parameters.
                    string filterdepart = Conversion.C.IsEmpty(reportParam["filterdepart"]) ? Conversion.C.Str(reportParam["filterdept"]) : Conversion.C.Str(reportParam["filterdepart"]);
                    if (filterdepart.Length == 0)
                    {
                        // Default department code when neither key supplies one.
                        filterdepart = "00";
                    }
                    string accYear = AppManager.AccountingYear;
                    // The month filters compare the text before the first dot of DeliveryMonth and
                    // PrintExportMonth with fltMonth and filterMonth; for example, '11.2024'
                    // yields '11' (CHARINDEX is 3, and SUBSTRING from 0 keeps 2 characters). The
                    // last four characters of DeliveryMonth must match AppManager.AccountingYear.
                    // Single quotes in the department are doubled.
                    TSql = "SELECT P.*,w.wu_Name FROM T_SS_Waybill P,T_SS_WebfleetLogonUsers W where waybill_status='2' AND waybill_updatestatus = '1' AND chk_PrtStatus = '1' and Parent_WaybillNo IS NULL AND PrintUserCode = wu_Code and w.CompanyId = '" + EasyPay.Users.CompanyID + "' and SUBSTRING(P.DeliveryMonth,0,CHARINDEX('.',P.DeliveryMonth)) = '" + Conversion.C.Int(paramDictionary["fltMonth"]) + "' and SUBSTRING(PrintExportMonth,0,CHARINDEX('.',PrintExportMonth)) = '" + Conversion.C.Int(paramDictionary["filterMonth"]) + "' and depart = '" + filterdepart.Replace("'", "''") + "' and right(p.deliverymonth,4) = '" + accYear + "'  ORDER BY p.PrintTime desc";
                    DataSet ds = this.dataTier.ExecuteDataSet(TSql, out errmsg);
                    if (ds != null)
                    {
                        if (ds.Tables[0] != null)
                        {
                            ds.Tables[0].TableName = "T_PrintHistory";
                        }
                        else
                        {
                            ds.Tables.Add("T_PrintHistory");
                        }
                        // The resulting order is T_PrintHistory, TF_FilterValue, Allocate_Month,
                        // T_SS_WebfleetLogonUsers; any slot the query did not return is added
                        // empty, in that order.
                        if (ds.Tables.Count > 1 && ds.Tables[1] != null)
                        {
                            ds.Tables[1].TableName = "TF_FilterValue";
                        }
                        else
                        {
                            ds.Tables.Add("TF_FilterValue");
                        }
                        if (ds.Tables.Count > 2 && ds.Tables[2] != null)
                        {
                            ds.Tables[2].TableName = "Allocate_Month";
                        }
                        else
                        {
                            ds.Tables.Add("Allocate_Month");
                        }
                        if (ds.Tables.Count > 3 && ds.Tables[3] != null)
                        {
                            ds.Tables[3].TableName = "T_SS_WebfleetLogonUsers";
                        }
                        else
                        {
                            ds.Tables.Add("T_SS_WebfleetLogonUsers");
                        }
                    }
                    return ds;
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a new connection from DBConnStrings and fills the named table of the caller's
        /// DSReports from selectCommandText. The adapter opens and closes a closed connection on
        /// its own around Fill.
        /// </summary>
        public void FillDataset(ref CALDABEX.Dataset.DSReports ds, string tblname)
        {
            string strconnection = DAL.DBConnStrings.GetConnStr();
            SqlConnection connection = new SqlConnection(strconnection);
            SqlDataAdapter sda = new SqlDataAdapter(this.selectCommandText, connection);
            if (connection.State != ConnectionState.Closed || connection.State != ConnectionState.Broken)
            {
                connection.Close();
            }
            try
            {
                sda.Fill(ds, tblname);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                if (connection.State != ConnectionState.Closed || connection.State != ConnectionState.Broken)
                {
                    connection.Close();
                }
            }
        }
    }
}
