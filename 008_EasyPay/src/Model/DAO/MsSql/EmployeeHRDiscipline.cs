/*
 * Exposes employee data through IDao: SelectData runs a company-scoped stored procedure, while
 * GetStringData only builds the SQL text that looks up an employee's full name.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Collections.Specialized;
namespace EasyPay.Model.DAO.MsSql
{
    public class EmployeeHRDiscipline : BaseDao, IDao
    {
        DAL.MSDataTier db = new DAL.MSDataTier();


        public EmployeeHRDiscipline()
        {

        }
        DataTable IDao.SelectData(object parameters, out String message)
        {
            message = String.Empty;
            if (parameters is HybridDictionary)
            {
                HybridDictionary parameter = (HybridDictionary)parameters;
                // Any other procedure name, or an argument that is not a HybridDictionary, returns
                // null.
                if (ValueConverter.Str(parameter["procedureName"]) == "spSelectKPAC")
                {
                    // Arguments go in by position: the company ID, a fixed 2, then ProID as an
                    // int.
                    return db.ExecuteDataTable("spSelectKPAC" + " " + Users.CompanyID + "," + "2" + "," + ValueConverter.Int(parameter["ProID"]), out message);
                }
            }
            return null;
        }
        string IDao.GetStringData(object parameters, out String message)
        {
            message = String.Empty;
            if (parameters is HybridDictionary)
            {
                HybridDictionary parameter = (HybridDictionary)parameters;
                string data = string.Empty;
                // Quotes in EmpID are doubled, so O'Neil becomes O''Neil and stays inside the
                // literal.
                data = "select FullName from MBS..Employee where CategoryID =" + Users.CompanyID + " and EmpID='" + (ValueConverter.Str(parameter["EmpID"]) ?? string.Empty).Replace("'", "''") + "'";
                return data;
            }
            // Input that is not a dictionary yields an empty query.
            return string.Empty;
        }
        
    }
}
