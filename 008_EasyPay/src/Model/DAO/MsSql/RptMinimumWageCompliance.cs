/*
 * Stores and reads employee CoC records in tb_employeesatisfactory and supplies data for the
 * minimum wage compliance report, always filtered by Users.CompanyID. Callers pass a
 * HybridDictionary whose "@mode" entry picks the branch in most IDao methods, alongside keys such
 * as @Employeeid, @pk, @coc and three date fields. Insert, update and delete each build SQL text,
 * run it through the shared MSDataTier instance, and record an AuditController entry of type
 * Employee_COC_Details carrying a record key and the employee id. Input that is not a
 * HybridDictionary makes each write method return 0.
 */
namespace EasyPay.Model.DAO.MsSql
{
    using System;
    using System.Collections.Specialized;
    using System.Data;
    using EasyPay;
    using EasyPay.Core;

    public class RptMinimumWageCompliance : BaseDao, IDao
    {
        /// <summary>
        /// One data tier object per DAO instance; every query in these methods goes through it.
        /// </summary>
        DAL.MSDataTier dataTier = new DAL.MSDataTier();

        DataTable IDao.SelectData(object c, out string e)
        {
                e = string.Empty;
                // Input that is not a HybridDictionary, or an @mode matching neither branch, falls
                // through to the null return at the end.
                if (c is HybridDictionary)
                {
                    HybridDictionary w = (HybridDictionary)c;

                    if (Conversion.C.Str(w["@mode"]) == "selectform")
                {
                    // selectform mode returns all pay location rows for the current company, with
                    // every stored column.
                    string payLocationSql = "SELECT sys.Tb_pay_loc.* FROM sys.Tb_pay_loc WHERE CompID = " + Users.CompanyID + " ";
                        return dataTier.ExecuteDataTable(payLocationSql, out e);
                }
                else if (Conversion.C.Str(w["@mode"]) == "filldata")
                {
                    // @simY is read as a branch id in this query and as a location id in the next;
                    // each scalar result is converted to text and placed inside the IN lists of
                    // the employee query.
                    string getdept = " Select  DeptID FROM sys.tb_department WHERE BranchID = " + Conversion.C.Int(w["@simY"]) + " and CompID = " + Users.CompanyID + "";
                    string deptIds = Conversion.C.Str(dataTier.GetExecuteScalar(getdept, out e));

                    string getbranch = " Select  BranchID FROM sys.tb_branch WHERE Location_ID = " + Conversion.C.Int(w["@simY"]) + " and CompID = " + Users.CompanyID + "";
                    string branchIds = Conversion.C.Str(dataTier.GetExecuteScalar(getbranch, out e));

                    // Only active employees (Inactive = 0) in the looked-up department and branch
                    // are selected.
                    string employeeSql = "SELECT  * FROM tb_employee WHERE CompID = " + Users.CompanyID + " and DeptID in (" + deptIds + ") and BranchID in (" + branchIds + ") and Inactive = 0 ";

                    DataTable employees = dataTier.ExecuteDataTable(employeeSql, out e);
                    int empid = 0;
                    for (int i = 0; i < employees.Rows.Count; i++)
                    {
                        empid = Conversion.C.Int(employees.Rows[i]["EmployeeID"]);
                        // For each selected employee, the POE_Expiry of their pay location is
                        // queried by joining tb_employee to Tb_pay_loc on LocationID.
                        string expirySql = "SELECT sys.Tb_pay_loc.POE_Expiry FROM sys.Tb_pay_loc INNER JOIN tb_employee On tb_employee.LocationID = sys.Tb_pay_loc.LocationID WHERE tb_employee.EmployeeID =  " + empid + " and tb_employee.CompID = " + Users.CompanyID + "";
                        dataTier.ExecuteDataTable(expirySql, out e);
                    }
                }
             }
             return null;
       }

