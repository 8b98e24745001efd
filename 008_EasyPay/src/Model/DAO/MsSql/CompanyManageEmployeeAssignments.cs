/*
 * Links employees to a company administrator, choosing the work from the "DataRequest" value of a
 * HybridDictionary. Reading returns the administrator's rows from one statement that joins an
 * AdminID fragment with a query built from Users.CompanyGroup. Adding collects one fragment per
 * positive employee ID into a StringBuilder and runs them together through UpdateDB. Removing
 * resets one employee's AdminID to 0, and updating does nothing and returns 0.
 */
using System;
using System.Web;
using System.Collections.Specialized;
using System.Data;
using System.Text;

namespace EasyPay.Model.DAO.MsSql
{
    public class CompanyManageEmployeeAssignments : BaseDao, IDao
    {
        private DAL.MSDataTier payDAc = new DAL.MSDataTier();
       
        public CompanyManageEmployeeAssignments(): base()
        {
            
        }

        #region IDao Members

        DataTable IDao.SelectData(object obj, out string err)
        {
            err = string.Empty;
            if (obj is HybridDictionary)
            {
                // conversion + typecasting
                HybridDictionary o = (HybridDictionary)obj;
                if (ValueConverter.Str(o["DataRequest"]) == "CompanyAdministratorsEmployeeAssignments_SelectAllByAdminID")
                {
                    // This inner query, built from Users.CompanyGroup, is added after the AdminID
                    // fragment to finish the statement.
                    string ifSQL = "SELECT AccessName + ' IN ' + LevelName AS AccessName FROM AdminAccessLevels WHERE AdminID = '" + Users.CompanyGroup + "'";
                    string SelectSql = StringTable.ResolveString(144408479) + ValueConverter.Int(o["AdminID"]) + StringTable.ResolveString(144407932) + ifSQL;

                    return payDAc.ExecuteDataTable(SelectSql, out err);
                }
            } return null;
        }

        int IDao.InsertData(object obj, out string err)
        {
            err = string.Empty;
            System.Text.StringBuilder sqlSB = new StringBuilder();
            if (obj is HybridDictionary)
            {
                HybridDictionary o = (HybridDictionary)obj;
                if (ValueConverter.Str(o["DataRequest"]) == "CompanyAdministratorsEmployeeAssignments_AddEmployee")
                {
                    string EmployeeIDs = ValueConverter.Str(o["EmployeeIDs"]);
                    // An empty list returns 0 before any SQL is built.
                    if (EmployeeIDs == string.Empty) return 0;
                    string[] EID = EmployeeIDs.Split(',');
                    for (int i = 0; i < EID.Length; i++)
                    {
                        // Only IDs that convert to a positive integer add a fragment, and each
                        // fragment uses the ID twice. For example, "5,-2,8" adds fragments for 5
                        // and 8.
                        if (ValueConverter.Int(EID[i]) > 0)
                        {
                            sqlSB.Append(StringTable.ResolveString(144407818) + ValueConverter.Int(o["AdminID"]) + StringTable.ResolveString(143288297) + ValueConverter.Int(EID[i]) + StringTable.ResolveString(144407956) + ValueConverter.Int(EID[i]) + StringTable.ResolveString(144407647));
                        }
                    }
                }
                // Runs for any DataRequest value, so an unmatched request passes the empty builder
                // text to UpdateDB instead of returning 0.
                return payDAc.UpdateDB(sqlSB.ToString(), out err);
            } return 0;
        }

        int IDao.UpdateData(object obj, out string err)
        {
            err = string.Empty;
            // Returns 0 without touching the database.
            return 0;
        }

        int IDao.DeleteData(object obj, out string err)
        {
            err = string.Empty;
            if (obj is HybridDictionary)
            {
                // conversion + typecasting
                HybridDictionary o = (HybridDictionary)obj;
                if (ValueConverter.Str(o["DataRequest"]) == "CompanyAdministratorsEmployeeAssignments_RemoveEmployeeByEmployeeID")
                {
                    // Removal unlinks rather than deletes: the employee row stays, with AdminID
                    // set to 0.
                    string SelectSql = "UPDATE TblEmployee SET AdminID = 0 WHERE EmployeeID = " + ValueConverter.Int(o["EmployeeID"]) + StringTable.ResolveString(143141830);
                    
                    return payDAc.UpdateDB(SelectSql, out err);
                }
            } return 0;
        }

        #endregion
    }
}
