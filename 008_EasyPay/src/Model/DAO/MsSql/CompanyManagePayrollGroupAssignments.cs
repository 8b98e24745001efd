/*
 * Links payroll groups to a company administrator, choosing the work from the "DataRequest" value
 * of a HybridDictionary. Reading lists the groups that match both the administrator and the
 * current company. Adding gathers one fragment per listed group into a StringBuilder and sends
 * them in one UpdateDB call. Removing clears a group's AdminID, and updating does nothing and
 * returns 0.
 */
using System;
using System.Web;
using System.Collections.Specialized;
using System.Data;
using System.Text;

namespace EasyPay.Model.DAO.MsSql
{
    public class CompanyManagePayrollGroupAssignments : BaseDao, IDao
    {
        private DAL.MSDataTier payDAc = new DAL.MSDataTier();
       
        public CompanyManagePayrollGroupAssignments(): base()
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
                if (ValueConverter.Str(o["DataRequest"]) == "CompanyAdministratorsPayrollGroupAssignments_SelectAllByAdminID")
                {
                    string SelectSql = "SELECT PayrollGroupID, PayrollGroupName ";
                    SelectSql = SelectSql + "FROM dbo.PayrollGroups ";
                    // Scoped by both the given AdminID and the current Users.CompanyID, so groups
                    // from other companies are not returned.
                    SelectSql = SelectSql + "WHERE AdminID = " + ValueConverter.Int(o["AdminID"]) + " AND CompanyID = " + Users.CompanyID;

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
                if (ValueConverter.Str(o["DataRequest"]) == "CompanyAdministratorsPayrollGroupAssignments_AddPayrollGroup")
                {
                    string PayrollGroups = ValueConverter.Str(o["PayrollGroups"]);
                    // An empty list returns 0 before any SQL is built.
                    if (PayrollGroups == string.Empty) return 0;
                    string[] strGroupID = PayrollGroups.Split(',');
                    for (int i = 0; i < strGroupID.Length; i++)
                    {
                        // There is no positive-ID check here: every entry adds a fragment holding
                        // the AdminID, the converted group ID and the current company ID.
                        sqlSB.Append(StringTable.ResolveString(144407116) + ValueConverter.Int(o["AdminID"]) + StringTable.ResolveString(143288297) + ValueConverter.Int(strGroupID[i]) + StringTable.ResolveString(143288297) + Users.CompanyID + StringTable.ResolveString(143141830));
                    }
                }
                // Runs for any DataRequest value, so an unmatched request passes the empty builder
                // text to UpdateDB.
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
                if (ValueConverter.Str(o["DataRequest"]) == "CompanyAdministratorsPayrollGroupAssignments_RemovePayrollGroupByPayrollGroupID")
                {
                    // The group row is kept and only its AdminID is reset to 0, which takes it off
                    // the list SelectData returns for that administrator.
                    string SelectSql = "UPDATE PayrollGroups SET AdminID = 0 WHERE PayrollGroupID = " + ValueConverter.Int(o["PayrollGroupID"]) + StringTable.ResolveString(143141830);
                    return payDAc.UpdateDB(SelectSql, out err);
                }
            } return 0;
        }

        #endregion
    }
}