        int IDao.InsertData(object c, out string e)
        {
            e = string.Empty;
            string query = string.Empty;
            int val = 0;
            if (c is HybridDictionary)
            {
                HybridDictionary w = (HybridDictionary)c;
                if (Conversion.C.Str(w["@mode"]) == "insert")
                {
                    // Column mapping: @coc goes to CoC, @date_of_coc to DateofCoC, @coc_date_fr to
                    // CoC_Date_Expiry and @coc_date_to to CoC_CTC, while PayrollID and CompID both
                    // receive Users.CompanyID. The trailing SELECT @@IDENTITY returns the new
                    // row's key from the same batch.
                    query += " " + "INSERT INTO tb_employeesatisfactory(EmployeeID, PayrollID, CoC, DateofCoC, CoC_Date_Expiry, CoC_CTC, CompID) VALUES(" + Conversion.C.Int(w["@Employeeid"]) + ",'" + Users.CompanyID + "','" + EscapeSql(Conversion.C.Str(w["@coc"])) + "','" + Conversion.C.Date(w["@date_of_coc"]) + "','" + Conversion.C.Date(w["@coc_date_fr"]) + "','" + Conversion.C.Date(w["@coc_date_to"]) + "'," + Users.CompanyID + ") SELECT @@IDENTITY";
                }
                // The identity from the scalar call becomes both the method's return value and the
                // audit record key.
                val = Conversion.C.Int(dataTier.GetExecuteScalar(query, out e));


                string rec = Conversion.C.Str(val);
                string desc = "Employee No.: " + Conversion.C.Str(w["@coc"]);
                // The dd/MMM/yyyy format renders each date as a two-digit day, abbreviated month
                // name and four-digit year.
                string fld = "Effectivity from: " + Conversion.C.Date(w["@date_of_coc"]).ToString("dd/MMM/yyyy") + ", To: " + Conversion.C.Date(w["@coc_date_fr"]).ToString("dd/MMM/yyyy") + ", until: " + Conversion.C.Date(w["@coc_date_to"]).ToString("dd/MMM/yyyy");
                AuditController.WriteAudit(rec, desc, fld, Conversion.C.Str(w["@Employeeid"]), Enums.CRUDMode.Save, AuditController.AuditTypes.Employee_COC_Details);
                return val;
            }
            return 0;
        }
                               
        int IDao.UpdateData(object c, out string e)
        {
            e = string.Empty;
            string query = string.Empty;
            int val = 0;
            if (c is HybridDictionary)
            {
                HybridDictionary w = (HybridDictionary)c;

                // There is no @mode check here: any HybridDictionary produces an UPDATE of the row
                // matching @pk within the current company, using the same field mapping as the
                // insert.
                query += " " + " UPDATE tb_employeesatisfactory SET EmployeeID = " + Conversion.C.Int(w["@Employeeid"]) + ", PayrollID = " + Users.CompanyID + ",  CoC = '" +  EscapeSql(Conversion.C.Str(w["@coc"])) + "',  DateofCoC = '" + Conversion.C.Date(w["@date_of_coc"]) + "',  CoC_Date_Expiry = '" + Conversion.C.Date(w["@coc_date_fr"]) + "', CoC_CTC = '" + Conversion.C.Date(w["@coc_date_to"]) + "' WHERE EmployeeSatisfactoryID = " + Conversion.C.Int(w["@pk"]) + " and CompID = " + Users.CompanyID + "";

                string rec = Conversion.C.Str(w["@pk"]);
                string desc = "Employee No.: " + Conversion.C.Str(w["@coc"]);
                string fld = "Effectivity from: " + Conversion.C.Date(w["@date_of_coc"]).ToString("dd/MMM/yyyy") + ", To: " + Conversion.C.Date(w["@coc_date_fr"]).ToString("dd/MMM/yyyy") + ", until: " + Conversion.C.Date(w["@coc_date_to"]).ToString("dd/MMM/yyyy");
                // The audit entry uses @pk as its record key and is written before UpdateDB runs;
                // the method returns whatever UpdateDB reports.
                AuditController.WriteAudit(rec, desc, fld, Conversion.C.Str(w["@Employeeid"]), Enums.CRUDMode.Update, AuditController.AuditTypes.Employee_COC_Details);
                val = dataTier.UpdateDB(query, out e);
                return val;
            }
            return 0;
        }
              
        int IDao.DeleteData(object c, out string e)
        {
            e = string.Empty;
            string query = string.Empty;
            if (c is HybridDictionary)
            {
                HybridDictionary w = (HybridDictionary)c;
                if (Conversion.C.Str(w["@mode"]) == "delete")
                {
                    // Only delete mode removes a row, and that row must match both @pk and the
                    // current company.
                    query += " " + "DELETE FROM tb_employeesatisfactory WHERE EmployeeSatisfactoryID = " + Conversion.C.Int(w["@pk"]) + " and CompID = " + Users.CompanyID + "";
                    // The delete audit carries the key and employee id, with empty description and
                    // field text.
                    AuditController.WriteAudit(Conversion.C.Str(w["@pk"]), string.Empty, string.Empty, Conversion.C.Str(w["@Employeeid"]), Enums.CRUDMode.Delete, AuditController.AuditTypes.Employee_COC_Details);
                    return dataTier.UpdateDB(query, out e);
                }
            }
            return 0;
        }

        /// <summary>
        /// Doubles each single quote so text can sit inside a quoted SQL literal, for example it's
        /// becomes it''s; a null value is returned as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
