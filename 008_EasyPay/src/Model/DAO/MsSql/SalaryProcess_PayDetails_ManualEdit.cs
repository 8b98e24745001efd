/*
 * Builds SQL text from a HybridDictionary of criteria and runs it through an MSDataTier.
 * SelectData returns salary amounts summed per SalaryHead for the current company.
 * CheckRecordExist builds a COMPANYNO/SALARYNO condition and passes it to the data tier's
 * existence check. Both methods are explicit IDao implementations, so callers reach them only
 * through IDao.
 */
using System.Data;
using EasyPay.Model.DAO;
using DAL;
using System.Web;
using System.Web.Security;
using System.Collections.Specialized;

namespace EasyPay.Model.DAO.MsSql
{
    public class SalaryProcess_PayDetails_ManualEdit : BaseDao, IDao
    {
        /// <summary>
        /// Each instance owns one data tier, which both methods share.
        /// </summary>
        DAL.MSDataTier dataTier = new DAL.MSDataTier();
        public SalaryProcess_PayDetails_ManualEdit()
        {

        }       

        DataTable IDao.SelectData(object c, out string e)
        {
            e = string.Empty;
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hd = (System.Collections.Specialized.HybridDictionary)c;
                // Only the AllLeaves filter produces a query; any other value falls through to
                // null.
                if (ValueConverter.Str(hd[DAOConstants.FilterByUserRights]) == DAOConstants.AllLeaves)
                {
                    string qry = "select distinct SalaryHead,sum(SalaryAmt) as Amount from Payroll..SalaryProcess_EmployeePayDetails ";
                    qry = qry + " where SalaryNo=" + ValueConverter.Int(hd[DAOConstants.DynamicID]) + " ";
                    // The table name is three integers joined by underscores plus
                    // "_FE_EarlyLvRecords"; for example, 5, 5 and 2 give 5_5_2_FE_EarlyLvRecords.
                    qry = qry + " And  SalaryMonth=" + ValueConverter.Int(hd[DAOConstants.DynamicID]) + " and SalaryYear = " + ValueConverter.Int(hd[DAOConstants.DynamicID]) + " and IsShowApproveTrans = 1 and EmpCode in (select EMPCODE from " + ValueConverter.Int(hd[DAOConstants.DynamicID]) + "_" + ValueConverter.Int(hd[DAOConstants.DynamicID]) + "_" + ValueConverter.Int(hd[DAOConstants.TertiaryID]) + "_FE_EarlyLvRecords where COMPANYNO = " + Users.CompanyID + " ) group by SalaryHead";
                    return dataTier.ExecuteDataTable(qry, out e);
                }
            }
            return null;
        }

        bool IDao.CheckRecordExist(object criteria, out string error)
        {
            error = string.Empty;
            if (criteria is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary c = (System.Collections.Specialized.HybridDictionary)criteria;
                string qry = string.Empty;
                // Unboxing to int requires CRUDModeKey to be present and boxed as an int or the
                // enum.
                if ((int)c[DAOConstants.CRUDModeKey] == (int)Enums.CRUDMode.Add)
                {
                    qry = " COMPANYNO = " + Users.CompanyID + " AND SALARYNO=" + ValueConverter.Int(c[DAOConstants.DIRECTORATE]) + "";
                }
                else if ((Enums.CRUDMode)c[DAOConstants.CRUDModeKey] == Enums.CRUDMode.Update)
                {
                    // Excluding the current STOREID keeps the edited row from matching itself.
                    qry = " COMPANYNO = " + Users.CompanyID + " AND SALARYNO=" + ValueConverter.Int(c[DAOConstants.DIRECTORATE]) + " AND STOREID <> " + ValueConverter.Int(c[DAOConstants.STOREID]);
                }
                // For any other mode, the empty condition is still passed on.
                return dataTier.checkloginexist(qry, out error);
            }
            return false;
        }
    }
}
