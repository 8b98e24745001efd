/*
 * Reads the target status history of one employee within the current company. A join to the
 * general setup table supplies each entry's status value. Only the "GetActiveLog" request state is
 * handled.
 */
using DAL;
using System;
using System.Collections.Specialized;
using System.Data;

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// DAO: EmployeeHRTargetStatusLog
    /// </summary>
    public class EmployeeHRTargetStatusLog : BaseDao, IDao
    {
        MSDataTier DataTier = new MSDataTier();

        public EmployeeHRTargetStatusLog()
        {
        }

        DataTable IDao.SelectData(object obj, out string Err)
        {
            Err = string.Empty;

            if ((obj is HybridDictionary))
            {
                HybridDictionary Parameters = (HybridDictionary)obj;

                if (ValueConverter.Str(Parameters["state"]) == "GetActiveLog")
                {
                    string Qry;

                    // A null or empty end date is reported as the text 'Not Completed'; otherwise
                    // the date is converted to varchar, so the column is always text.
                    Qry = @"SELECT A.ID, A.TargetActiveStartDate, CASE WHEN ISNULL(A.TargetActiveEndDate, '') = '' THEN 'Not Completed' ELSE Convert(varchar,A.TargetActiveEndDate) END AS TargetActiveEndDate, B.IntValue AS PerformanceStatus FROM EasyPayAdmin.dbo.PMSTargetStatusLog A LEFT OUTER JOIN EasyPayAdmin.dbo.GeneralSetup B ON A.CompanyId = B.CompanyId AND A.TargetActiveStatus = B.IntValue WHERE A.CompanyId = " + Users.CompanyID + " AND A.EmpIntegrationId = " + ValueConverter.Int(Parameters[StringTable.ResolveString(144472297)]);

                    return DataTier.ExecuteDataTable(Qry, out Err);
                }
            }

            // A non-dictionary argument or any other state returns null.
            return null;
        }
    }
}
