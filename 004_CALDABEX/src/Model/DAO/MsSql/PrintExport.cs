/*
 * Answers print-status and allocation-month queries for reports by building T-SQL text, running it
 * through this class's MSDataTier and returning either a DataTable or a DataSet whose tables carry
 * fixed names. Callers pass a HybridDictionary, and its qrytype entry picks the query. Any other
 * parameter type or qrytype yields null. Every query is limited to EasyPay.Users.CompanyID. The
 * print-status queries also filter on a department code that falls back to "00". FillDataset
 * separately fills one named table of a DSReports dataset from the stored command text.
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

    public class PrintExport : EasyPay.Model.BaseDao, EasyPay.Model.DAO.IDao
    {
        /// <summary>
        /// Query text that FillDataset hands to its SqlDataAdapter; it starts empty.
        /// </summary>
        private string selectCommandText = string.Empty;
        /// <summary>
        /// Runs every query of SelectData and SelectDataSet, and reports failure text through their
        /// errmsg out parameter.
        /// </summary>
        private MSDataTier dataTier = new MSDataTier();

        /// <summary>
        /// Handles only the searchprintstatus qrytype, which lists the company's logon users for
        /// one department sorted by wu_Name. errmsg is cleared first, so a null result for an
        /// unhandled request comes with an empty message.
        /// </summary>
        System.Data.DataTable EasyPay.Model.DAO.IDao.SelectData(object param,out string errmsg)
        {
            errmsg = string.Empty;
            if (param is HybridDictionary)
            {
                HybridDictionary paramDictionary = (HybridDictionary)param;
                if (Conversion.C.Str(paramDictionary["qrytype"]) == "searchprintstatus")
                {
                    HybridDictionary params2 = paramDictionary;
                    // The department comes straight from the caller's dictionary here, whereas
                    // SelectDataSet reads it from report parameters. filterdepart is used unless
                    // it fails the emptiness check, in which case filterdept is used.
                    string filterdepart = Conversion.C.IsEmpty(params2["filterdepart"]) ? Conversion.C.Str(params2["filterdept"]) : Conversion.C.Str(params2["filterdepart"]);
                    if (filterdepart.Length == 0)
                    {
                        // When neither key supplies a department, "00" is used, so the WHERE
                        // clause always compares against a concrete code.
                        filterdepart = "00";
                    }
                    // Single quotes in the department are doubled so they stay inside the SQL
                    // string literal; for example O'B becomes O''B.
                    string TSql = "Select * FROM  T_SS_WebfleetLogonUsers WHERE CompanyID = '" + EasyPay.Users.CompanyID + "' and depart = '" + filterdepart.Replace("'", "''") + "' order by wu_Name";
                    return this.dataTier.ExecuteDataTable(TSql, out errmsg);
                }
            }
            return null;
        }

        /// <summary>
        /// Dispatches on qrytype to one of two queries and renames the returned tables so report
        /// code can find them by name. Report parameters for the routepage entry are fetched before
        /// qrytype is checked, but only the searchprintstatus branch reads them.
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
                    // Returns delivery-month rows plus their APeriodName for waybills with status
                    // '2', update status '1', print status '1' and no parent. Waybills are matched
                    // on Waybill_AllocationMonth = Get_IsMonth, and the month tables are joined on
                    // IsMonth.
                    TSql = "SELECT DM.*,AP.APeriodName FROM  T_SS_Waybill,T_Code_DeliveryMonth DM,T_Code_AccountingMonth AP WHERE Waybill_Status = '2' AND Waybill_UpdateStatus = '1' AND Parent_WaybillNo IS NULL and chk_PrtStatus = '1' and Parent_WaybillNo IS NULL AND Waybill_AllocationMonth=Get_IsMonth AND CompanyID = '" + EasyPay.Users.CompanyID + "' AND DM.IsMonth=AP.IsMonth";
                    DataSet ds = this.dataTier.ExecuteDataSet(TSql, out errmsg);
                    if (ds != null)
                    {
                        // The renaming or adding that follows guarantees tables named
                        // Allocate_Month, AccountingMonth and User. Count is re-read after each
                        // Add. With one result set, the first table is renamed, then
                        // AccountingMonth is added (count 2) and User is added (count 3), both
                        // empty.
                        if (ds.Tables[0] != null)
                        {
                            ds.Tables[0].TableName = "Allocate_Month";
                        }
                        else
                        {
                            ds.Tables.Add("Allocate_Month");
                        }
                        if (ds.Tables.Count > 1)
                        {
                            ds.Tables[1].TableName = "AccountingMonth";
                        }
                        else
                        {
                            ds.Tables.Add("AccountingMonth");
                        }
                        if (ds.Tables.Count > 2)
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
                    // The department is read from the report parameters for routepage, while the
                    // two month filters below come from paramDictionary.
                    string filterdept = Conversion.C.IsEmpty(reportParam["filterdepart"]) ? Conversion.C.Str(reportParam["filterdept"]) : Conversion.C.Str(reportParam["filterdepart"]);
                    if (filterdept.Length == 0)
                    {
                        filterdept = "00";
                    }
                    string accYear = AppManager.AccountingYear;
                    // SUBSTRING(x,0,CHARINDEX('.',x)) keeps the text before the first dot, because
                    // a start of 0 uses up one character of the length. For '3.2023', CHARINDEX is
                    // 2 and the result is '3'. RIGHT(...,4) on the same value gives '2023', which
                    // must equal the accounting year. Rows come newest PrintTime first.
                    TSql = "SELECT P.*,w.wu_Name FROM T_SS_Waybill P,T_SS_WebfleetLogonUsers W where waybill_status='2' AND waybill_updatestatus = '1' AND chk_PrtStatus = '1' and Parent_WaybillNo IS NULL AND PrintUserCode = wu_Code and w.CompanyId = '" + EasyPay.Users.CompanyID + "' and SUBSTRING(P.DeliveryMonth,0,CHARINDEX('.',P.DeliveryMonth)) = '" + Conversion.C.Int(paramDictionary["fltMonth"]) + "' and SUBSTRING(PrintExportMonth,0,CHARINDEX('.',PrintExportMonth)) = '" + Conversion.C.Int(paramDictionary["filterMonth"]) + "' and depart = '" + filterdept.Replace("'", "''") + "' and right(p.deliverymonth,4) = '" + accYear + "'  ORDER BY p.PrintTime desc";
                    DataSet ds = this.dataTier.ExecuteDataSet(TSql, out errmsg);
                    if (ds != null)
                    {
                        // Ensures four named tables in this order: T_PrintHistory, TF_FilterValue,
                        // Allocate_Month, T_SS_WebfleetLogonUsers. A single result set ends with
                        // the renamed history table followed by three added empty tables.
                        if (ds.Tables[0] != null)
                        {
                            ds.Tables[0].TableName = "T_PrintHistory";
                        }
                        else
                        {
                            ds.Tables.Add("T_PrintHistory");
                        }
                        if (ds.Tables.Count > 1)
                        {
                            ds.Tables[1].TableName = "TF_FilterValue";
                        }
                        else
                        {
                            ds.Tables.Add("TF_FilterValue");
                        }
                        if (ds.Tables.Count > 2)
                        {
                            ds.Tables[2].TableName = "Allocate_Month";
                        }
                        else
                        {
                            ds.Tables.Add("Allocate_Month");
                        }
                        if (ds.Tables.Count > 3)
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
        /// Fills tblname inside the caller's DSReports from selectCommandText over a fresh
        /// connection built from DBConnStrings. SqlDataAdapter.Fill opens a closed connection
        /// itself and closes it again afterwards, so no explicit Open is needed. ds is passed by
        /// ref but is only filled, never replaced.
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
